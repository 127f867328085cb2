/*
 * Hosts a frmTS_HBS_SBB_B form in a docked, scrolling panel as a smart part: on load the presenter
 * titles the tab, then the form is embedded, each DeclareChange message refreshes it, and
 * IsEditing forwards its edit state for IFormState.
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
    /// 环境保护税纳税申报表(B类)：在面板中承载 frmTS_HBS_SBB_B
    /// </summary>
    [SmartPart]
    public partial class TS_HBS_BView : UserControl, ITS_HBS_BView, IFormState
    {
        public TS_HBS_BView()
        {
            InitializeComponent();
        }

        private frmTS_HBS_SBB_B frm = new frmTS_HBS_SBB_B();

        protected override void OnLoad(EventArgs e)
        {
            // This runs before base.OnLoad raises Load, so the title is applied before
            // TS_HBS_BView_Load embeds the form; the Presenter setter must already have run or
            // _presenter is null here.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 申报状态改变时刷新窗体
        /// </summary>
        [EventSubscription("topic://TS/DeclareChange", ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            // The string payload of the event is ignored, so every message on the topic, delivered
            // on the UI thread, triggers a refresh.
            if (frm != null)
                frm.UpdateSBState();
        }

        private void TS_HBS_BView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }

        private TS_HBS_BViewPresenter _presenter = null;
        [CreateNew]
        public TS_HBS_BViewPresenter Presenter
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
