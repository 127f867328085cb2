/*
 * Places a frmSX_NSRHBFL form into a scrollable panel that fills the control, forming the 合并报告
 * smart part. The Presenter setter receives a builder-created SX_NSRHBFLViewPresenter and sets its
 * View to this control. OnLoad first lets the presenter apply the workspace title, then
 * base.OnLoad raises Load, and the designer-wired handler puts the form into pnlParent through
 * ShowForm.ShowInPanel.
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
    /// 合并报告
    /// </summary>
    [SmartPart]
    public partial class SX_NSRHBFLView : UserControl, ISX_NSRHBFLView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private frmSX_NSRHBFL frm = new frmSX_NSRHBFL();
        /// <summary>
        /// Remains null unless Presenter is assigned, and OnLoad then fails on its first call.
        /// </summary>
        private SX_NSRHBFLViewPresenter _presenter = null;

        [CreateNew]
        public SX_NSRHBFLViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public SX_NSRHBFLView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The order matters: the presenter is readied before base.OnLoad fires the Load
            // handler that places the form.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void SX_NSRHBFLView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the presenter and components only when called with disposing true.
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
