/*
 * Wraps one frmTS_CW_KJZD_CPJG in a scrolling panel so the composite UI can show it as a smart
 * part; the injected presenter sets the title, Load embeds the form, and refreshes and edit-state
 * queries go straight to it.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.EventBroker;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.Forms;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-彩票机构会计制度：在面板中承载 frmTS_CW_KJZD_CPJG
    /// </summary>
    [SmartPart]
    public partial class ProductPriceAccountingView : UserControl, IProductPriceAccountingView, IFormState
    {
        public ProductPriceAccountingView()
        {
            InitializeComponent();
        }

        private frmTS_CW_KJZD_CPJG frm = new frmTS_CW_KJZD_CPJG();

        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad raises Load, so the title is set before the form is
            // embedded; the presenter must already be injected.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 申报状态改变时刷新窗体
        /// </summary>
        [EventSubscription("topic://TS/DeclareChange", ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            if (frm != null)
                frm.UpdateSBState();
        }

        private void ProductPriceAccountingView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }

        private ProductPriceAccountingViewPresenter _presenter = null;
        /// <summary>
        /// The builder creates a new presenter and calls this setter, which links it back to this
        /// view.
        /// </summary>
        [CreateNew]
        public ProductPriceAccountingViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public bool IsEditing()
        { return frm.IsEditing(); }
    }
}
