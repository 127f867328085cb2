/*
 * Hosts the company authorization form inside a smart-part user control. On load, the control
 * first tells its presenter the view is ready, which sets the caption. The Load handler then
 * places the form in the fill-docked panel and subscribes to the form's CompImported event. That
 * event closes the other views through the change-taxpayer presenter. The presenter arrives
 * through the CreateNew setter, which links it back to this view, and disposal is passed on to it.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.TaxAgentModule {
    /// <summary>
    /// 企业管理
    /// </summary>
    [SmartPart]
    public partial class TASys_CompView : UserControl, ITASys_CompView {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        Pelbevio.eTax.TaxAgent.Forms.frmTASys_CompAuth frm = new Pelbevio.eTax.TaxAgent.Forms.frmTASys_CompAuth();
        public TASys_CompView() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            // The presenter's ready call runs before base.OnLoad, so the caption is applied before
            // the Load handler shows the form.
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void TASys_CompView_Load(object sender, EventArgs e) {
            // The form is shown first and the import handler is attached afterwards. The handler
            // reads the presenter's work item when the event fires, not when it is attached.
            ShowForm.ShowInPanel(this.pnlParent, frm);
            // 添加导入的企业即为当前企业：同切换纳税人，其他界面关闭后按它重新打开
            frm.CompImported += delegate { TAChangeNSRViewPresenter.CloseOtherViews(_presenter.WorkItem, this); };
        }

        [CreateNew]
        public TASys_CompViewPresenter Presenter {
            // The object builder injects the presenter here, and setting View is what ties it to
            // this control. OnLoad dereferences _presenter, so it needs this setter to have run.
            set {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        private TASys_CompViewPresenter _presenter = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The presenter and designer components are disposed only on explicit disposal, not
            // during finalization.
            if (disposing) {
                if (this._presenter != null) {
                    this._presenter.Dispose();
                }
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
