/*
 * Composite UI smart part whose load-time work goes through its presenter. ObjectBuilder injects
 * the presenter via the Presenter setter, OnLoad has it retitle the workspace, and Dispose
 * releases it along with the designer components.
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
    /// 新管户纳税人递交资料
    /// </summary>
    [SmartPart]
    public partial class SX_XGMNSRDJView : UserControl, ISX_XGMNSRDJView
    {
        private SX_XGMNSRDJViewPresenter _presenter = null;

        /// <summary>
        /// [CreateNew] gives each view its own new presenter, and the setter points that
        /// presenter's View back at this control.
        /// </summary>
        [CreateNew]
        public SX_XGMNSRDJViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public SX_XGMNSRDJView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // _presenter is dereferenced directly here, so it must be injected first. The call
            // comes before base.OnLoad and so before the Load event.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void SX_XGMNSRDJView_Load(object sender, EventArgs e)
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
