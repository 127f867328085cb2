/*
 * Smart part that embeds a frmOD_FSSRSB form in a docked, scrolling panel once the control loads.
 * Its injected presenter is notified in OnLoad before the form is placed.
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
    public class OD_FSSRSBView : UserControl, IOD_FSSRSBView, IFormState
    {
        private IContainer components;
        private frmOD_FSSRSB frm;
        private OD_FSSRSBViewPresenter _presenter;
        private Panel pnlParent;

        public OD_FSSRSBView()
        {
            this.frm = new frmOD_FSSRSB();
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

        /// <summary>
        /// Always reports editing without consulting the form.
        /// </summary>
        public bool IsEditing()
        {
            return true;
        }

        /// <summary>
        /// Subscribed to the DeclareChange topic on the UI thread but takes no action, so
        /// publications leave this form unchanged.
        /// </summary>
        [EventSubscription("topic://OD/DeclareChange", Thread=ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
        }

        private void OD_FSSRSBView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(this.pnlParent, this.frm);
        }

        /// <summary>
        /// The presenter is notified before base.OnLoad raises Load and the handler embeds the
        /// form. Presenter must therefore be set before the control loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// The panel fills the control, and AutoScroll lets it scroll when its content exceeds the
        /// 800 by 500 client area.
        /// </summary>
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
            base.Name = "OD_FSSRSBView";
            base.Size = new Size(800, 500);
            base.Load += new EventHandler(this.OD_FSSRSBView_Load);
            base.ResumeLayout(false);
        }

        [CreateNew]
        public OD_FSSRSBViewPresenter Presenter
        {
            set
            {
                this._presenter = value;
                this._presenter.View = this;
            }
        }
    }
}
