/*
 * Smart part hosting a frmOD_ZZS_XGM form in a panel that fills the control and scrolls. IsEditing
 * and DeclareChange notices are passed straight to the form, the latter on the UI thread. OnLoad
 * tells the injected presenter the view is ready, then base.OnLoad raises Load and the handler
 * embeds the form, so the presenter must be set first.
 */
namespace Pelbevio.eTax.OnlineDeclareModule
{
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.OnlineDeclare.Forms;
    using Microsoft.Practices.CompositeUI.EventBroker;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.CompositeUI.Utility;
    using Microsoft.Practices.ObjectBuilder;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    [SmartPart]
    public class OD_ZZS_XGMView : UserControl, IOD_ZZS_XGMView, IFormState
    {
        private IContainer components;
        private frmOD_ZZS_XGM frm;
        private OD_ZZS_XGMViewPresenter _presenter;
        private Panel pnlParent;

        public OD_ZZS_XGMView()
        {
            this.frm = new frmOD_ZZS_XGM();
            this._presenter = null;
            this.components = null;
            this.InitializeComponent();
        }

        /// <summary>
        /// Disposes the presenter together with the designer components, since the view owns the
        /// presenter it was given.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this._presenter != null)
                {
                    this._presenter.Dispose();
                }
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        public bool IsEditing()
        {
            return this.frm.IsEditing();
        }

        /// <summary>
        /// Ignores the payload; each publication on the topic refreshes the form's state.
        /// </summary>
        [EventSubscription("topic://OD/DeclareChange", Thread=ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            if (this.frm != null)
            {
                this.frm.UpdateSBState();
            }
        }

        private void OD_ZZS_XGMView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(this.pnlParent, this.frm);
        }

        protected override void OnLoad(EventArgs e)
        {
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        private void InitializeComponent()
        {
            this.pnlParent = new Panel();
            base.SuspendLayout();
            this.pnlParent.AutoScroll = true;
            this.pnlParent.Dock = DockStyle.Fill;
            this.pnlParent.Location = new Point(0, 0);
            this.pnlParent.Name = "pnlParent";
            this.pnlParent.Size = new Size(800, 500);
            this.pnlParent.TabIndex = 1;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.pnlParent);
            base.Name = "OD_ZZS_XGMView";
            base.Size = new Size(800, 500);
            base.Load += new EventHandler(this.OD_ZZS_XGMView_Load);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Setter-only injection point; assigning View links the presenter back to this control.
        /// </summary>
        [CreateNew]
        public OD_ZZS_XGMViewPresenter Presenter
        {
            set
            {
                this._presenter = value;
                this._presenter.View = this;
            }
        }
    }
}
