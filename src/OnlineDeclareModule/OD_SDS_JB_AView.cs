/*
 * Shows the income tax form in its quarterly mode inside a smart part that fills its area. The
 * injected presenter sets the workspace title when the control loads, and the Load handler then
 * places the form in the scrolling panel. Declaration-change broadcasts refresh the form's state
 * on the UI thread, and the IFormState editing check is passed to the form.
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
    public partial class OD_SDS_JB_AView : UserControl, IOD_SDS_JB_AView, IFormState
    {
        public OD_SDS_JB_AView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Season argument sets this form's period. The monthly view builds the same form class
        /// with Month instead.
        /// </summary>
        private frmOD_SD_A_YJ frm = new frmOD_SD_A_YJ(EnumMonthSeasonYear.Season);

        protected override void OnLoad(System.EventArgs e)
        {
            // The title is set before base.OnLoad raises Load and the form is placed in the panel.
            // A missing presenter makes this line throw.
            _presenter.OnViewReady();

            base.OnLoad(e);
        }

        [EventSubscription("topic://OD/DeclareChange", ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            if (frm != null)
                frm.UpdateSBState();
        }

        private void OD_SDS_JB_AView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }


        private OD_SDS_JB_AViewPresenter _presenter = null;
        /// <summary>
        /// ObjectBuilder creates a new presenter and injects it here. The setter then points the
        /// presenter's View at this control.
        /// </summary>
        [CreateNew]
        public OD_SDS_JB_AViewPresenter Presenter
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
