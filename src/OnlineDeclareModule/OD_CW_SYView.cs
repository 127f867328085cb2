/*
 * Shows a separate form inside a docked, scrolling panel and works with a presenter that the
 * container injects. Order on load matters: OnLoad calls the presenter first, then base.OnLoad
 * raises Load, whose handler puts the form into the panel. A declare-change broker event tells the
 * form to refresh, and editing checks are handed straight to the form.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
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
    public partial class OD_CW_SYView : UserControl, IOD_CW_SYView, IFormState {
        /// <summary>
        /// Created along with the view, so it exists before Load and before any broker event can
        /// arrive.
        /// </summary>
        Pelbevio.eTax.OnlineDeclare.Forms.frmOD_CW_SY frm = new Pelbevio.eTax.OnlineDeclare.Forms.frmOD_CW_SY();
        public OD_CW_SYView() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            // _presenter is used without a null check, so the view must be built through the
            // container so that Presenter is set before loading.
            this._presenter.OnViewReady();
            base.OnLoad(e);

        }

        /// <summary>
        /// Delivered on the UI thread, so the form can be updated directly here.
        /// </summary>
        [EventSubscription("topic://OD/DeclareChange", Thread = ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e) {
            if (frm != null) {
                frm.UpdateSBState();
            }
        }


        private void OD_CW_SYView_Load(object sender, EventArgs e) {
            Pelbevio.eTax.Common.Utility.ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        public bool IsEditing() {
            return frm.IsEditing();
        }

        [CreateNew]
        public OD_CW_SYViewPresenter Presenter {
            // CreateNew makes ObjectBuilder build a new presenter and pass it here; the setter
            // then links it back to this view.
            set {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        private OD_CW_SYViewPresenter _presenter = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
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
