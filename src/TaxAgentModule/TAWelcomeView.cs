/*
 * A welcome smart part whose only behaviour is wiring. On load it tells its presenter the view is
 * ready so the welcome caption is applied. The presenter is injected through the CreateNew setter
 * and disposed with the control.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.TaxAgentModule {
    /// <summary>
    /// 欢迎使用
    /// </summary>
    [SmartPart]
    public partial class TAWelcomeView : UserControl, ITAWelcomeView {
        public TAWelcomeView() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            // Runs before base.OnLoad, so the caption is set before the empty Load handler fires.
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// The designer subscribes this handler to Load; it does nothing.
        /// </summary>
        private void TAWelcomeView_Load(object sender, EventArgs e) {
        }

        [CreateNew]
        public TAWelcomeViewPresenter Presenter {
            set {
                // Assigning View links the injected presenter to this control; OnLoad needs this
                // to have happened.
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        private TAWelcomeViewPresenter _presenter = null;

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
