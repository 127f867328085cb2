/*
 * Shows a past-data query form inside a filling panel as a smart part. On load, the presenter sets
 * the workspace title and then the form is embedded. This view subscribes to no events, and its
 * editing state is the form's.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.ObjectBuilder;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Forms.SB;
using Pelbevio.eTax.Common.Interface;
using Microsoft.Practices.CompositeUI.EventBroker;
using Pelbevio.eTax.Common.Utility;


namespace Pelbevio.eTax.OnlineDeclareModule
{
    [SmartPart]
    public partial class OD_WQSJCXView : UserControl, IOD_WQSJCXView, IFormState
    {
        public OD_WQSJCXView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Assigned before the constructor body runs, so IsEditing can reach the form even before
        /// load.
        /// </summary>
        private frmOD_WQ_WQSJCXNew frm = new frmOD_WQ_WQSJCXNew();

        protected override void OnLoad(System.EventArgs e)
        {
            // This precedes base.OnLoad, which raises Load and embeds the form; without an
            // injected presenter this line fails.
            _presenter.OnViewReady();

            base.OnLoad(e);
        }

        private void OD_WQSJCXView_Load(object sender, EventArgs e)
        {
            // AutoScroll on the panel lets a form larger than the view be scrolled.
            ShowForm.ShowInPanel(pnlParent, frm);
        }


        private OD_WQSJCXViewPresenter _presenter = null;
        /// <summary>
        /// CreateNew yields a fresh presenter; the setter hands it this view so ChangeTitle can
        /// find the workspace.
        /// </summary>
        [CreateNew]
        public OD_WQSJCXViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Satisfies IFormState by asking the embedded form.
        /// </summary>
        public bool IsEditing()
        { return frm.IsEditing(); }
    }
}
