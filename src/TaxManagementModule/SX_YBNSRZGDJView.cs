/*
 * Composite UI smart part whose load-time work goes through its presenter. ObjectBuilder injects
 * the presenter via the Presenter setter, OnLoad has it retitle the workspace, and Dispose
 * releases it together with the designer components.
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
    /// 一般纳税人资格登记
    /// </summary>
    [SmartPart]
    public partial class SX_YBNSRZGDJView : UserControl, ISX_YBNSRZGDJView
    {
        private SX_YBNSRZGDJViewPresenter _presenter = null;

        /// <summary>
        /// [CreateNew] gives each view its own new presenter, and the setter links that presenter's
        /// View back to this control.
        /// </summary>
        [CreateNew]
        public SX_YBNSRZGDJViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public SX_YBNSRZGDJView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // _presenter is used without a prior assignment here, so injection must happen first.
            // The call precedes base.OnLoad and therefore the Load event.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void SX_YBNSRZGDJView_Load(object sender, EventArgs e)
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
