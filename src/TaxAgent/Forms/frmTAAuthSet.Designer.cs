namespace Pelbevio.eTax.TaxAgent.Forms
{
    partial class frmTAAuthSet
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbAuth = new System.Windows.Forms.GroupBox();
            this.dgvAuth = new System.Windows.Forms.DataGridView();
            this.colXTDM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colXTMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSQ_JZRQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblAuthInfo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbAuth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAuth)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAuth
            // 
            this.gbAuth.Controls.Add(this.dgvAuth);
            this.gbAuth.Controls.Add(this.lblAuthInfo);
            this.gbAuth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAuth.Name = "gbAuth";
            this.gbAuth.Padding = new System.Windows.Forms.Padding(6);
            this.gbAuth.Text = "授权信息";
            // 
            // dgvAuth
            // 
            this.dgvAuth.AllowUserToAddRows = false;
            this.dgvAuth.AllowUserToDeleteRows = false;
            this.dgvAuth.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvAuth.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colXTDM,
            this.colXTMC,
            this.colSQ_JZRQ});
            this.dgvAuth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAuth.MultiSelect = false;
            this.dgvAuth.Name = "dgvAuth";
            this.dgvAuth.ReadOnly = true;
            this.dgvAuth.RowHeadersVisible = false;
            this.dgvAuth.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAuth.SelectionChanged += new System.EventHandler(this.dgvAuth_SelectionChanged);
            // 
            // colXTDM
            // 
            this.colXTDM.DataPropertyName = "XTDM";
            this.colXTDM.HeaderText = "代码";
            this.colXTDM.Name = "colXTDM";
            this.colXTDM.ReadOnly = true;
            this.colXTDM.Width = 60;
            // 
            // colXTMC
            // 
            this.colXTMC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colXTMC.DataPropertyName = "XTMC";
            this.colXTMC.HeaderText = "系统名称";
            this.colXTMC.Name = "colXTMC";
            this.colXTMC.ReadOnly = true;
            // 
            // colSQ_JZRQ
            // 
            this.colSQ_JZRQ.DataPropertyName = "SQ_JZRQ";
            dataGridViewCellStyle1.Format = "yyyy-MM-dd";
            this.colSQ_JZRQ.DefaultCellStyle = dataGridViewCellStyle1;
            this.colSQ_JZRQ.HeaderText = "截至日期";
            this.colSQ_JZRQ.Name = "colSQ_JZRQ";
            this.colSQ_JZRQ.ReadOnly = true;
            // 
            // lblAuthInfo
            // 
            this.lblAuthInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblAuthInfo.ForeColor = System.Drawing.Color.Blue;
            this.lblAuthInfo.Name = "lblAuthInfo";
            this.lblAuthInfo.Size = new System.Drawing.Size(460, 40);
            this.lblAuthInfo.Text = string.Empty;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(484, 40);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(397, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // frmTAAuthSet
            // 
            this.CancelButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 300);
            this.Controls.Add(this.gbAuth);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTAAuthSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "授权设置";
            this.Load += new System.EventHandler(this.frmTAAuthSet_Load);
            this.gbAuth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAuth)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbAuth;
        private System.Windows.Forms.DataGridView dgvAuth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colXTDM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colXTMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSQ_JZRQ;
        private System.Windows.Forms.Label lblAuthInfo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
    }
}
