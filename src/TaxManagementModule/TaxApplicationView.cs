/*
 * Hosts an existing form inside a docked panel as a smart part. The form is built when the view is
 * constructed, from the PublicModel values sxsxdm and swsxmc as they stand at that moment. The
 * injected presenter sets the workspace title during OnLoad, and TaxApplicationView_Load places
 * the form into pnlParent. Disposing the view also disposes the presenter and the designer
 * components.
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
    /// 增值税期末留抵税额退税
    /// </summary>
    [SmartPart]
    public partial class TaxApplicationView : UserControl, ITaxApplicationView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private frmOC_LSDJCmd frm = new frmOC_LSDJCmd(PublicModel.sxsxdm, PublicModel.swsxmc);
        private TaxApplicationViewPresenter _presenter = null;

        [CreateNew]
        public TaxApplicationViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public TaxApplicationView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // OnViewReady runs before base.OnLoad raises Load, so the title is applied before the
            // form is placed in the panel.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void TaxApplicationView_Load(object sender, EventArgs e)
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
