/*
 * Shows an empty, white, scrolling panel as a workspace view whose title is set by its presenter.
 * The builder creates a new presenter through the Presenter setter, and that setter links the
 * presenter back to this view. OnLoad then lets the presenter set the title, and Dispose releases
 * the presenter and the designer components.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.FoundationInfomationModule {
    /// <summary>
    /// 发票库存信息
    /// </summary>
    [SmartPart]
    public partial class OD_FPSC_BXView : UserControl, IOD_FPSC_BXView {
        public OD_FPSC_BXView() {
            InitializeComponent();
        }

        /// <summary>
        /// Calls the presenter before base.OnLoad, so the title is applied before any Load handler
        /// runs. The Presenter setter must already have run, or _presenter is null here.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// The Load handler is empty, so nothing is added to pnlParent here.
        /// </summary>
        private void OD_FPSC_BXView_Load(object sender, EventArgs e) {
        }

        [CreateNew]
        public OD_FPSC_BXViewPresenter Presenter {
            set {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        private OD_FPSC_BXViewPresenter _presenter = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Runs only for an explicit dispose. The presenter is released first, then the
            // designer components, and base.Dispose runs in both cases.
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
