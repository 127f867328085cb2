/*
 * Embeds a frmOV_ZZ_ScanbyHand form in a scrolling panel as a smart part and, through IFormState,
 * reports whether that form has unsaved input. On load, the injected presenter sets the title
 * before the Load event places the form, and disposal releases the presenter too.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.OnlineVerifyModule {
    /// <summary>
    /// 增值税专用发票手工录入
    /// </summary>
    [SmartPart]
    public partial class OV_ZZ_InputByHandView : UserControl, IOV_ZZ_InputByHandView, IFormState {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        Pelbevio.eTax.OnlineVerify.Forms.frmOV_ZZ_ScanbyHand frm = new Pelbevio.eTax.OnlineVerify.Forms.frmOV_ZZ_ScanbyHand();
        public OV_ZZ_InputByHandView() {
            InitializeComponent();
        }

        /// <summary>
        /// The presenter runs before base.OnLoad, which raises Load and shows the form, so the
        /// title comes first. If no presenter was injected, this line throws.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void OV_ZZ_InputByHandView_Load(object sender, EventArgs e) {
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        /// <summary>
        /// 窗体是否有未保存的数据
        /// </summary>
        public bool IsEditing() {
            // The answer comes wholly from the hosted form, because this control keeps no edit
            // state of its own.
            return frm.IsEditing();
        }

        /// <summary>
        /// ObjectBuilder supplies a new presenter, and the setter links it back so that View is set
        /// before OnViewReady is called.
        /// </summary>
        [CreateNew]
        public OV_ZZ_InputByHandViewPresenter Presenter {
            set {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        private OV_ZZ_InputByHandViewPresenter _presenter = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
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
