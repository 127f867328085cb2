namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_BB_ComXLXX
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOD_BB_ComXLXX));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.dgvXXMCDM = new System.Windows.Forms.DataGridView();
            this.colChoice = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.XXDM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XXMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvXXMCDM)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(656, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(60, 22);
            this.toolStripButton1.Text = "确定  ";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(52, 22);
            this.toolStripButton2.Text = "取消";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // dgvXXMCDM
            // 
            this.dgvXXMCDM.AllowUserToAddRows = false;
            this.dgvXXMCDM.AllowUserToDeleteRows = false;
            this.dgvXXMCDM.AllowUserToResizeColumns = false;
            this.dgvXXMCDM.AllowUserToResizeRows = false;
            this.dgvXXMCDM.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvXXMCDM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvXXMCDM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChoice,
            this.XXDM,
            this.XXMC});
            this.dgvXXMCDM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvXXMCDM.Location = new System.Drawing.Point(0, 25);
            this.dgvXXMCDM.MultiSelect = false;
            this.dgvXXMCDM.Name = "dgvXXMCDM";
            this.dgvXXMCDM.RowTemplate.Height = 23;
            this.dgvXXMCDM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvXXMCDM.Size = new System.Drawing.Size(656, 368);
            this.dgvXXMCDM.TabIndex = 5;
            this.dgvXXMCDM.DoubleClick += new System.EventHandler(this.dgvXXMCDM_DoubleClick);
            // 
            // colChoice
            // 
            this.colChoice.DataPropertyName = "colChoice";
            this.colChoice.HeaderText = "选择";
            this.colChoice.Name = "colChoice";
            // 
            // XXDM
            // 
            this.XXDM.DataPropertyName = "XXDM";
            this.XXDM.HeaderText = "选项代码";
            this.XXDM.Name = "XXDM";
            this.XXDM.ReadOnly = true;
            this.XXDM.Width = 133;
            // 
            // XXMC
            // 
            this.XXMC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.XXMC.DataPropertyName = "XXMC";
            this.XXMC.HeaderText = "选项名称";
            this.XXMC.Name = "XXMC";
            this.XXMC.ReadOnly = true;
            // 
            // frmOD_BB_ComXLXX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 393);
            this.Controls.Add(this.dgvXXMCDM);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOD_BB_ComXLXX";
            this.Text = "frmOD_BB_ComXLXX";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOD_BB_ComXX_FormClosed);
            this.Load += new System.EventHandler(this.frmOD_BB_ComXX_Load);
            this.Shown += new System.EventHandler(this.frmOD_BB_ComXX_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvXXMCDM)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.DataGridView dgvXXMCDM;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colChoice;
        private System.Windows.Forms.DataGridViewTextBoxColumn XXDM;
        private System.Windows.Forms.DataGridViewTextBoxColumn XXMC;
    }
}
