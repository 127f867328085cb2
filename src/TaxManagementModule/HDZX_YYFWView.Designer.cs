using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;

using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.UIElementAction;
using Pelbevio.eTax.Infrastructure.Interface.Services;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Model;

using Pelbevio.eTax.TaxManagement.Forms;

namespace Pelbevio.eTax.TaxManagementModule
{
    [SmartPart]
    public class HDZX_YYFWView : UserControl, IHDZX_YYFWView
    {
        private Panel pnlParent;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlParent = new Panel();
            this.SuspendLayout();
            this.pnlParent.AutoScroll = true;
            this.pnlParent.BackColor = Color.White;
            this.pnlParent.Dock = DockStyle.Fill;
            this.pnlParent.Font = new Font("新宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.pnlParent.Location = new Point(0, 0);
            this.pnlParent.Name = "pnlParent";
            this.pnlParent.Size = new Size(892, 500);
            this.pnlParent.TabIndex = 1;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlParent);
            this.Name = "HDZX_YYFWView";
            this.Size = new Size(892, 500);
            this.Load += new EventHandler(this.FP_InfoView_Load);
            this.ResumeLayout(false);
        }

        private HDZX_YYFWViewPresenter _presenter = null;
        private IContainer components = null;

        public HDZX_YYFWView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        private void FP_InfoView_Load(object sender, EventArgs e)
        {
        }

        [CreateNew]
        public HDZX_YYFWViewPresenter Presenter
        {
            set
            {
                this._presenter = value;
                this._presenter.View = this;
            }
        }
    }
}
