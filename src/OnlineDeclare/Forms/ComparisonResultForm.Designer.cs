namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class ComparisonResultForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.dgvResult = new System.Windows.Forms.DataGridView();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnContinue = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(640, 30);
            this.lblInfo.Text = "申报比对未通过，比对结果如下：";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvResult
            // 
            this.dgvResult.AllowUserToAddRows = false;
            this.dgvResult.AllowUserToDeleteRows = false;
            this.dgvResult.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvResult.Name = "dgvResult";
            this.dgvResult.ReadOnly = true;
            this.dgvResult.RowHeadersVisible = false;
            this.dgvResult.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnContinue);
            this.pnlButtons.Controls.Add(this.btnReturn);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(640, 40);
            this.pnlButtons.TabIndex = 1;
            this.btnContinue.Location = new System.Drawing.Point(440, 8);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(85, 25);
            this.btnContinue.TabIndex = 0;
            this.btnContinue.Text = "继续申报";
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            this.btnReturn.Location = new System.Drawing.Point(535, 8);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(85, 25);
            this.btnReturn.TabIndex = 1;
            this.btnReturn.Text = "返回修改";
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // ComparisonResultForm
            // 
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.Controls.Add(this.dgvResult);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ComparisonResultForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "比对结果";
            this.Load += new System.EventHandler(this.ComparisonResultForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.DataGridView dgvResult;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.Button btnReturn;
    }
}
