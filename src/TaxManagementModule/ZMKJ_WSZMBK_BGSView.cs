/*
 * Smart-part user control with no embedded form. Loading it calls the presenter's OnViewReady,
 * which sets the workspace title, and its Load handler adds nothing to pnlParent. The injected
 * presenter is disposed with the control.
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
    /// 文书、证件补开
    /// </summary>
    [SmartPart]
    public partial class ZMKJ_WSZMBK_BGSView : UserControl, IZMKJ_WSZMBK_BGSView
    {
        private ZMKJ_WSZMBK_BGSViewPresenter _presenter = null;

        [CreateNew]
        public ZMKJ_WSZMBK_BGSViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public ZMKJ_WSZMBK_BGSView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Needs the presenter injected through the Presenter setter first. It is called before
            // base.OnLoad, so the title is set before Load fires.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void ZMKJ_WSZMBK_BGSView_Load(object sender, EventArgs e)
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
