namespace Pelbevio.eTax.TaxServiceModule
{
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.TaxService.ClassLib;
    using Pelbevio.eTax.TaxService.Forms;
    using Microsoft.Practices.CompositeUI.EventBroker;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.CompositeUI.Utility;
    using Microsoft.Practices.ObjectBuilder;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    [SmartPart]
    public class TS_SDS_YB_AView : UserControl, ITS_SDS_YB_AView, IFormState
    {
        private frmTS_SD_A_YJ frm = new frmTS_SD_A_YJ(EnumMonthSeasonYear.Month);
        private IContainer components = null;
        private TS_SDS_YB_AViewPresenter _presenter = null;
        private Panel pnlParent;

        public TS_SDS_YB_AView()
        {
            this.InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        [EventSubscription("topic://TS/DeclareChange", Thread = ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            if (this.frm != null)
            {
                this.frm.UpdateSBState();
            }
        }

        private void TS_SDS_YB_AView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(this.pnlParent, this.frm);
        }

        public bool IsEditing()
        {
            return this.frm.IsEditing();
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
            base.Name = "TS_SDS_YB_AView";
            base.Size = new Size(800, 500);
            base.Load += new EventHandler(this.TS_SDS_YB_AView_Load);
            base.ResumeLayout(false);
        }

        [CreateNew]
        public TS_SDS_YB_AViewPresenter Presenter
        {
            set
            {
                this._presenter = value;
                this._presenter.View = (ITS_SDS_YB_AView) this;
            }
        }
    }
}
