/*
 * Hosts the 纳税信用 view as a smart part. The object builder injects a fresh NSXYViewPresenter
 * through the write-only Presenter property, and the setter links that presenter back to this
 * control. On load the control hands off to the presenter first. Its own Load handler adds
 * nothing, so the docked pnlParent stays empty. Dispose releases the presenter with the designer
 * components.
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
    /// 纳税信用
    /// </summary>
    [SmartPart]
    public partial class NSXYView : UserControl, INSXYView
    {
        private NSXYViewPresenter _presenter = null;

        [CreateNew]
        public NSXYViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public NSXYView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // This runs before base.OnLoad raises Load, and _presenter is used with no null check,
            // so the presenter must already be injected.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void NSXYView_Load(object sender, EventArgs e)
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
