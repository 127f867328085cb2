/*
 * A smart-part control that hosts one invoice form, created with the control, in a panel filling
 * the control. The object builder injects a presenter through the [CreateNew] setter, which links
 * the presenter back to this view. On load the presenter sets the workspace title first, then the
 * Load handler places the form in the panel. Disposing releases the presenter and the designer
 * components.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.Fpyy.Forms;

namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 代开增值税发票
    /// </summary>
    [SmartPart]
    public partial class ApplicationFormView : UserControl, IApplicationFormView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private frmFP_MakeOutInvoice frm = new frmFP_MakeOutInvoice();
        /// <summary>
        /// Null until injected; OnLoad uses it unchecked, so loading without injection throws
        /// NullReferenceException.
        /// </summary>
        private ApplicationFormViewPresenter _presenter = null;

        [CreateNew]
        public ApplicationFormViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public ApplicationFormView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Must come before base.OnLoad, which raises the Load event that shows the form.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void ApplicationFormView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Guarded because the presenter may never have been injected.
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
