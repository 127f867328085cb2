/*
 * Shows an empty, white, scrolling panel as a workspace view whose title comes from its presenter.
 * The builder creates a new presenter through the Presenter setter, which links it back to this
 * view. OnLoad has the presenter set the title, and Dispose releases the presenter and the
 * designer components.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.FoundationInfomationModule {
    /// <summary>
    /// 变更登记信息查询
    /// </summary>
    [SmartPart]
    public partial class SX_BGDJCXView : UserControl, ISX_BGDJCXView {
        public SX_BGDJCXView() {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the presenter before base.OnLoad raises Load. The Presenter setter must already
        /// have run, or _presenter is null here.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// This Load handler is empty, so nothing is placed in pnlParent here.
        /// </summary>
        private void SX_BGDJCXView_Load(object sender, EventArgs e) {
        }

        [CreateNew]
        public SX_BGDJCXViewPresenter Presenter {
            set {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        private SX_BGDJCXViewPresenter _presenter = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Releases the presenter, then the designer components, only on an explicit dispose;
            // base.Dispose runs in every case.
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
