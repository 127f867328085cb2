/*
 * Embeds a frmSX_DWZFBA form, created with the view, inside a composite UI smart part. The
 * injected presenter sets the workspace title when the control loads, and the Load event then
 * places the form in the docked panel.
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
    /// 服务贸易等项目对外支付税务备案
    /// </summary>
    [SmartPart]
    public partial class SX_DWZFBAView : UserControl, ISX_DWZFBAView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private frmSX_DWZFBA frm = new frmSX_DWZFBA();
        private SX_DWZFBAViewPresenter _presenter = null;

        [CreateNew]
        public SX_DWZFBAViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Links the presenter back to this control, which the presenter needs to locate
                // its workspace later.
                _presenter.View = this;
            }
        }

        public SX_DWZFBAView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad raises Load, so the title is applied before the form is
            // embedded. The presenter must already be injected.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void SX_DWZFBAView_Load(object sender, EventArgs e)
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
