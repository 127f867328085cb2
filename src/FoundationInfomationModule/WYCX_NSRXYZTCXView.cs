/*
 * A user control that fills itself with a panel, embeds a form in that panel, and lets its
 * presenter set the workspace title. The object builder injects a new presenter through the
 * Presenter setter, which links the presenter back to this view. On load the title is set first,
 * and then the Load handler shows the form, which was built from PublicModel.Url when the control
 * was created.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.FoundationInfomationModule {
    /// <summary>
    /// 纳税人信用状态查询
    /// </summary>
    [SmartPart]
    public partial class WYCX_NSRXYZTCXView : UserControl, IWYCX_NSRXYZTCXView {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        Pelbevio.eTax.FoundationInfomation.Forms.frmOC_GYCmd frm = new Pelbevio.eTax.FoundationInfomation.Forms.frmOC_GYCmd(PublicModel.Url);
        public WYCX_NSRXYZTCXView() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            // This needs the presenter to be injected before the control loads. It runs before
            // base.OnLoad, which raises Load, so the title is in place before the form is
            // embedded.
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        private void WYCX_NSRXYZTCXView_Load(object sender, EventArgs e) {
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        [CreateNew]
        public WYCX_NSRXYZTCXViewPresenter Presenter {
            set {
                this._presenter = value;
                // This back-link is what lets the presenter's ChangeTitle find the workspace
                // holding this control.
                this._presenter.View = this;
            }
        }

        private WYCX_NSRXYZTCXViewPresenter _presenter = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The presenter's lifetime is tied to this control, so it is disposed along with it.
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
