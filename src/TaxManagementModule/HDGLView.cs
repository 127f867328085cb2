/*
 * Provides a docked, empty pnlParent panel with a title set by its presenter. It creates no hosted
 * form, and its Load handler has no body, so nothing is placed in the panel here. OnLoad runs the
 * presenter's ready step before base.OnLoad raises Load.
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
    /// 核定管理
    /// </summary>
    [SmartPart]
    public partial class HDGLView : UserControl, IHDGLView
    {
        private HDGLViewPresenter _presenter = null;

        /// <summary>
        /// ObjectBuilder builds a new presenter and injects it here.
        /// </summary>
        [CreateNew]
        public HDGLViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // The back-link lets the presenter find the workspace that holds this view.
                _presenter.View = this;
            }
        }

        public HDGLView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Throws if no presenter was injected, because _presenter would still be null.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void HDGLView_Load(object sender, EventArgs e)
        {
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
