/*
 * Hosts a form from another namespace in a docked, scrolling panel as a smart part tied to an
 * injected presenter. OnLoad lets the presenter set the title before base.OnLoad raises Load,
 * whose handler places the form in the panel. This view subscribes to no topic and reports no
 * editing state.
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
    public partial class QT_FpyjView : UserControl, IQT_FpyjView
    {
        public QT_FpyjView()
        {
            InitializeComponent();
        }

        private Pelbevio.eTax.Fpyy.Forms.frmFP_SKYJ frm = new Pelbevio.eTax.Fpyy.Forms.frmFP_SKYJ();

        protected override void OnLoad(System.EventArgs e)
        {
            // Requires the Presenter setter to have run first, because _presenter starts out null.
            _presenter.OnViewReady();

            base.OnLoad(e);
        }

        private void QT_FpyjView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }


        private QT_FpyjViewPresenter _presenter = null;
        [CreateNew]
        public QT_FpyjViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
    }
}
