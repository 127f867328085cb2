/*
 * Embeds its own frmOD_HG23_TZSQR form in the docked pnlParent panel as a smart part, with
 * OD_HG23_TZSQRViewPresenter injected through Presenter. OnLoad lets the presenter set the
 * workspace title before base.OnLoad raises Load, whose handler shows the form. IsEditing relays
 * the form's edit state through IFormState.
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
    public partial class OD_HG23_TZSQRView : UserControl, IOD_HG23_TZSQRView, IFormState
    {
        public OD_HG23_TZSQRView()
        {
            InitializeComponent();
        }

        private frmOD_HG23_TZSQR frm = new frmOD_HG23_TZSQR();

        protected override void OnLoad(System.EventArgs e)
        {
            _presenter.OnViewReady();

            base.OnLoad(e);
        }

        private void OD_HG23_TZSQRView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }


        /// <summary>
        /// Null until injection. OnLoad dereferences it, and Dispose releases it when it is set.
        /// </summary>
        private OD_HG23_TZSQRViewPresenter _presenter = null;
        [CreateNew]
        public OD_HG23_TZSQRViewPresenter Presenter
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
