namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmRA_Advice
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmRA_Advice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "frmRA_Advice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "风险分析预警建议";
            this.Load += new System.EventHandler(this.frmRA_Advice_Load);
            this.ResumeLayout(false);
        }
    }
}
