/*
 * Shows a declaration form inside a smart part that fills its area. The form is created together
 * with the control. When the control loads, the injected presenter sets the workspace title first,
 * and then the Load handler places the form in the scrolling panel. Declaration-change broadcasts
 * are passed on to the form on the UI thread, and the IFormState editing check is answered by the
 * form.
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
    public partial class OD_JMQYQSSDSView : UserControl, IOD_JMQYQSSDSView, IFormState
    {
        public OD_JMQYQSSDSView()
        {
            InitializeComponent();
        }

        private frmOD_JMQYQSSDS frm = new frmOD_JMQYQSSDS();

        protected override void OnLoad(System.EventArgs e)
        {
            // This runs before base.OnLoad raises Load, so the title is applied before the form is
            // placed in the panel. The presenter must already be injected, or this line throws a
            // NullReferenceException.
            _presenter.OnViewReady();

            base.OnLoad(e);
        }

        [EventSubscription("topic://OD/DeclareChange", ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            // The form refreshes its own state each time the declaration changes.
            if (frm != null)
                frm.UpdateSBState();
        }

        private void OD_JMQYQSSDSView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }


        private OD_JMQYQSSDSViewPresenter _presenter = null;
        /// <summary>
        /// ObjectBuilder builds a new presenter for this view, and the setter links the presenter
        /// back to the view.
        /// </summary>
        [CreateNew]
        public OD_JMQYQSSDSViewPresenter Presenter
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
