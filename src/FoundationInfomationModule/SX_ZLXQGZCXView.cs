/*
 * Shows one embedded form in a docked panel under a caption set by its presenter. OnLoad asks the
 * presenter to set the caption, then base OnLoad raises Load, whose handler puts the form in the
 * panel.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.FoundationInfomationModule {
    /// <summary>
    /// 责令限期改正查询
    /// </summary>
    [SmartPart]
    public partial class SX_ZLXQGZCXView : UserControl, ISX_ZLXQGZCXView {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        Pelbevio.eTax.TaxManagement.Forms.CorrectionOrderQueryForm frm = new Pelbevio.eTax.TaxManagement.Forms.CorrectionOrderQueryForm();
        public SX_ZLXQGZCXView() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            // _presenter starts null, so the Presenter setter must run before load; calling it
            // ahead of base.OnLoad sets the caption before the form appears.
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void SX_ZLXQGZCXView_Load(object sender, EventArgs e) {
            // Uses the one form created along with this view.
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        [CreateNew]
        public SX_ZLXQGZCXViewPresenter Presenter {
            set {
                this._presenter = value;
                // Gives the presenter its view so it can find the workspace holding it.
                this._presenter.View = this;
            }
        }

        private SX_ZLXQGZCXViewPresenter _presenter = null;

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
