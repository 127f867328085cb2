/*
 * Embeds a frmOV_ZZ_NetSearch form in a scrolling panel and serves the control as a smart part. On
 * load, the injected presenter sets the workspace title first, and only then does the Load event
 * place the form in pnlParent. Disposing the control also disposes the presenter.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.OnlineVerifyModule {
    /// <summary>
    /// 汇总局端数据
    /// </summary>
    [SmartPart]
    public partial class OV_ZZ_NetSearchView : UserControl, IOV_ZZ_NetSearchView {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        Pelbevio.eTax.OnlineVerify.Forms.frmOV_ZZ_NetSearch frm = new Pelbevio.eTax.OnlineVerify.Forms.frmOV_ZZ_NetSearch();
        public OV_ZZ_NetSearchView() {
            InitializeComponent();
        }

        /// <summary>
        /// base.OnLoad raises Load, which shows the form, so the title is applied first. If no
        /// presenter was injected, this line throws.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void OV_ZZ_NetSearchView_Load(object sender, EventArgs e) {
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        /// <summary>
        /// ObjectBuilder creates a new presenter, and the setter links it back so that View is set
        /// before OnViewReady.
        /// </summary>
        [CreateNew]
        public OV_ZZ_NetSearchViewPresenter Presenter {
            set {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        private OV_ZZ_NetSearchViewPresenter _presenter = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The presenter and the container are disposed only on explicit disposal, while
            // base.Dispose always runs.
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
