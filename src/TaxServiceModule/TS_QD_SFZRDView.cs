/*
 * Hosts a frmTS_QD_SFZRD form in a docked, scrolling panel as a smart part: on load the presenter
 * titles the tab, then the form is embedded, and each DeclareChange message refreshes it.
 */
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
    /// 税费种认定清单：在面板中承载 frmTS_QD_SFZRD
    /// </summary>
    [SmartPart]
    public partial class TS_QD_SFZRDView : UserControl, ITS_QD_SFZRDView
    {
        public TS_QD_SFZRDView()
        {
            InitializeComponent();
        }

        private frmTS_QD_SFZRD frm = new frmTS_QD_SFZRD();

        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad raises Load, so the title comes before TS_QD_SFZRDView_Load
            // embeds the form; the Presenter setter must have run first.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 申报状态改变时刷新窗体
        /// </summary>
        [EventSubscription("topic://TS/DeclareChange", ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            // The string payload is ignored; every message on the topic, delivered on the UI
            // thread, refreshes the form.
            if (frm != null)
                frm.UpdateSBState();
        }

        private void TS_QD_SFZRDView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }

        private TS_QD_SFZRDViewPresenter _presenter = null;
        [CreateNew]
        public TS_QD_SFZRDViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // This back-reference is the View that ChangeTitle uses to find this control's
                // workspace.
                _presenter.View = this;
            }
        }
    }
}
