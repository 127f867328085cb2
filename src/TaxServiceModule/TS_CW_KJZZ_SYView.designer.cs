namespace Pelbevio.eTax.TaxServiceModule
{
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.Infrastructure.Interface;
    using Pelbevio.eTax.Infrastructure.Interface.Services;
    using Pelbevio.eTax.TaxService.Forms;
    using Microsoft.Practices.CompositeUI.EventBroker;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.CompositeUI.Utility;
    using Microsoft.Practices.ObjectBuilder;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TS_CW_KJZZ_SYViewPresenter : Presenter<ITS_CW_KJZZ_SYView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            this.ChangeTitle("财务报表-企业会计准则_商业银行");
        }

        public override void OnCloseView()
        {
        }

        internal void ChangeTitle(string strTitle)
        {
            IWorkspaceLocatorService service = base.WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace space = service.FindContainingWorkspace(base.WorkItem, base.View);
            space.ApplySmartPartInfo(base.View, new SmartPartInfo(strTitle, strTitle));
        }
    }

    [SmartPart]
    public class TS_CW_KJZZ_SYView : UserControl, ITS_CW_KJZZ_SYView, IFormState
    {
        private IContainer components = null;
        private TS_CW_KJZZ_SYViewPresenter _presenter = null;
        private frmTS_CW_KJZZ_SY frm = new frmTS_CW_KJZZ_SY();
        private Panel pnlParent;

        public TS_CW_KJZZ_SYView()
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
            base.Name = "TS_CW_KJZZ_SYView";
            base.Size = new Size(800, 500);
            base.Load += new EventHandler(this.TS_CW_KJZZ_SYView_Load);
            base.ResumeLayout(false);
        }

        public bool IsEditing()
        {
            return this.frm.IsEditing();
        }

        protected override void OnLoad(EventArgs e)
        {
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        [CreateNew]
        public TS_CW_KJZZ_SYViewPresenter Presenter
        {
            set
            {
                this._presenter = value;
                this._presenter.View = (ITS_CW_KJZZ_SYView) this;
            }
        }

        [EventSubscription("topic://TS/DeclareChange", Thread = ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            if (this.frm != null)
            {
                this.frm.UpdateSBState();
            }
        }

        private void TS_CW_KJZZ_SYView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(this.pnlParent, this.frm);
        }
    }
}
