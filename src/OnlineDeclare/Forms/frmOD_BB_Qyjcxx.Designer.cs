namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_BB_Qyjcxx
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

        private void InitializeComponent()
        {
            this.dgvJcxx = new System.Windows.Forms.DataGridView();
            this.colXM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJcxx)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvJcxx
            // 
            this.dgvJcxx.AllowUserToAddRows = false;
            this.dgvJcxx.AllowUserToDeleteRows = false;
            this.dgvJcxx.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colXM,
            this.colNR});
            this.dgvJcxx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvJcxx.Name = "dgvJcxx";
            this.dgvJcxx.ReadOnly = true;
            this.dgvJcxx.RowHeadersVisible = false;
            this.dgvJcxx.TabIndex = 0;
            // 
            // colXM
            // 
            this.colXM.HeaderText = "项目";
            this.colXM.Name = "colXM";
            this.colXM.Width = 140;
            // 
            // colNR
            // 
            this.colNR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNR.HeaderText = "内容";
            this.colNR.Name = "colNR";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(500, 40);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(400, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmOD_BB_Qyjcxx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 360);
            this.Controls.Add(this.dgvJcxx);
            this.Controls.Add(this.pnlBottom);
            this.Name = "frmOD_BB_Qyjcxx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "企业基础信息";
            this.Load += new System.EventHandler(this.frmOD_BB_Qyjcxx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvJcxx)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvJcxx;
        private System.Windows.Forms.DataGridViewTextBoxColumn colXM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNR;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnClose;
    }
}
