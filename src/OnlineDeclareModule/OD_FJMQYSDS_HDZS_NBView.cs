/*
 * Hosts a separate form in a panel that fills the control, with a presenter provided by the
 * container. When the control loads, the presenter's OnViewReady runs before the Load handler puts
 * the form in the panel. Declare-change broker events make the form refresh, and IsEditing lets
 * outside code ask the form whether it is being edited.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Infrastructure.Interface.Services;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.OnlineDeclareModule {
    //定义智能部件
    [SmartPart]
    public partial class OD_FJMQYSDS_HDZS_NBView : UserControl, IOD_FJMQYSDS_HDZS_NBView, IFormState {
        /// <summary>
        /// Built in the field initializer, so broker events and IsEditing always have a form to
        /// use.
        /// </summary>
        Pelbevio.eTax.OnlineDeclare.Forms.frmOD_FJMQYSDS_HDZS_NB frm = new Pelbevio.eTax.OnlineDeclare.Forms.frmOD_FJMQYSDS_HDZS_NB();
        public OD_FJMQYSDS_HDZS_NBView() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            // Comes before base.OnLoad, which raises Load and so runs the panel handler; a view
            // created without its presenter fails here.
            this._presenter.OnViewReady();
            base.OnLoad(e);

        }

        /// <summary>
        /// Any publisher on this topic triggers a refresh, and the payload string is ignored.
        /// </summary>
        [EventSubscription("topic://OD/DeclareChange", Thread = ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e) {
            if (frm != null) {
                frm.UpdateSBState();
            }
        }


        private void OD_FJMQYSDS_HDZS_NBView_Load(object sender, EventArgs e) {
            // The Load handler is wired in the designer and runs once the presenter is ready.
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        public bool IsEditing() {
            return frm.IsEditing();
        }

        [CreateNew]
        public OD_FJMQYSDS_HDZS_NBViewPresenter Presenter {
            // ObjectBuilder sets this because of CreateNew, and the view gives itself to the new
            // presenter.
            set {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        private OD_FJMQYSDS_HDZS_NBViewPresenter _presenter = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only managed cleanup runs here: the presenter first, then the designer container.
            if (disposing) {
                if (this._presenter != null) {
                    this._presenter.Dispose();
                }
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
