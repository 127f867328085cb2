namespace Pelbevio.eTax.OnlineVerify.Forms
{
    partial class frmOV_YS_Search_Parent
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOV_YS_Search_Parent));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBSearch = new System.Windows.Forms.ToolStripButton();
            this.TSBDelete = new System.Windows.Forms.ToolStripButton();
            this.TSBExport = new System.Windows.Forms.ToolStripButton();
            this.TSBExpire = new System.Windows.Forms.ToolStripButton();
            this.TSBDImage = new System.Windows.Forms.ToolStripButton();
            this.TSBPrint = new System.Windows.Forms.ToolStripButton();
            this.TSBCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbDM = new Pelbevio.eTax.OnlineVerify.ClassLib.ComboBoxEx();
            this.cmbHM = new Pelbevio.eTax.OnlineVerify.ClassLib.ComboBoxEx();
            this.checkKPRQ = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comReportType = new System.Windows.Forms.ComboBox();
            this.PgsPic = new System.Windows.Forms.ProgressBar();
            this.cmbResult = new System.Windows.Forms.ComboBox();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.cmbCZY = new System.Windows.Forms.ComboBox();
            this.txtSearchPZH = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtKPRQ2 = new System.Windows.Forms.DateTimePicker();
            this.dtKPRQ1 = new System.Windows.Forms.DateTimePicker();
            this.dtLRRQ2 = new System.Windows.Forms.DateTimePicker();
            this.dtLRRQ1 = new System.Windows.Forms.DateTimePicker();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkTransPic = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.livSearch = new Pelbevio.eTax.OnlineVerify.ClassLib.DBListView();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExportAll = new System.Windows.Forms.Button();
            this.btnQueryNearly = new System.Windows.Forms.Button();
            this.btnExportPart = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.labelTalk = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbNumT = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lbJEST = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lbSEST = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lbNumP = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lbJESP = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lbSESP = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBSearch,
            this.TSBDelete,
            this.TSBExport,
            this.TSBExpire,
            this.TSBDImage,
            this.TSBPrint,
            this.TSBCopy,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1038, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBSearch
            // 
            this.TSBSearch.Image = ((System.Drawing.Image)(resources.GetObject("TSBSearch.Image")));
            this.TSBSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBSearch.Name = "TSBSearch";
            this.TSBSearch.Size = new System.Drawing.Size(65, 24);
            this.TSBSearch.Text = "查询  ";
            this.TSBSearch.Click += new System.EventHandler(this.TBSBSelect_Click);
            // 
            // TSBDelete
            // 
            this.TSBDelete.Image = ((System.Drawing.Image)(resources.GetObject("TSBDelete.Image")));
            this.TSBDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBDelete.Name = "TSBDelete";
            this.TSBDelete.Size = new System.Drawing.Size(65, 24);
            this.TSBDelete.Text = "删除  ";
            this.TSBDelete.Click += new System.EventHandler(this.TTSBDelter_Click);
            // 
            // TSBExport
            // 
            this.TSBExport.Image = ((System.Drawing.Image)(resources.GetObject("TSBExport.Image")));
            this.TSBExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBExport.Name = "TSBExport";
            this.TSBExport.Size = new System.Drawing.Size(65, 24);
            this.TSBExport.Text = "导出  ";
            this.TSBExport.Click += new System.EventHandler(this.TSBExportPart_Click);
            // 
            // TSBExpire
            // 
            this.TSBExpire.Image = ((System.Drawing.Image)(resources.GetObject("TSBExpire.Image")));
            this.TSBExpire.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBExpire.Name = "TSBExpire";
            this.TSBExpire.Size = new System.Drawing.Size(125, 24);
            this.TSBExpire.Text = "快到期发票查询  ";
            this.TSBExpire.Click += new System.EventHandler(this.TSBFastDueInvoice_Click);
            // 
            // TSBDImage
            // 
            this.TSBDImage.Image = ((System.Drawing.Image)(resources.GetObject("TSBDImage.Image")));
            this.TSBDImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBDImage.Name = "TSBDImage";
            this.TSBDImage.Size = new System.Drawing.Size(89, 24);
            this.TSBDImage.Text = "删除图片  ";
            this.TSBDImage.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // TSBPrint
            // 
            this.TSBPrint.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrint.Image")));
            this.TSBPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBPrint.Name = "TSBPrint";
            this.TSBPrint.Size = new System.Drawing.Size(65, 24);
            this.TSBPrint.Text = "打印  ";
            this.TSBPrint.Click += new System.EventHandler(this.TSBPrint_Click);
            // 
            // TSBCopy
            // 
            this.TSBCopy.Image = ((System.Drawing.Image)(resources.GetObject("TSBCopy.Image")));
            this.TSBCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBCopy.Name = "TSBCopy";
            this.TSBCopy.Size = new System.Drawing.Size(89, 24);
            this.TSBCopy.Text = "备份图片  ";
            this.TSBCopy.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(137, 24);
            this.toolStripButton1.Text = "发票认证结果初始化";
            this.toolStripButton1.ToolTipText = "对于入过库和取认证结果后的数据，如需要重新入库的话可以使用该按钮，先通过条件查询出需要初始化状态的发票，全选，点击该按钮及可。";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(101, 24);
            this.toolStripButton2.Text = "选择上传路径";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click_1);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = global::Pelbevio.eTax.OnlineVerify.Forms.Properties.Resources._24;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(113, 24);
            this.toolStripButton3.Text = "显示已删除数据";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cmbDM);
            this.groupBox1.Controls.Add(this.cmbHM);
            this.groupBox1.Controls.Add(this.checkKPRQ);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.comReportType);
            this.groupBox1.Controls.Add(this.PgsPic);
            this.groupBox1.Controls.Add(this.cmbResult);
            this.groupBox1.Controls.Add(this.fpSpread1);
            this.groupBox1.Controls.Add(this.cmbCZY);
            this.groupBox1.Controls.Add(this.txtSearchPZH);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.dtKPRQ2);
            this.groupBox1.Controls.Add(this.dtKPRQ1);
            this.groupBox1.Controls.Add(this.dtLRRQ2);
            this.groupBox1.Controls.Add(this.dtLRRQ1);
            this.groupBox1.Controls.Add(this.cmbType);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1014, 145);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // cmbDM
            // 
            this.cmbDM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDM.FormattingEnabled = true;
            this.cmbDM.Location = new System.Drawing.Point(484, 72);
            this.cmbDM.MaxDropDownItems = 4;
            this.cmbDM.Name = "cmbDM";
            this.cmbDM.Size = new System.Drawing.Size(330, 22);
            this.cmbDM.TabIndex = 28;
            // 
            // cmbHM
            // 
            this.cmbHM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbHM.FormattingEnabled = true;
            this.cmbHM.Location = new System.Drawing.Point(77, 94);
            this.cmbHM.MaxDropDownItems = 4;
            this.cmbHM.Name = "cmbHM";
            this.cmbHM.Size = new System.Drawing.Size(320, 22);
            this.cmbHM.TabIndex = 27;
            // 
            // checkKPRQ
            // 
            this.checkKPRQ.AutoSize = true;
            this.checkKPRQ.Location = new System.Drawing.Point(415, 19);
            this.checkKPRQ.Name = "checkKPRQ";
            this.checkKPRQ.Size = new System.Drawing.Size(72, 16);
            this.checkKPRQ.TabIndex = 26;
            this.checkKPRQ.Text = "开票日期";
            this.checkKPRQ.UseVisualStyleBackColor = true;
            this.checkKPRQ.Click += new System.EventHandler(this.checkRZRQ_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(214, 47);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 25;
            this.label12.Text = "报表类型";
            // 
            // comReportType
            // 
            this.comReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comReportType.FormattingEnabled = true;
            this.comReportType.Location = new System.Drawing.Point(273, 41);
            this.comReportType.Name = "comReportType";
            this.comReportType.Size = new System.Drawing.Size(124, 20);
            this.comReportType.TabIndex = 24;
            this.comReportType.SelectedIndexChanged += new System.EventHandler(this.comReportType_SelectedIndexChanged);
            // 
            // PgsPic
            // 
            this.PgsPic.Location = new System.Drawing.Point(221, 68);
            this.PgsPic.Name = "PgsPic";
            this.PgsPic.Size = new System.Drawing.Size(176, 17);
            this.PgsPic.TabIndex = 8;
            // 
            // cmbResult
            // 
            this.cmbResult.FormattingEnabled = true;
            this.cmbResult.Items.AddRange(new object[] {
            "全部",
            "认证不符",
            "认证相符",
            "重复认证",
            "无法认证",
            "已打包",
            "等待认证",
            "多次认证",
            "密文有误",
            "未入库",
            "待接收",
            "入库失败",
            "当月已认证",
            "纳税人未授权",
            "认证时间超过180天",
            "超过最大认证次数",
            "代码和金额不一致"});
            this.cmbResult.Location = new System.Drawing.Point(78, 14);
            this.cmbResult.Name = "cmbResult";
            this.cmbResult.Size = new System.Drawing.Size(133, 20);
            this.cmbResult.TabIndex = 6;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "";
            this.fpSpread1.Location = new System.Drawing.Point(81, 198);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(710, 183);
            this.fpSpread1.TabIndex = 26;
            this.fpSpread1.Visible = false;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // 
            // cmbCZY
            // 
            this.cmbCZY.FormattingEnabled = true;
            this.cmbCZY.Location = new System.Drawing.Point(273, 14);
            this.cmbCZY.Name = "cmbCZY";
            this.cmbCZY.Size = new System.Drawing.Size(124, 20);
            this.cmbCZY.TabIndex = 6;
            // 
            // txtSearchPZH
            // 
            this.txtSearchPZH.Location = new System.Drawing.Point(78, 68);
            this.txtSearchPZH.Name = "txtSearchPZH";
            this.txtSearchPZH.Size = new System.Drawing.Size(132, 21);
            this.txtSearchPZH.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(655, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "至";
            // 
            // dtKPRQ2
            // 
            this.dtKPRQ2.CustomFormat = "yyyy-MM-dd 23:59:59";
            this.dtKPRQ2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtKPRQ2.Location = new System.Drawing.Point(688, 16);
            this.dtKPRQ2.Name = "dtKPRQ2";
            this.dtKPRQ2.Size = new System.Drawing.Size(126, 21);
            this.dtKPRQ2.TabIndex = 3;
            this.dtKPRQ2.ValueChanged += new System.EventHandler(this.dateTimeRZRQ2_ValueChanged);
            this.dtKPRQ2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dateTimeRZRQ2_MouseDown);
            // 
            // dtKPRQ1
            // 
            this.dtKPRQ1.CustomFormat = "yyyy-MM-dd 00:00:00";
            this.dtKPRQ1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtKPRQ1.Location = new System.Drawing.Point(524, 16);
            this.dtKPRQ1.Name = "dtKPRQ1";
            this.dtKPRQ1.Size = new System.Drawing.Size(114, 21);
            this.dtKPRQ1.TabIndex = 3;
            this.dtKPRQ1.ValueChanged += new System.EventHandler(this.dateTimeRZRQ1_ValueChanged);
            this.dtKPRQ1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dateTimeRZRQ1_MouseDown);
            // 
            // dtLRRQ2
            // 
            this.dtLRRQ2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtLRRQ2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtLRRQ2.Location = new System.Drawing.Point(660, 45);
            this.dtLRRQ2.Name = "dtLRRQ2";
            this.dtLRRQ2.Size = new System.Drawing.Size(154, 21);
            this.dtLRRQ2.TabIndex = 2;
            this.dtLRRQ2.Value = new System.DateTime(2014, 4, 10, 0, 0, 0, 0);
            this.dtLRRQ2.ValueChanged += new System.EventHandler(this.dateTimeLRRQ2_ValueChanged);
            this.dtLRRQ2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dateTimeLRRQ2_MouseDown);
            // 
            // dtLRRQ1
            // 
            this.dtLRRQ1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtLRRQ1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtLRRQ1.Location = new System.Drawing.Point(484, 42);
            this.dtLRRQ1.Name = "dtLRRQ1";
            this.dtLRRQ1.Size = new System.Drawing.Size(154, 21);
            this.dtLRRQ1.TabIndex = 2;
            this.dtLRRQ1.Value = new System.DateTime(2014, 4, 10, 0, 0, 0, 0);
            this.dtLRRQ1.ValueChanged += new System.EventHandler(this.dateTimeLRRQ1_ValueChanged);
            this.dtLRRQ1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dateTimeLRRQ1_MouseDown);
            // 
            // cmbType
            // 
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "全部",
            "公路、内河代开",
            "公路、内河自开",
            "机动车",
            "增值税代开",
            "增值税自开"});
            this.cmbType.Location = new System.Drawing.Point(78, 42);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(133, 20);
            this.cmbType.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(637, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "至";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "认证结果：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 71);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "凭证号：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(217, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "操作员：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(413, 75);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "发票代码：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 97);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "发票号码：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(413, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "录入时间";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "发票种类：";
            // 
            // chkTransPic
            // 
            this.chkTransPic.BackColor = System.Drawing.Color.LightSteelBlue;
            this.chkTransPic.Location = new System.Drawing.Point(814, 0);
            this.chkTransPic.Name = "chkTransPic";
            this.chkTransPic.Size = new System.Drawing.Size(109, 27);
            this.chkTransPic.TabIndex = 7;
            this.chkTransPic.Text = "是否上传图片";
            this.chkTransPic.UseVisualStyleBackColor = false;
            this.chkTransPic.CheckedChanged += new System.EventHandler(this.chkTransPic_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.livSearch);
            this.groupBox2.Controls.Add(this.btnQuery);
            this.groupBox2.Controls.Add(this.btnPrint);
            this.groupBox2.Controls.Add(this.btnDelete);
            this.groupBox2.Controls.Add(this.btnExportAll);
            this.groupBox2.Controls.Add(this.btnQueryNearly);
            this.groupBox2.Controls.Add(this.btnExportPart);
            this.groupBox2.Location = new System.Drawing.Point(12, 211);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1014, 393);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "查询结果";
            // 
            // livSearch
            // 
            this.livSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.livSearch.FullRowSelect = true;
            this.livSearch.GridLines = true;
            this.livSearch.Location = new System.Drawing.Point(3, 17);
            this.livSearch.Name = "livSearch";
            this.livSearch.Size = new System.Drawing.Size(1008, 373);
            this.livSearch.TabIndex = 27;
            this.livSearch.UseCompatibleStateImageBehavior = false;
            this.livSearch.View = System.Windows.Forms.View.Details;
            this.livSearch.DoubleClick += new System.EventHandler(this.livSearch_DoubleClick);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(72, 103);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(66, 23);
            this.btnQuery.TabIndex = 2;
            this.btnQuery.Text = "查 询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Visible = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(360, 103);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(66, 23);
            this.btnPrint.TabIndex = 21;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Visible = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(144, 103);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(66, 23);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "删 除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Visible = false;
            // 
            // btnExportAll
            // 
            this.btnExportAll.Location = new System.Drawing.Point(216, 103);
            this.btnExportAll.Name = "btnExportAll";
            this.btnExportAll.Size = new System.Drawing.Size(66, 23);
            this.btnExportAll.TabIndex = 4;
            this.btnExportAll.Text = "全部导出";
            this.btnExportAll.UseVisualStyleBackColor = true;
            this.btnExportAll.Visible = false;
            // 
            // btnQueryNearly
            // 
            this.btnQueryNearly.Location = new System.Drawing.Point(432, 103);
            this.btnQueryNearly.Name = "btnQueryNearly";
            this.btnQueryNearly.Size = new System.Drawing.Size(133, 23);
            this.btnQueryNearly.TabIndex = 6;
            this.btnQueryNearly.Text = "快到期发票查询";
            this.btnQueryNearly.UseVisualStyleBackColor = true;
            this.btnQueryNearly.Visible = false;
            // 
            // btnExportPart
            // 
            this.btnExportPart.Location = new System.Drawing.Point(288, 103);
            this.btnExportPart.Name = "btnExportPart";
            this.btnExportPart.Size = new System.Drawing.Size(66, 23);
            this.btnExportPart.TabIndex = 5;
            this.btnExportPart.Text = "部分导出";
            this.btnExportPart.UseVisualStyleBackColor = true;
            this.btnExportPart.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(15, 194);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(48, 16);
            this.checkBox1.TabIndex = 26;
            this.checkBox1.Text = "全选";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // labelTalk
            // 
            this.labelTalk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTalk.AutoSize = true;
            this.labelTalk.ForeColor = System.Drawing.Color.Red;
            this.labelTalk.Location = new System.Drawing.Point(443, 30);
            this.labelTalk.Name = "labelTalk";
            this.labelTalk.Size = new System.Drawing.Size(305, 12);
            this.labelTalk.TabIndex = 29;
            this.labelTalk.Text = "更改发票状态按钮只能将数据的状态恢复到未报送的状态";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(87, 196);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 30;
            this.label4.Text = "发票总数:";
            // 
            // lbNumT
            // 
            this.lbNumT.AutoSize = true;
            this.lbNumT.Location = new System.Drawing.Point(152, 196);
            this.lbNumT.Name = "lbNumT";
            this.lbNumT.Size = new System.Drawing.Size(0, 12);
            this.lbNumT.TabIndex = 31;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(241, 196);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 30;
            this.label13.Text = "金额：";
            // 
            // lbJEST
            // 
            this.lbJEST.AutoSize = true;
            this.lbJEST.Location = new System.Drawing.Point(298, 196);
            this.lbJEST.Name = "lbJEST";
            this.lbJEST.Size = new System.Drawing.Size(0, 12);
            this.lbJEST.TabIndex = 31;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(417, 198);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 30;
            this.label15.Text = "税额：";
            // 
            // lbSEST
            // 
            this.lbSEST.AutoSize = true;
            this.lbSEST.Location = new System.Drawing.Point(464, 198);
            this.lbSEST.Name = "lbSEST";
            this.lbSEST.Size = new System.Drawing.Size(0, 12);
            this.lbSEST.TabIndex = 31;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(566, 198);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(71, 12);
            this.label17.TabIndex = 30;
            this.label17.Text = "认证通过数:";
            // 
            // lbNumP
            // 
            this.lbNumP.AutoSize = true;
            this.lbNumP.Location = new System.Drawing.Point(643, 198);
            this.lbNumP.Name = "lbNumP";
            this.lbNumP.Size = new System.Drawing.Size(0, 12);
            this.lbNumP.TabIndex = 31;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(735, 198);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 12);
            this.label19.TabIndex = 30;
            this.label19.Text = "金额：";
            // 
            // lbJESP
            // 
            this.lbJESP.AutoSize = true;
            this.lbJESP.Location = new System.Drawing.Point(779, 198);
            this.lbJESP.Name = "lbJESP";
            this.lbJESP.Size = new System.Drawing.Size(0, 12);
            this.lbJESP.TabIndex = 31;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(902, 198);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 12);
            this.label21.TabIndex = 30;
            this.label21.Text = "税额：";
            // 
            // lbSESP
            // 
            this.lbSESP.AutoSize = true;
            this.lbSESP.Location = new System.Drawing.Point(949, 198);
            this.lbSESP.Name = "lbSESP";
            this.lbSESP.Size = new System.Drawing.Size(0, 12);
            this.lbSESP.TabIndex = 31;
            // 
            // frmOV_YS_Search_Parent
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1038, 609);
            this.Controls.Add(this.lbSESP);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.lbSEST);
            this.Controls.Add(this.lbJESP);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.lbJEST);
            this.Controls.Add(this.lbNumT);
            this.Controls.Add(this.lbNumP);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labelTalk);
            this.Controls.Add(this.chkTransPic);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.MinimizeBox = false;
            this.Name = "frmOV_YS_Search_Parent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查询修改";
            this.Load += new System.EventHandler(this.frmOV_YS_Search_shown);
            this.Shown += new System.EventHandler(this.frmOV_YS_Search_Parent_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExportAll;
        private System.Windows.Forms.Button btnQueryNearly;
        private System.Windows.Forms.Button btnExportPart;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        public System.Windows.Forms.ToolStripButton TSBSearch;
        public System.Windows.Forms.ToolStripButton TSBDelete;
        public System.Windows.Forms.ToolStripButton TSBPrint;
        public System.Windows.Forms.ToolStripButton TSBExport;
        public System.Windows.Forms.ToolStripButton TSBExpire;
        public System.Windows.Forms.DateTimePicker dtLRRQ2;
        public System.Windows.Forms.DateTimePicker dtLRRQ1;
        public System.Windows.Forms.ComboBox cmbType;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.ProgressBar PgsPic;
        public System.Windows.Forms.CheckBox chkTransPic;
        public System.Windows.Forms.ComboBox cmbResult;
        public System.Windows.Forms.ComboBox cmbCZY;
        public System.Windows.Forms.TextBox txtSearchPZH;
        public System.Windows.Forms.DateTimePicker dtKPRQ2;
        public System.Windows.Forms.DateTimePicker dtKPRQ1;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.ComboBox comReportType;
        public System.Windows.Forms.CheckBox checkKPRQ;
        public System.Windows.Forms.CheckBox checkBox1;
        public System.Windows.Forms.ToolStripButton TSBDImage;
        public Pelbevio.eTax.OnlineVerify.ClassLib.ComboBoxEx cmbDM;
        public Pelbevio.eTax.OnlineVerify.ClassLib.ComboBoxEx cmbHM;
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.ToolStripButton TSBCopy;
        public System.Windows.Forms.Label labelTalk;
        public System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbNumT;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbJEST;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lbSEST;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lbNumP;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lbJESP;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lbSESP;
        public Pelbevio.eTax.OnlineVerify.ClassLib.DBListView livSearch;
    }
}
