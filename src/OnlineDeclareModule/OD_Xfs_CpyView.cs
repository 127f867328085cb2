/*
 * Smart-part view that hosts a form inside a docked, scrolling panel. The builder injects the
 * presenter through the Presenter setter, which links the view back to it. On load the presenter
 * is told the view is ready, and then the Load handler embeds the form in the panel. A
 * declare-change event refreshes the form's state on the UI thread, and the editing check is
 * forwarded to the form.
 */
namespace Pelbevio.eTax.OnlineDeclareModule
{
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.OnlineDeclare.Forms;
    using Microsoft.Practices.CompositeUI;
    using Microsoft.Practices.CompositeUI.EventBroker;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.CompositeUI.UIElements;
    using Microsoft.Practices.CompositeUI.Utility;
    using Microsoft.Practices.ObjectBuilder;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    [SmartPart]
    public class OD_Xfs_CpyView : UserControl, IOD_Xfs_CpyView, IFormState
    {
        private OD_Xfs_CpyViewPresenter _presenter = null;
        private IContainer components = null;
        private Panel pnlParent;
        /// <summary>
        /// Created with the control, so it exists before Load embeds it and before any event
        /// arrives.
        /// </summary>
        private frmOD_Xfs_Cpy frm = new frmOD_Xfs_Cpy();

        public OD_Xfs_CpyView()
        {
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

        private void InitializeComponent()
        {
            this.pnlParent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlParent
            // 
            this.pnlParent.AutoScroll = true;
            this.pnlParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParent.Location = new System.Drawing.Point(0, 0);
            this.pnlParent.Name = "pnlParent";
            this.pnlParent.Size = new System.Drawing.Size(800, 500);
            this.pnlParent.TabIndex = 1;
            // 
            // OD_Xfs_CpyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlParent);
            this.Name = "OD_Xfs_CpyView";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.OD_Xfs_CpyView_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// A new presenter is created and passed in here; OnLoad depends on this having run.
        /// </summary>
        [CreateNew]
        public OD_Xfs_CpyViewPresenter Presenter
        {
            set
            {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        /// <summary>
        /// The presenter is notified before base.OnLoad raises Load, whose handler shows the form.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// Delivered on the UI thread because the handler touches the form's controls.
        /// </summary>
        [EventSubscription("topic://OD/DeclareChange", Thread = ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            if (this.frm != null)
                this.frm.UpdateSBState();
        }

        private void OD_Xfs_CpyView_Load(object sender, EventArgs e)
        {
          ShowForm.ShowInPanel(this.pnlParent, this.frm);
        }
        public bool IsEditing()
        {
            return frm.IsEditing();
        }
    }
}
