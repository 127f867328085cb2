/*
 * Hosts the frmCX_WKWSZ_Check form inside a docked, scrollable panel as a smart part. The form is
 * created without arguments when the view is constructed. The injected presenter sets the fixed
 * workspace title during OnLoad, and TaxCertificateView_Load then places the form into pnlParent.
 * Disposing the view also disposes the presenter and the designer components.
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
    /// 完税证明信息
    /// </summary>
    [SmartPart]
    public partial class TaxCertificateView : UserControl, ITaxCertificateView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private frmCX_WKWSZ_Check frm = new frmCX_WKWSZ_Check();
        private TaxCertificateViewPresenter _presenter = null;

        [CreateNew]
        public TaxCertificateViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public TaxCertificateView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // OnViewReady runs before base.OnLoad raises Load, so the title is set before the form
            // appears in the panel.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void TaxCertificateView_Load(object sender, EventArgs e)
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
