/*
 * Shows one financial-statement form inside a docked, scrolling panel as a smart part. On load,
 * the injected presenter sets the title first, and then the Load handler embeds the form.
 * Declare-change events refresh the form's state, and IsEditing forwards the form's edit flag
 * through IFormState.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.ObjectBuilder;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.Common.Interface;
using Microsoft.Practices.CompositeUI.EventBroker;
using Pelbevio.eTax.Common.Utility;


namespace Pelbevio.eTax.OnlineDeclareModule
{
    [SmartPart]
    public partial class OD_CW_XQYView : UserControl, IOD_CW_XQYView, IFormState
    {
        public OD_CW_XQYView()
        {
            InitializeComponent();
        }

        private frmOD_CW_XQY frm = new frmOD_CW_XQY();

        protected override void OnLoad(System.EventArgs e)
        {
            // Runs before base.OnLoad fires Load; without an injected presenter this throws
            // NullReferenceException.
            _presenter.OnViewReady();

            base.OnLoad(e);
        }

        /// <summary>
        /// Handled on the UI thread because it updates the form; the string payload goes unused.
        /// </summary>
        [EventSubscription("topic://OD/DeclareChange", ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            if (frm != null)
                frm.UpdateSBState();
        }

        private void OD_CW_XQYView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }


        private OD_CW_XQYViewPresenter _presenter = null;
        [CreateNew]
        public OD_CW_XQYViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// IFormState answer, taken directly from the embedded form.
        /// </summary>
        public bool IsEditing()
        { return frm.IsEditing(); }
    }
}
