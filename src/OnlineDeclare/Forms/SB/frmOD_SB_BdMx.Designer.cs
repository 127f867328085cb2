namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    partial class frmOD_SB_BdMx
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.dgvBdMx = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnContinue = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBdMx)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(684, 30);
            this.lblTitle.Text = "比对未通过，比对明细如下：";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvBdMx
            // 
            this.dgvBdMx.AllowUserToAddRows = false;
            this.dgvBdMx.AllowUserToDeleteRows = false;
            this.dgvBdMx.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvBdMx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBdMx.Name = "dgvBdMx";
            this.dgvBdMx.ReadOnly = true;
            this.dgvBdMx.RowHeadersVisible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnContinue);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 40);
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(460, 8);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(100, 25);
            this.btnContinue.Text = "继续申报";
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(570, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.Text = "取消申报";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmOD_SB_BdMx
            // 
            this.ClientSize = new System.Drawing.Size(684, 400);
            this.Controls.Add(this.dgvBdMx);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.Name = "frmOD_SB_BdMx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "比对明细";
            ((System.ComponentModel.ISupportInitialize)(this.dgvBdMx)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView dgvBdMx;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.Button btnCancel;
    }
}
