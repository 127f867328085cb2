namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class frmCX_SWDJXX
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsb_search = new System.Windows.Forms.ToolStripButton();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbInfo = new System.Windows.Forms.ToolStripProgressBar();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tb_nsrmc = new System.Windows.Forms.TextBox();
            this.tb_nsrsbh = new System.Windows.Forms.TextBox();
            this.xh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsrmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fddbrxm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cwfzrxm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fddbrsfzjlx_dm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fddbrsfzjhm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scjydz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zcdz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dhhm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.djzclx_dm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.swhzdjrq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qykjzd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.swdjblx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsrzt_dm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsrxydjmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qygm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zjgbs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.swjg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sfxgm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sfsdh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sfybnsr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_search});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(882, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsb_search
            // 
            this.tsb_search.Image = global::Pelbevio.eTax.TaxManagement.Forms.Properties.Resources.Search;
            this.tsb_search.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_search.Name = "tsb_search";
            this.tsb_search.Size = new System.Drawing.Size(56, 24);
            this.tsb_search.Text = "查询";
            this.tsb_search.Click += new System.EventHandler(this.toolStripButton1_Click);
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
            this.xh,
            this.nsrmc,
            this.fddbrxm,
            this.cwfzrxm,
            this.fddbrsfzjlx_dm,
            this.fddbrsfzjhm,
            this.scjydz,
            this.zcdz,
            this.dhhm,
            this.hy,
            this.djzclx_dm,
            this.swhzdjrq,
            this.qykjzd,
            this.swdjblx,
            this.nsrzt_dm,
            this.nsrxydjmc,
            this.qygm,
            this.zjgbs,
            this.swjg,
            this.sfxgm,
            this.sfsdh,
            this.sfybnsr});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(0, 87);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.ShowEditingIcon = false;
            this.dgvBXX.Size = new System.Drawing.Size(882, 430);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslInfo,
            this.tspbInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 517);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(882, 22);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslInfo
            // 
            this.tsslInfo.Name = "tsslInfo";
            this.tsslInfo.Size = new System.Drawing.Size(365, 17);
            this.tsslInfo.Spring = true;
            this.tsslInfo.Text = "tsslInfo";
            this.tsslInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tspbInfo
            // 
            this.tspbInfo.Name = "tspbInfo";
            this.tspbInfo.Size = new System.Drawing.Size(500, 16);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 75;
            this.label5.Text = "纳税人识别号";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(370, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 77;
            this.label6.Text = "纳税人名称";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.tb_nsrmc);
            this.panel1.Controls.Add(this.tb_nsrsbh);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(882, 60);
            this.panel1.TabIndex = 44;
            // 
            // tb_nsrmc
            // 
            this.tb_nsrmc.Enabled = false;
            this.tb_nsrmc.Location = new System.Drawing.Point(441, 19);
            this.tb_nsrmc.Name = "tb_nsrmc";
            this.tb_nsrmc.Size = new System.Drawing.Size(371, 21);
            this.tb_nsrmc.TabIndex = 79;
            // 
            // tb_nsrsbh
            // 
            this.tb_nsrsbh.Enabled = false;
            this.tb_nsrsbh.Location = new System.Drawing.Point(95, 18);
            this.tb_nsrsbh.Name = "tb_nsrsbh";
            this.tb_nsrsbh.Size = new System.Drawing.Size(251, 21);
            this.tb_nsrsbh.TabIndex = 78;
            // 
            // xh
            // 
            this.xh.DataPropertyName = "XH";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.xh.DefaultCellStyle = dataGridViewCellStyle2;
            this.xh.HeaderText = "序号";
            this.xh.Name = "xh";
            this.xh.ReadOnly = true;
            this.xh.Width = 60;
            // 
            // nsrmc
            // 
            this.nsrmc.DataPropertyName = "NSRMC";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.nsrmc.DefaultCellStyle = dataGridViewCellStyle3;
            this.nsrmc.HeaderText = "纳税人名称";
            this.nsrmc.Name = "nsrmc";
            this.nsrmc.ReadOnly = true;
            this.nsrmc.Width = 250;
            // 
            // fddbrxm
            // 
            this.fddbrxm.DataPropertyName = "FDDBRXM";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.fddbrxm.DefaultCellStyle = dataGridViewCellStyle4;
            this.fddbrxm.HeaderText = "法定代表人名称";
            this.fddbrxm.Name = "fddbrxm";
            this.fddbrxm.ReadOnly = true;
            this.fddbrxm.Width = 150;
            // 
            // cwfzrxm
            // 
            this.cwfzrxm.DataPropertyName = "CWFZRXM";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "G";
            dataGridViewCellStyle5.NullValue = null;
            this.cwfzrxm.DefaultCellStyle = dataGridViewCellStyle5;
            this.cwfzrxm.HeaderText = "财务负责人名称";
            this.cwfzrxm.Name = "cwfzrxm";
            this.cwfzrxm.ReadOnly = true;
            this.cwfzrxm.Width = 150;
            // 
            // fddbrsfzjlx_dm
            // 
            this.fddbrsfzjlx_dm.DataPropertyName = "FDDBRSFZJLX_DM";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.fddbrsfzjlx_dm.DefaultCellStyle = dataGridViewCellStyle6;
            this.fddbrsfzjlx_dm.HeaderText = "法人证件类型名称";
            this.fddbrsfzjlx_dm.Name = "fddbrsfzjlx_dm";
            this.fddbrsfzjlx_dm.ReadOnly = true;
            this.fddbrsfzjlx_dm.Width = 150;
            // 
            // fddbrsfzjhm
            // 
            this.fddbrsfzjhm.DataPropertyName = "FDDBRSFZJHM";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.fddbrsfzjhm.DefaultCellStyle = dataGridViewCellStyle7;
            this.fddbrsfzjhm.HeaderText = "证件号码";
            this.fddbrsfzjhm.Name = "fddbrsfzjhm";
            this.fddbrsfzjhm.ReadOnly = true;
            // 
            // scjydz
            // 
            this.scjydz.DataPropertyName = "SCJYDZ";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.scjydz.DefaultCellStyle = dataGridViewCellStyle8;
            this.scjydz.HeaderText = "生产经营地址";
            this.scjydz.Name = "scjydz";
            this.scjydz.ReadOnly = true;
            this.scjydz.Width = 150;
            // 
            // zcdz
            // 
            this.zcdz.DataPropertyName = "ZCDZ";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zcdz.DefaultCellStyle = dataGridViewCellStyle9;
            this.zcdz.HeaderText = "注册地址";
            this.zcdz.Name = "zcdz";
            this.zcdz.ReadOnly = true;
            // 
            // dhhm
            // 
            this.dhhm.DataPropertyName = "DHHM";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dhhm.DefaultCellStyle = dataGridViewCellStyle10;
            this.dhhm.HeaderText = "电话号码";
            this.dhhm.Name = "dhhm";
            this.dhhm.ReadOnly = true;
            // 
            // hy
            // 
            this.hy.DataPropertyName = "HY";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.hy.DefaultCellStyle = dataGridViewCellStyle11;
            this.hy.HeaderText = "行业";
            this.hy.Name = "hy";
            this.hy.ReadOnly = true;
            // 
            // djzclx_dm
            // 
            this.djzclx_dm.DataPropertyName = "DJZCLX_DM";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.djzclx_dm.DefaultCellStyle = dataGridViewCellStyle12;
            this.djzclx_dm.HeaderText = "登记注册类型";
            this.djzclx_dm.Name = "djzclx_dm";
            this.djzclx_dm.ReadOnly = true;
            this.djzclx_dm.Width = 120;
            // 
            // swhzdjrq
            // 
            this.swhzdjrq.DataPropertyName = "SWHZDJRQ";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.swhzdjrq.DefaultCellStyle = dataGridViewCellStyle13;
            this.swhzdjrq.HeaderText = "税务核准登记日期";
            this.swhzdjrq.Name = "swhzdjrq";
            this.swhzdjrq.ReadOnly = true;
            this.swhzdjrq.Width = 150;
            // 
            // qykjzd
            // 
            this.qykjzd.DataPropertyName = "QYKJZD";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.qykjzd.DefaultCellStyle = dataGridViewCellStyle14;
            this.qykjzd.HeaderText = "企业会计制度";
            this.qykjzd.Name = "qykjzd";
            this.qykjzd.ReadOnly = true;
            this.qykjzd.Width = 150;
            // 
            // swdjblx
            // 
            this.swdjblx.DataPropertyName = "SWDJBLX";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.swdjblx.DefaultCellStyle = dataGridViewCellStyle15;
            this.swdjblx.HeaderText = "税务登记表类型";
            this.swdjblx.Name = "swdjblx";
            this.swdjblx.ReadOnly = true;
            this.swdjblx.Width = 150;
            // 
            // nsrzt_dm
            // 
            this.nsrzt_dm.DataPropertyName = "NSRZT_DM";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.nsrzt_dm.DefaultCellStyle = dataGridViewCellStyle16;
            this.nsrzt_dm.HeaderText = "纳税人状态";
            this.nsrzt_dm.Name = "nsrzt_dm";
            this.nsrzt_dm.ReadOnly = true;
            // 
            // nsrxydjmc
            // 
            this.nsrxydjmc.DataPropertyName = "NSRXYDJMC";
            this.nsrxydjmc.HeaderText = "纳税人信誉登记名称";
            this.nsrxydjmc.Name = "nsrxydjmc";
            this.nsrxydjmc.ReadOnly = true;
            this.nsrxydjmc.Visible = false;
            // 
            // qygm
            // 
            this.qygm.DataPropertyName = "QYGM";
            this.qygm.HeaderText = "企业规模";
            this.qygm.Name = "qygm";
            this.qygm.ReadOnly = true;
            this.qygm.Visible = false;
            // 
            // zjgbs
            // 
            this.zjgbs.DataPropertyName = "ZJGBS";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zjgbs.DefaultCellStyle = dataGridViewCellStyle17;
            this.zjgbs.HeaderText = "总机构标志";
            this.zjgbs.Name = "zjgbs";
            this.zjgbs.ReadOnly = true;
            // 
            // swjg
            // 
            this.swjg.DataPropertyName = "SWJG";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.swjg.DefaultCellStyle = dataGridViewCellStyle18;
            this.swjg.HeaderText = "税务机关";
            this.swjg.Name = "swjg";
            this.swjg.ReadOnly = true;
            // 
            // sfxgm
            // 
            this.sfxgm.DataPropertyName = "SFXGM";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sfxgm.DefaultCellStyle = dataGridViewCellStyle19;
            this.sfxgm.HeaderText = "是否是小规模纳税人";
            this.sfxgm.Name = "sfxgm";
            this.sfxgm.ReadOnly = true;
            this.sfxgm.Width = 150;
            // 
            // sfsdh
            // 
            this.sfsdh.DataPropertyName = "SFSDH";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sfsdh.DefaultCellStyle = dataGridViewCellStyle20;
            this.sfsdh.HeaderText = "是否是双定户";
            this.sfsdh.Name = "sfsdh";
            this.sfsdh.ReadOnly = true;
            this.sfsdh.Visible = false;
            this.sfsdh.Width = 120;
            // 
            // sfybnsr
            // 
            this.sfybnsr.DataPropertyName = "SFYBNSR";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sfybnsr.DefaultCellStyle = dataGridViewCellStyle21;
            this.sfybnsr.HeaderText = "是否是一般纳税人";
            this.sfybnsr.Name = "sfybnsr";
            this.sfybnsr.ReadOnly = true;
            this.sfybnsr.Width = 150;
            // 
            // frmCX_SWDJXX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(882, 539);
            this.Controls.Add(this.dgvBXX);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCX_SWDJXX";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "税务登记信息查询";
            this.Load += new System.EventHandler(this.frmTS_SB_Result_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.ToolStripButton tsb_search;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslInfo;
        private System.Windows.Forms.ToolStripProgressBar tspbInfo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tb_nsrmc;
        private System.Windows.Forms.TextBox tb_nsrsbh;
        private System.Windows.Forms.DataGridViewTextBoxColumn xh;
        private System.Windows.Forms.DataGridViewTextBoxColumn nsrmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn fddbrxm;
        private System.Windows.Forms.DataGridViewTextBoxColumn cwfzrxm;
        private System.Windows.Forms.DataGridViewTextBoxColumn fddbrsfzjlx_dm;
        private System.Windows.Forms.DataGridViewTextBoxColumn fddbrsfzjhm;
        private System.Windows.Forms.DataGridViewTextBoxColumn scjydz;
        private System.Windows.Forms.DataGridViewTextBoxColumn zcdz;
        private System.Windows.Forms.DataGridViewTextBoxColumn dhhm;
        private System.Windows.Forms.DataGridViewTextBoxColumn hy;
        private System.Windows.Forms.DataGridViewTextBoxColumn djzclx_dm;
        private System.Windows.Forms.DataGridViewTextBoxColumn swhzdjrq;
        private System.Windows.Forms.DataGridViewTextBoxColumn qykjzd;
        private System.Windows.Forms.DataGridViewTextBoxColumn swdjblx;
        private System.Windows.Forms.DataGridViewTextBoxColumn nsrzt_dm;
        private System.Windows.Forms.DataGridViewTextBoxColumn nsrxydjmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn qygm;
        private System.Windows.Forms.DataGridViewTextBoxColumn zjgbs;
        private System.Windows.Forms.DataGridViewTextBoxColumn swjg;
        private System.Windows.Forms.DataGridViewTextBoxColumn sfxgm;
        private System.Windows.Forms.DataGridViewTextBoxColumn sfsdh;
        private System.Windows.Forms.DataGridViewTextBoxColumn sfybnsr;
    }
}
