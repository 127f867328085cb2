/*
 * Welcome page user control. Through [CreateNew], ObjectBuilder injects a fresh
 * SSWelcomeViewPresenter via the Presenter setter, which links the presenter back to this view. On
 * load, the presenter is told the view is ready, and disposing the view disposes the presenter
 * too.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.SystemSettingModule {
    /// <summary>
    /// 欢迎使用
    /// </summary>
    [SmartPart]
    public partial class SSWelcomeView : UserControl, ISSWelcomeView {
        public SSWelcomeView() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            // This runs before base.OnLoad raises Load, so the title is set first. The presenter
            // must already be injected or this line throws NullReferenceException.
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        private void SSWelcomeView_Load(object sender, EventArgs e) {
        }

        [CreateNew]
        public SSWelcomeViewPresenter Presenter {
            set {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        private SSWelcomeViewPresenter _presenter = null;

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
