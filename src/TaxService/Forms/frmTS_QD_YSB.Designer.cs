namespace Pelbevio.eTax.TaxService.Forms
{
    partial class frmTS_QD_YSB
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.zsxmdm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zspmdm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zszmdm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ND = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.skssqq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.skssqz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sbqx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsqx_dm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZSDLFS_DM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1064, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._24;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(140, 24);
            this.toolStripButton1.Text = "查询本月应申报清单";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = System.Drawing.Color.FromArgb(181, 203, 227);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBXX.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBXX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.zsxmdm,
            this.zspmdm,
            this.zszmdm,
            this.ND,
            this.YF,
            this.skssqq,
            this.skssqz,
            this.sbqx,
            this.nsqx_dm,
            this.ZSDLFS_DM});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(0, 27);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(1064, 490);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            this.dgvBXX.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvBXX_RowPostPaint);
            // 
            // zsxmdm
            // 
            this.zsxmdm.DataPropertyName = "ZSXM_DM";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zsxmdm.DefaultCellStyle = dataGridViewCellStyle2;
            this.zsxmdm.HeaderText = "征收项目";
            this.zsxmdm.Name = "zsxmdm";
            this.zsxmdm.ReadOnly = true;
            this.zsxmdm.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.zsxmdm.Width = 120;
            // 
            // zspmdm
            // 
            this.zspmdm.DataPropertyName = "ZSPM_DM";
            this.zspmdm.HeaderText = "征收品目";
            this.zspmdm.Name = "zspmdm";
            this.zspmdm.ReadOnly = true;
            this.zspmdm.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.zspmdm.Width = 180;
            // 
            // zszmdm
            // 
            this.zszmdm.DataPropertyName = "ZSZM_DM";
            this.zszmdm.HeaderText = "征收子目";
            this.zszmdm.Name = "zszmdm";
            this.zszmdm.ReadOnly = true;
            this.zszmdm.Visible = false;
            // 
            // ND
            // 
            this.ND.DataPropertyName = "ND";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ND.DefaultCellStyle = dataGridViewCellStyle3;
            this.ND.HeaderText = "年度";
            this.ND.Name = "ND";
            this.ND.ReadOnly = true;
            this.ND.Width = 90;
            // 
            // YF
            // 
            this.YF.DataPropertyName = "YF";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.YF.DefaultCellStyle = dataGridViewCellStyle4;
            this.YF.HeaderText = "月份";
            this.YF.Name = "YF";
            this.YF.ReadOnly = true;
            this.YF.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.YF.Width = 90;
            // 
            // skssqq
            // 
            this.skssqq.DataPropertyName = "SKSSQQ";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.skssqq.DefaultCellStyle = dataGridViewCellStyle5;
            this.skssqq.HeaderText = "税款所属期起";
            this.skssqq.Name = "skssqq";
            this.skssqq.ReadOnly = true;
            this.skssqq.Width = 120;
            // 
            // skssqz
            // 
            this.skssqz.DataPropertyName = "SKSSQZ";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.skssqz.DefaultCellStyle = dataGridViewCellStyle6;
            this.skssqz.HeaderText = "税款所属期止";
            this.skssqz.Name = "skssqz";
            this.skssqz.ReadOnly = true;
            // 
            // sbqx
            // 
            this.sbqx.DataPropertyName = "SBQX";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sbqx.DefaultCellStyle = dataGridViewCellStyle7;
            this.sbqx.HeaderText = "申报期限";
            this.sbqx.Name = "sbqx";
            this.sbqx.ReadOnly = true;
            this.sbqx.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // nsqx_dm
            // 
            this.nsqx_dm.DataPropertyName = "NSQXDM";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.nsqx_dm.DefaultCellStyle = dataGridViewCellStyle8;
            this.nsqx_dm.HeaderText = "纳税期限";
            this.nsqx_dm.Name = "nsqx_dm";
            this.nsqx_dm.ReadOnly = true;
            // 
            // ZSDLFS_DM
            // 
            this.ZSDLFS_DM.DataPropertyName = "ZSDLFSDM";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ZSDLFS_DM.DefaultCellStyle = dataGridViewCellStyle9;
            this.ZSDLFS_DM.HeaderText = "征收代理方式";
            this.ZSDLFS_DM.Name = "ZSDLFS_DM";
            this.ZSDLFS_DM.ReadOnly = true;
            // 
            // frmTS_QD_YSB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1064, 517);
            this.Controls.Add(this.dgvBXX);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTS_QD_YSB";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "本月应申报清单";
            this.Load += new System.EventHandler(this.frmTS_SB_Result_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.DataGridViewTextBoxColumn zsxmdm;
        private System.Windows.Forms.DataGridViewTextBoxColumn zspmdm;
        private System.Windows.Forms.DataGridViewTextBoxColumn zszmdm;
        private System.Windows.Forms.DataGridViewTextBoxColumn ND;
        private System.Windows.Forms.DataGridViewTextBoxColumn YF;
        private System.Windows.Forms.DataGridViewTextBoxColumn skssqq;
        private System.Windows.Forms.DataGridViewTextBoxColumn skssqz;
        private System.Windows.Forms.DataGridViewTextBoxColumn sbqx;
        private System.Windows.Forms.DataGridViewTextBoxColumn nsqx_dm;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZSDLFS_DM;
    }
}
