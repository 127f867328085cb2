namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    partial class frmOD_SB_ZFSBB_MX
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
            this.dgvMx = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnZf = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMx)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(684, 30);
            this.lblTitle.Text = "";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvMx
            // 
            this.dgvMx.AllowUserToAddRows = false;
            this.dgvMx.AllowUserToDeleteRows = false;
            this.dgvMx.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvMx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMx.Name = "dgvMx";
            this.dgvMx.ReadOnly = true;
            this.dgvMx.RowHeadersVisible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnZf);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 40);
            // 
            // btnZf
            // 
            this.btnZf.Location = new System.Drawing.Point(460, 8);
            this.btnZf.Name = "btnZf";
            this.btnZf.Size = new System.Drawing.Size(100, 25);
            this.btnZf.Text = "作废";
            this.btnZf.Click += new System.EventHandler(this.btnZf_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(570, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.Text = "返回";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmOD_SB_ZFSBB_MX
            // 
            this.ClientSize = new System.Drawing.Size(684, 400);
            this.Controls.Add(this.dgvMx);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.Name = "frmOD_SB_ZFSBB_MX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "作废申报表";
            ((System.ComponentModel.ISupportInitialize)(this.dgvMx)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView dgvMx;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnZf;
        private System.Windows.Forms.Button btnCancel;
    }
}
