/*
 * Transport invoice verification screen. It is a UserControl that hosts a separate verification
 * form, created with the view, inside a scrolling panel. On load the presenter sets the workspace
 * title first, then the Load handler places the form into the panel. Unlike the entry screens, it
 * does not implement IFormState, so it reports no editing state.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.OnlineVerifyModule {
    /// <summary>
    /// 运输发票认证
    /// </summary>
    [SmartPart]
    public partial class OV_YS_VerifyView : UserControl, IOV_YS_VerifyView {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        Pelbevio.eTax.OnlineVerify.Forms.frmOV_YS_Verify frm = new Pelbevio.eTax.OnlineVerify.Forms.frmOV_YS_Verify();
        public OV_YS_VerifyView() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            // This throws if no presenter was injected; the title is set before base.OnLoad raises
            // Load.
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void OV_YS_VerifyView_Load(object sender, EventArgs e) {
            // ShowInPanel puts the already-created form into pnlParent, which fills the control
            // and scrolls.
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        [CreateNew]
        public OV_YS_VerifyViewPresenter Presenter {
            set {
                this._presenter = value;
                // Linking back lets the presenter find the workspace holding this control when it
                // sets the title.
                this._presenter.View = this;
            }
        }

        private OV_YS_VerifyViewPresenter _presenter = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (this._presenter != null) {
                    // Disposing the view also disposes its presenter.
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
