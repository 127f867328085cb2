/*
 * Embeds a frmSX_WHSYJSF form, created with no arguments when the control is constructed, in a
 * panel that fills the control and scrolls. The injected ComplianceCalcViewPresenter sets the
 * workspace title to a fixed text while the control loads, and the Load handler then shows the
 * form. Disposing the control disposes the presenter.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.Forms;

namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 文化事业建设费报告
    /// </summary>
    [SmartPart]
    public partial class ComplianceCalcView : UserControl, IComplianceCalcView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private frmSX_WHSYJSF frm = new frmSX_WHSYJSF();
        private ComplianceCalcViewPresenter _presenter = null;

        /// <summary>
        /// CreateNew makes ObjectBuilder build a new presenter and pass it here; the setter points
        /// the presenter back at this view.
        /// </summary>
        [CreateNew]
        public ComplianceCalcViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public ComplianceCalcView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad raises Load, so the title is applied before the form is
            // shown.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void ComplianceCalcView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
