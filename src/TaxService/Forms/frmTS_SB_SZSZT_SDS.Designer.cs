namespace Pelbevio.eTax.TaxService.Forms
{
    partial class frmTS_SB_SZSZT_SDS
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
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gbShuizhong = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pnlSDS = new System.Windows.Forms.Panel();
            this.chkSFSDS = new System.Windows.Forms.CheckBox();
            this.pnlSFSDS = new System.Windows.Forms.Panel();
            this.DLHSFZJG_WZCZB_CK = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rbQYSDSYJLB_B2 = new System.Windows.Forms.RadioButton();
            this.rbQYSDSYJLB_A2 = new System.Windows.Forms.RadioButton();
            this.rbQYSDSYJLB_B1 = new System.Windows.Forms.RadioButton();
            this.rbQYSDSYJLB_A1 = new System.Windows.Forms.RadioButton();
            this.gbQYSDSYJ_A_YJFS = new System.Windows.Forms.GroupBox();
            this.rbQYSDSYJ_A_YJFS3 = new System.Windows.Forms.RadioButton();
            this.rbQYSDSYJ_A_YJFS2 = new System.Windows.Forms.RadioButton();
            this.rbQYSDSYJ_A_YJFS1 = new System.Windows.Forms.RadioButton();
            this.gbQYSDSYJ_B_YJFS = new System.Windows.Forms.GroupBox();
            this.rbQYSDSYJ_B_YJFS3 = new System.Windows.Forms.RadioButton();
            this.rbQYSDSYJ_B_YJFS1 = new System.Windows.Forms.RadioButton();
            this.rbQYSDSYJ_B_YJFS2 = new System.Windows.Forms.RadioButton();
            this.gbQYSDSNLB_A = new System.Windows.Forms.GroupBox();
            this.rbQYSDSN_A_KJLX2 = new System.Windows.Forms.RadioButton();
            this.rbQYSDSN_A_KJLX3 = new System.Windows.Forms.RadioButton();
            this.rbQYSDSN_A_KJLX1 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbQYSDSNLB_B = new System.Windows.Forms.RadioButton();
            this.rbQYSDSNLB_A = new System.Windows.Forms.RadioButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbShuizhong.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.pnlSDS.SuspendLayout();
            this.pnlSFSDS.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.gbQYSDSYJ_A_YJFS.SuspendLayout();
            this.gbQYSDSYJ_B_YJFS.SuspendLayout();
            this.gbQYSDSNLB_A.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSave,
            this.tsbExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(923, 27);
            this.toolStrip1.TabIndex = 99;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSave
            // 
            this.tsbSave.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._11;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(64, 24);
            this.tsbSave.Text = "保存  ";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbExit
            // 
            this.tsbExit.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._12;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(64, 24);
            this.tsbExit.Text = "退出  ";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 27);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gbShuizhong);
            this.splitContainer1.Panel2Collapsed = true;
            this.splitContainer1.Size = new System.Drawing.Size(923, 393);
            this.splitContainer1.SplitterDistance = 331;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 103;
            // 
            // gbShuizhong
            // 
            this.gbShuizhong.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbShuizhong.Controls.Add(this.tabControl1);
            this.gbShuizhong.Location = new System.Drawing.Point(4, 4);
            this.gbShuizhong.Margin = new System.Windows.Forms.Padding(4);
            this.gbShuizhong.Name = "gbShuizhong";
            this.gbShuizhong.Padding = new System.Windows.Forms.Padding(4);
            this.gbShuizhong.Size = new System.Drawing.Size(919, 376);
            this.gbShuizhong.TabIndex = 102;
            this.gbShuizhong.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.CausesValidation = false;
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(4, 23);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(911, 349);
            this.tabControl1.TabIndex = 104;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.pnlSDS);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(903, 319);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "所得税";
            // 
            // pnlSDS
            // 
            this.pnlSDS.Controls.Add(this.chkSFSDS);
            this.pnlSDS.Controls.Add(this.pnlSFSDS);
            this.pnlSDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSDS.Location = new System.Drawing.Point(0, 0);
            this.pnlSDS.Name = "pnlSDS";
            this.pnlSDS.Size = new System.Drawing.Size(903, 319);
            this.pnlSDS.TabIndex = 108;
            // 
            // chkSFSDS
            // 
            this.chkSFSDS.AutoSize = true;
            this.chkSFSDS.Checked = true;
            this.chkSFSDS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSFSDS.Location = new System.Drawing.Point(11, 11);
            this.chkSFSDS.Margin = new System.Windows.Forms.Padding(11);
            this.chkSFSDS.Name = "chkSFSDS";
            this.chkSFSDS.Size = new System.Drawing.Size(139, 20);
            this.chkSFSDS.TabIndex = 9;
            this.chkSFSDS.Text = "是否申报所得税";
            this.chkSFSDS.UseVisualStyleBackColor = true;
            this.chkSFSDS.Visible = false;
            this.chkSFSDS.CheckedChanged += new System.EventHandler(this.chkSFSDS_CheckedChanged);
            // 
            // pnlSFSDS
            // 
            this.pnlSFSDS.Controls.Add(this.DLHSFZJG_WZCZB_CK);
            this.pnlSFSDS.Controls.Add(this.groupBox5);
            this.pnlSFSDS.Controls.Add(this.gbQYSDSYJ_A_YJFS);
            this.pnlSFSDS.Controls.Add(this.gbQYSDSYJ_B_YJFS);
            this.pnlSFSDS.Controls.Add(this.gbQYSDSNLB_A);
            this.pnlSFSDS.Controls.Add(this.groupBox2);
            this.pnlSFSDS.Location = new System.Drawing.Point(11, 32);
            this.pnlSFSDS.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSFSDS.Name = "pnlSFSDS";
            this.pnlSFSDS.Size = new System.Drawing.Size(892, 281);
            this.pnlSFSDS.TabIndex = 3;
            // 
            // DLHSFZJG_WZCZB_CK
            // 
            this.DLHSFZJG_WZCZB_CK.AutoSize = true;
            this.DLHSFZJG_WZCZB_CK.Location = new System.Drawing.Point(4, 199);
            this.DLHSFZJG_WZCZB_CK.Name = "DLHSFZJG_WZCZB_CK";
            this.DLHSFZJG_WZCZB_CK.Size = new System.Drawing.Size(235, 20);
            this.DLHSFZJG_WZCZB_CK.TabIndex = 107;
            this.DLHSFZJG_WZCZB_CK.Text = "独立核算分支机构无注册资本";
            this.DLHSFZJG_WZCZB_CK.UseVisualStyleBackColor = true;
            this.DLHSFZJG_WZCZB_CK.Visible = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rbQYSDSYJLB_B2);
            this.groupBox5.Controls.Add(this.rbQYSDSYJLB_A2);
            this.groupBox5.Controls.Add(this.rbQYSDSYJLB_B1);
            this.groupBox5.Controls.Add(this.rbQYSDSYJLB_A1);
            this.groupBox5.Location = new System.Drawing.Point(4, 9);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox5.Size = new System.Drawing.Size(289, 116);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "企业所得税月季度";
            // 
            // rbQYSDSYJLB_B2
            // 
            this.rbQYSDSYJLB_B2.AutoSize = true;
            this.rbQYSDSYJLB_B2.Enabled = false;
            this.rbQYSDSYJLB_B2.Location = new System.Drawing.Point(135, 84);
            this.rbQYSDSYJLB_B2.Margin = new System.Windows.Forms.Padding(4);
            this.rbQYSDSYJLB_B2.Name = "rbQYSDSYJLB_B2";
            this.rbQYSDSYJLB_B2.Size = new System.Drawing.Size(98, 20);
            this.rbQYSDSYJLB_B2.TabIndex = 3;
            this.rbQYSDSYJLB_B2.Text = "季度(B类)";
            this.rbQYSDSYJLB_B2.UseVisualStyleBackColor = true;
            this.rbQYSDSYJLB_B2.CheckedChanged += new System.EventHandler(this.rbQYSDSYJLB_QYSDSNLB_CheckedChanged);
            // 
            // rbQYSDSYJLB_A2
            // 
            this.rbQYSDSYJLB_A2.AutoSize = true;
            this.rbQYSDSYJLB_A2.Enabled = false;
            this.rbQYSDSYJLB_A2.Location = new System.Drawing.Point(135, 24);
            this.rbQYSDSYJLB_A2.Margin = new System.Windows.Forms.Padding(4);
            this.rbQYSDSYJLB_A2.Name = "rbQYSDSYJLB_A2";
            this.rbQYSDSYJLB_A2.Size = new System.Drawing.Size(98, 20);
            this.rbQYSDSYJLB_A2.TabIndex = 2;
            this.rbQYSDSYJLB_A2.Text = "季度(A类)";
            this.rbQYSDSYJLB_A2.UseVisualStyleBackColor = true;
            this.rbQYSDSYJLB_A2.CheckedChanged += new System.EventHandler(this.rbQYSDSYJLB_QYSDSNLB_CheckedChanged);
            // 
            // rbQYSDSYJLB_B1
            // 
            this.rbQYSDSYJLB_B1.AutoSize = true;
            this.rbQYSDSYJLB_B1.Enabled = false;
            this.rbQYSDSYJLB_B1.Location = new System.Drawing.Point(19, 84);
            this.rbQYSDSYJLB_B1.Margin = new System.Windows.Forms.Padding(4);
            this.rbQYSDSYJLB_B1.Name = "rbQYSDSYJLB_B1";
            this.rbQYSDSYJLB_B1.Size = new System.Drawing.Size(98, 20);
            this.rbQYSDSYJLB_B1.TabIndex = 1;
            this.rbQYSDSYJLB_B1.Text = "月度(B类)";
            this.rbQYSDSYJLB_B1.UseVisualStyleBackColor = true;
            this.rbQYSDSYJLB_B1.CheckedChanged += new System.EventHandler(this.rbQYSDSYJLB_QYSDSNLB_CheckedChanged);
            // 
            // rbQYSDSYJLB_A1
            // 
            this.rbQYSDSYJLB_A1.AutoSize = true;
            this.rbQYSDSYJLB_A1.Checked = true;
            this.rbQYSDSYJLB_A1.Enabled = false;
            this.rbQYSDSYJLB_A1.Location = new System.Drawing.Point(19, 24);
            this.rbQYSDSYJLB_A1.Margin = new System.Windows.Forms.Padding(4);
            this.rbQYSDSYJLB_A1.Name = "rbQYSDSYJLB_A1";
            this.rbQYSDSYJLB_A1.Size = new System.Drawing.Size(98, 20);
            this.rbQYSDSYJLB_A1.TabIndex = 0;
            this.rbQYSDSYJLB_A1.TabStop = true;
            this.rbQYSDSYJLB_A1.Text = "月度(A类)";
            this.rbQYSDSYJLB_A1.UseVisualStyleBackColor = true;
            this.rbQYSDSYJLB_A1.CheckedChanged += new System.EventHandler(this.rbQYSDSYJLB_QYSDSNLB_CheckedChanged);
            // 
            // gbQYSDSYJ_A_YJFS
            // 
            this.gbQYSDSYJ_A_YJFS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbQYSDSYJ_A_YJFS.Controls.Add(this.rbQYSDSYJ_A_YJFS3);
            this.gbQYSDSYJ_A_YJFS.Controls.Add(this.rbQYSDSYJ_A_YJFS2);
            this.gbQYSDSYJ_A_YJFS.Controls.Add(this.rbQYSDSYJ_A_YJFS1);
            this.gbQYSDSYJ_A_YJFS.Location = new System.Drawing.Point(301, 9);
            this.gbQYSDSYJ_A_YJFS.Margin = new System.Windows.Forms.Padding(4);
            this.gbQYSDSYJ_A_YJFS.Name = "gbQYSDSYJ_A_YJFS";
            this.gbQYSDSYJ_A_YJFS.Padding = new System.Windows.Forms.Padding(4);
            this.gbQYSDSYJ_A_YJFS.Size = new System.Drawing.Size(568, 53);
            this.gbQYSDSYJ_A_YJFS.TabIndex = 5;
            this.gbQYSDSYJ_A_YJFS.TabStop = false;
            this.gbQYSDSYJ_A_YJFS.Text = "月季A类所得税预缴方式\r\n";
            // 
            // rbQYSDSYJ_A_YJFS3
            // 
            this.rbQYSDSYJ_A_YJFS3.AutoSize = true;
            this.rbQYSDSYJ_A_YJFS3.Location = new System.Drawing.Point(349, 24);
            this.rbQYSDSYJ_A_YJFS3.Margin = new System.Windows.Forms.Padding(4);
            this.rbQYSDSYJ_A_YJFS3.Name = "rbQYSDSYJ_A_YJFS3";
            this.rbQYSDSYJ_A_YJFS3.Size = new System.Drawing.Size(154, 20);
            this.rbQYSDSYJ_A_YJFS3.TabIndex = 3;
            this.rbQYSDSYJ_A_YJFS3.TabStop = true;
            this.rbQYSDSYJ_A_YJFS3.Text = "按照其他方法预缴\r\n";
            this.rbQYSDSYJ_A_YJFS3.UseVisualStyleBackColor = true;
            // 
            // rbQYSDSYJ_A_YJFS2
            // 
            this.rbQYSDSYJ_A_YJFS2.AutoSize = true;
            this.rbQYSDSYJ_A_YJFS2.Location = new System.Drawing.Point(184, 24);
            this.rbQYSDSYJ_A_YJFS2.Margin = new System.Windows.Forms.Padding(4);
            this.rbQYSDSYJ_A_YJFS2.Name = "rbQYSDSYJ_A_YJFS2";
            this.rbQYSDSYJ_A_YJFS2.Size = new System.Drawing.Size(138, 20);
            this.rbQYSDSYJ_A_YJFS2.TabIndex = 3;
            this.rbQYSDSYJ_A_YJFS2.TabStop = true;
            this.rbQYSDSYJ_A_YJFS2.Text = "按照平均额预缴\r\n";
            this.rbQYSDSYJ_A_YJFS2.UseVisualStyleBackColor = true;
            // 
            // rbQYSDSYJ_A_YJFS1
            // 
            this.rbQYSDSYJ_A_YJFS1.AutoSize = true;
            this.rbQYSDSYJ_A_YJFS1.Checked = true;
            this.rbQYSDSYJ_A_YJFS1.Location = new System.Drawing.Point(19, 24);
            this.rbQYSDSYJ_A_YJFS1.Margin = new System.Windows.Forms.Padding(4);
            this.rbQYSDSYJ_A_YJFS1.Name = "rbQYSDSYJ_A_YJFS1";
            this.rbQYSDSYJ_A_YJFS1.Size = new System.Drawing.Size(122, 20);
            this.rbQYSDSYJ_A_YJFS1.TabIndex = 2;
            this.rbQYSDSYJ_A_YJFS1.TabStop = true;
            this.rbQYSDSYJ_A_YJFS1.Text = "按照据实预缴";
            this.rbQYSDSYJ_A_YJFS1.UseVisualStyleBackColor = true;
            // 
            // gbQYSDSYJ_B_YJFS
            // 
            this.gbQYSDSYJ_B_YJFS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbQYSDSYJ_B_YJFS.Controls.Add(this.rbQYSDSYJ_B_YJFS3);
            this.gbQYSDSYJ_B_YJFS.Controls.Add(this.rbQYSDSYJ_B_YJFS1);
            this.gbQYSDSYJ_B_YJFS.Controls.Add(this.rbQYSDSYJ_B_YJFS2);
            this.gbQYSDSYJ_B_YJFS.Location = new System.Drawing.Point(301, 70);
            this.gbQYSDSYJ_B_YJFS.Margin = new System.Windows.Forms.Padding(4);
            this.gbQYSDSYJ_B_YJFS.Name = "gbQYSDSYJ_B_YJFS";
            this.gbQYSDSYJ_B_YJFS.Padding = new System.Windows.Forms.Padding(4);
            this.gbQYSDSYJ_B_YJFS.Size = new System.Drawing.Size(568, 55);
            this.gbQYSDSYJ_B_YJFS.TabIndex = 5;
            this.gbQYSDSYJ_B_YJFS.TabStop = false;
            this.gbQYSDSYJ_B_YJFS.Text = "B类所得税预缴方式";
            // 
            // rbQYSDSYJ_B_YJFS3
            // 
            this.rbQYSDSYJ_B_YJFS3.AutoSize = true;
            this.rbQYSDSYJ_B_YJFS3.Location = new System.Drawing.Point(349, 25);
            this.rbQYSDSYJ_B_YJFS3.Margin = new System.Windows.Forms.Padding(4);
            this.rbQYSDSYJ_B_YJFS3.Name = "rbQYSDSYJ_B_YJFS3";
            this.rbQYSDSYJ_B_YJFS3.Size = new System.Drawing.Size(154, 20);
            this.rbQYSDSYJ_B_YJFS3.TabIndex = 4;
            this.rbQYSDSYJ_B_YJFS3.TabStop = true;
            this.rbQYSDSYJ_B_YJFS3.Text = "核定应纳所得税额";
            this.rbQYSDSYJ_B_YJFS3.UseVisualStyleBackColor = true;
            // 
            // rbQYSDSYJ_B_YJFS1
            // 
            this.rbQYSDSYJ_B_YJFS1.AutoSize = true;
            this.rbQYSDSYJ_B_YJFS1.Checked = true;
            this.rbQYSDSYJ_B_YJFS1.Location = new System.Drawing.Point(19, 25);
            this.rbQYSDSYJ_B_YJFS1.Margin = new System.Windows.Forms.Padding(4);
            this.rbQYSDSYJ_B_YJFS1.Name = "rbQYSDSYJ_B_YJFS1";
            this.rbQYSDSYJ_B_YJFS1.Size = new System.Drawing.Size(138, 20);
            this.rbQYSDSYJ_B_YJFS1.TabIndex = 2;
            this.rbQYSDSYJ_B_YJFS1.TabStop = true;
            this.rbQYSDSYJ_B_YJFS1.Text = "按收入总额核定\r\n";
            this.rbQYSDSYJ_B_YJFS1.UseVisualStyleBackColor = true;
            // 
            // rbQYSDSYJ_B_YJFS2
            // 
            this.rbQYSDSYJ_B_YJFS2.AutoSize = true;
            this.rbQYSDSYJ_B_YJFS2.Location = new System.Drawing.Point(184, 25);
            this.rbQYSDSYJ_B_YJFS2.Margin = new System.Windows.Forms.Padding(4);
            this.rbQYSDSYJ_B_YJFS2.Name = "rbQYSDSYJ_B_YJFS2";
            this.rbQYSDSYJ_B_YJFS2.Size = new System.Drawing.Size(138, 20);
            this.rbQYSDSYJ_B_YJFS2.TabIndex = 3;
            this.rbQYSDSYJ_B_YJFS2.TabStop = true;
            this.rbQYSDSYJ_B_YJFS2.Text = "按成本费用核定";
            this.rbQYSDSYJ_B_YJFS2.UseVisualStyleBackColor = true;
            // 
            // gbQYSDSNLB_A
            // 
            this.gbQYSDSNLB_A.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbQYSDSNLB_A.Controls.Add(this.rbQYSDSN_A_KJLX2);
            this.gbQYSDSNLB_A.Controls.Add(this.rbQYSDSN_A_KJLX3);
            this.gbQYSDSNLB_A.Controls.Add(this.rbQYSDSN_A_KJLX1);
            this.gbQYSDSNLB_A.Location = new System.Drawing.Point(301, 133);
            this.gbQYSDSNLB_A.Margin = new System.Windows.Forms.Padding(4);
            this.gbQYSDSNLB_A.Name = "gbQYSDSNLB_A";
            this.gbQYSDSNLB_A.Padding = new System.Windows.Forms.Padding(4);
            this.gbQYSDSNLB_A.Size = new System.Drawing.Size(568, 59);
            this.gbQYSDSNLB_A.TabIndex = 3;
            this.gbQYSDSNLB_A.TabStop = false;
            this.gbQYSDSNLB_A.Text = "年度A类会计类型";
            // 
            // rbQYSDSN_A_KJLX2
            // 
            this.rbQYSDSN_A_KJLX2.AutoSize = true;
            this.rbQYSDSN_A_KJLX2.Location = new System.Drawing.Point(184, 25);
            this.rbQYSDSN_A_KJLX2.Margin = new System.Windows.Forms.Padding(4);
            this.rbQYSDSN_A_KJLX2.Name = "rbQYSDSN_A_KJLX2";
            this.rbQYSDSN_A_KJLX2.Size = new System.Drawing.Size(90, 20);
            this.rbQYSDSN_A_KJLX2.TabIndex = 3;
            this.rbQYSDSN_A_KJLX2.TabStop = true;
            this.rbQYSDSN_A_KJLX2.Text = "金融企业";
            this.rbQYSDSN_A_KJLX2.UseVisualStyleBackColor = true;
            // 
            // rbQYSDSN_A_KJLX3
            // 
            this.rbQYSDSN_A_KJLX3.AutoSize = true;
            this.rbQYSDSN_A_KJLX3.Location = new System.Drawing.Point(349, 25);
            this.rbQYSDSN_A_KJLX3.Margin = new System.Windows.Forms.Padding(4);
            this.rbQYSDSN_A_KJLX3.Name = "rbQYSDSN_A_KJLX3";
            this.rbQYSDSN_A_KJLX3.Size = new System.Drawing.Size(90, 20);
            this.rbQYSDSN_A_KJLX3.TabIndex = 4;
            this.rbQYSDSN_A_KJLX3.TabStop = true;
            this.rbQYSDSN_A_KJLX3.Text = "事业企业";
            this.rbQYSDSN_A_KJLX3.UseVisualStyleBackColor = true;
            // 
            // rbQYSDSN_A_KJLX1
            // 
            this.rbQYSDSN_A_KJLX1.AutoSize = true;
            this.rbQYSDSN_A_KJLX1.Checked = true;
            this.rbQYSDSN_A_KJLX1.Location = new System.Drawing.Point(19, 25);
            this.rbQYSDSN_A_KJLX1.Margin = new System.Windows.Forms.Padding(4);
            this.rbQYSDSN_A_KJLX1.Name = "rbQYSDSN_A_KJLX1";
            this.rbQYSDSN_A_KJLX1.Size = new System.Drawing.Size(90, 20);
            this.rbQYSDSN_A_KJLX1.TabIndex = 2;
            this.rbQYSDSN_A_KJLX1.TabStop = true;
            this.rbQYSDSN_A_KJLX1.Text = "一般企业";
            this.rbQYSDSN_A_KJLX1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.rbQYSDSNLB_B);
            this.groupBox2.Controls.Add(this.rbQYSDSNLB_A);
            this.groupBox2.Location = new System.Drawing.Point(4, 133);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(289, 59);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "企业所得税年度";
            // 
            // rbQYSDSNLB_B
            // 
            this.rbQYSDSNLB_B.AutoSize = true;
            this.rbQYSDSNLB_B.Enabled = false;
            this.rbQYSDSNLB_B.Location = new System.Drawing.Point(120, 25);
            this.rbQYSDSNLB_B.Margin = new System.Windows.Forms.Padding(4);
            this.rbQYSDSNLB_B.Name = "rbQYSDSNLB_B";
            this.rbQYSDSNLB_B.Size = new System.Drawing.Size(98, 20);
            this.rbQYSDSNLB_B.TabIndex = 1;
            this.rbQYSDSNLB_B.Text = "年度(B类)";
            this.rbQYSDSNLB_B.UseVisualStyleBackColor = true;
            this.rbQYSDSNLB_B.CheckedChanged += new System.EventHandler(this.rbQYSDSYJLB_QYSDSNLB_CheckedChanged);
            // 
            // rbQYSDSNLB_A
            // 
            this.rbQYSDSNLB_A.AutoSize = true;
            this.rbQYSDSNLB_A.Checked = true;
            this.rbQYSDSNLB_A.Enabled = false;
            this.rbQYSDSNLB_A.Location = new System.Drawing.Point(19, 25);
            this.rbQYSDSNLB_A.Margin = new System.Windows.Forms.Padding(4);
            this.rbQYSDSNLB_A.Name = "rbQYSDSNLB_A";
            this.rbQYSDSNLB_A.Size = new System.Drawing.Size(98, 20);
            this.rbQYSDSNLB_A.TabIndex = 0;
            this.rbQYSDSNLB_A.TabStop = true;
            this.rbQYSDSNLB_A.Text = "年度(A类)";
            this.rbQYSDSNLB_A.UseVisualStyleBackColor = true;
            this.rbQYSDSNLB_A.CheckedChanged += new System.EventHandler(this.rbQYSDSYJLB_QYSDSNLB_CheckedChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "*.xml";
            this.openFileDialog1.Filter = "XML 文件|*.xml";
            // 
            // frmTS_SB_SZSZT_SDS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(923, 420);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTS_SB_SZSZT_SDS";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmTS_SB_SZSZT_SDS";
            this.Load += new System.EventHandler(this.frmTS_SB_SZSZT_SDS_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gbShuizhong.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.pnlSDS.ResumeLayout(false);
            this.pnlSDS.PerformLayout();
            this.pnlSFSDS.ResumeLayout(false);
            this.pnlSFSDS.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.gbQYSDSYJ_A_YJFS.ResumeLayout(false);
            this.gbQYSDSYJ_A_YJFS.PerformLayout();
            this.gbQYSDSYJ_B_YJFS.ResumeLayout(false);
            this.gbQYSDSYJ_B_YJFS.PerformLayout();
            this.gbQYSDSNLB_A.ResumeLayout(false);
            this.gbQYSDSNLB_A.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.GroupBox gbShuizhong;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel pnlSDS;
        private System.Windows.Forms.CheckBox chkSFSDS;
        private System.Windows.Forms.Panel pnlSFSDS;
        private System.Windows.Forms.CheckBox DLHSFZJG_WZCZB_CK;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rbQYSDSYJLB_B2;
        private System.Windows.Forms.RadioButton rbQYSDSYJLB_A2;
        private System.Windows.Forms.RadioButton rbQYSDSYJLB_B1;
        private System.Windows.Forms.RadioButton rbQYSDSYJLB_A1;
        private System.Windows.Forms.GroupBox gbQYSDSYJ_A_YJFS;
        private System.Windows.Forms.RadioButton rbQYSDSYJ_A_YJFS3;
        private System.Windows.Forms.RadioButton rbQYSDSYJ_A_YJFS2;
        private System.Windows.Forms.RadioButton rbQYSDSYJ_A_YJFS1;
        private System.Windows.Forms.GroupBox gbQYSDSYJ_B_YJFS;
        private System.Windows.Forms.RadioButton rbQYSDSYJ_B_YJFS3;
        private System.Windows.Forms.RadioButton rbQYSDSYJ_B_YJFS1;
        private System.Windows.Forms.RadioButton rbQYSDSYJ_B_YJFS2;
        private System.Windows.Forms.GroupBox gbQYSDSNLB_A;
        private System.Windows.Forms.RadioButton rbQYSDSN_A_KJLX2;
        private System.Windows.Forms.RadioButton rbQYSDSN_A_KJLX3;
        private System.Windows.Forms.RadioButton rbQYSDSN_A_KJLX1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbQYSDSNLB_B;
        private System.Windows.Forms.RadioButton rbQYSDSNLB_A;
    }
}
