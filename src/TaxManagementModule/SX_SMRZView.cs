/*
 * Embeds a frmSX_SMRZ_CJ form in a scrollable panel that fills the control, as the 实名认证 smart
 * part. The Presenter setter receives a builder-created SX_SMRZViewPresenter and binds it back to
 * this control. OnLoad has the presenter retitle the workspace first, then base.OnLoad raises
 * Load, whose handler passes the form and pnlParent to ShowForm.ShowInPanel.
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
    /// 实名认证
    /// </summary>
    [SmartPart]
    public partial class SX_SMRZView : UserControl, ISX_SMRZView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private frmSX_SMRZ_CJ frm = new frmSX_SMRZ_CJ();
        /// <summary>
        /// OnLoad and Dispose read this, and OnLoad throws if the setter never ran.
        /// </summary>
        private SX_SMRZViewPresenter _presenter = null;

        [CreateNew]
        public SX_SMRZViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public SX_SMRZView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad so the title is set before the Load handler embeds the form.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void SX_SMRZView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        protected override void Dispose(bool disposing)
        {
            // Cleanup of the presenter and components happens only when disposing is true.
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
