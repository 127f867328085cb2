namespace Pelbevio.eTax.TaxService.Forms
{
    partial class frmTS_QD_SFZRD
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.rdpzuuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.djxh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zfsbz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdzsuuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zsxmdm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zsxmmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zspmdm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zspmmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zszmdm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zszmmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdyxqq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdyxqz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hy_dm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hy_mc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sbqx_dm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sbqx_mc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsqx_dm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.slhdwse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.yskm_dm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zsl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ysfpbl_dm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.skgk_dm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jkqx_dm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jkqx_mc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zsdlfs_dm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zgswskfj_dm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lrr_dm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lrrq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xgr_dm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xgrq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sjgsdq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.yxbz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sjtb_sj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gfjbjg_dm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zsxmcxbz_dm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jfjc_dm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.tsbSearch});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1187, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._24;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(164, 24);
            this.toolStripButton1.Text = "重新下载税费种认定清单";
            this.toolStripButton1.Visible = false;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tsbSearch
            // 
            this.tsbSearch.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._24;
            this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(140, 24);
            this.tsbSearch.Text = "查询税费种认定清单";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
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
            this.rdpzuuid,
            this.djxh,
            this.zfsbz,
            this.rdzsuuid,
            this.zsxmdm,
            this.zsxmmc,
            this.zspmdm,
            this.zspmmc,
            this.zszmdm,
            this.zszmmc,
            this.rdyxqq,
            this.rdyxqz,
            this.hy_dm,
            this.hy_mc,
            this.sbqx_dm,
            this.sbqx_mc,
            this.nsqx_dm,
            this.slhdwse,
            this.yskm_dm,
            this.zsl,
            this.ysfpbl_dm,
            this.skgk_dm,
            this.jkqx_dm,
            this.jkqx_mc,
            this.zsdlfs_dm,
            this.zgswskfj_dm,
            this.lrr_dm,
            this.lrrq,
            this.xgr_dm,
            this.xgrq,
            this.sjgsdq,
            this.yxbz,
            this.sjtb_sj,
            this.gfjbjg_dm,
            this.zsxmcxbz_dm,
            this.jfjc_dm});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(0, 27);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(1187, 490);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            this.dgvBXX.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvBXX_RowPostPaint);
            // 
            // rdpzuuid
            // 
            this.rdpzuuid.DataPropertyName = "RDPZUUID";
            this.rdpzuuid.HeaderText = "rdpzuuid";
            this.rdpzuuid.Name = "rdpzuuid";
            this.rdpzuuid.ReadOnly = true;
            this.rdpzuuid.Visible = false;
            // 
            // djxh
            // 
            this.djxh.DataPropertyName = "DJXH";
            this.djxh.HeaderText = "djxh";
            this.djxh.Name = "djxh";
            this.djxh.ReadOnly = true;
            this.djxh.Visible = false;
            // 
            // zfsbz
            // 
            this.zfsbz.DataPropertyName = "ZFSBZ";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zfsbz.DefaultCellStyle = dataGridViewCellStyle2;
            this.zfsbz.HeaderText = "主附税标志";
            this.zfsbz.Name = "zfsbz";
            this.zfsbz.ReadOnly = true;
            // 
            // rdzsuuid
            // 
            this.rdzsuuid.DataPropertyName = "RDZSUUID";
            this.rdzsuuid.HeaderText = "rdzsuuid";
            this.rdzsuuid.Name = "rdzsuuid";
            this.rdzsuuid.ReadOnly = true;
            this.rdzsuuid.Visible = false;
            // 
            // zsxmdm
            // 
            this.zsxmdm.DataPropertyName = "ZSXM_DM";
            this.zsxmdm.HeaderText = "zsxmdm";
            this.zsxmdm.Name = "zsxmdm";
            this.zsxmdm.ReadOnly = true;
            this.zsxmdm.Visible = false;
            // 
            // zsxmmc
            // 
            this.zsxmmc.DataPropertyName = "ZSXM_MC";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zsxmmc.DefaultCellStyle = dataGridViewCellStyle3;
            this.zsxmmc.HeaderText = "征收项目";
            this.zsxmmc.Name = "zsxmmc";
            this.zsxmmc.ReadOnly = true;
            this.zsxmmc.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.zsxmmc.Width = 120;
            // 
            // zspmdm
            // 
            this.zspmdm.DataPropertyName = "ZSPM_DM";
            this.zspmdm.HeaderText = "zspmdm";
            this.zspmdm.Name = "zspmdm";
            this.zspmdm.ReadOnly = true;
            this.zspmdm.Visible = false;
            // 
            // zspmmc
            // 
            this.zspmmc.DataPropertyName = "ZSPM_MC";
            this.zspmmc.HeaderText = "征收品目";
            this.zspmmc.Name = "zspmmc";
            this.zspmmc.ReadOnly = true;
            this.zspmmc.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.zspmmc.Width = 180;
            // 
            // zszmdm
            // 
            this.zszmdm.DataPropertyName = "ZSZM_DM";
            this.zszmdm.HeaderText = "zszmdm";
            this.zszmdm.Name = "zszmdm";
            this.zszmdm.ReadOnly = true;
            this.zszmdm.Visible = false;
            // 
            // zszmmc
            // 
            this.zszmmc.DataPropertyName = "ZSZM_MC";
            dataGridViewCellStyle4.Format = "G";
            dataGridViewCellStyle4.NullValue = null;
            this.zszmmc.DefaultCellStyle = dataGridViewCellStyle4;
            this.zszmmc.HeaderText = "征收子目";
            this.zszmmc.Name = "zszmmc";
            this.zszmmc.ReadOnly = true;
            this.zszmmc.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.zszmmc.Width = 200;
            // 
            // rdyxqq
            // 
            this.rdyxqq.DataPropertyName = "RDYXQQ";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.rdyxqq.DefaultCellStyle = dataGridViewCellStyle5;
            this.rdyxqq.HeaderText = "认定有效期起";
            this.rdyxqq.Name = "rdyxqq";
            this.rdyxqq.ReadOnly = true;
            this.rdyxqq.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.rdyxqq.Width = 120;
            // 
            // rdyxqz
            // 
            this.rdyxqz.DataPropertyName = "RDYXQZ";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.rdyxqz.DefaultCellStyle = dataGridViewCellStyle6;
            this.rdyxqz.HeaderText = "认定有效期止";
            this.rdyxqz.Name = "rdyxqz";
            this.rdyxqz.ReadOnly = true;
            this.rdyxqz.Width = 120;
            // 
            // hy_dm
            // 
            this.hy_dm.DataPropertyName = "HY_DM";
            this.hy_dm.HeaderText = "hy_dm";
            this.hy_dm.Name = "hy_dm";
            this.hy_dm.ReadOnly = true;
            this.hy_dm.Visible = false;
            // 
            // hy_mc
            // 
            this.hy_mc.DataPropertyName = "HY_MC";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.hy_mc.DefaultCellStyle = dataGridViewCellStyle7;
            this.hy_mc.HeaderText = "行业名称";
            this.hy_mc.Name = "hy_mc";
            this.hy_mc.ReadOnly = true;
            // 
            // sbqx_dm
            // 
            this.sbqx_dm.DataPropertyName = "SBQX_DM";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sbqx_dm.DefaultCellStyle = dataGridViewCellStyle8;
            this.sbqx_dm.HeaderText = "sbqx_dm";
            this.sbqx_dm.Name = "sbqx_dm";
            this.sbqx_dm.ReadOnly = true;
            this.sbqx_dm.Visible = false;
            // 
            // sbqx_mc
            // 
            this.sbqx_mc.DataPropertyName = "SBQX_MC";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sbqx_mc.DefaultCellStyle = dataGridViewCellStyle9;
            this.sbqx_mc.HeaderText = "申报期限";
            this.sbqx_mc.Name = "sbqx_mc";
            this.sbqx_mc.ReadOnly = true;
            this.sbqx_mc.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // nsqx_dm
            // 
            this.nsqx_dm.DataPropertyName = "NSQX_DM";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.nsqx_dm.DefaultCellStyle = dataGridViewCellStyle10;
            this.nsqx_dm.HeaderText = "纳税期限";
            this.nsqx_dm.Name = "nsqx_dm";
            this.nsqx_dm.ReadOnly = true;
            // 
            // slhdwse
            // 
            this.slhdwse.DataPropertyName = "SLHDWSE";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.slhdwse.DefaultCellStyle = dataGridViewCellStyle11;
            this.slhdwse.HeaderText = "税率或单位税额";
            this.slhdwse.Name = "slhdwse";
            this.slhdwse.ReadOnly = true;
            this.slhdwse.Width = 140;
            // 
            // yskm_dm
            // 
            this.yskm_dm.DataPropertyName = "YSKM_DM";
            this.yskm_dm.HeaderText = "yskm_dm";
            this.yskm_dm.Name = "yskm_dm";
            this.yskm_dm.ReadOnly = true;
            this.yskm_dm.Visible = false;
            // 
            // zsl
            // 
            this.zsl.DataPropertyName = "ZSL";
            this.zsl.HeaderText = "zsl";
            this.zsl.Name = "zsl";
            this.zsl.ReadOnly = true;
            this.zsl.Visible = false;
            // 
            // ysfpbl_dm
            // 
            this.ysfpbl_dm.DataPropertyName = "YSFPBL_DM";
            this.ysfpbl_dm.HeaderText = "ysfpbl_dm";
            this.ysfpbl_dm.Name = "ysfpbl_dm";
            this.ysfpbl_dm.ReadOnly = true;
            this.ysfpbl_dm.Visible = false;
            // 
            // skgk_dm
            // 
            this.skgk_dm.DataPropertyName = "SKGK_DM";
            this.skgk_dm.HeaderText = "skgk_dm";
            this.skgk_dm.Name = "skgk_dm";
            this.skgk_dm.ReadOnly = true;
            this.skgk_dm.Visible = false;
            // 
            // jkqx_dm
            // 
            this.jkqx_dm.DataPropertyName = "JKQX_DM";
            this.jkqx_dm.HeaderText = "jkqx_dm";
            this.jkqx_dm.Name = "jkqx_dm";
            this.jkqx_dm.ReadOnly = true;
            this.jkqx_dm.Visible = false;
            // 
            // jkqx_mc
            // 
            this.jkqx_mc.DataPropertyName = "JKQX_MC";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jkqx_mc.DefaultCellStyle = dataGridViewCellStyle12;
            this.jkqx_mc.HeaderText = "缴款期限";
            this.jkqx_mc.Name = "jkqx_mc";
            this.jkqx_mc.ReadOnly = true;
            // 
            // zsdlfs_dm
            // 
            this.zsdlfs_dm.DataPropertyName = "ZSDLFS_DM";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zsdlfs_dm.DefaultCellStyle = dataGridViewCellStyle13;
            this.zsdlfs_dm.HeaderText = "征收代理方式";
            this.zsdlfs_dm.Name = "zsdlfs_dm";
            this.zsdlfs_dm.ReadOnly = true;
            this.zsdlfs_dm.Width = 130;
            // 
            // zgswskfj_dm
            // 
            this.zgswskfj_dm.DataPropertyName = "ZGSWSKFJ_DM";
            this.zgswskfj_dm.HeaderText = "zgswskfj_dm";
            this.zgswskfj_dm.Name = "zgswskfj_dm";
            this.zgswskfj_dm.ReadOnly = true;
            this.zgswskfj_dm.Visible = false;
            // 
            // lrr_dm
            // 
            this.lrr_dm.DataPropertyName = "LRR_DM";
            this.lrr_dm.HeaderText = "lrr_dm";
            this.lrr_dm.Name = "lrr_dm";
            this.lrr_dm.ReadOnly = true;
            this.lrr_dm.Visible = false;
            // 
            // lrrq
            // 
            this.lrrq.DataPropertyName = "LRRQ";
            this.lrrq.HeaderText = "lrrq";
            this.lrrq.Name = "lrrq";
            this.lrrq.ReadOnly = true;
            this.lrrq.Visible = false;
            // 
            // xgr_dm
            // 
            this.xgr_dm.DataPropertyName = "XGR_DM";
            this.xgr_dm.HeaderText = "xgr_dm";
            this.xgr_dm.Name = "xgr_dm";
            this.xgr_dm.ReadOnly = true;
            this.xgr_dm.Visible = false;
            // 
            // xgrq
            // 
            this.xgrq.DataPropertyName = "XGRQ";
            this.xgrq.HeaderText = "xgrq";
            this.xgrq.Name = "xgrq";
            this.xgrq.ReadOnly = true;
            this.xgrq.Visible = false;
            // 
            // sjgsdq
            // 
            this.sjgsdq.DataPropertyName = "SJGSDQ";
            this.sjgsdq.HeaderText = "sjgsdq";
            this.sjgsdq.Name = "sjgsdq";
            this.sjgsdq.ReadOnly = true;
            this.sjgsdq.Visible = false;
            // 
            // yxbz
            // 
            this.yxbz.DataPropertyName = "YXBZ";
            this.yxbz.HeaderText = "yxbz";
            this.yxbz.Name = "yxbz";
            this.yxbz.ReadOnly = true;
            this.yxbz.Visible = false;
            // 
            // sjtb_sj
            // 
            this.sjtb_sj.DataPropertyName = "SJTB_SJ";
            this.sjtb_sj.HeaderText = "sjtb_sj";
            this.sjtb_sj.Name = "sjtb_sj";
            this.sjtb_sj.ReadOnly = true;
            this.sjtb_sj.Visible = false;
            // 
            // gfjbjg_dm
            // 
            this.gfjbjg_dm.DataPropertyName = "GFJBJG_DM";
            this.gfjbjg_dm.HeaderText = "gfjbjg_dm";
            this.gfjbjg_dm.Name = "gfjbjg_dm";
            this.gfjbjg_dm.ReadOnly = true;
            this.gfjbjg_dm.Visible = false;
            // 
            // zsxmcxbz_dm
            // 
            this.zsxmcxbz_dm.DataPropertyName = "ZSXMCXBZ_DM";
            this.zsxmcxbz_dm.HeaderText = "zsxmcxbz_dm";
            this.zsxmcxbz_dm.Name = "zsxmcxbz_dm";
            this.zsxmcxbz_dm.ReadOnly = true;
            this.zsxmcxbz_dm.Visible = false;
            // 
            // jfjc_dm
            // 
            this.jfjc_dm.DataPropertyName = "JFJC_DM";
            this.jfjc_dm.HeaderText = "jfjc_dm";
            this.jfjc_dm.Name = "jfjc_dm";
            this.jfjc_dm.ReadOnly = true;
            this.jfjc_dm.Visible = false;
            // 
            // frmTS_QD_SFZRD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1187, 517);
            this.Controls.Add(this.dgvBXX);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTS_QD_SFZRD";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "税费种认定清单";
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
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn rdpzuuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn djxh;
        private System.Windows.Forms.DataGridViewTextBoxColumn zfsbz;
        private System.Windows.Forms.DataGridViewTextBoxColumn rdzsuuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn zsxmdm;
        private System.Windows.Forms.DataGridViewTextBoxColumn zsxmmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn zspmdm;
        private System.Windows.Forms.DataGridViewTextBoxColumn zspmmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn zszmdm;
        private System.Windows.Forms.DataGridViewTextBoxColumn zszmmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn rdyxqq;
        private System.Windows.Forms.DataGridViewTextBoxColumn rdyxqz;
        private System.Windows.Forms.DataGridViewTextBoxColumn hy_dm;
        private System.Windows.Forms.DataGridViewTextBoxColumn hy_mc;
        private System.Windows.Forms.DataGridViewTextBoxColumn sbqx_dm;
        private System.Windows.Forms.DataGridViewTextBoxColumn sbqx_mc;
        private System.Windows.Forms.DataGridViewTextBoxColumn nsqx_dm;
        private System.Windows.Forms.DataGridViewTextBoxColumn slhdwse;
        private System.Windows.Forms.DataGridViewTextBoxColumn yskm_dm;
        private System.Windows.Forms.DataGridViewTextBoxColumn zsl;
        private System.Windows.Forms.DataGridViewTextBoxColumn ysfpbl_dm;
        private System.Windows.Forms.DataGridViewTextBoxColumn skgk_dm;
        private System.Windows.Forms.DataGridViewTextBoxColumn jkqx_dm;
        private System.Windows.Forms.DataGridViewTextBoxColumn jkqx_mc;
        private System.Windows.Forms.DataGridViewTextBoxColumn zsdlfs_dm;
        private System.Windows.Forms.DataGridViewTextBoxColumn zgswskfj_dm;
        private System.Windows.Forms.DataGridViewTextBoxColumn lrr_dm;
        private System.Windows.Forms.DataGridViewTextBoxColumn lrrq;
        private System.Windows.Forms.DataGridViewTextBoxColumn xgr_dm;
        private System.Windows.Forms.DataGridViewTextBoxColumn xgrq;
        private System.Windows.Forms.DataGridViewTextBoxColumn sjgsdq;
        private System.Windows.Forms.DataGridViewTextBoxColumn yxbz;
        private System.Windows.Forms.DataGridViewTextBoxColumn sjtb_sj;
        private System.Windows.Forms.DataGridViewTextBoxColumn gfjbjg_dm;
        private System.Windows.Forms.DataGridViewTextBoxColumn zsxmcxbz_dm;
        private System.Windows.Forms.DataGridViewTextBoxColumn jfjc_dm;
    }
}
