namespace Pelbevio.eTax.TaxAgent.Forms
{
    partial class frmTASys_CompAuth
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvComp = new System.Windows.Forms.DataGridView();
            this.colNSRSBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNSRMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFRXM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZCDZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSSYH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDJLX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYYDZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKHYH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDHHM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHYDM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZGSWJG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbAuth = new System.Windows.Forms.GroupBox();
            this.dgvAuth = new System.Windows.Forms.DataGridView();
            this.colXTDM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colXTMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSQ_JZRQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSQ_JQXH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSQ_CJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbModify = new System.Windows.Forms.ToolStripButton();
            this.tsbCompDownload = new System.Windows.Forms.ToolStripButton();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbDetete = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComp)).BeginInit();
            this.panel1.SuspendLayout();
            this.gbAuth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAuth)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 27);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1Collapsed = true;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(792, 446);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 27;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer2.Panel2.Controls.Add(this.panel1);
            this.splitContainer2.Size = new System.Drawing.Size(792, 446);
            this.splitContainer2.SplitterDistance = 315;
            this.splitContainer2.TabIndex = 33;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvComp);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(315, 446);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "企业信息";
            // 
            // dgvComp
            // 
            this.dgvComp.AllowUserToAddRows = false;
            this.dgvComp.AllowUserToDeleteRows = false;
            this.dgvComp.BackgroundColor = System.Drawing.Color.FromArgb(181, 203, 227);
            this.dgvComp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvComp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNSRSBH,
            this.colNSRMC,
            this.colFRXM,
            this.colZCDZ,
            this.colSSYH,
            this.colDJLX,
            this.colYYDZ,
            this.colKHYH,
            this.colDHHM,
            this.colHYDM,
            this.colYB,
            this.colZGSWJG});
            this.dgvComp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvComp.Location = new System.Drawing.Point(3, 17);
            this.dgvComp.MultiSelect = false;
            this.dgvComp.Name = "dgvComp";
            this.dgvComp.ReadOnly = true;
            this.dgvComp.RowTemplate.Height = 23;
            this.dgvComp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvComp.Size = new System.Drawing.Size(309, 426);
            this.dgvComp.TabIndex = 32;
            this.dgvComp.SelectionChanged += new System.EventHandler(this.dgvComp_SelectionChanged);
            // 
            // colNSRSBH
            // 
            this.colNSRSBH.DataPropertyName = "NSRSBH";
            this.colNSRSBH.HeaderText = "纳税人识别号";
            this.colNSRSBH.Name = "colNSRSBH";
            this.colNSRSBH.ReadOnly = true;
            this.colNSRSBH.Width = 120;
            // 
            // colNSRMC
            // 
            this.colNSRMC.DataPropertyName = "NSRMC";
            this.colNSRMC.HeaderText = "纳税人名称";
            this.colNSRMC.Name = "colNSRMC";
            this.colNSRMC.ReadOnly = true;
            this.colNSRMC.Width = 240;
            // 
            // colFRXM
            // 
            this.colFRXM.DataPropertyName = "FRXM";
            this.colFRXM.HeaderText = "法人姓名";
            this.colFRXM.Name = "colFRXM";
            this.colFRXM.ReadOnly = true;
            this.colFRXM.Width = 80;
            // 
            // colZCDZ
            // 
            this.colZCDZ.DataPropertyName = "ZCDZ";
            this.colZCDZ.HeaderText = "注册地址";
            this.colZCDZ.Name = "colZCDZ";
            this.colZCDZ.ReadOnly = true;
            this.colZCDZ.Width = 150;
            // 
            // colSSYH
            // 
            this.colSSYH.DataPropertyName = "SSYH";
            this.colSSYH.HeaderText = "税收优惠";
            this.colSSYH.Name = "colSSYH";
            this.colSSYH.ReadOnly = true;
            this.colSSYH.Visible = false;
            this.colSSYH.Width = 120;
            // 
            // colDJLX
            // 
            this.colDJLX.DataPropertyName = "DJLX";
            this.colDJLX.HeaderText = "登记类型";
            this.colDJLX.Name = "colDJLX";
            this.colDJLX.ReadOnly = true;
            this.colDJLX.Width = 140;
            // 
            // colYYDZ
            // 
            this.colYYDZ.DataPropertyName = "YYDZ";
            this.colYYDZ.HeaderText = "营业地址";
            this.colYYDZ.Name = "colYYDZ";
            this.colYYDZ.ReadOnly = true;
            // 
            // colKHYH
            // 
            this.colKHYH.DataPropertyName = "KHYH";
            this.colKHYH.HeaderText = "开户银行";
            this.colKHYH.Name = "colKHYH";
            this.colKHYH.ReadOnly = true;
            this.colKHYH.Visible = false;
            this.colKHYH.Width = 120;
            // 
            // colDHHM
            // 
            this.colDHHM.DataPropertyName = "DHHM";
            this.colDHHM.HeaderText = "电话号码";
            this.colDHHM.Name = "colDHHM";
            this.colDHHM.ReadOnly = true;
            // 
            // colHYDM
            // 
            this.colHYDM.DataPropertyName = "HYDM";
            this.colHYDM.HeaderText = "行业代码";
            this.colHYDM.Name = "colHYDM";
            this.colHYDM.ReadOnly = true;
            // 
            // colYB
            // 
            this.colYB.DataPropertyName = "YB";
            this.colYB.HeaderText = "邮编";
            this.colYB.Name = "colYB";
            this.colYB.ReadOnly = true;
            this.colYB.Visible = false;
            this.colYB.Width = 80;
            // 
            // colZGSWJG
            // 
            this.colZGSWJG.DataPropertyName = "ZGSWJG";
            this.colZGSWJG.HeaderText = "主管税务机关";
            this.colZGSWJG.Name = "colZGSWJG";
            this.colZGSWJG.ReadOnly = true;
            this.colZGSWJG.Width = 200;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbAuth);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(473, 446);
            this.panel1.TabIndex = 1;
            // 
            // gbAuth
            // 
            this.gbAuth.Controls.Add(this.dgvAuth);
            this.gbAuth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAuth.Location = new System.Drawing.Point(0, 0);
            this.gbAuth.Name = "gbAuth";
            this.gbAuth.Size = new System.Drawing.Size(473, 446);
            this.gbAuth.TabIndex = 32;
            this.gbAuth.TabStop = false;
            this.gbAuth.Text = "授权信息";
            // 
            // dgvAuth
            // 
            this.dgvAuth.AllowUserToAddRows = false;
            this.dgvAuth.AllowUserToDeleteRows = false;
            this.dgvAuth.BackgroundColor = System.Drawing.Color.FromArgb(181, 203, 227);
            this.dgvAuth.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAuth.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colXTDM,
            this.colXTMC,
            this.colSQ_JZRQ,
            this.colSQ_JQXH,
            this.colSQ_CJ});
            this.dgvAuth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAuth.Location = new System.Drawing.Point(3, 17);
            this.dgvAuth.MultiSelect = false;
            this.dgvAuth.Name = "dgvAuth";
            this.dgvAuth.ReadOnly = true;
            this.dgvAuth.RowHeadersWidth = 10;
            this.dgvAuth.RowTemplate.Height = 23;
            this.dgvAuth.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAuth.Size = new System.Drawing.Size(467, 426);
            this.dgvAuth.TabIndex = 33;
            this.dgvAuth.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvAuth_DataBindingComplete);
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
            this.colXTMC.DataPropertyName = "XTMC";
            this.colXTMC.HeaderText = "系统名称";
            this.colXTMC.Name = "colXTMC";
            this.colXTMC.ReadOnly = true;
            // 
            // colSQ_JZRQ
            // 
            this.colSQ_JZRQ.DataPropertyName = "SQ_JZRQ";
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = null;
            this.colSQ_JZRQ.DefaultCellStyle = dataGridViewCellStyle1;
            this.colSQ_JZRQ.HeaderText = "截至日期";
            this.colSQ_JZRQ.Name = "colSQ_JZRQ";
            this.colSQ_JZRQ.ReadOnly = true;
            // 
            // colSQ_JQXH
            // 
            this.colSQ_JQXH.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSQ_JQXH.DataPropertyName = "SQ_JQXH";
            this.colSQ_JQXH.HeaderText = "其他项目";
            this.colSQ_JQXH.Name = "colSQ_JQXH";
            this.colSQ_JQXH.ReadOnly = true;
            // 
            // colSQ_CJ
            // 
            this.colSQ_CJ.DataPropertyName = "SQ_CJ";
            this.colSQ_CJ.HeaderText = "授权层级";
            this.colSQ_CJ.Name = "colSQ_CJ";
            this.colSQ_CJ.ReadOnly = true;
            this.colSQ_CJ.Visible = false;
            this.colSQ_CJ.Width = 80;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAdd,
            this.tsbDetete,
            this.tsbCompDownload,
            this.tsbModify});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(792, 27);
            this.toolStrip1.TabIndex = 28;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbAdd
            // 
            this.tsbAdd.Image = global::Pelbevio.eTax.TaxAgent.Forms.Properties.Resources._13;
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(53, 24);
            this.tsbAdd.Text = "添加";
            this.tsbAdd.ToolTipText = "添加企业（导入企业信息）";
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // tsbDetete
            // 
            this.tsbDetete.Image = global::Pelbevio.eTax.TaxAgent.Forms.Properties.Resources._23;
            this.tsbDetete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDetete.Name = "tsbDetete";
            this.tsbDetete.Size = new System.Drawing.Size(53, 24);
            this.tsbDetete.Text = "删除";
            this.tsbDetete.ToolTipText = "删除企业";
            this.tsbDetete.Click += new System.EventHandler(this.tsbDetete_Click);
            // 
            // tsbModify
            // 
            this.tsbModify.Image = global::Pelbevio.eTax.TaxAgent.Forms.Properties.Resources._32;
            this.tsbModify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbModify.Name = "tsbModify";
            this.tsbModify.Size = new System.Drawing.Size(101, 24);
            this.tsbModify.Text = "修改企业信息";
            this.tsbModify.Click += new System.EventHandler(this.tsbModify_Click);
            // 
            // tsbCompDownload
            // 
            this.tsbCompDownload.Image = global::Pelbevio.eTax.TaxAgent.Forms.Properties.Resources._9;
            this.tsbCompDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCompDownload.Name = "tsbCompDownload";
            this.tsbCompDownload.Size = new System.Drawing.Size(125, 24);
            this.tsbCompDownload.Text = "企业基本信息下载";
            this.tsbCompDownload.ToolTipText = "企业基本信息下载";
            this.tsbCompDownload.Click += new System.EventHandler(this.tsbCompDownload_Click);
            // 
            // frmTASys_CompAuth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(792, 473);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTASys_CompAuth";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmTASys_CompAuth";
            this.Load += new System.EventHandler(this.frmTASys_CompAuth_Load);
            this.Shown += new System.EventHandler(this.frmTASys_CompAuth_Shown);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvComp)).EndInit();
            this.panel1.ResumeLayout(false);
            this.gbAuth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAuth)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbAuth;
        private System.Windows.Forms.DataGridView dgvAuth;
        private System.Windows.Forms.DataGridView dgvComp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNSRSBH;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNSRMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFRXM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZCDZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSSYH;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDJLX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYYDZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKHYH;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDHHM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHYDM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYB;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZGSWJG;
        private System.Windows.Forms.ToolStripButton tsbCompDownload;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colXTDM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colXTMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSQ_JZRQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSQ_JQXH;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSQ_CJ;
        private System.Windows.Forms.ToolStripButton tsbModify;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbDetete;
    }
}
