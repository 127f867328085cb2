/*
 * Wraps a declaration form as a smart part. The form is created with the control, handed to
 * ShowForm.ShowInPanel together with the docked, scrolling panel on Load, refreshed on each
 * DeclareChange event, and queried for its editing state through IsEditing. The injected presenter
 * sets the workspace title from OnLoad, before the form is shown.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.ObjectBuilder;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.Common.Interface;
using Microsoft.Practices.CompositeUI.EventBroker;
using Pelbevio.eTax.Common.Utility;


namespace Pelbevio.eTax.OnlineDeclareModule
{
    [SmartPart]
    public partial class OD_CW_DBView : UserControl, IOD_CW_DBView, IFormState
    {
        public OD_CW_DBView()
        {
            InitializeComponent();
        }

        private frmOD_CW_DB frm = new frmOD_CW_DB();

        protected override void OnLoad(System.EventArgs e)
        {
            // Requires the Presenter setter to have run first; otherwise _presenter is still null
            // here.
            _presenter.OnViewReady();

            // base.OnLoad raises Load, which the designer wires to OD_CW_DBView_Load, so the title
            // is set before the form is placed.
            base.OnLoad(e);
        }

        [EventSubscription("topic://OD/DeclareChange", ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            if (frm != null)
                frm.UpdateSBState();
        }
        private void OD_CW_DBView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }


        private OD_CW_DBViewPresenter _presenter = null;
        [CreateNew]
        public OD_CW_DBViewPresenter Presenter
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
