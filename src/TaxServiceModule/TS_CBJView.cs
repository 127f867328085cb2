/*
 * Embeds frmTS_TYSB_CBJ in a docked, auto-scrolling panel so that the form can be shown as a smart
 * part. The form is created with the view. In OnLoad the injected presenter sets the title, and
 * only then does base.OnLoad raise Load, whose handler embeds the form. A DeclareChange event
 * refreshes the form's declare state, and IsEditing reports the form's editing state through
 * IFormState.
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
    /// 残疾人就业保障金：在面板中承载 frmTS_TYSB_CBJ
    /// </summary>
    [SmartPart]
    public partial class TS_CBJView : UserControl, ITS_CBJView, IFormState
    {
        public TS_CBJView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The field initializer runs before the constructor body, so this form exists before
        /// InitializeComponent and before any DeclareChange event can reach Started.
        /// </summary>
        private frmTS_TYSB_CBJ frm = new frmTS_TYSB_CBJ();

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

        private void TS_CBJView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }

        private TS_CBJViewPresenter _presenter = null;
        [CreateNew]
        public TS_CBJViewPresenter Presenter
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
