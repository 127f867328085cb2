namespace Pelbevio.eTax.TaxAgent.Forms {
    partial class frmTA_DL_Info {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent() {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.dgvJCXX = new System.Windows.Forms.DataGridView();
            this.colNSRMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNSRSBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJCXX)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAdd,
            this.tsbUpdate,
            this.tsbDelete,
            this.toolStripLabel1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(792, 27);
            this.toolStrip1.TabIndex = 102;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbAdd
            // 
            this.tsbAdd.Image = global::Pelbevio.eTax.TaxAgent.Forms.Properties.Resources._13;
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(101, 24);
            this.tsbAdd.Text = "导入授权信息";
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // tsbUpdate
            // 
            this.tsbUpdate.Image = global::Pelbevio.eTax.TaxAgent.Forms.Properties.Resources._40;
            this.tsbUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpdate.Name = "tsbUpdate";
            this.tsbUpdate.Size = new System.Drawing.Size(101, 24);
            this.tsbUpdate.Text = "更新授权信息";
            this.tsbUpdate.Click += new System.EventHandler(this.tsbUpdate_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Image = global::Pelbevio.eTax.TaxAgent.Forms.Properties.Resources._23;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(101, 24);
            this.tsbDelete.Text = "删除授权信息";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabel1.Image = global::Pelbevio.eTax.TaxAgent.Forms.Properties.Resources._16;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(287, 24);
            this.toolStripLabel1.Text = "说明：只有\"Admin\"用户才有权限导入、更新授权信息";
            // 
            // dgvJCXX
            // 
            this.dgvJCXX.AllowUserToAddRows = false;
            this.dgvJCXX.AllowUserToDeleteRows = false;
            this.dgvJCXX.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvJCXX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvJCXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNSRMC,
            this.colNSRSBH});
            this.dgvJCXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvJCXX.Location = new System.Drawing.Point(0, 27);
            this.dgvJCXX.MultiSelect = false;
            this.dgvJCXX.Name = "dgvJCXX";
            this.dgvJCXX.RowTemplate.Height = 23;
            this.dgvJCXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvJCXX.Size = new System.Drawing.Size(792, 446);
            this.dgvJCXX.TabIndex = 103;
            // 
            // colNSRMC
            // 
            this.colNSRMC.DataPropertyName = "Name";
            this.colNSRMC.HeaderText = "项目";
            this.colNSRMC.Name = "colNSRMC";
            this.colNSRMC.ReadOnly = true;
            this.colNSRMC.Width = 150;
            // 
            // colNSRSBH
            // 
            this.colNSRSBH.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNSRSBH.DataPropertyName = "Value";
            this.colNSRSBH.HeaderText = "内容";
            this.colNSRSBH.Name = "colNSRSBH";
            this.colNSRSBH.ReadOnly = true;
            // 
            // frmTA_DL_Info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 473);
            this.Controls.Add(this.dgvJCXX);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTA_DL_Info";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmTA_DL_Info";
            this.Load += new System.EventHandler(this.frmTA_DL_Info_Load);
            this.Shown += new System.EventHandler(this.frmTA_DL_Info_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJCXX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DataGridView dgvJCXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNSRMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNSRSBH;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbUpdate;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton tsbDelete;
    }
}
