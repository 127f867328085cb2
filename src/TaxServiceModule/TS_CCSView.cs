/*
 * Embeds frmTS_CCS in a docked, auto-scrolling panel as a smart part. Control flows in a fixed
 * order. OnLoad runs the presenter's OnViewReady, which sets the title, and then base.OnLoad
 * raises Load to embed the form. After that, each DeclareChange event refreshes the form's declare
 * state, and IsEditing passes the form's editing state on.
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
    /// 车船税：在面板中承载 frmTS_CCS
    /// </summary>
    [SmartPart]
    public partial class TS_CCSView : UserControl, ITS_CCSView, IFormState
    {
        public TS_CCSView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Built by the field initializer at construction, so the form is in place before Load or
        /// any DeclareChange event.
        /// </summary>
        private frmTS_CCS frm = new frmTS_CCS();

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
            // Runs on the UI thread because of ThreadOption.UserInterface, so the form can be
            // updated here directly.
            if (frm != null)
                frm.UpdateSBState();
        }

        private void TS_CCSView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }

        private TS_CCSViewPresenter _presenter = null;
        [CreateNew]
        public TS_CCSViewPresenter Presenter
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
