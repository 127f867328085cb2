/*
 * Shows the financial-holding-group financial-report form in a docked, scrolling panel as a smart
 * part. The container injects a new presenter through Presenter. On load the presenter sets the
 * title, and then the form is placed in the panel. The form is refreshed on declare-state events
 * and asked for its edit state.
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
    /// 财务报表-金融控股集团公司：在面板中承载 frmTS_CW_JRQYKJ_KGJT
    /// </summary>
    [SmartPart]
    public partial class TS_CW_JRQYKJ_KGJTView : UserControl, ITS_CW_JRQYKJ_KGJTView, IFormState
    {
        public TS_CW_JRQYKJ_KGJTView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Created with the view; the panel, the event handler and IsEditing all use this one
        /// instance.
        /// </summary>
        private frmTS_CW_JRQYKJ_KGJT frm = new frmTS_CW_JRQYKJ_KGJT();

        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad raises Load, so the title is set before the form enters the
            // panel; Presenter must already be set by the container.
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

        private void TS_CW_JRQYKJ_KGJTView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }

        private TS_CW_JRQYKJ_KGJTViewPresenter _presenter = null;
        [CreateNew]
        public TS_CW_JRQYKJ_KGJTViewPresenter Presenter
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
