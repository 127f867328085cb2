/*
 * Hosts a form in the docked pnlParent panel and lets the injected presenter set the workspace
 * title. The form comes from a field initializer using PublicModel.sxsxdm and PublicModel.swsxmc,
 * so it reflects those values at construction time. OnLoad triggers the presenter's title change
 * first; base.OnLoad then raises Load, whose handler embeds the form. Dispose releases the
 * presenter and the designer components.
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
    /// 定期定额户申请核定及调整定额
    /// </summary>
    [SmartPart]
    public partial class FormHostView : UserControl, IFormHostView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private frmOC_LSDJCmd frm = new frmOC_LSDJCmd(PublicModel.sxsxdm, PublicModel.swsxmc);
        private FormHostViewPresenter _presenter = null;

        /// <summary>
        /// ObjectBuilder supplies a newly built presenter through this setter.
        /// </summary>
        [CreateNew]
        public FormHostViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // The presenter needs this back-link to locate the view's workspace.
                _presenter.View = this;
            }
        }

        public FormHostView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Comes before base.OnLoad, so the title is set before the form is shown; this throws
            // if the presenter is null.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void FormHostView_Load(object sender, EventArgs e)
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
