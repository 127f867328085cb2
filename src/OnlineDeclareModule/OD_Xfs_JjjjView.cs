/*
 * Smart part that shows one declaration form inside a docked, scrolling panel. The presenter
 * retitles the workspace from OnLoad, and only then does the Load handler hand the form to
 * ShowForm.ShowInPanel. Each DeclareChange event refreshes the form, and IsEditing reports the
 * form's own editing state.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.ObjectBuilder;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Pelbevio.eTax.OnlineDeclareModule
{
    [SmartPart]
    public partial class OD_Xfs_JjjjView : UserControl, IOD_Xfs_JjjjView, IFormState
    {
        public OD_Xfs_JjjjView()
        {
            InitializeComponent();
        }

        private frmOD_Xfs_Jjjj frm = new frmOD_Xfs_Jjjj();

        protected override void OnLoad(System.EventArgs e)
        {
            // Depends on the [CreateNew] Presenter setter having assigned _presenter beforehand.
            _presenter.OnViewReady();

            base.OnLoad(e);
        }

        /// <summary>
        /// Handled on the UI thread; the string argument is ignored and the form just refreshes its
        /// state.
        /// </summary>
        [EventSubscription("topic://OD/DeclareChange", ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            if (frm != null)
                frm.UpdateSBState();
        }
        private void OD_Xfs_JjjjView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }


        private OD_Xfs_JjjjViewPresenter _presenter = null;
        [CreateNew]
        public OD_Xfs_JjjjViewPresenter Presenter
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
