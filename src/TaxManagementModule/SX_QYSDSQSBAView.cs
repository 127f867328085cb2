/*
 * Provides the 企业所得税汇总纳税备案 smart part as a user control with a fill-docked, scrollable panel.
 * Unlike the other views here, it declares no embedded form, and its Load handler is empty. A
 * builder-created SX_QYSDSQSBAViewPresenter is attached through the Presenter setter, and OnLoad
 * calls its OnViewReady to retitle the workspace before base.OnLoad runs.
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
    /// 企业所得税汇总纳税备案
    /// </summary>
    [SmartPart]
    public partial class SX_QYSDSQSBAView : UserControl, ISX_QYSDSQSBAView
    {
        /// <summary>
        /// Must be set through Presenter before the control loads, or OnLoad throws.
        /// </summary>
        private SX_QYSDSQSBAViewPresenter _presenter = null;

        [CreateNew]
        public SX_QYSDSQSBAViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public SX_QYSDSQSBAView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Readies the presenter before base.OnLoad raises Load.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void SX_QYSDSQSBAView_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Presenter and components are disposed only on an explicit Dispose.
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
