/*
 * WinForms smart part that hosts a frmOD_CW_YBQY form inside a scrolling panel and passes editing
 * checks and DeclareChange notices on to it. The form is created in the constructor. OnLoad tells
 * the injected presenter that the view is ready, and the Load handler then embeds the form. Before
 * each use of the form, YBorJTflag is set again from PublicInfo.Sys_Comp.CW_LB, so the form
 * follows that value as it changes.
 */
namespace Pelbevio.eTax.OnlineDeclareModule
{
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Model;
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
    public class OD_CW_YBQYView : UserControl, IOD_CW_YBQYView, IFormState
    {
        private IContainer components;
        private frmOD_CW_YBQY frm;
        private OD_CW_YBQYViewPresenter _presenter;
        private Panel pnlParent;

        public OD_CW_YBQYView()
        {
            this.frm = new frmOD_CW_YBQY();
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
        /// Refreshes YBorJTflag before asking the form. For example, CW_LB 0x63 (99) gives "JTQY",
        /// while 0 or 5 give "YBQY".
        /// </summary>
        public bool IsEditing()
        {
            if (PublicInfo.Sys_Comp.CW_LB == 0)
            {
                this.frm.YBorJTflag = "YBQY";
            }
            else if (PublicInfo.Sys_Comp.CW_LB == 0x63)
            {
                this.frm.YBorJTflag = "JTQY";
            }
            else
            {
                this.frm.YBorJTflag = "YBQY";
            }
            return this.frm.IsEditing();
        }

        /// <summary>
        /// Runs on the UI thread for every DeclareChange publication. The payload is ignored; the
        /// flag is refreshed and the form updates its state.
        /// </summary>
        [EventSubscription("topic://OD/DeclareChange", Thread=ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            if (PublicInfo.Sys_Comp.CW_LB == 0)
            {
                this.frm.YBorJTflag = "YBQY";
            }
            else if (PublicInfo.Sys_Comp.CW_LB == 0x63)
            {
                this.frm.YBorJTflag = "JTQY";
            }
            else
            {
                this.frm.YBorJTflag = "YBQY";
            }
            if (this.frm != null)
            {
                this.frm.UpdateSBState();
            }
        }

        private void OD_CW_YBQYView_Load(object sender, EventArgs e)
        {
            if (PublicInfo.Sys_Comp.CW_LB == 0)
            {
                this.frm.YBorJTflag = "YBQY";
            }
            else if (PublicInfo.Sys_Comp.CW_LB == 0x63)
            {
                this.frm.YBorJTflag = "JTQY";
            }
            else
            {
                this.frm.YBorJTflag = "YBQY";
            }
            ShowForm.ShowInPanel(this.pnlParent, this.frm);
        }

        /// <summary>
        /// The presenter is notified first. Then base.OnLoad raises Load, which embeds the form.
        /// The presenter must have been injected before this runs.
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
            base.Name = "OD_CW_YBQYView";
            base.Size = new Size(800, 500);
            base.Load += new EventHandler(this.OD_CW_YBQYView_Load);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// ObjectBuilder injects a new instance here. The setter points the presenter back at this
        /// view, and Dispose later disposes it.
        /// </summary>
        [CreateNew]
        public OD_CW_YBQYViewPresenter Presenter
        {
            set
            {
                this._presenter = value;
                this._presenter.View = this;
            }
        }
    }
}
