/*
 * Hosts a frmTS_QD_YSB form in a docked, scrolling panel as a smart part: on load the presenter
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
    /// 本月应申报清单：在面板中承载 frmTS_QD_YSB
    /// </summary>
    [SmartPart]
    public partial class TS_QD_YSBView : UserControl, ITS_QD_YSBView
    {
        public TS_QD_YSBView()
        {
            InitializeComponent();
        }

        private frmTS_QD_YSB frm = new frmTS_QD_YSB();

        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad raises Load, so the title comes before TS_QD_YSBView_Load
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

        private void TS_QD_YSBView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }

        private TS_QD_YSBViewPresenter _presenter = null;
        [CreateNew]
        public TS_QD_YSBViewPresenter Presenter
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
