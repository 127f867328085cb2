namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_BB_DM_ZDSYHYDM
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOD_BB_DM_ZDSYHYDM));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbQueding = new System.Windows.Forms.ToolStripButton();
            this.tsbQuxiao = new System.Windows.Forms.ToolStripButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtZDSYHYDM = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvZDSYHYDM = new System.Windows.Forms.DataGridView();
            this.HYDM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HYMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZDSYHYDM)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbQueding,
            this.tsbQuxiao});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(497, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbQueding
            // 
            this.tsbQueding.Image = ((System.Drawing.Image)(resources.GetObject("tsbQueding.Image")));
            this.tsbQueding.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbQueding.Name = "tsbQueding";
            this.tsbQueding.Size = new System.Drawing.Size(60, 22);
            this.tsbQueding.Text = "确定  ";
            this.tsbQueding.Click += new System.EventHandler(this.tsbQueding_Click);
            // 
            // tsbQuxiao
            // 
            this.tsbQuxiao.Image = ((System.Drawing.Image)(resources.GetObject("tsbQuxiao.Image")));
            this.tsbQuxiao.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbQuxiao.Name = "tsbQuxiao";
            this.tsbQuxiao.Size = new System.Drawing.Size(52, 22);
            this.tsbQuxiao.Text = "取消";
            this.tsbQuxiao.Click += new System.EventHandler(this.tsbQuxiao_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtZDSYHYDM);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 25);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(497, 35);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            // 
            // txtZDSYHYDM
            // 
            this.txtZDSYHYDM.Location = new System.Drawing.Point(70, 11);
            this.txtZDSYHYDM.Name = "txtZDSYHYDM";
            this.txtZDSYHYDM.Size = new System.Drawing.Size(402, 21);
            this.txtZDSYHYDM.TabIndex = 6;
            this.txtZDSYHYDM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZDSYHYDM_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "行业代码";
            // 
            // dgvZDSYHYDM
            // 
            this.dgvZDSYHYDM.AllowUserToAddRows = false;
            this.dgvZDSYHYDM.AllowUserToDeleteRows = false;
            this.dgvZDSYHYDM.AllowUserToResizeColumns = false;
            this.dgvZDSYHYDM.AllowUserToResizeRows = false;
            this.dgvZDSYHYDM.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvZDSYHYDM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvZDSYHYDM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.HYDM,
            this.HYMC});
            this.dgvZDSYHYDM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvZDSYHYDM.Location = new System.Drawing.Point(0, 60);
            this.dgvZDSYHYDM.MultiSelect = false;
            this.dgvZDSYHYDM.Name = "dgvZDSYHYDM";
            this.dgvZDSYHYDM.ReadOnly = true;
            this.dgvZDSYHYDM.RowTemplate.Height = 23;
            this.dgvZDSYHYDM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvZDSYHYDM.Size = new System.Drawing.Size(497, 278);
            this.dgvZDSYHYDM.TabIndex = 8;
            this.dgvZDSYHYDM.DoubleClick += new System.EventHandler(this.dgvZDSYHYDM_DoubleClick);
            // 
            // HYDM
            // 
            this.HYDM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.HYDM.DataPropertyName = "gjmc";
            this.HYDM.HeaderText = "行业代码";
            this.HYDM.Name = "HYDM";
            this.HYDM.ReadOnly = true;
            // 
            // HYMC
            // 
            this.HYMC.DataPropertyName = "gjdm";
            this.HYMC.HeaderText = "行业名称";
            this.HYMC.Name = "HYMC";
            this.HYMC.ReadOnly = true;
            this.HYMC.Width = 133;
            // 
            // frmOD_BB_DM_ZDSYHYDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 338);
            this.Controls.Add(this.dgvZDSYHYDM);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOD_BB_DM_ZDSYHYDM";
            this.Text = "行业代码";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOD_BB_DM_ZDSYHYDM_FormClosed);
            this.Load += new System.EventHandler(this.frmOD_BB_DM_ZDSYHYDM_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZDSYHYDM)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbQueding;
        private System.Windows.Forms.ToolStripButton tsbQuxiao;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtZDSYHYDM;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgvZDSYHYDM;
        private System.Windows.Forms.DataGridViewTextBoxColumn HYDM;
        private System.Windows.Forms.DataGridViewTextBoxColumn HYMC;
    }
}
