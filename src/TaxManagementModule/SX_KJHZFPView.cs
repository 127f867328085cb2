/*
 * Hosts an InvoiceSurrenderForm, created with the view, inside a smart part. The presenter,
 * injected after construction, retitles the workspace on load, and the Load handler then docks the
 * form into the panel.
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
    /// 开具红字增值税专用发票申请单
    /// </summary>
    [SmartPart]
    public partial class SX_KJHZFPView : UserControl, ISX_KJHZFPView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private InvoiceSurrenderForm frm = new InvoiceSurrenderForm();
        private SX_KJHZFPViewPresenter _presenter = null;

        /// <summary>
        /// ObjectBuilder supplies a new presenter, and this setter points its View back at the
        /// control.
        /// </summary>
        [CreateNew]
        public SX_KJHZFPViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public SX_KJHZFPView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Needs the presenter injected beforehand. It runs ahead of base.OnLoad so the title
            // is applied before Load embeds the form.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void SX_KJHZFPView_Load(object sender, EventArgs e)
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
