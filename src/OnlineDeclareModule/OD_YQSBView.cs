/*
 * Hosts a form in a docked, scrolling panel as a smart part tied to an injected presenter. OnLoad
 * has the presenter run its ready step before base.OnLoad raises Load, whose handler places the
 * form in the panel. This view takes no broker messages and exposes no editing state.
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
    public partial class OD_YQSBView : UserControl, IOD_YQSBView
    {
        public OD_YQSBView()
        {
            InitializeComponent();
        }

        private OverdueDeclarationForm frm = new OverdueDeclarationForm();

        protected override void OnLoad(System.EventArgs e)
        {
            // Requires the Presenter setter to have run first, because _presenter starts out null.
            _presenter.OnViewReady();

            base.OnLoad(e);
        }

        private void OD_YQSBView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }


        private OD_YQSBViewPresenter _presenter = null;
        [CreateNew]
        public OD_YQSBViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
    }
}
