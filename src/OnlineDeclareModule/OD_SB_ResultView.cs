/*
 * Smart part that embeds a frmOD_SB_Result form and both publishes and subscribes to the global
 * DeclareChange topic. UpdateSBState raises the event with a null sender and an empty string. The
 * event broker delivers it on the UI thread to each subscriber of the topic, such as Started here,
 * which asks the form to refresh. OnLoad notifies the presenter before the Load handler places the
 * form in the panel.
 */
namespace Pelbevio.eTax.OnlineDeclareModule
{
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.OnlineDeclare.ClassLib;
    using Pelbevio.eTax.OnlineDeclare.Forms;
    using Microsoft.Practices.CompositeUI.EventBroker;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.CompositeUI.Utility;
    using Microsoft.Practices.ObjectBuilder;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    [SmartPart]
    public class OD_SB_ResultView : UserControl, IOD_SB_ResultView, IOD_SB_DeclareState
    {
        private IContainer components;
        private frmOD_SB_Result frm;
        private OD_SB_ResultViewPresenter _presenter;
        private Panel pnlParent;
        /// <summary>
        /// Global scope lets subscribers in other work items receive this publication too.
        /// </summary>
        [EventPublication("topic://OD/DeclareChange", PublicationScope.Global)]
        public event EventHandler<DataEventArgs<string>> DeclareChange;

        public OD_SB_ResultView()
        {
            this.frm = new frmOD_SB_Result();
            this._presenter = null;
            this.components = null;
            this.InitializeComponent();
        }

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

        [EventSubscription("topic://OD/DeclareChange", Thread=ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            if (this.frm != null)
            {
                this.frm.UpdateSBState();
            }
        }

        private void OD_SB_ResultView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(this.pnlParent, this.frm);
        }

        /// <summary>
        /// The subscribers shown read nothing from the sender or the empty payload; the call simply
        /// signals that the state has changed.
        /// </summary>
        public void UpdateSBState()
        {
            this.DeclareChange(null, new DataEventArgs<string>(string.Empty));
        }

        /// <summary>
        /// Presenter must be injected before the control loads, since it is used here without a
        /// check.
        /// </summary>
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
            base.Name = "OD_SB_ResultView";
            base.Size = new Size(800, 500);
            base.Load += new EventHandler(this.OD_SB_ResultView_Load);
            base.ResumeLayout(false);
        }

        [CreateNew]
        public OD_SB_ResultViewPresenter Presenter
        {
            set
            {
                this._presenter = value;
                this._presenter.View = this;
            }
        }
    }
}
