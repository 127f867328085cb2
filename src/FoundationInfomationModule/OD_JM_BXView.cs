/*
 * Hosts a form, built along with the view, inside a docked, scrolling panel, while a presenter
 * sets the view's title. The builder creates a new presenter through the Presenter setter, which
 * links it back to this view. On load the presenter sets the title, the Load handler then passes
 * the form and the panel to ShowForm.ShowInPanel, and Dispose releases the presenter and the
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
    /// 减免信息
    /// </summary>
    [SmartPart]
    public partial class OD_JM_BXView : UserControl, IOD_JM_BXView {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        Pelbevio.eTax.FoundationInfomation.Forms.frmFI_JM frm = new Pelbevio.eTax.FoundationInfomation.Forms.frmFI_JM();
        public OD_JM_BXView() {
            InitializeComponent();
        }

        /// <summary>
        /// The presenter runs first and base.OnLoad second, so the title is in place before the
        /// form is shown. The Presenter setter must have run, or _presenter is null here.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// Invoked by base.OnLoad, so it always follows the presenter's title step.
        /// </summary>
        private void OD_JM_BXView_Load(object sender, EventArgs e) {
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        [CreateNew]
        public OD_JM_BXViewPresenter Presenter {
            set {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        private OD_JM_BXViewPresenter _presenter = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Releases the presenter, then the designer components, only on an explicit dispose.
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
