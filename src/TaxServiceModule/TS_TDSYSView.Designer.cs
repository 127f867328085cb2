namespace Pelbevio.eTax.TaxServiceModule
{
    partial class TS_TDSYSView
    {
        private System.ComponentModel.IContainer components = null;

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
            // TS_TDSYSView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlParent);
            this.Name = "TS_TDSYSView";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.TS_TDSYSView_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlParent;
    }
}
