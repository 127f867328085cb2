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
    /// 所得税-季报(B类)：在面板中承载 frmTS_SD_B_YJN
    /// </summary>
    [SmartPart]
    public partial class TS_SD_B_JView : UserControl, ITS_SD_B_JView, IFormState
    {
        public TS_SD_B_JView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The object initializer sets MonthSeasonYear to Season only after the form's constructor
        /// has run, unlike passing it as a constructor argument.
        /// </summary>
        private frmTS_SD_B_YJN frm = new frmTS_SD_B_YJN { MonthSeasonYear = EnumMonthSeasonYear.Season };

        protected override void OnLoad(EventArgs e)
        {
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

        private void TS_SD_B_JView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }

        private TS_SD_B_JViewPresenter _presenter = null;
        [CreateNew]
        public TS_SD_B_JViewPresenter Presenter
        {
            set
            {
                // The setter links the presenter to this view; Dispose in the designer file
                // disposes the presenter.
                _presenter = value;
                _presenter.View = this;
            }
        }

        public bool IsEditing()
        { return frm.IsEditing(); }
    }
}
