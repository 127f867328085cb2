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
            this.lblTs = new System.Windows.Forms.Label();
            this.dgvBdMx = new System.Windows.Forms.DataGridView();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnJxsb = new System.Windows.Forms.Button();
            this.btnFhxg = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBdMx)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTs
            // 
            this.lblTs.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTs.Name = "lblTs";
            this.lblTs.Size = new System.Drawing.Size(700, 30);
            this.lblTs.Text = "申报表比对不通过，比对明细如下。可以返回修改申报表，或继续申报。";
            // 
            // dgvBdMx
            // 
            this.dgvBdMx.AllowUserToAddRows = false;
            this.dgvBdMx.AllowUserToDeleteRows = false;
            this.dgvBdMx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBdMx.Name = "dgvBdMx";
            this.dgvBdMx.ReadOnly = true;
            this.dgvBdMx.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnJxsb);
            this.pnlButtons.Controls.Add(this.btnFhxg);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(700, 44);
            // 
            // btnJxsb
            // 
            this.btnJxsb.Location = new System.Drawing.Point(480, 8);
            this.btnJxsb.Name = "btnJxsb";
            this.btnJxsb.Size = new System.Drawing.Size(100, 28);
            this.btnJxsb.TabIndex = 1;
            this.btnJxsb.Text = "继续申报";
            this.btnJxsb.Click += new System.EventHandler(this.btnJxsb_Click);
            // 
            // btnFhxg
            // 
            this.btnFhxg.Location = new System.Drawing.Point(590, 8);
            this.btnFhxg.Name = "btnFhxg";
            this.btnFhxg.Size = new System.Drawing.Size(100, 28);
            this.btnFhxg.TabIndex = 2;
            this.btnFhxg.Text = "返回修改";
            this.btnFhxg.Click += new System.EventHandler(this.btnFhxg_Click);
            // 
            // frmOD_SB_BdMx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.dgvBdMx);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblTs);
            this.Name = "frmOD_SB_BdMx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "申报比对明细";
            this.Load += new System.EventHandler(this.frmOD_SB_BdMx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBdMx)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTs;
        private System.Windows.Forms.DataGridView dgvBdMx;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnJxsb;
        private System.Windows.Forms.Button btnFhxg;
    }
}
