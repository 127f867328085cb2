/*
 * Hosts a frmTS_CW_XQY form inside a docked, auto-scrolling panel as a Composite UI smart part. On
 * load, the injected presenter titles the view, and then the Load handler embeds the form.
 * Declare-change events refresh the form, and IsEditing passes through the form's own state.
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
    /// 财务报表-小企业：在面板中承载 frmTS_CW_XQY
    /// </summary>
    [SmartPart]
    public partial class TS_CW_XQYView : UserControl, ITS_CW_XQYView, IFormState
    {
        public TS_CW_XQYView()
        {
            InitializeComponent();
        }

        private frmTS_CW_XQY frm = new frmTS_CW_XQY();

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event, so the title is set before the form is embedded.
            // _presenter must already be injected by this point.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 申报状态改变时刷新窗体
        /// </summary>
        [EventSubscription("topic://TS/DeclareChange", ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            // The string payload is not read, so every publication of the topic refreshes the
            // form, on the UI thread.
            if (frm != null)
                frm.UpdateSBState();
        }

        private void TS_CW_XQYView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }

        private TS_CW_XQYViewPresenter _presenter = null;
        [CreateNew]
        public TS_CW_XQYViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // The back-reference lets the presenter locate the workspace that holds this view.
                _presenter.View = this;
            }
        }

        public bool IsEditing()
        { return frm.IsEditing(); }
    }
}
