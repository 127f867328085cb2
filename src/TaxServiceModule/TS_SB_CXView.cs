using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.EventBroker;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.Forms;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 申报查询：在面板中承载 frmTS_SB_Result
    /// </summary>
    [SmartPart]
    public partial class TS_SB_CXView : UserControl, ITS_SB_CXView
    {
        public TS_SB_CXView()
        {
            InitializeComponent();
        }

        private frmTS_SB_Result frm = new frmTS_SB_Result();

        protected override void OnLoad(EventArgs e)
        {
            // This runs before base.OnLoad so the title is set before the Load handler shows the
            // form.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 申报状态改变时刷新窗体
        /// </summary>
        [EventSubscription("topic://TS/DeclareChange", ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            // The string payload is ignored; any publication makes the form refresh its
            // declaration state.
            if (frm != null)
                frm.UpdateSBState();
        }

        private void TS_SB_CXView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }

        private TS_SB_CXViewPresenter _presenter = null;
        [CreateNew]
        public TS_SB_CXViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
    }
}
