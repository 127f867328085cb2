/*
 * A smart part whose injected presenter retitles the workspace when the control loads. Unlike the
 * other views here, it holds no form and its Load handler does nothing, so the docked panel stays
 * empty.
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
    /// 扣缴税款登记
    /// </summary>
    [SmartPart]
    public partial class SX_KJSKDJView : UserControl, ISX_KJSKDJView
    {
        private SX_KJSKDJViewPresenter _presenter = null;

        [CreateNew]
        public SX_KJSKDJViewPresenter Presenter
        {
            set
            {
                // Stores the presenter that ObjectBuilder creates and links its View to this
                // control.
                _presenter = value;
                _presenter.View = this;
            }
        }

        public SX_KJSKDJView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad and requires the presenter to be injected already.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void SX_KJSKDJView_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the presenter and designer components only when disposing is true.
        /// </summary>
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
