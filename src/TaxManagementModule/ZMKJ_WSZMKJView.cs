/*
 * Embeds a frmCX_WKWSZ form in a smart-part control that is bound to ITaxClearanceIssueView and
 * TaxClearanceIssuePresenter. On load, the presenter's OnViewReady runs first; then base.OnLoad
 * raises Load, and the handler docks the form into pnlParent. Disposing the control also disposes
 * the presenter.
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
    /// 文书证明开具
    /// </summary>
    [SmartPart]
    public partial class ZMKJ_WSZMKJView : UserControl, ITaxClearanceIssueView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private frmCX_WKWSZ frm = new frmCX_WKWSZ();
        private TaxClearanceIssuePresenter _presenter = null;

        [CreateNew]
        public TaxClearanceIssuePresenter Presenter
        {
            set
            {
                _presenter = value;
                // Gives the injected presenter its back-reference to this view, which it needs
                // before OnLoad calls OnViewReady.
                _presenter.View = this;
            }
        }

        public ZMKJ_WSZMKJView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void ZMKJ_WSZMKJView_Load(object sender, EventArgs e)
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
