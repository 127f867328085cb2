/*
 * Places a frmOD_JK_Jkqq form in the docked pnlParent panel as a smart part, with an injected
 * OD_JK_JkqqViewPresenter that sets the title. The presenter's OnViewReady runs before base.OnLoad
 * raises Load and the form is shown. The view does not implement IFormState and handles no
 * DeclareChange events, so it offers no IsEditing check.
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
    public partial class OD_JK_JkqqView : UserControl, IOD_JK_JkqqView
    {
        public OD_JK_JkqqView()
        {
            InitializeComponent();
        }

        private frmOD_JK_Jkqq frm = new frmOD_JK_Jkqq();

        protected override void OnLoad(System.EventArgs e)
        {
            _presenter.OnViewReady();

            base.OnLoad(e);
        }

        private void OD_JK_JkqqView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }


        private OD_JK_JkqqViewPresenter _presenter = null;
        [CreateNew]
        public OD_JK_JkqqViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
    }
}
