/*
 * Hosts a frmQT_SvrInfo form in a docked, scrolling panel as a composite UI smart part. OnLoad
 * first lets the presenter set the workspace title in OnViewReady, then base.OnLoad raises Load,
 * whose handler puts the form into the panel. Declare-change events refresh the form, and
 * IsEditing passes through the form's state. The designer's Dispose also disposes the presenter.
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
    public partial class QT_ReqApplyView : UserControl, IQT_ReqApplyView, IFormState
    {
        public QT_ReqApplyView()
        {
            InitializeComponent();
        }

        private frmQT_SvrInfo frm = new frmQT_SvrInfo();

        protected override void OnLoad(System.EventArgs e)
        {
            // Presenter must be injected before the control loads, or this call throws.
            _presenter.OnViewReady();

            base.OnLoad(e);
        }

        /// <summary>
        /// Runs on the UI thread for each declare-change event; the string payload is not used.
        /// </summary>
        [EventSubscription("topic://OD/DeclareChange", ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            if (frm != null)
                frm.UpdateSBState();
        }

        private void QT_ReqApplyView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }


        private QT_ReqApplyViewPresenter _presenter = null;
        [CreateNew]
        public QT_ReqApplyViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // The presenter needs this back-link to locate the view's workspace in
                // ChangeTitle.
                _presenter.View = this;
            }
        }

        public bool IsEditing()
        { return frm.IsEditing(); }
    }
}
