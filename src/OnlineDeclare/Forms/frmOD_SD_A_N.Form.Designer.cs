namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_SD_A_N
    {
        private System.ComponentModel.IContainer components = null;

        public frmOD_SD_A_N()
        {
            InitializeComponent();
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveAll = new System.Windows.Forms.ToolStripButton();
            this.gzsbDeclare = new System.Windows.Forms.ToolStripButton();
            this.tsbFeedback = new System.Windows.Forms.ToolStripButton();
            this.tsbExtract = new System.Windows.Forms.ToolStripButton();
            this.tsbExtrSvr = new System.Windows.Forms.ToolStripButton();
            this.tsbGetData = new System.Windows.Forms.ToolStripButton();
            this.tsbFormula = new System.Windows.Forms.ToolStripButton();
            this.tsbTBSM = new System.Windows.Forms.ToolStripButton();
            this.tsbAddLine = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteLine = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.tsbFullScreen = new System.Windows.Forms.ToolStripButton();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.pnlFPSpread = new System.Windows.Forms.Panel();
            this.scTBSM = new System.Windows.Forms.SplitContainer();
            this.tcInfo = new System.Windows.Forms.TabControl();
            this.tpTBSM = new System.Windows.Forms.TabPage();
            this.btnTBSMClose = new System.Windows.Forms.Button();
            this.txtTBSM = new System.Windows.Forms.TextBox();
            this.tpBXX = new System.Windows.Forms.TabPage();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.colOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOD_BB_BXXBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsMust = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsSaved = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpSHJG = new System.Windows.Forms.TabPage();
            this.dgvSHJG = new System.Windows.Forms.DataGridView();
            this.colResultBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultLC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultSHGX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultGZMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.p_print_info = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.checkBox52 = new System.Windows.Forms.CheckBox();
            this.checkBox53 = new System.Windows.Forms.CheckBox();
            this.checkBox54 = new System.Windows.Forms.CheckBox();
            this.checkBox55 = new System.Windows.Forms.CheckBox();
            this.checkBox56 = new System.Windows.Forms.CheckBox();
            this.checkBox57 = new System.Windows.Forms.CheckBox();
            this.checkBox58 = new System.Windows.Forms.CheckBox();
            this.checkBox59 = new System.Windows.Forms.CheckBox();
            this.checkBox60 = new System.Windows.Forms.CheckBox();
            this.checkBox61 = new System.Windows.Forms.CheckBox();
            this.checkBox62 = new System.Windows.Forms.CheckBox();
            this.checkBox63 = new System.Windows.Forms.CheckBox();
            this.checkBox64 = new System.Windows.Forms.CheckBox();
            this.checkBox65 = new System.Windows.Forms.CheckBox();
            this.checkBox66 = new System.Windows.Forms.CheckBox();
            this.checkBox67 = new System.Windows.Forms.CheckBox();
            this.checkBox68 = new System.Windows.Forms.CheckBox();
            this.checkBox69 = new System.Windows.Forms.CheckBox();
            this.checkBox70 = new System.Windows.Forms.CheckBox();
            this.checkBox71 = new System.Windows.Forms.CheckBox();
            this.checkBox72 = new System.Windows.Forms.CheckBox();
            this.checkBox73 = new System.Windows.Forms.CheckBox();
            this.checkBox74 = new System.Windows.Forms.CheckBox();
            this.checkBox75 = new System.Windows.Forms.CheckBox();
            this.checkBox76 = new System.Windows.Forms.CheckBox();
            this.checkBox77 = new System.Windows.Forms.CheckBox();
            this.checkBox78 = new System.Windows.Forms.CheckBox();
            this.checkBox79 = new System.Windows.Forms.CheckBox();
            this.checkBox80 = new System.Windows.Forms.CheckBox();
            this.checkBox81 = new System.Windows.Forms.CheckBox();
            this.checkBox82 = new System.Windows.Forms.CheckBox();
            this.checkBox83 = new System.Windows.Forms.CheckBox();
            this.checkBox84 = new System.Windows.Forms.CheckBox();
            this.checkBox85 = new System.Windows.Forms.CheckBox();
            this.checkBox86 = new System.Windows.Forms.CheckBox();
            this.checkBox87 = new System.Windows.Forms.CheckBox();
            this.checkBox88 = new System.Windows.Forms.CheckBox();
            this.checkBox89 = new System.Windows.Forms.CheckBox();
            this.checkBox90 = new System.Windows.Forms.CheckBox();
            this.checkBox91 = new System.Windows.Forms.CheckBox();
            this.checkBox92 = new System.Windows.Forms.CheckBox();
            this.checkBox93 = new System.Windows.Forms.CheckBox();
            this.checkBox94 = new System.Windows.Forms.CheckBox();
            this.checkBox95 = new System.Windows.Forms.CheckBox();
            this.checkBox96 = new System.Windows.Forms.CheckBox();
            this.checkBox97 = new System.Windows.Forms.CheckBox();
            this.checkBox98 = new System.Windows.Forms.CheckBox();
            this.checkBox99 = new System.Windows.Forms.CheckBox();
            this.checkBox100 = new System.Windows.Forms.CheckBox();
            this.checkBox101 = new System.Windows.Forms.CheckBox();
            this.checkBox102 = new System.Windows.Forms.CheckBox();
            this.checkBox103 = new System.Windows.Forms.CheckBox();
            this.checkBox104 = new System.Windows.Forms.CheckBox();
            this.checkBox105 = new System.Windows.Forms.CheckBox();
            this.p_print_info.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.pnlFPSpread.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).BeginInit();
            this.scTBSM.Panel1.SuspendLayout();
            this.scTBSM.Panel2.SuspendLayout();
            this.scTBSM.SuspendLayout();
            this.tcInfo.SuspendLayout();
            this.tpTBSM.SuspendLayout();
            this.tpBXX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.tpSHJG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSelect,
            this.tsbClear,
            this.tsbSave,
            this.tsbSaveAll,
            this.gzsbDeclare,
            this.tsbFeedback,
            this.tsbExtract,
            this.tsbExtrSvr,
            this.tsbGetData,
            this.tsbFormula,
            this.tsbTBSM,
            this.tsbAddLine,
            this.tsbDeleteLine,
            this.tsbPrint,
            this.tsbExport,
            this.tsbFullScreen});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1054, 27);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSelect
            // 
            this.tsbSelect.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._26;
            this.tsbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new System.Drawing.Size(84, 24);
            this.tsbSelect.Text = "选择报表";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._12;
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(56, 24);
            this.tsbClear.Text = "重填";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._11;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(56, 24);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbSaveAll
            // 
            this.tsbSaveAll.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._11;
            this.tsbSaveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveAll.Name = "tsbSaveAll";
            this.tsbSaveAll.Size = new System.Drawing.Size(84, 24);
            this.tsbSaveAll.Text = "全部保存";
            this.tsbSaveAll.Click += new System.EventHandler(this.tsbSaveAll_Click);
            // 
            // gzsbDeclare
            // 
            this.gzsbDeclare.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._10;
            this.gzsbDeclare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.gzsbDeclare.Name = "gzsbDeclare";
            this.gzsbDeclare.Size = new System.Drawing.Size(56, 24);
            this.gzsbDeclare.Text = "申报";
            this.gzsbDeclare.Click += new System.EventHandler(this.gzsbDeclare_Click_Click);
            // 
            // tsbFeedback
            // 
            this.tsbFeedback.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._9;
            this.tsbFeedback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeedback.Name = "tsbFeedback";
            this.tsbFeedback.Size = new System.Drawing.Size(56, 24);
            this.tsbFeedback.Text = "反馈";
            this.tsbFeedback.Click += new System.EventHandler(this.tsbFeedback_Click);
            // 
            // tsbExtract
            // 
            this.tsbExtract.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._32;
            this.tsbExtract.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExtract.Name = "tsbExtract";
            this.tsbExtract.Size = new System.Drawing.Size(56, 24);
            this.tsbExtract.Text = "提取";
            this.tsbExtract.Click += new System.EventHandler(this.tsbExtract_Click);
            this.tsbExtract.MouseEnter += new System.EventHandler(this.tsbExtract_MouseEnter);
            // 
            // tsbExtrSvr
            // 
            this.tsbExtrSvr.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._32;
            this.tsbExtrSvr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExtrSvr.Name = "tsbExtrSvr";
            this.tsbExtrSvr.Size = new System.Drawing.Size(112, 24);
            this.tsbExtrSvr.Text = "提取申报数据";
            this.tsbExtrSvr.Click += new System.EventHandler(this.tsbExtrSvr_Click);
            // 
            // tsbGetData
            // 
            this.tsbGetData.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._32;
            this.tsbGetData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGetData.Name = "tsbGetData";
            this.tsbGetData.Size = new System.Drawing.Size(56, 24);
            this.tsbGetData.Text = "取数";
            // 
            // tsbFormula
            // 
            this.tsbFormula.Checked = true;
            this.tsbFormula.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbFormula.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.Formula;
            this.tsbFormula.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFormula.Name = "tsbFormula";
            this.tsbFormula.Size = new System.Drawing.Size(84, 24);
            this.tsbFormula.Text = "公式校验";
            this.tsbFormula.CheckedChanged += new System.EventHandler(this.tsbFormula_CheckedChanged);
            this.tsbFormula.Click += new System.EventHandler(this.tsbFormula_Click);
            // 
            // tsbTBSM
            // 
            this.tsbTBSM.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._15;
            this.tsbTBSM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTBSM.Name = "tsbTBSM";
            this.tsbTBSM.Size = new System.Drawing.Size(84, 24);
            this.tsbTBSM.Text = "填报说明";
            this.tsbTBSM.Click += new System.EventHandler(this.tsbTBSM_Click);
            // 
            // tsbAddLine
            // 
            this.tsbAddLine.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._12;
            this.tsbAddLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddLine.Name = "tsbAddLine";
            this.tsbAddLine.Size = new System.Drawing.Size(56, 24);
            this.tsbAddLine.Text = "增行";
            this.tsbAddLine.Click += new System.EventHandler(this.tsbAddLine_Click);
            // 
            // tsbDeleteLine
            // 
            this.tsbDeleteLine.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._12;
            this.tsbDeleteLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteLine.Name = "tsbDeleteLine";
            this.tsbDeleteLine.Size = new System.Drawing.Size(56, 24);
            this.tsbDeleteLine.Text = "删行";
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._39;
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(56, 24);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbExport
            // 
            this.tsbExport.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.Excel;
            this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(56, 24);
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // tsbFullScreen
            // 
            this.tsbFullScreen.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._29;
            this.tsbFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Size = new System.Drawing.Size(56, 24);
            this.tsbFullScreen.Text = "全屏";
            this.tsbFullScreen.Click += new System.EventHandler(this.tsbFullScreen_Click);
            // 
            // fpSpread1
            // 
                        this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(1054, 246);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.8D;
            this.fpSpread1.EditModeOn += new System.EventHandler(this.fpSpread1_EditModeOn);
            this.fpSpread1.DialogKey += new FarPoint.Win.Spread.DialogKeyEventHandler(this.fpSpread1_DialogKey);
            this.fpSpread1.SheetTabClick += new FarPoint.Win.Spread.SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new System.EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_EditChange);
            this.fpSpread1.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_ButtonClicked);
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.EditModeStarting += new FarPoint.Win.Spread.EditModeStartingEventHandler(this.fpSpread1_EditModeStarting);
            // 
            // pnlFPSpread
            // 
            this.pnlFPSpread.Controls.Add(this.scTBSM);
            this.pnlFPSpread.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFPSpread.Location = new System.Drawing.Point(0, 27);
            this.pnlFPSpread.Name = "pnlFPSpread";
            this.pnlFPSpread.Size = new System.Drawing.Size(1054, 435);
            this.pnlFPSpread.TabIndex = 8;
            // 
            // scTBSM
            // 
            this.scTBSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTBSM.Location = new System.Drawing.Point(0, 0);
            this.scTBSM.Name = "scTBSM";
            this.scTBSM.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scTBSM.Panel1
            // 
            this.scTBSM.Panel1.Controls.Add(this.fpSpread1);
            // 
            // scTBSM.Panel2
            // 
            this.scTBSM.Panel2.Controls.Add(this.tcInfo);
            this.scTBSM.Size = new System.Drawing.Size(1054, 435);
            this.scTBSM.SplitterDistance = 246;
            this.scTBSM.TabIndex = 1;
            // 
            // tcInfo
            // 
            this.tcInfo.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tcInfo.Controls.Add(this.tpTBSM);
            this.tcInfo.Controls.Add(this.tpBXX);
            this.tcInfo.Controls.Add(this.tpSHJG);
            this.tcInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcInfo.Location = new System.Drawing.Point(0, 0);
            this.tcInfo.Name = "tcInfo";
            this.tcInfo.SelectedIndex = 0;
            this.tcInfo.Size = new System.Drawing.Size(1054, 185);
            this.tcInfo.TabIndex = 1;
            // 
            // tpTBSM
            // 
            this.tpTBSM.Controls.Add(this.btnTBSMClose);
            this.tpTBSM.Controls.Add(this.txtTBSM);
            this.tpTBSM.Location = new System.Drawing.Point(4, 4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new System.Windows.Forms.Padding(3);
            this.tpTBSM.Size = new System.Drawing.Size(1046, 159);
            this.tpTBSM.TabIndex = 0;
            this.tpTBSM.Text = "填报说明";
            this.tpTBSM.UseVisualStyleBackColor = true;
            // 
            // btnTBSMClose
            // 
            this.btnTBSMClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTBSMClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTBSMClose.Location = new System.Drawing.Point(1023, 0);
            this.btnTBSMClose.Name = "btnTBSMClose";
            this.btnTBSMClose.Size = new System.Drawing.Size(23, 23);
            this.btnTBSMClose.TabIndex = 1;
            this.btnTBSMClose.Text = "X";
            this.btnTBSMClose.UseVisualStyleBackColor = true;
            this.btnTBSMClose.Click += new System.EventHandler(this.tsbTBSM_Click);
            // 
            // txtTBSM
            // 
            this.txtTBSM.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTBSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTBSM.Location = new System.Drawing.Point(3, 3);
            this.txtTBSM.Multiline = true;
            this.txtTBSM.Name = "txtTBSM";
            this.txtTBSM.ReadOnly = true;
            this.txtTBSM.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTBSM.Size = new System.Drawing.Size(1040, 153);
            this.txtTBSM.TabIndex = 0;
            // 
            // tpBXX
            // 
            this.tpBXX.Controls.Add(this.dgvBXX);
            this.tpBXX.Location = new System.Drawing.Point(4, 4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new System.Windows.Forms.Padding(3);
            this.tpBXX.Size = new System.Drawing.Size(1046, 159);
            this.tpBXX.TabIndex = 2;
            this.tpBXX.Text = "表信息";
            this.tpBXX.UseVisualStyleBackColor = true;
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvBXX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrderNo,
            this.colOD_BB_BXXBSM,
            this.colIsMust,
            this.colIsSaved});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(3, 3);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(1040, 153);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // colOrderNo
            // 
            this.colOrderNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colOrderNo.DataPropertyName = "OrderNo";
            this.colOrderNo.HeaderText = "序号";
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.ReadOnly = true;
            this.colOrderNo.Width = 54;
            // 
            // colOD_BB_BXXBSM
            // 
            this.colOD_BB_BXXBSM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colOD_BB_BXXBSM.DataPropertyName = "OD_BB_BXX.BSM";
            this.colOD_BB_BXXBSM.HeaderText = "报表名称";
            this.colOD_BB_BXXBSM.Name = "colOD_BB_BXXBSM";
            this.colOD_BB_BXXBSM.ReadOnly = true;
            this.colOD_BB_BXXBSM.Width = 78;
            // 
            // colIsMust
            // 
            this.colIsMust.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsMust.HeaderText = "是否必填表";
            this.colIsMust.Name = "colIsMust";
            this.colIsMust.ReadOnly = true;
            this.colIsMust.Width = 90;
            // 
            // colIsSaved
            // 
            this.colIsSaved.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsSaved.HeaderText = "是否已保存";
            this.colIsSaved.Name = "colIsSaved";
            this.colIsSaved.ReadOnly = true;
            this.colIsSaved.Width = 90;
            // 
            // tpSHJG
            // 
            this.tpSHJG.Controls.Add(this.dgvSHJG);
            this.tpSHJG.Location = new System.Drawing.Point(4, 4);
            this.tpSHJG.Name = "tpSHJG";
            this.tpSHJG.Padding = new System.Windows.Forms.Padding(3);
            this.tpSHJG.Size = new System.Drawing.Size(1046, 159);
            this.tpSHJG.TabIndex = 1;
            this.tpSHJG.Text = "审核结果";
            this.tpSHJG.UseVisualStyleBackColor = true;
            // 
            // dgvSHJG
            // 
            this.dgvSHJG.AllowUserToAddRows = false;
            this.dgvSHJG.AllowUserToDeleteRows = false;
            this.dgvSHJG.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgvSHJG.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvSHJG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSHJG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colResultBSM,
            this.colResultLC,
            this.colResultSHGX,
            this.colResultGZMS});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSHJG.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSHJG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSHJG.Location = new System.Drawing.Point(3, 3);
            this.dgvSHJG.MultiSelect = false;
            this.dgvSHJG.Name = "dgvSHJG";
            this.dgvSHJG.ReadOnly = true;
            this.dgvSHJG.RowTemplate.Height = 23;
            this.dgvSHJG.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSHJG.Size = new System.Drawing.Size(1040, 153);
            this.dgvSHJG.TabIndex = 29;
            // 
            // colResultBSM
            // 
            this.colResultBSM.DataPropertyName = "BSM";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colResultBSM.DefaultCellStyle = dataGridViewCellStyle2;
            this.colResultBSM.HeaderText = "报表名称";
            this.colResultBSM.Name = "colResultBSM";
            this.colResultBSM.ReadOnly = true;
            this.colResultBSM.Width = 133;
            // 
            // colResultLC
            // 
            this.colResultLC.DataPropertyName = "LC";
            this.colResultLC.HeaderText = "栏次";
            this.colResultLC.Name = "colResultLC";
            this.colResultLC.ReadOnly = true;
            this.colResultLC.Width = 60;
            // 
            // colResultSHGX
            // 
            this.colResultSHGX.DataPropertyName = "SHGX";
            this.colResultSHGX.HeaderText = "审核关系";
            this.colResultSHGX.Name = "colResultSHGX";
            this.colResultSHGX.ReadOnly = true;
            this.colResultSHGX.Width = 80;
            // 
            // colResultGZMS
            // 
            this.colResultGZMS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colResultGZMS.DataPropertyName = "GZMS";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colResultGZMS.DefaultCellStyle = dataGridViewCellStyle3;
            this.colResultGZMS.HeaderText = "公式";
            this.colResultGZMS.Name = "colResultGZMS";
            this.colResultGZMS.ReadOnly = true;
            // 
            // frmOD_ZZS_YJ
            // 
            // 
            // p_print_info
            // 
            this.p_print_info.BackColor = System.Drawing.Color.White;
            this.p_print_info.Controls.Add(this.label1);
            this.p_print_info.Controls.Add(this.label2);
            this.p_print_info.Controls.Add(this.label3);
            this.p_print_info.Controls.Add(this.label4);
            this.p_print_info.Controls.Add(this.label5);
            this.p_print_info.Controls.Add(this.label6);
            this.p_print_info.Controls.Add(this.label7);
            this.p_print_info.Controls.Add(this.label8);
            this.p_print_info.Controls.Add(this.label9);
            this.p_print_info.Controls.Add(this.label10);
            this.p_print_info.Controls.Add(this.label11);
            this.p_print_info.Controls.Add(this.label12);
            this.p_print_info.Controls.Add(this.label13);
            this.p_print_info.Controls.Add(this.label14);
            this.p_print_info.Controls.Add(this.label15);
            this.p_print_info.Controls.Add(this.label16);
            this.p_print_info.Controls.Add(this.label17);
            this.p_print_info.Controls.Add(this.label18);
            this.p_print_info.Controls.Add(this.label19);
            this.p_print_info.Controls.Add(this.label20);
            this.p_print_info.Controls.Add(this.label21);
            this.p_print_info.Controls.Add(this.label22);
            this.p_print_info.Controls.Add(this.label23);
            this.p_print_info.Controls.Add(this.label24);
            this.p_print_info.Controls.Add(this.label25);
            this.p_print_info.Controls.Add(this.label26);
            this.p_print_info.Controls.Add(this.label27);
            this.p_print_info.Controls.Add(this.label28);
            this.p_print_info.Controls.Add(this.label29);
            this.p_print_info.Controls.Add(this.label30);
            this.p_print_info.Controls.Add(this.label31);
            this.p_print_info.Controls.Add(this.label32);
            this.p_print_info.Controls.Add(this.label33);
            this.p_print_info.Controls.Add(this.label34);
            this.p_print_info.Controls.Add(this.label35);
            this.p_print_info.Controls.Add(this.label36);
            this.p_print_info.Controls.Add(this.label37);
            this.p_print_info.Controls.Add(this.label38);
            this.p_print_info.Controls.Add(this.label39);
            this.p_print_info.Controls.Add(this.label40);
            this.p_print_info.Controls.Add(this.label41);
            this.p_print_info.Controls.Add(this.label42);
            this.p_print_info.Controls.Add(this.label43);
            this.p_print_info.Controls.Add(this.label44);
            this.p_print_info.Controls.Add(this.label45);
            this.p_print_info.Controls.Add(this.label46);
            this.p_print_info.Controls.Add(this.label47);
            this.p_print_info.Controls.Add(this.label48);
            this.p_print_info.Controls.Add(this.label49);
            this.p_print_info.Controls.Add(this.label50);
            this.p_print_info.Controls.Add(this.label51);
            this.p_print_info.Controls.Add(this.label52);
            this.p_print_info.Controls.Add(this.label53);
            this.p_print_info.Controls.Add(this.label54);
            this.p_print_info.Controls.Add(this.label55);
            this.p_print_info.Controls.Add(this.label56);
            this.p_print_info.Controls.Add(this.label57);
            this.p_print_info.Controls.Add(this.label58);
            this.p_print_info.Controls.Add(this.label59);
            this.p_print_info.Controls.Add(this.label60);
            this.p_print_info.Controls.Add(this.label61);
            this.p_print_info.Controls.Add(this.label62);
            this.p_print_info.Controls.Add(this.label63);
            this.p_print_info.Controls.Add(this.label64);
            this.p_print_info.Controls.Add(this.label65);
            this.p_print_info.Controls.Add(this.label66);
            this.p_print_info.Controls.Add(this.checkBox52);
            this.p_print_info.Controls.Add(this.checkBox53);
            this.p_print_info.Controls.Add(this.checkBox54);
            this.p_print_info.Controls.Add(this.checkBox55);
            this.p_print_info.Controls.Add(this.checkBox56);
            this.p_print_info.Controls.Add(this.checkBox57);
            this.p_print_info.Controls.Add(this.checkBox58);
            this.p_print_info.Controls.Add(this.checkBox59);
            this.p_print_info.Controls.Add(this.checkBox60);
            this.p_print_info.Controls.Add(this.checkBox61);
            this.p_print_info.Controls.Add(this.checkBox62);
            this.p_print_info.Controls.Add(this.checkBox63);
            this.p_print_info.Controls.Add(this.checkBox64);
            this.p_print_info.Controls.Add(this.checkBox65);
            this.p_print_info.Controls.Add(this.checkBox66);
            this.p_print_info.Controls.Add(this.checkBox67);
            this.p_print_info.Controls.Add(this.checkBox68);
            this.p_print_info.Controls.Add(this.checkBox69);
            this.p_print_info.Controls.Add(this.checkBox70);
            this.p_print_info.Controls.Add(this.checkBox71);
            this.p_print_info.Controls.Add(this.checkBox72);
            this.p_print_info.Controls.Add(this.checkBox73);
            this.p_print_info.Controls.Add(this.checkBox74);
            this.p_print_info.Controls.Add(this.checkBox75);
            this.p_print_info.Controls.Add(this.checkBox76);
            this.p_print_info.Controls.Add(this.checkBox77);
            this.p_print_info.Controls.Add(this.checkBox78);
            this.p_print_info.Controls.Add(this.checkBox79);
            this.p_print_info.Controls.Add(this.checkBox80);
            this.p_print_info.Controls.Add(this.checkBox81);
            this.p_print_info.Controls.Add(this.checkBox82);
            this.p_print_info.Controls.Add(this.checkBox83);
            this.p_print_info.Controls.Add(this.checkBox84);
            this.p_print_info.Controls.Add(this.checkBox85);
            this.p_print_info.Controls.Add(this.checkBox86);
            this.p_print_info.Controls.Add(this.checkBox87);
            this.p_print_info.Controls.Add(this.checkBox88);
            this.p_print_info.Controls.Add(this.checkBox89);
            this.p_print_info.Controls.Add(this.checkBox90);
            this.p_print_info.Controls.Add(this.checkBox91);
            this.p_print_info.Controls.Add(this.checkBox92);
            this.p_print_info.Controls.Add(this.checkBox93);
            this.p_print_info.Controls.Add(this.checkBox94);
            this.p_print_info.Controls.Add(this.checkBox95);
            this.p_print_info.Controls.Add(this.checkBox96);
            this.p_print_info.Controls.Add(this.checkBox97);
            this.p_print_info.Controls.Add(this.checkBox98);
            this.p_print_info.Controls.Add(this.checkBox99);
            this.p_print_info.Controls.Add(this.checkBox100);
            this.p_print_info.Controls.Add(this.checkBox101);
            this.p_print_info.Controls.Add(this.checkBox102);
            this.p_print_info.Controls.Add(this.checkBox103);
            this.p_print_info.Controls.Add(this.checkBox104);
            this.p_print_info.Controls.Add(this.checkBox105);
            this.p_print_info.Location = new System.Drawing.Point(0, 27);
            this.p_print_info.Name = "p_print_info";
            this.p_print_info.Size = new System.Drawing.Size(1054, 900);
            this.p_print_info.TabIndex = 9;
            this.p_print_info.Visible = false;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(360, 10);
            this.label2.Name = "label2";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(710, 10);
            this.label3.Name = "label3";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 34);
            this.label4.Name = "label4";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(360, 34);
            this.label5.Name = "label5";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(710, 34);
            this.label6.Name = "label6";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 58);
            this.label7.Name = "label7";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(360, 58);
            this.label8.Name = "label8";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(710, 58);
            this.label9.Name = "label9";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 82);
            this.label10.Name = "label10";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(360, 82);
            this.label11.Name = "label11";
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(710, 82);
            this.label12.Name = "label12";
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 106);
            this.label13.Name = "label13";
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(360, 106);
            this.label14.Name = "label14";
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(710, 106);
            this.label15.Name = "label15";
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 130);
            this.label16.Name = "label16";
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(360, 130);
            this.label17.Name = "label17";
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(710, 130);
            this.label18.Name = "label18";
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 154);
            this.label19.Name = "label19";
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(360, 154);
            this.label20.Name = "label20";
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(710, 154);
            this.label21.Name = "label21";
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 178);
            this.label22.Name = "label22";
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(360, 178);
            this.label23.Name = "label23";
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(710, 178);
            this.label24.Name = "label24";
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(10, 202);
            this.label25.Name = "label25";
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(360, 202);
            this.label26.Name = "label26";
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(710, 202);
            this.label27.Name = "label27";
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 226);
            this.label28.Name = "label28";
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(360, 226);
            this.label29.Name = "label29";
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(710, 226);
            this.label30.Name = "label30";
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(10, 250);
            this.label31.Name = "label31";
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(360, 250);
            this.label32.Name = "label32";
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(710, 250);
            this.label33.Name = "label33";
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 274);
            this.label34.Name = "label34";
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(360, 274);
            this.label35.Name = "label35";
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(710, 274);
            this.label36.Name = "label36";
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(10, 298);
            this.label37.Name = "label37";
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(360, 298);
            this.label38.Name = "label38";
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(710, 298);
            this.label39.Name = "label39";
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(10, 322);
            this.label40.Name = "label40";
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(360, 322);
            this.label41.Name = "label41";
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(710, 322);
            this.label42.Name = "label42";
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(10, 346);
            this.label43.Name = "label43";
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(360, 346);
            this.label44.Name = "label44";
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(710, 346);
            this.label45.Name = "label45";
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(10, 370);
            this.label46.Name = "label46";
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(360, 370);
            this.label47.Name = "label47";
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(710, 370);
            this.label48.Name = "label48";
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(10, 394);
            this.label49.Name = "label49";
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(360, 394);
            this.label50.Name = "label50";
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(710, 394);
            this.label51.Name = "label51";
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(10, 418);
            this.label52.Name = "label52";
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(360, 418);
            this.label53.Name = "label53";
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(710, 418);
            this.label54.Name = "label54";
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(10, 442);
            this.label55.Name = "label55";
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(360, 442);
            this.label56.Name = "label56";
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(710, 442);
            this.label57.Name = "label57";
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(10, 466);
            this.label58.Name = "label58";
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(360, 466);
            this.label59.Name = "label59";
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(710, 466);
            this.label60.Name = "label60";
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(10, 490);
            this.label61.Name = "label61";
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(360, 490);
            this.label62.Name = "label62";
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(710, 490);
            this.label63.Name = "label63";
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(10, 514);
            this.label64.Name = "label64";
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(360, 514);
            this.label65.Name = "label65";
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(710, 514);
            this.label66.Name = "label66";
            this.checkBox52.AutoSize = true;
            this.checkBox52.Location = new System.Drawing.Point(10, 560);
            this.checkBox52.Name = "checkBox52";
            this.checkBox52.UseVisualStyleBackColor = true;
            this.checkBox53.AutoSize = true;
            this.checkBox53.Location = new System.Drawing.Point(180, 560);
            this.checkBox53.Name = "checkBox53";
            this.checkBox53.UseVisualStyleBackColor = true;
            this.checkBox54.AutoSize = true;
            this.checkBox54.Location = new System.Drawing.Point(350, 560);
            this.checkBox54.Name = "checkBox54";
            this.checkBox54.UseVisualStyleBackColor = true;
            this.checkBox55.AutoSize = true;
            this.checkBox55.Location = new System.Drawing.Point(520, 560);
            this.checkBox55.Name = "checkBox55";
            this.checkBox55.UseVisualStyleBackColor = true;
            this.checkBox56.AutoSize = true;
            this.checkBox56.Location = new System.Drawing.Point(690, 560);
            this.checkBox56.Name = "checkBox56";
            this.checkBox56.UseVisualStyleBackColor = true;
            this.checkBox57.AutoSize = true;
            this.checkBox57.Location = new System.Drawing.Point(860, 560);
            this.checkBox57.Name = "checkBox57";
            this.checkBox57.UseVisualStyleBackColor = true;
            this.checkBox58.AutoSize = true;
            this.checkBox58.Location = new System.Drawing.Point(10, 584);
            this.checkBox58.Name = "checkBox58";
            this.checkBox58.UseVisualStyleBackColor = true;
            this.checkBox59.AutoSize = true;
            this.checkBox59.Location = new System.Drawing.Point(180, 584);
            this.checkBox59.Name = "checkBox59";
            this.checkBox59.UseVisualStyleBackColor = true;
            this.checkBox60.AutoSize = true;
            this.checkBox60.Location = new System.Drawing.Point(350, 584);
            this.checkBox60.Name = "checkBox60";
            this.checkBox60.UseVisualStyleBackColor = true;
            this.checkBox61.AutoSize = true;
            this.checkBox61.Location = new System.Drawing.Point(520, 584);
            this.checkBox61.Name = "checkBox61";
            this.checkBox61.UseVisualStyleBackColor = true;
            this.checkBox62.AutoSize = true;
            this.checkBox62.Location = new System.Drawing.Point(690, 584);
            this.checkBox62.Name = "checkBox62";
            this.checkBox62.UseVisualStyleBackColor = true;
            this.checkBox63.AutoSize = true;
            this.checkBox63.Location = new System.Drawing.Point(860, 584);
            this.checkBox63.Name = "checkBox63";
            this.checkBox63.UseVisualStyleBackColor = true;
            this.checkBox64.AutoSize = true;
            this.checkBox64.Location = new System.Drawing.Point(10, 608);
            this.checkBox64.Name = "checkBox64";
            this.checkBox64.UseVisualStyleBackColor = true;
            this.checkBox65.AutoSize = true;
            this.checkBox65.Location = new System.Drawing.Point(180, 608);
            this.checkBox65.Name = "checkBox65";
            this.checkBox65.UseVisualStyleBackColor = true;
            this.checkBox66.AutoSize = true;
            this.checkBox66.Location = new System.Drawing.Point(350, 608);
            this.checkBox66.Name = "checkBox66";
            this.checkBox66.UseVisualStyleBackColor = true;
            this.checkBox67.AutoSize = true;
            this.checkBox67.Location = new System.Drawing.Point(520, 608);
            this.checkBox67.Name = "checkBox67";
            this.checkBox67.UseVisualStyleBackColor = true;
            this.checkBox68.AutoSize = true;
            this.checkBox68.Location = new System.Drawing.Point(690, 608);
            this.checkBox68.Name = "checkBox68";
            this.checkBox68.UseVisualStyleBackColor = true;
            this.checkBox69.AutoSize = true;
            this.checkBox69.Location = new System.Drawing.Point(860, 608);
            this.checkBox69.Name = "checkBox69";
            this.checkBox69.UseVisualStyleBackColor = true;
            this.checkBox70.AutoSize = true;
            this.checkBox70.Location = new System.Drawing.Point(10, 632);
            this.checkBox70.Name = "checkBox70";
            this.checkBox70.UseVisualStyleBackColor = true;
            this.checkBox71.AutoSize = true;
            this.checkBox71.Location = new System.Drawing.Point(180, 632);
            this.checkBox71.Name = "checkBox71";
            this.checkBox71.UseVisualStyleBackColor = true;
            this.checkBox72.AutoSize = true;
            this.checkBox72.Location = new System.Drawing.Point(350, 632);
            this.checkBox72.Name = "checkBox72";
            this.checkBox72.UseVisualStyleBackColor = true;
            this.checkBox73.AutoSize = true;
            this.checkBox73.Location = new System.Drawing.Point(520, 632);
            this.checkBox73.Name = "checkBox73";
            this.checkBox73.UseVisualStyleBackColor = true;
            this.checkBox74.AutoSize = true;
            this.checkBox74.Location = new System.Drawing.Point(690, 632);
            this.checkBox74.Name = "checkBox74";
            this.checkBox74.UseVisualStyleBackColor = true;
            this.checkBox75.AutoSize = true;
            this.checkBox75.Location = new System.Drawing.Point(860, 632);
            this.checkBox75.Name = "checkBox75";
            this.checkBox75.UseVisualStyleBackColor = true;
            this.checkBox76.AutoSize = true;
            this.checkBox76.Location = new System.Drawing.Point(10, 656);
            this.checkBox76.Name = "checkBox76";
            this.checkBox76.UseVisualStyleBackColor = true;
            this.checkBox77.AutoSize = true;
            this.checkBox77.Location = new System.Drawing.Point(180, 656);
            this.checkBox77.Name = "checkBox77";
            this.checkBox77.UseVisualStyleBackColor = true;
            this.checkBox78.AutoSize = true;
            this.checkBox78.Location = new System.Drawing.Point(350, 656);
            this.checkBox78.Name = "checkBox78";
            this.checkBox78.UseVisualStyleBackColor = true;
            this.checkBox79.AutoSize = true;
            this.checkBox79.Location = new System.Drawing.Point(520, 656);
            this.checkBox79.Name = "checkBox79";
            this.checkBox79.UseVisualStyleBackColor = true;
            this.checkBox80.AutoSize = true;
            this.checkBox80.Location = new System.Drawing.Point(690, 656);
            this.checkBox80.Name = "checkBox80";
            this.checkBox80.UseVisualStyleBackColor = true;
            this.checkBox81.AutoSize = true;
            this.checkBox81.Location = new System.Drawing.Point(860, 656);
            this.checkBox81.Name = "checkBox81";
            this.checkBox81.UseVisualStyleBackColor = true;
            this.checkBox82.AutoSize = true;
            this.checkBox82.Location = new System.Drawing.Point(10, 680);
            this.checkBox82.Name = "checkBox82";
            this.checkBox82.UseVisualStyleBackColor = true;
            this.checkBox83.AutoSize = true;
            this.checkBox83.Location = new System.Drawing.Point(180, 680);
            this.checkBox83.Name = "checkBox83";
            this.checkBox83.UseVisualStyleBackColor = true;
            this.checkBox84.AutoSize = true;
            this.checkBox84.Location = new System.Drawing.Point(350, 680);
            this.checkBox84.Name = "checkBox84";
            this.checkBox84.UseVisualStyleBackColor = true;
            this.checkBox85.AutoSize = true;
            this.checkBox85.Location = new System.Drawing.Point(520, 680);
            this.checkBox85.Name = "checkBox85";
            this.checkBox85.UseVisualStyleBackColor = true;
            this.checkBox86.AutoSize = true;
            this.checkBox86.Location = new System.Drawing.Point(690, 680);
            this.checkBox86.Name = "checkBox86";
            this.checkBox86.UseVisualStyleBackColor = true;
            this.checkBox87.AutoSize = true;
            this.checkBox87.Location = new System.Drawing.Point(860, 680);
            this.checkBox87.Name = "checkBox87";
            this.checkBox87.UseVisualStyleBackColor = true;
            this.checkBox88.AutoSize = true;
            this.checkBox88.Location = new System.Drawing.Point(10, 704);
            this.checkBox88.Name = "checkBox88";
            this.checkBox88.UseVisualStyleBackColor = true;
            this.checkBox89.AutoSize = true;
            this.checkBox89.Location = new System.Drawing.Point(180, 704);
            this.checkBox89.Name = "checkBox89";
            this.checkBox89.UseVisualStyleBackColor = true;
            this.checkBox90.AutoSize = true;
            this.checkBox90.Location = new System.Drawing.Point(350, 704);
            this.checkBox90.Name = "checkBox90";
            this.checkBox90.UseVisualStyleBackColor = true;
            this.checkBox91.AutoSize = true;
            this.checkBox91.Location = new System.Drawing.Point(520, 704);
            this.checkBox91.Name = "checkBox91";
            this.checkBox91.UseVisualStyleBackColor = true;
            this.checkBox92.AutoSize = true;
            this.checkBox92.Location = new System.Drawing.Point(690, 704);
            this.checkBox92.Name = "checkBox92";
            this.checkBox92.UseVisualStyleBackColor = true;
            this.checkBox93.AutoSize = true;
            this.checkBox93.Location = new System.Drawing.Point(860, 704);
            this.checkBox93.Name = "checkBox93";
            this.checkBox93.UseVisualStyleBackColor = true;
            this.checkBox94.AutoSize = true;
            this.checkBox94.Location = new System.Drawing.Point(10, 728);
            this.checkBox94.Name = "checkBox94";
            this.checkBox94.UseVisualStyleBackColor = true;
            this.checkBox95.AutoSize = true;
            this.checkBox95.Location = new System.Drawing.Point(180, 728);
            this.checkBox95.Name = "checkBox95";
            this.checkBox95.UseVisualStyleBackColor = true;
            this.checkBox96.AutoSize = true;
            this.checkBox96.Location = new System.Drawing.Point(350, 728);
            this.checkBox96.Name = "checkBox96";
            this.checkBox96.UseVisualStyleBackColor = true;
            this.checkBox97.AutoSize = true;
            this.checkBox97.Location = new System.Drawing.Point(520, 728);
            this.checkBox97.Name = "checkBox97";
            this.checkBox97.UseVisualStyleBackColor = true;
            this.checkBox98.AutoSize = true;
            this.checkBox98.Location = new System.Drawing.Point(690, 728);
            this.checkBox98.Name = "checkBox98";
            this.checkBox98.UseVisualStyleBackColor = true;
            this.checkBox99.AutoSize = true;
            this.checkBox99.Location = new System.Drawing.Point(860, 728);
            this.checkBox99.Name = "checkBox99";
            this.checkBox99.UseVisualStyleBackColor = true;
            this.checkBox100.AutoSize = true;
            this.checkBox100.Location = new System.Drawing.Point(10, 752);
            this.checkBox100.Name = "checkBox100";
            this.checkBox100.UseVisualStyleBackColor = true;
            this.checkBox101.AutoSize = true;
            this.checkBox101.Location = new System.Drawing.Point(180, 752);
            this.checkBox101.Name = "checkBox101";
            this.checkBox101.UseVisualStyleBackColor = true;
            this.checkBox102.AutoSize = true;
            this.checkBox102.Location = new System.Drawing.Point(350, 752);
            this.checkBox102.Name = "checkBox102";
            this.checkBox102.UseVisualStyleBackColor = true;
            this.checkBox103.AutoSize = true;
            this.checkBox103.Location = new System.Drawing.Point(520, 752);
            this.checkBox103.Name = "checkBox103";
            this.checkBox103.UseVisualStyleBackColor = true;
            this.checkBox104.AutoSize = true;
            this.checkBox104.Location = new System.Drawing.Point(690, 752);
            this.checkBox104.Name = "checkBox104";
            this.checkBox104.UseVisualStyleBackColor = true;
            this.checkBox105.AutoSize = true;
            this.checkBox105.Location = new System.Drawing.Point(860, 752);
            this.checkBox105.Name = "checkBox105";
            this.checkBox105.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1054, 462);
            this.Controls.Add(this.pnlFPSpread);
            this.Controls.Add(this.p_print_info);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOD_SD_A_N";
            this.Text = "企业所得税年度纳税申报表（A类）";
            this.Load += new System.EventHandler(this.frmODSdsNb_Load);
            this.Shown += new System.EventHandler(this.frmOD_SD_A_N_Shown);
            this.p_print_info.ResumeLayout(false);
            this.p_print_info.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.pnlFPSpread.ResumeLayout(false);
            this.scTBSM.Panel1.ResumeLayout(false);
            this.scTBSM.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).EndInit();
            this.scTBSM.ResumeLayout(false);
            this.tcInfo.ResumeLayout(false);
            this.tpTBSM.ResumeLayout(false);
            this.tpTBSM.PerformLayout();
            this.tpBXX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.tpSHJG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel pnlFPSpread;
        private System.Windows.Forms.SplitContainer scTBSM;
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        private System.Windows.Forms.TabPage tpSHJG;
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.TabPage tpBXX;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOD_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        private System.Windows.Forms.Button btnTBSMClose;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbSaveAll;
        private System.Windows.Forms.ToolStripButton gzsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbFeedback;
        private System.Windows.Forms.ToolStripButton tsbExtract;
        private System.Windows.Forms.ToolStripButton tsbExtrSvr;
        private System.Windows.Forms.ToolStripButton tsbGetData;
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private System.Windows.Forms.Panel p_print_info;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.CheckBox checkBox52;
        private System.Windows.Forms.CheckBox checkBox53;
        private System.Windows.Forms.CheckBox checkBox54;
        private System.Windows.Forms.CheckBox checkBox55;
        private System.Windows.Forms.CheckBox checkBox56;
        private System.Windows.Forms.CheckBox checkBox57;
        private System.Windows.Forms.CheckBox checkBox58;
        private System.Windows.Forms.CheckBox checkBox59;
        private System.Windows.Forms.CheckBox checkBox60;
        private System.Windows.Forms.CheckBox checkBox61;
        private System.Windows.Forms.CheckBox checkBox62;
        private System.Windows.Forms.CheckBox checkBox63;
        private System.Windows.Forms.CheckBox checkBox64;
        private System.Windows.Forms.CheckBox checkBox65;
        private System.Windows.Forms.CheckBox checkBox66;
        private System.Windows.Forms.CheckBox checkBox67;
        private System.Windows.Forms.CheckBox checkBox68;
        private System.Windows.Forms.CheckBox checkBox69;
        private System.Windows.Forms.CheckBox checkBox70;
        private System.Windows.Forms.CheckBox checkBox71;
        private System.Windows.Forms.CheckBox checkBox72;
        private System.Windows.Forms.CheckBox checkBox73;
        private System.Windows.Forms.CheckBox checkBox74;
        private System.Windows.Forms.CheckBox checkBox75;
        private System.Windows.Forms.CheckBox checkBox76;
        private System.Windows.Forms.CheckBox checkBox77;
        private System.Windows.Forms.CheckBox checkBox78;
        private System.Windows.Forms.CheckBox checkBox79;
        private System.Windows.Forms.CheckBox checkBox80;
        private System.Windows.Forms.CheckBox checkBox81;
        private System.Windows.Forms.CheckBox checkBox82;
        private System.Windows.Forms.CheckBox checkBox83;
        private System.Windows.Forms.CheckBox checkBox84;
        private System.Windows.Forms.CheckBox checkBox85;
        private System.Windows.Forms.CheckBox checkBox86;
        private System.Windows.Forms.CheckBox checkBox87;
        private System.Windows.Forms.CheckBox checkBox88;
        private System.Windows.Forms.CheckBox checkBox89;
        private System.Windows.Forms.CheckBox checkBox90;
        private System.Windows.Forms.CheckBox checkBox91;
        private System.Windows.Forms.CheckBox checkBox92;
        private System.Windows.Forms.CheckBox checkBox93;
        private System.Windows.Forms.CheckBox checkBox94;
        private System.Windows.Forms.CheckBox checkBox95;
        private System.Windows.Forms.CheckBox checkBox96;
        private System.Windows.Forms.CheckBox checkBox97;
        private System.Windows.Forms.CheckBox checkBox98;
        private System.Windows.Forms.CheckBox checkBox99;
        private System.Windows.Forms.CheckBox checkBox100;
        private System.Windows.Forms.CheckBox checkBox101;
        private System.Windows.Forms.CheckBox checkBox102;
        private System.Windows.Forms.CheckBox checkBox103;
        private System.Windows.Forms.CheckBox checkBox104;
        private System.Windows.Forms.CheckBox checkBox105;
    }
}
