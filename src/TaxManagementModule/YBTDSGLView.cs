/*
 * Smart-part user control paired with YBTDSGLViewPresenter. Unlike the other views here, it embeds
 * no form. Loading calls the presenter's OnViewReady, which retitles the workspace. The Load
 * handler that follows places nothing in pnlParent. Disposing the control disposes the presenter
 * as well.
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
    /// 一般退（抵）税管理
    /// </summary>
    [SmartPart]
    public partial class YBTDSGLView : UserControl, IYBTDSGLView
    {
        /// <summary>
        /// Stays null until the Presenter setter runs.
        /// </summary>
        private YBTDSGLViewPresenter _presenter = null;

        /// <summary>
        /// ObjectBuilder creates a new presenter and injects it through this setter.
        /// </summary>
        [CreateNew]
        public YBTDSGLViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Back-reference that lets the presenter locate this view's workspace.
                _presenter.View = this;
            }
        }

        public YBTDSGLView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Requires the injected presenter and runs before base.OnLoad raises the Load event.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void YBTDSGLView_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only on explicit disposal: the presenter is released before the base control.
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
