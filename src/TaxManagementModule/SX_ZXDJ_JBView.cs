/*
 * Shows a CancelRegistrationForm in the docked, scrolling panel of this smart-part control. The
 * [CreateNew] setter receives the presenter and points it back at this view. On load, the
 * presenter updates the workspace title, and then the Load handler embeds the form in the panel.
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
    /// 简并注销
    /// </summary>
    [SmartPart]
    public partial class SX_ZXDJ_JBView : UserControl, ISX_ZXDJ_JBView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private CancelRegistrationForm frm = new CancelRegistrationForm();
        private SX_ZXDJ_JBViewPresenter _presenter = null;

        [CreateNew]
        public SX_ZXDJ_JBViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Without this link, the presenter could not locate the workspace that holds this
                // view.
                _presenter.View = this;
            }
        }

        public SX_ZXDJ_JBView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // A presenter must be injected first. This call runs before base.OnLoad raises Load,
            // so the title is set before the form appears.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void SX_ZXDJ_JBView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the view also disposes the presenter it owns.
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
