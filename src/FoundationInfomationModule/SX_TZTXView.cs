/*
 * Shows an empty docked panel under a caption set by its presenter; its Load handler does nothing.
 * OnLoad asks the presenter to set the caption before base OnLoad raises Load.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.FoundationInfomationModule {
    /// <summary>
    /// 通知提醒
    /// </summary>
    [SmartPart]
    public partial class SX_TZTXView : UserControl, ISX_TZTXView {
        public SX_TZTXView() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            // _presenter starts null, so the Presenter setter must run before load; calling it
            // ahead of base.OnLoad sets the caption first.
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        private void SX_TZTXView_Load(object sender, EventArgs e) {
        }

        [CreateNew]
        public SX_TZTXViewPresenter Presenter {
            set {
                this._presenter = value;
                // Gives the presenter its view so it can find the workspace holding it.
                this._presenter.View = this;
            }
        }

        private SX_TZTXViewPresenter _presenter = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Presenter and components are disposed only on explicit disposal.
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
