namespace Pelbevio.eTax.OnlineVerify.Forms
{
    partial class frmOV_ZZ_Search_Parent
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOV_ZZ_Search_Parent));
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnExportAll = new System.Windows.Forms.Button();
            this.btnExportPart = new System.Windows.Forms.Button();
            this.btnQueryNearly = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.labeSpeak = new System.Windows.Forms.Label();
            this.cmbXF = new System.Windows.Forms.ComboBox();
            this.cmbDM = new Pelbevio.eTax.OnlineVerify.ClassLib.ComboBoxEx();
            this.checkKPRQ = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.PgsPic = new System.Windows.Forms.ProgressBar();
            this.label4 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.comReportType = new System.Windows.Forms.ComboBox();
            this.textPZH = new System.Windows.Forms.TextBox();
            this.cmbCZY = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbResult = new System.Windows.Forms.ComboBox();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.cmbTaxRate = new System.Windows.Forms.ComboBox();
            this.checkPZH = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dtLRRQ2 = new System.Windows.Forms.DateTimePicker();
            this.dtLRRQ1 = new System.Windows.Forms.DateTimePicker();
            this.dtKPRQ2 = new System.Windows.Forms.DateTimePicker();
            this.dtKPRQ1 = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbHM = new Pelbevio.eTax.OnlineVerify.ClassLib.ComboBoxEx();
            this.chkTransPic = new System.Windows.Forms.CheckBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.livSearch = new Pelbevio.eTax.OnlineVerify.ClassLib.DBListView();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBSearch = new System.Windows.Forms.ToolStripButton();
            this.TSBExport = new System.Windows.Forms.ToolStripButton();
            this.TSBPrint = new System.Windows.Forms.ToolStripButton();
            this.TSBCopy = new System.Windows.Forms.ToolStripButton();
            this.TSBExpire = new System.Windows.Forms.ToolStripButton();
            this.TSBDelete = new System.Windows.Forms.ToolStripButton();
            this.TSBDImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.lbTotal = new System.Windows.Forms.Label();
            this.lbNumT = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lbJEST = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lbSEST = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lbPNum = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lbJESP = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lbSEP = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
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
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Controls.Add(this.labeSpeak);
            this.groupBox2.Controls.Add(this.cmbXF);
            this.groupBox2.Controls.Add(this.cmbDM);
            this.groupBox2.Controls.Add(this.checkKPRQ);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.PgsPic);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.comReportType);
            this.groupBox2.Controls.Add(this.textPZH);
            this.groupBox2.Controls.Add(this.cmbCZY);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.cmbResult);
            this.groupBox2.Controls.Add(this.cmbType);
            this.groupBox2.Controls.Add(this.cmbTaxRate);
            this.groupBox2.Controls.Add(this.checkPZH);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.dtLRRQ2);
            this.groupBox2.Controls.Add(this.dtLRRQ1);
            this.groupBox2.Controls.Add(this.dtKPRQ2);
            this.groupBox2.Controls.Add(this.dtKPRQ1);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cmbHM);
            this.groupBox2.Location = new System.Drawing.Point(12, 34);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(996, 164);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "查询条件";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(302, 132);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(358, 18);
            this.label10.TabIndex = 29;
            this.label10.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(768, 132);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 30;
            this.label13.Text = "当前页：";
            this.label13.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(857, 132);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(59, 21);
            this.textBox1.TabIndex = 31;
            this.textBox1.Visible = false;
            // 
            // labeSpeak
            // 
            this.labeSpeak.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labeSpeak.ForeColor = System.Drawing.Color.Red;
            this.labeSpeak.Location = new System.Drawing.Point(798, 12);
            this.labeSpeak.Name = "labeSpeak";
            this.labeSpeak.Size = new System.Drawing.Size(192, 144);
            this.labeSpeak.TabIndex = 32;
            this.labeSpeak.Text = "更改发票状态按钮用于希望对数据重新认证的情况，该按钮只能将发票的状态恢复到尚未认证的状态";
            // 
            // cmbXF
            // 
            this.cmbXF.FormattingEnabled = true;
            this.cmbXF.Location = new System.Drawing.Point(271, 44);
            this.cmbXF.Name = "cmbXF";
            this.cmbXF.Size = new System.Drawing.Size(127, 20);
            this.cmbXF.TabIndex = 30;
            // 
            // cmbDM
            // 
            this.cmbDM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDM.FormattingEnabled = true;
            this.cmbDM.Location = new System.Drawing.Point(70, 93);
            this.cmbDM.MaxDropDownItems = 4;
            this.cmbDM.Name = "cmbDM";
            this.cmbDM.Size = new System.Drawing.Size(328, 22);
            this.cmbDM.TabIndex = 28;
            // 
            // checkKPRQ
            // 
            this.checkKPRQ.AutoSize = true;
            this.checkKPRQ.Location = new System.Drawing.Point(406, 18);
            this.checkKPRQ.Name = "checkKPRQ";
            this.checkKPRQ.Size = new System.Drawing.Size(72, 16);
            this.checkKPRQ.TabIndex = 25;
            this.checkKPRQ.Text = "开票日期";
            this.checkKPRQ.UseVisualStyleBackColor = true;
            this.checkKPRQ.Click += new System.EventHandler(this.checkKPRQ_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(212, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "报表类型";
            // 
            // PgsPic
            // 
            this.PgsPic.BackColor = System.Drawing.Color.White;
            this.PgsPic.Location = new System.Drawing.Point(624, 70);
            this.PgsPic.Name = "PgsPic";
            this.PgsPic.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.PgsPic.Size = new System.Drawing.Size(147, 16);
            this.PgsPic.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(404, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "发票号码";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 21);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 23;
            this.label12.Text = "认证结果";
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2.Location = new System.Drawing.Point(857, 75);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 20);
            this.button2.TabIndex = 28;
            this.button2.Text = ">>  下一页";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "发票代码";
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Location = new System.Drawing.Point(841, 96);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 20);
            this.button1.TabIndex = 27;
            this.button1.Text = "<<  上一页";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // comReportType
            // 
            this.comReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comReportType.FormattingEnabled = true;
            this.comReportType.Location = new System.Drawing.Point(271, 70);
            this.comReportType.Name = "comReportType";
            this.comReportType.Size = new System.Drawing.Size(127, 20);
            this.comReportType.TabIndex = 22;
            this.comReportType.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // textPZH
            // 
            this.textPZH.Enabled = false;
            this.textPZH.Location = new System.Drawing.Point(473, 66);
            this.textPZH.Name = "textPZH";
            this.textPZH.Size = new System.Drawing.Size(144, 21);
            this.textPZH.TabIndex = 24;
            // 
            // cmbCZY
            // 
            this.cmbCZY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCZY.FormattingEnabled = true;
            this.cmbCZY.Location = new System.Drawing.Point(72, 67);
            this.cmbCZY.Name = "cmbCZY";
            this.cmbCZY.Size = new System.Drawing.Size(136, 20);
            this.cmbCZY.TabIndex = 8;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 45);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 20;
            this.label11.Text = "发票种类";
            // 
            // cmbResult
            // 
            this.cmbResult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResult.FormattingEnabled = true;
            this.cmbResult.Items.AddRange(new object[] {
            "全部",
            "自动通过",
            "一般资格前",
            "尚未认证",
            "校正通过",
            "待接收",
            "认证未通过",
            "当月已认证"});
            this.cmbResult.Location = new System.Drawing.Point(72, 18);
            this.cmbResult.Name = "cmbResult";
            this.cmbResult.Size = new System.Drawing.Size(136, 20);
            this.cmbResult.TabIndex = 22;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "全部",
            "普通增值税",
            "二维码增值税"});
            this.cmbType.Location = new System.Drawing.Point(72, 42);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(136, 20);
            this.cmbType.TabIndex = 19;
            // 
            // cmbTaxRate
            // 
            this.cmbTaxRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTaxRate.FormattingEnabled = true;
            this.cmbTaxRate.Items.AddRange(new object[] {
            "全部",
            "3",
            "6",
            "11",
            "13",
            "17"});
            this.cmbTaxRate.Location = new System.Drawing.Point(271, 17);
            this.cmbTaxRate.Name = "cmbTaxRate";
            this.cmbTaxRate.Size = new System.Drawing.Size(127, 20);
            this.cmbTaxRate.TabIndex = 4;
            // 
            // checkPZH
            // 
            this.checkPZH.AutoSize = true;
            this.checkPZH.Location = new System.Drawing.Point(406, 69);
            this.checkPZH.Name = "checkPZH";
            this.checkPZH.Size = new System.Drawing.Size(60, 16);
            this.checkPZH.TabIndex = 23;
            this.checkPZH.Text = "凭证号";
            this.checkPZH.UseVisualStyleBackColor = true;
            this.checkPZH.Click += new System.EventHandler(this.checkPZH_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(214, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 22;
            this.label9.Text = "发票税率";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 69);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 21;
            this.label8.Text = "操作员";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(214, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 19;
            this.label7.Text = "销方税号";
            // 
            // dtLRRQ2
            // 
            this.dtLRRQ2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtLRRQ2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtLRRQ2.Location = new System.Drawing.Point(645, 40);
            this.dtLRRQ2.Name = "dtLRRQ2";
            this.dtLRRQ2.Size = new System.Drawing.Size(147, 21);
            this.dtLRRQ2.TabIndex = 15;
            this.dtLRRQ2.Value = new System.DateTime(2014, 5, 13, 23, 59, 59, 0);
            this.dtLRRQ2.ValueChanged += new System.EventHandler(this.dateCtrl4_ValueChanged);
            this.dtLRRQ2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dateCtrl4_MouseDown);
            // 
            // dtLRRQ1
            // 
            this.dtLRRQ1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtLRRQ1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtLRRQ1.Location = new System.Drawing.Point(473, 39);
            this.dtLRRQ1.Name = "dtLRRQ1";
            this.dtLRRQ1.Size = new System.Drawing.Size(144, 21);
            this.dtLRRQ1.TabIndex = 13;
            this.dtLRRQ1.Value = new System.DateTime(2014, 5, 13, 0, 0, 0, 0);
            this.dtLRRQ1.ValueChanged += new System.EventHandler(this.dateCtrl3_ValueChanged);
            this.dtLRRQ1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dateCtrl3_MouseDown);
            // 
            // dtKPRQ2
            // 
            this.dtKPRQ2.CustomFormat = "yyyy-MM-dd 23:59:59";
            this.dtKPRQ2.Enabled = false;
            this.dtKPRQ2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtKPRQ2.Location = new System.Drawing.Point(692, 15);
            this.dtKPRQ2.Name = "dtKPRQ2";
            this.dtKPRQ2.Size = new System.Drawing.Size(100, 21);
            this.dtKPRQ2.TabIndex = 12;
            this.dtKPRQ2.ValueChanged += new System.EventHandler(this.dateCtrl2_ValueChanged);
            this.dtKPRQ2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dateCtrl2_MouseDown);
            // 
            // dtKPRQ1
            // 
            this.dtKPRQ1.CustomFormat = "yyyy-MM-dd 00:00:00";
            this.dtKPRQ1.Enabled = false;
            this.dtKPRQ1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtKPRQ1.Location = new System.Drawing.Point(517, 15);
            this.dtKPRQ1.Name = "dtKPRQ1";
            this.dtKPRQ1.Size = new System.Drawing.Size(100, 21);
            this.dtKPRQ1.TabIndex = 11;
            this.dtKPRQ1.ValueChanged += new System.EventHandler(this.dateCtrl1_ValueChanged);
            this.dtKPRQ1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dateCtrl1_MouseDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(622, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "至";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(643, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "至";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(404, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "录入时间";
            // 
            // cmbHM
            // 
            this.cmbHM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbHM.FormattingEnabled = true;
            this.cmbHM.Location = new System.Drawing.Point(462, 93);
            this.cmbHM.MaxDropDownItems = 4;
            this.cmbHM.Name = "cmbHM";
            this.cmbHM.Size = new System.Drawing.Size(330, 22);
            this.cmbHM.TabIndex = 29;
            // 
            // chkTransPic
            // 
            this.chkTransPic.BackColor = System.Drawing.Color.LightSteelBlue;
            this.chkTransPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.chkTransPic.Location = new System.Drawing.Point(772, 0);
            this.chkTransPic.Name = "chkTransPic";
            this.chkTransPic.Size = new System.Drawing.Size(101, 27);
            this.chkTransPic.TabIndex = 10;
            this.chkTransPic.Text = "是否上传图片";
            this.chkTransPic.UseVisualStyleBackColor = false;
            this.chkTransPic.CheckedChanged += new System.EventHandler(this.chkTransPic_CheckedChanged);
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
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.livSearch);
            this.groupBox1.Controls.Add(this.btnQuery);
            this.groupBox1.Controls.Add(this.btnPrint);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnExportAll);
            this.groupBox1.Controls.Add(this.btnQueryNearly);
            this.groupBox1.Controls.Add(this.btnExportPart);
            this.groupBox1.Controls.Add(this.fpSpread1);
            this.groupBox1.Location = new System.Drawing.Point(6, 223);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(996, 424);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询结果";
            // 
            // livSearch
            // 
            this.livSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.livSearch.FullRowSelect = true;
            this.livSearch.GridLines = true;
            this.livSearch.Location = new System.Drawing.Point(3, 17);
            this.livSearch.Name = "livSearch";
            this.livSearch.Size = new System.Drawing.Size(990, 404);
            this.livSearch.TabIndex = 27;
            this.livSearch.UseCompatibleStateImageBehavior = false;
            this.livSearch.View = System.Windows.Forms.View.Details;
            this.livSearch.DoubleClick += new System.EventHandler(this.livSearch_DoubleClick);
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "";
            this.fpSpread1.Location = new System.Drawing.Point(99, 33);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(701, 243);
            this.fpSpread1.TabIndex = 26;
            this.fpSpread1.Visible = false;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBSearch,
            this.TSBExport,
            this.TSBPrint,
            this.TSBCopy,
            this.TSBExpire,
            this.TSBDelete,
            this.TSBDImage,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1008, 32);
            this.toolStrip1.TabIndex = 25;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBSearch
            // 
            this.TSBSearch.Image = ((System.Drawing.Image)(resources.GetObject("TSBSearch.Image")));
            this.TSBSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBSearch.Name = "TSBSearch";
            this.TSBSearch.Size = new System.Drawing.Size(65, 29);
            this.TSBSearch.Text = "查询  ";
            this.TSBSearch.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // TSBExport
            // 
            this.TSBExport.Image = ((System.Drawing.Image)(resources.GetObject("TSBExport.Image")));
            this.TSBExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBExport.Name = "TSBExport";
            this.TSBExport.Size = new System.Drawing.Size(65, 29);
            this.TSBExport.Text = "导出  ";
            this.TSBExport.ToolTipText = "导出  ";
            this.TSBExport.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // TSBPrint
            // 
            this.TSBPrint.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrint.Image")));
            this.TSBPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBPrint.Name = "TSBPrint";
            this.TSBPrint.Size = new System.Drawing.Size(65, 29);
            this.TSBPrint.Text = "打印  ";
            this.TSBPrint.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // TSBCopy
            // 
            this.TSBCopy.Image = ((System.Drawing.Image)(resources.GetObject("TSBCopy.Image")));
            this.TSBCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBCopy.Name = "TSBCopy";
            this.TSBCopy.Size = new System.Drawing.Size(89, 29);
            this.TSBCopy.Text = "备份图片  ";
            this.TSBCopy.ToolTipText = "先在录入时间里选取要备份的时间段，然后点击查询，然后再点击备份，选择备份的路径，点击确定即可";
            this.TSBCopy.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // TSBExpire
            // 
            this.TSBExpire.Image = ((System.Drawing.Image)(resources.GetObject("TSBExpire.Image")));
            this.TSBExpire.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBExpire.Name = "TSBExpire";
            this.TSBExpire.Size = new System.Drawing.Size(125, 29);
            this.TSBExpire.Text = "快到期发票查询  ";
            this.TSBExpire.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // TSBDelete
            // 
            this.TSBDelete.Image = ((System.Drawing.Image)(resources.GetObject("TSBDelete.Image")));
            this.TSBDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBDelete.Name = "TSBDelete";
            this.TSBDelete.Size = new System.Drawing.Size(65, 29);
            this.TSBDelete.Text = "删除  ";
            this.TSBDelete.ToolTipText = "删除不需要的数据和图片  ";
            this.TSBDelete.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // TSBDImage
            // 
            this.TSBDImage.Image = ((System.Drawing.Image)(resources.GetObject("TSBDImage.Image")));
            this.TSBDImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TSBDImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBDImage.Name = "TSBDImage";
            this.TSBDImage.Size = new System.Drawing.Size(94, 29);
            this.TSBDImage.Text = "删除图片  ";
            this.TSBDImage.ToolTipText = "通过录入时间选取时间段，查询数据，点击删除图片，就会删除列表中所有数据对应的所有图片";
            this.TSBDImage.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(137, 29);
            this.toolStripButton1.Text = "发票认证结果初始化";
            this.toolStripButton1.ToolTipText = "如果报送过的发票需要重新上传，就可以使用该功能，首先查询出需要修改的数据，选中全选，点击该按钮，就可以将数据的认证结果改为尚未认证状态";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(77, 29);
            this.toolStripButton2.Text = "选择路径";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click_1);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = global::Pelbevio.eTax.OnlineVerify.Forms.Properties.Resources._24;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(137, 29);
            this.toolStripButton3.Text = "显示已删除的数据  ";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 204);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(48, 16);
            this.checkBox1.TabIndex = 26;
            this.checkBox1.Text = "全选";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // lbTotal
            // 
            this.lbTotal.AutoSize = true;
            this.lbTotal.Location = new System.Drawing.Point(79, 208);
            this.lbTotal.Name = "lbTotal";
            this.lbTotal.Size = new System.Drawing.Size(65, 12);
            this.lbTotal.TabIndex = 29;
            this.lbTotal.Text = "发票总数：";
            // 
            // lbNumT
            // 
            this.lbNumT.AutoSize = true;
            this.lbNumT.Location = new System.Drawing.Point(148, 208);
            this.lbNumT.Name = "lbNumT";
            this.lbNumT.Size = new System.Drawing.Size(0, 12);
            this.lbNumT.TabIndex = 29;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(209, 208);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 12);
            this.label16.TabIndex = 29;
            this.label16.Text = "金额:";
            // 
            // lbJEST
            // 
            this.lbJEST.AutoSize = true;
            this.lbJEST.Location = new System.Drawing.Point(250, 208);
            this.lbJEST.Name = "lbJEST";
            this.lbJEST.Size = new System.Drawing.Size(0, 12);
            this.lbJEST.TabIndex = 29;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(334, 208);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(35, 12);
            this.label18.TabIndex = 29;
            this.label18.Text = "税额:";
            // 
            // lbSEST
            // 
            this.lbSEST.AutoSize = true;
            this.lbSEST.Location = new System.Drawing.Point(392, 208);
            this.lbSEST.Name = "lbSEST";
            this.lbSEST.Size = new System.Drawing.Size(0, 12);
            this.lbSEST.TabIndex = 29;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(471, 208);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 12);
            this.label14.TabIndex = 29;
            this.label14.Text = "认证通过数：";
            // 
            // lbPNum
            // 
            this.lbPNum.AutoSize = true;
            this.lbPNum.Location = new System.Drawing.Point(554, 208);
            this.lbPNum.Name = "lbPNum";
            this.lbPNum.Size = new System.Drawing.Size(0, 12);
            this.lbPNum.TabIndex = 29;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(614, 208);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(35, 12);
            this.label20.TabIndex = 29;
            this.label20.Text = "金额:";
            // 
            // lbJESP
            // 
            this.lbJESP.AutoSize = true;
            this.lbJESP.Location = new System.Drawing.Point(655, 208);
            this.lbJESP.Name = "lbJESP";
            this.lbJESP.Size = new System.Drawing.Size(0, 12);
            this.lbJESP.TabIndex = 29;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(748, 208);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(35, 12);
            this.label22.TabIndex = 29;
            this.label22.Text = "税额:";
            // 
            // lbSEP
            // 
            this.lbSEP.AutoSize = true;
            this.lbSEP.Location = new System.Drawing.Point(810, 208);
            this.lbSEP.Name = "lbSEP";
            this.lbSEP.Size = new System.Drawing.Size(0, 12);
            this.lbSEP.TabIndex = 29;
            // 
            // frmOV_ZZ_Search_Parent
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1008, 655);
            this.Controls.Add(this.lbTotal);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.lbSEP);
            this.Controls.Add(this.lbSEST);
            this.Controls.Add(this.lbJESP);
            this.Controls.Add(this.lbJEST);
            this.Controls.Add(this.lbPNum);
            this.Controls.Add(this.lbNumT);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.chkTransPic);
            this.Controls.Add(this.toolStrip1);
            this.MinimizeBox = false;
            this.Name = "frmOV_ZZ_Search_Parent";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查询统计";
            this.Load += new System.EventHandler(this.frmOV_Search_FpInfo_Load);
            this.Shown += new System.EventHandler(this.frmOV_ZZ_Search_Shown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnExportAll;
        private System.Windows.Forms.Button btnExportPart;
        private System.Windows.Forms.Button btnQueryNearly;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.DateTimePicker dtLRRQ2;
        public System.Windows.Forms.DateTimePicker dtLRRQ1;
        public System.Windows.Forms.DateTimePicker dtKPRQ2;
        public System.Windows.Forms.DateTimePicker dtKPRQ1;
        public System.Windows.Forms.ComboBox cmbCZY;
        public System.Windows.Forms.ComboBox cmbTaxRate;
        public System.Windows.Forms.CheckBox chkTransPic;
        public System.Windows.Forms.TextBox textPZH;
        public System.Windows.Forms.ProgressBar PgsPic;
        public System.Windows.Forms.ComboBox cmbType;
        public System.Windows.Forms.ComboBox comReportType;
        public System.Windows.Forms.ComboBox cmbResult;
        public System.Windows.Forms.ToolStripButton TSBSearch;
        public System.Windows.Forms.ToolStripButton TSBDelete;
        public System.Windows.Forms.ToolStripButton TSBExport;
        public System.Windows.Forms.ToolStripButton TSBPrint;
        public System.Windows.Forms.ToolStripButton TSBExpire;
        public System.Windows.Forms.ToolStripButton TSBCopy;
        public System.Windows.Forms.ToolStripButton TSBDImage;
        public Pelbevio.eTax.OnlineVerify.ClassLib.ComboBoxEx cmbDM;
        public Pelbevio.eTax.OnlineVerify.ClassLib.ComboBoxEx cmbHM;
        public System.Windows.Forms.CheckBox checkPZH;
        public System.Windows.Forms.CheckBox checkKPRQ;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.ComboBox cmbXF;
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.CheckBox checkBox1;
        public System.Windows.Forms.ToolStripButton toolStripButton1;
        public System.Windows.Forms.Label labeSpeak;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.Label lbTotal;
        private System.Windows.Forms.Label lbNumT;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lbJEST;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lbSEST;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lbPNum;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lbJESP;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lbSEP;
        public Pelbevio.eTax.OnlineVerify.ClassLib.DBListView livSearch;
    }
}
