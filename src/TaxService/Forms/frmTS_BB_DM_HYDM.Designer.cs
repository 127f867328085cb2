namespace Pelbevio.eTax.TaxService.Forms
{
    partial class frmTS_BB_DM_HYDM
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.dgvHYDM = new System.Windows.Forms.DataGridView();
            this.Col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbHydm = new System.Windows.Forms.GroupBox();
            this.txtHydm = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHYDM)).BeginInit();
            this.grbHydm.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(484, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._11;
            this.toolStripButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(52, 22);
            this.toolStripButton1.Text = "确定";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._12;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(52, 22);
            this.toolStripButton2.Text = "取消";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // dgvHYDM
            // 
            this.dgvHYDM.AllowUserToAddRows = false;
            this.dgvHYDM.AllowUserToDeleteRows = false;
            this.dgvHYDM.AllowUserToResizeColumns = false;
            this.dgvHYDM.AllowUserToResizeRows = false;
            this.dgvHYDM.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvHYDM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHYDM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col1,
            this.Col2});
            this.dgvHYDM.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvHYDM.Location = new System.Drawing.Point(0, 57);
            this.dgvHYDM.MultiSelect = false;
            this.dgvHYDM.Name = "dgvHYDM";
            this.dgvHYDM.ReadOnly = true;
            this.dgvHYDM.RowTemplate.Height = 23;
            this.dgvHYDM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHYDM.Size = new System.Drawing.Size(484, 204);
            this.dgvHYDM.TabIndex = 6;
            this.dgvHYDM.DoubleClick += new System.EventHandler(this.dgvHYDM_DoubleClick);
            // 
            // Col1
            // 
            this.Col1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col1.DataPropertyName = "MC";
            this.Col1.HeaderText = "行业名称";
            this.Col1.Name = "Col1";
            this.Col1.ReadOnly = true;
            // 
            // Col2
            // 
            this.Col2.DataPropertyName = "DM";
            this.Col2.HeaderText = "行业代码";
            this.Col2.Name = "Col2";
            this.Col2.ReadOnly = true;
            this.Col2.Width = 233;
            // 
            // grbHydm
            // 
            this.grbHydm.Controls.Add(this.txtHydm);
            this.grbHydm.Controls.Add(this.label1);
            this.grbHydm.Location = new System.Drawing.Point(0, 28);
            this.grbHydm.Name = "grbHydm";
            this.grbHydm.Size = new System.Drawing.Size(484, 23);
            this.grbHydm.TabIndex = 7;
            this.grbHydm.TabStop = false;
            // 
            // txtHydm
            // 
            this.txtHydm.Location = new System.Drawing.Point(71, 2);
            this.txtHydm.Name = "txtHydm";
            this.txtHydm.Size = new System.Drawing.Size(370, 21);
            this.txtHydm.TabIndex = 7;
            this.txtHydm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHydm_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "行业名称";
            // 
            // frmTS_BB_DM_HYDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 261);
            this.Controls.Add(this.grbHydm);
            this.Controls.Add(this.dgvHYDM);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 300);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frmTS_BB_DM_HYDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "行业名称列表";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTS_BB_DM_HYDM_FormClosed);
            this.Load += new System.EventHandler(this.frmTS_BB_DM_HYDM_Load);
            this.Shown += new System.EventHandler(this.frmTS_BB_DM_HYDM_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHYDM)).EndInit();
            this.grbHydm.ResumeLayout(false);
            this.grbHydm.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.DataGridView dgvHYDM;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col2;
        private System.Windows.Forms.GroupBox grbHydm;
        private System.Windows.Forms.TextBox txtHydm;
        private System.Windows.Forms.Label label1;
    }
}
