/*
 * Hosts the agency information form inside a smart-part user control. Loading first tells the
 * presenter the view is ready, which sets the caption. The Load handler then places the form in
 * the fill-docked panel. The presenter comes through the CreateNew setter, which links it back to
 * this view, and it is disposed with the control.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.TaxAgentModule {
    /// <summary>
    /// 代理机构信息
    /// </summary>
    [SmartPart]
    public partial class TA_DL_InfoView : UserControl, ITA_DL_InfoView {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        Pelbevio.eTax.TaxAgent.Forms.frmTA_DL_Info frm = new Pelbevio.eTax.TaxAgent.Forms.frmTA_DL_Info();
        public TA_DL_InfoView() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            // The ready call precedes base.OnLoad, so the caption is applied before the form is
            // shown.
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void TA_DL_InfoView_Load(object sender, EventArgs e) {
            // The form instance is created with the control, and this handler places it into the
            // panel.
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        [CreateNew]
        public TA_DL_InfoViewPresenter Presenter {
            set {
                // Setting View ties the injected presenter to this control; OnLoad dereferences
                // _presenter and needs this setter to have run.
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        private TA_DL_InfoViewPresenter _presenter = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // The presenter and components are disposed only on explicit disposal.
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
