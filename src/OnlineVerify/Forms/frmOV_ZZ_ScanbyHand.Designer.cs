namespace Pelbevio.eTax.OnlineVerify.Forms
{
    partial class frmOV_ZZ_ScanbyHand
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOV_ZZ_ScanbyHand));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label7 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbVersion = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textHandNumber = new System.Windows.Forms.MaskedTextBox();
            this.textHandCode = new System.Windows.Forms.MaskedTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.dateHandKR = new System.Windows.Forms.DateTimePicker();
            this.labFpInfo = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.textHandSE = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textHandJE = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtMaNum = new System.Windows.Forms.TextBox();
            this.labMaNum = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textXFhand = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.textHandMW4 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textHandGFName = new System.Windows.Forms.TextBox();
            this.textHandVersion = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textHandGF = new System.Windows.Forms.TextBox();
            this.textHandMW1 = new System.Windows.Forms.TextBox();
            this.textHandMW2 = new System.Windows.Forms.TextBox();
            this.textHandMW3 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.livByHand = new System.Windows.Forms.ListView();
            this.xuhaoByhand = new System.Windows.Forms.ColumnHeader();
            this.pcByhand = new System.Windows.Forms.ColumnHeader();
            this.codeByhand = new System.Windows.Forms.ColumnHeader();
            this.NumberByhand = new System.Windows.Forms.ColumnHeader();
            this.gfByhand = new System.Windows.Forms.ColumnHeader();
            this.xfByhand = new System.Windows.Forms.ColumnHeader();
            this.jeByhand = new System.Windows.Forms.ColumnHeader();
            this.seByhand = new System.Windows.Forms.ColumnHeader();
            this.mwByhand = new System.Windows.Forms.ColumnHeader();
            this.krByhand = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonHandSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tsTtaxAmount = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsTMoneySum = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsTInvoiceNum = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.splitContainer1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(824, 491);
            this.groupBox1.TabIndex = 190;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "增值税专业发票 抵扣联";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(3, 17);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.labFpInfo);
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            this.splitContainer1.Panel1.Controls.Add(this.label9);
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            this.splitContainer1.Panel1.Controls.Add(this.label14);
            this.splitContainer1.Panel1.Controls.Add(this.panel4);
            this.splitContainer1.Panel1.Controls.Add(this.label15);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.livByHand);
            this.splitContainer1.Size = new System.Drawing.Size(818, 471);
            this.splitContainer1.SplitterDistance = 333;
            this.splitContainer1.TabIndex = 203;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 312);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(125, 12);
            this.label7.TabIndex = 203;
            this.label7.Text = "已录入的发票如下表：";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cmbVersion);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.textHandNumber);
            this.panel1.Controls.Add(this.textHandCode);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.dateHandKR);
            this.panel1.Location = new System.Drawing.Point(48, 7);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(757, 76);
            this.panel1.TabIndex = 200;
            // 
            // cmbVersion
            // 
            this.cmbVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVersion.FormattingEnabled = true;
            this.cmbVersion.Items.AddRange(new object[] {
            "无机器编号发票",
            "有机器编号发票"});
            this.cmbVersion.Location = new System.Drawing.Point(125, 49);
            this.cmbVersion.Name = "cmbVersion";
            this.cmbVersion.Size = new System.Drawing.Size(179, 20);
            this.cmbVersion.TabIndex = 196;
            this.cmbVersion.SelectedIndexChanged += new System.EventHandler(this.cmbVersion_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(29, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 21);
            this.label8.TabIndex = 195;
            this.label8.Text = "发 票 类 型：";
            // 
            // textHandNumber
            // 
            this.textHandNumber.AsciiOnly = true;
            this.textHandNumber.Location = new System.Drawing.Point(524, 10);
            this.textHandNumber.Mask = "00000000";
            this.textHandNumber.Name = "textHandNumber";
            this.textHandNumber.Size = new System.Drawing.Size(179, 21);
            this.textHandNumber.TabIndex = 193;
            this.textHandNumber.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.textHandNumber_MaskInputRejected);
            this.textHandNumber.MouseEnter += new System.EventHandler(this.textHandNumber_MouseEnter);
            // 
            // textHandCode
            // 
            this.textHandCode.Location = new System.Drawing.Point(125, 10);
            this.textHandCode.Mask = "0000000000";
            this.textHandCode.Name = "textHandCode";
            this.textHandCode.Size = new System.Drawing.Size(179, 21);
            this.textHandCode.TabIndex = 192;
            this.textHandCode.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.textHandCode_MaskInputRejected);
            this.textHandCode.MouseEnter += new System.EventHandler(this.textHandCode_MouseEnter);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(434, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 12);
            this.label6.TabIndex = 177;
            this.label6.Text = "开 票 日 期";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(29, 13);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(83, 12);
            this.label16.TabIndex = 170;
            this.label16.Text = "发 票 代 码：";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(434, 13);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(83, 12);
            this.label18.TabIndex = 173;
            this.label18.Text = "发 票 号 码：";
            // 
            // dateHandKR
            // 
            this.dateHandKR.CustomFormat = "yyyy-MM-dd";
            this.dateHandKR.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateHandKR.Location = new System.Drawing.Point(524, 48);
            this.dateHandKR.Name = "dateHandKR";
            this.dateHandKR.Size = new System.Drawing.Size(179, 21);
            this.dateHandKR.TabIndex = 194;
            // 
            // labFpInfo
            // 
            this.labFpInfo.AutoEllipsis = true;
            this.labFpInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labFpInfo.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labFpInfo.Location = new System.Drawing.Point(7, 7);
            this.labFpInfo.Margin = new System.Windows.Forms.Padding(0);
            this.labFpInfo.Name = "labFpInfo";
            this.labFpInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labFpInfo.Size = new System.Drawing.Size(42, 76);
            this.labFpInfo.TabIndex = 0;
            this.labFpInfo.Text = "发\r\n票\r\n信\r\n息";
            this.labFpInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.textHandSE);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.textHandJE);
            this.panel2.Location = new System.Drawing.Point(48, 243);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(757, 59);
            this.panel2.TabIndex = 201;
            // 
            // textHandSE
            // 
            this.textHandSE.Location = new System.Drawing.Point(524, 18);
            this.textHandSE.Name = "textHandSE";
            this.textHandSE.Size = new System.Drawing.Size(179, 21);
            this.textHandSE.TabIndex = 201;
            this.textHandSE.TextChanged += new System.EventHandler(this.textHandSE_TextChanged);
            this.textHandSE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textHandSE_KeyPress);
            this.textHandSE.MouseEnter += new System.EventHandler(this.textHandSE_MouseEnter);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(30, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 12);
            this.label10.TabIndex = 185;
            this.label10.Text = "金 额 合  计：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(434, 22);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(83, 12);
            this.label12.TabIndex = 187;
            this.label12.Text = "税 额 合 计：";
            // 
            // textHandJE
            // 
            this.textHandJE.Location = new System.Drawing.Point(125, 18);
            this.textHandJE.Name = "textHandJE";
            this.textHandJE.Size = new System.Drawing.Size(179, 21);
            this.textHandJE.TabIndex = 200;
            this.textHandJE.TextChanged += new System.EventHandler(this.textHandJE_TextChanged);
            this.textHandJE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textHandJE_KeyPress);
            this.textHandJE.MouseEnter += new System.EventHandler(this.textHandJE_MouseEnter);
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label9.Location = new System.Drawing.Point(7, 82);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label9.Size = new System.Drawing.Size(42, 99);
            this.label9.TabIndex = 1;
            this.label9.Text = "购\r\n货\r\n单\r\n位";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.txtMaNum);
            this.panel3.Controls.Add(this.labMaNum);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.textXFhand);
            this.panel3.Location = new System.Drawing.Point(48, 180);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(757, 64);
            this.panel3.TabIndex = 202;
            // 
            // txtMaNum
            // 
            this.txtMaNum.Location = new System.Drawing.Point(524, 25);
            this.txtMaNum.Name = "txtMaNum";
            this.txtMaNum.Size = new System.Drawing.Size(179, 21);
            this.txtMaNum.TabIndex = 201;
            // 
            // labMaNum
            // 
            this.labMaNum.AutoSize = true;
            this.labMaNum.Location = new System.Drawing.Point(434, 28);
            this.labMaNum.Name = "labMaNum";
            this.labMaNum.Size = new System.Drawing.Size(83, 12);
            this.labMaNum.TabIndex = 200;
            this.labMaNum.Text = "机 器 编 号：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 182;
            this.label1.Text = "纳税人识别号：";
            // 
            // textXFhand
            // 
            this.textXFhand.Location = new System.Drawing.Point(125, 22);
            this.textXFhand.MaxLength = 20;
            this.textXFhand.Name = "textXFhand";
            this.textXFhand.Size = new System.Drawing.Size(179, 21);
            this.textXFhand.TabIndex = 199;
            this.textXFhand.TextChanged += new System.EventHandler(this.textXFhand_TextChanged);
            this.textXFhand.MouseEnter += new System.EventHandler(this.textXFhand_MouseEnter);
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label14.Location = new System.Drawing.Point(7, 180);
            this.label14.Margin = new System.Windows.Forms.Padding(0);
            this.label14.Name = "label14";
            this.label14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label14.Size = new System.Drawing.Size(42, 64);
            this.label14.TabIndex = 1;
            this.label14.Text = "销\r\n货\r\n单\r\n位";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.textHandMW4);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.textHandGFName);
            this.panel4.Controls.Add(this.textHandVersion);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.textHandGF);
            this.panel4.Controls.Add(this.textHandMW1);
            this.panel4.Controls.Add(this.textHandMW2);
            this.panel4.Controls.Add(this.textHandMW3);
            this.panel4.Location = new System.Drawing.Point(48, 82);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(757, 99);
            this.panel4.TabIndex = 202;
            // 
            // textHandMW4
            // 
            this.textHandMW4.Location = new System.Drawing.Point(523, 71);
            this.textHandMW4.MaxLength = 28;
            this.textHandMW4.Name = "textHandMW4";
            this.textHandMW4.Size = new System.Drawing.Size(180, 21);
            this.textHandMW4.TabIndex = 198;
            this.textHandMW4.TextChanged += new System.EventHandler(this.textHandMW4_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 180;
            this.label4.Text = " 名    称 ：";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(464, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 64);
            this.label5.TabIndex = 189;
            this.label5.Text = "密  码  区 ";
            // 
            // textHandGFName
            // 
            this.textHandGFName.Location = new System.Drawing.Point(125, 8);
            this.textHandGFName.Name = "textHandGFName";
            this.textHandGFName.Size = new System.Drawing.Size(179, 21);
            this.textHandGFName.TabIndex = 181;
            this.textHandGFName.TextChanged += new System.EventHandler(this.textHandGFName_TextChanged);
            // 
            // textHandVersion
            // 
            this.textHandVersion.Enabled = false;
            this.textHandVersion.Location = new System.Drawing.Point(125, 62);
            this.textHandVersion.Name = "textHandVersion";
            this.textHandVersion.Size = new System.Drawing.Size(179, 21);
            this.textHandVersion.TabIndex = 188;
            this.textHandVersion.Text = "01";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(29, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 182;
            this.label3.Text = "纳税人识别号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 187;
            this.label2.Text = "加 密 版 本：";
            // 
            // textHandGF
            // 
            this.textHandGF.Location = new System.Drawing.Point(125, 35);
            this.textHandGF.MaxLength = 20;
            this.textHandGF.Name = "textHandGF";
            this.textHandGF.Size = new System.Drawing.Size(179, 21);
            this.textHandGF.TabIndex = 183;
            // 
            // textHandMW1
            // 
            this.textHandMW1.Location = new System.Drawing.Point(523, 2);
            this.textHandMW1.MaxLength = 28;
            this.textHandMW1.Name = "textHandMW1";
            this.textHandMW1.Size = new System.Drawing.Size(180, 21);
            this.textHandMW1.TabIndex = 195;
            this.textHandMW1.TextChanged += new System.EventHandler(this.textHandMW1_TextChanged);
            this.textHandMW1.MouseEnter += new System.EventHandler(this.textHandMW1_MouseEnter);
            // 
            // textHandMW2
            // 
            this.textHandMW2.Location = new System.Drawing.Point(523, 25);
            this.textHandMW2.MaxLength = 28;
            this.textHandMW2.Name = "textHandMW2";
            this.textHandMW2.Size = new System.Drawing.Size(180, 21);
            this.textHandMW2.TabIndex = 196;
            this.textHandMW2.TextChanged += new System.EventHandler(this.textHandMW2_TextChanged);
            // 
            // textHandMW3
            // 
            this.textHandMW3.Location = new System.Drawing.Point(523, 48);
            this.textHandMW3.MaxLength = 28;
            this.textHandMW3.Name = "textHandMW3";
            this.textHandMW3.Size = new System.Drawing.Size(180, 21);
            this.textHandMW3.TabIndex = 197;
            this.textHandMW3.TextChanged += new System.EventHandler(this.textHandMW3_TextChanged);
            // 
            // label15
            // 
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label15.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label15.Location = new System.Drawing.Point(7, 243);
            this.label15.Margin = new System.Windows.Forms.Padding(0);
            this.label15.Name = "label15";
            this.label15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label15.Size = new System.Drawing.Size(42, 59);
            this.label15.TabIndex = 1;
            this.label15.Text = "合\r\n计";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // livByHand
            // 
            this.livByHand.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.xuhaoByhand,
            this.pcByhand,
            this.codeByhand,
            this.NumberByhand,
            this.gfByhand,
            this.xfByhand,
            this.jeByhand,
            this.seByhand,
            this.mwByhand,
            this.krByhand});
            this.livByHand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.livByHand.FullRowSelect = true;
            this.livByHand.GridLines = true;
            this.livByHand.Location = new System.Drawing.Point(0, 0);
            this.livByHand.Name = "livByHand";
            this.livByHand.Size = new System.Drawing.Size(818, 134);
            this.livByHand.TabIndex = 0;
            this.livByHand.UseCompatibleStateImageBehavior = false;
            this.livByHand.View = System.Windows.Forms.View.Details;
            // 
            // xuhaoByhand
            // 
            this.xuhaoByhand.Text = "序号";
            // 
            // pcByhand
            // 
            this.pcByhand.Text = "扫描批次";
            this.pcByhand.Width = 100;
            // 
            // codeByhand
            // 
            this.codeByhand.Text = "发票代码";
            this.codeByhand.Width = 100;
            // 
            // NumberByhand
            // 
            this.NumberByhand.Text = "发票号码";
            this.NumberByhand.Width = 100;
            // 
            // gfByhand
            // 
            this.gfByhand.Text = "购方识别号";
            this.gfByhand.Width = 150;
            // 
            // xfByhand
            // 
            this.xfByhand.Text = "销方识别号";
            this.xfByhand.Width = 150;
            // 
            // jeByhand
            // 
            this.jeByhand.Text = "金额";
            this.jeByhand.Width = 100;
            // 
            // seByhand
            // 
            this.seByhand.Text = "税额";
            this.seByhand.Width = 100;
            // 
            // mwByhand
            // 
            this.mwByhand.Text = "密文";
            this.mwByhand.Width = 200;
            // 
            // krByhand
            // 
            this.krByhand.Text = "开票日期";
            this.krByhand.Width = 150;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonHandSave,
            this.toolStripButton1,
            this.tsTtaxAmount,
            this.toolStripLabel1,
            this.tsTMoneySum,
            this.toolStripLabel2,
            this.tsTInvoiceNum,
            this.toolStripLabel3});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(824, 27);
            this.toolStrip1.TabIndex = 199;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonHandSave
            // 
            this.toolStripButtonHandSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonHandSave.Image")));
            this.toolStripButtonHandSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHandSave.Name = "toolStripButtonHandSave";
            this.toolStripButtonHandSave.Size = new System.Drawing.Size(65, 24);
            this.toolStripButtonHandSave.Text = "保存  ";
            this.toolStripButtonHandSave.Click += new System.EventHandler(this.toolStripButtonHandSave_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(89, 24);
            this.toolStripButton1.Text = "清空列表  ";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tsTtaxAmount
            // 
            this.tsTtaxAmount.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsTtaxAmount.Name = "tsTtaxAmount";
            this.tsTtaxAmount.Size = new System.Drawing.Size(80, 27);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(65, 24);
            this.toolStripLabel1.Text = "税额合计：";
            // 
            // tsTMoneySum
            // 
            this.tsTMoneySum.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsTMoneySum.Name = "tsTMoneySum";
            this.tsTMoneySum.Size = new System.Drawing.Size(80, 27);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(65, 24);
            this.toolStripLabel2.Text = "金额合计：";
            // 
            // tsTInvoiceNum
            // 
            this.tsTInvoiceNum.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsTInvoiceNum.Name = "tsTInvoiceNum";
            this.tsTInvoiceNum.Size = new System.Drawing.Size(80, 27);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(47, 24);
            this.toolStripLabel3.Text = "发票数:";
            // 
            // frmOV_ZZ_ScanbyHand
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(824, 518);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOV_ZZ_ScanbyHand";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "手工扫描";
            this.Load += new System.EventHandler(this.frmScanbyHand_Load);
            this.groupBox1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker dateHandKR;
        private System.Windows.Forms.Label labFpInfo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textHandVersion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textHandMW1;
        private System.Windows.Forms.TextBox textHandMW3;
        private System.Windows.Forms.TextBox textHandMW2;
        private System.Windows.Forms.TextBox textHandGF;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textHandGFName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textHandMW4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textHandSE;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textHandJE;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonHandSave;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textXFhand;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView livByHand;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ColumnHeader xuhaoByhand;
        private System.Windows.Forms.ColumnHeader codeByhand;
        private System.Windows.Forms.ColumnHeader NumberByhand;
        private System.Windows.Forms.ColumnHeader gfByhand;
        private System.Windows.Forms.ColumnHeader xfByhand;
        private System.Windows.Forms.ColumnHeader mwByhand;
        private System.Windows.Forms.ColumnHeader krByhand;
        private System.Windows.Forms.ColumnHeader jeByhand;
        private System.Windows.Forms.ColumnHeader seByhand;
        private System.Windows.Forms.ColumnHeader pcByhand;
        private System.Windows.Forms.MaskedTextBox textHandNumber;
        private System.Windows.Forms.MaskedTextBox textHandCode;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripTextBox tsTtaxAmount;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox tsTMoneySum;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox tsTInvoiceNum;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ComboBox cmbVersion;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtMaNum;
        private System.Windows.Forms.Label labMaNum;
    }
}
