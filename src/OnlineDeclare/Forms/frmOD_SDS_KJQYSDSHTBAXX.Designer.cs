namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_SDS_KJQYSDSHTBAXX
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOD_SDS_KJQYSDSHTBAXX));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelDownload = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelImport = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.tsbExtract = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbAddLine = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteLine = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbDeclare = new System.Windows.Forms.ToolStripButton();
            this.tsbFeedback = new System.Windows.Forms.ToolStripButton();
            this.tsbFormula = new System.Windows.Forms.ToolStripButton();
            this.tsbTBSM = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbFullScreen = new System.Windows.Forms.ToolStripButton();
            this.tsbKSTX = new System.Windows.Forms.ToolStripButton();
            this.scTBSM = new System.Windows.Forms.SplitContainer();
            this.panelSpread = new System.Windows.Forms.Panel();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.tcInfo = new System.Windows.Forms.TabControl();
            this.tpTBSM = new System.Windows.Forms.TabPage();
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
            this.panelCXTJ = new System.Windows.Forms.Panel();
            this.dtpHtzxzzsj = new System.Windows.Forms.DateTimePicker();
            this.dtpHtzxqssj = new System.Windows.Forms.DateTimePicker();
            this.txtHtbh = new System.Windows.Forms.TextBox();
            this.txtHtdjbh = new System.Windows.Forms.TextBox();
            this.txtFjmzznssbh = new System.Windows.Forms.TextBox();
            this.labHtdjbh = new System.Windows.Forms.Label();
            this.labHtzxzzsj = new System.Windows.Forms.Label();
            this.labHtzxqssj = new System.Windows.Forms.Label();
            this.labHtbh = new System.Windows.Forms.Label();
            this.labFjmzznssbh = new System.Windows.Forms.Label();
            this.labBiaoti = new System.Windows.Forms.Label();
            this.splitContainerDa = new System.Windows.Forms.SplitContainer();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).BeginInit();
            this.scTBSM.Panel1.SuspendLayout();
            this.scTBSM.Panel2.SuspendLayout();
            this.scTBSM.SuspendLayout();
            this.panelSpread.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.tcInfo.SuspendLayout();
            this.tpTBSM.SuspendLayout();
            this.tpBXX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.tpSHJG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).BeginInit();
            this.panelCXTJ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDa)).BeginInit();
            this.splitContainerDa.Panel1.SuspendLayout();
            this.splitContainerDa.Panel2.SuspendLayout();
            this.splitContainerDa.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSelect,
            this.tsbSearch,
            this.tsbExcelDownload,
            this.tsbExcelImport,
            this.tsbExport,
            this.tsbExtract,
            this.tsbSave,
            this.tsbAddLine,
            this.tsbDeleteLine,
            this.tsbClear,
            this.tsbDeclare,
            this.tsbFeedback,
            this.tsbFormula,
            this.tsbTBSM,
            this.tsbPrint,
            this.tsbFullScreen,
            this.tsbKSTX});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(866, 27);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSelect
            // 
            this.tsbSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelect.Image")));
            this.tsbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new System.Drawing.Size(80, 24);
            this.tsbSelect.Text = "选择报表";
            this.tsbSelect.Visible = false;
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // tsbSearch
            // 
            this.tsbSearch.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._24;
            this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(56, 24);
            this.tsbSearch.Text = "查询";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // tsbExcelDownload
            // 
            this.tsbExcelDownload.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.Excel;
            this.tsbExcelDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelDownload.Name = "tsbExcelDownload";
            this.tsbExcelDownload.Size = new System.Drawing.Size(80, 24);
            this.tsbExcelDownload.Text = "模板下载";
            this.tsbExcelDownload.Visible = false;
            this.tsbExcelDownload.Click += new System.EventHandler(this.tsbExcelDownload_Click);
            // 
            // tsbExcelImport
            // 
            this.tsbExcelImport.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.Excel;
            this.tsbExcelImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelImport.Name = "tsbExcelImport";
            this.tsbExcelImport.Size = new System.Drawing.Size(56, 24);
            this.tsbExcelImport.Text = "导入";
            this.tsbExcelImport.Visible = false;
            // 
            // tsbExport
            // 
            this.tsbExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbExport.Image")));
            this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(56, 24);
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // tsbExtract
            // 
            this.tsbExtract.Image = ((System.Drawing.Image)(resources.GetObject("tsbExtract.Image")));
            this.tsbExtract.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExtract.Name = "tsbExtract";
            this.tsbExtract.Size = new System.Drawing.Size(56, 24);
            this.tsbExtract.Text = "提取";
            this.tsbExtract.Visible = false;
            this.tsbExtract.Click += new System.EventHandler(this.tsbExtract_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(56, 24);
            this.tsbSave.Text = "保存";
            this.tsbSave.Visible = false;
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbAddLine
            // 
            this.tsbAddLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddLine.Image")));
            this.tsbAddLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddLine.Name = "tsbAddLine";
            this.tsbAddLine.Size = new System.Drawing.Size(68, 24);
            this.tsbAddLine.Text = "增加行";
            this.tsbAddLine.Visible = false;
            this.tsbAddLine.Click += new System.EventHandler(this.tsbAddLine_Click);
            // 
            // tsbDeleteLine
            // 
            this.tsbDeleteLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteLine.Image")));
            this.tsbDeleteLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteLine.Name = "tsbDeleteLine";
            this.tsbDeleteLine.Size = new System.Drawing.Size(68, 24);
            this.tsbDeleteLine.Text = "删除行";
            this.tsbDeleteLine.Visible = false;
            this.tsbDeleteLine.Click += new System.EventHandler(this.tsbDeleteLine_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbClear.Image")));
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(56, 24);
            this.tsbClear.Text = "重填";
            this.tsbClear.Visible = false;
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // tsbDeclare
            // 
            this.tsbDeclare.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeclare.Image")));
            this.tsbDeclare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeclare.Name = "tsbDeclare";
            this.tsbDeclare.Size = new System.Drawing.Size(56, 24);
            this.tsbDeclare.Text = "申报";
            this.tsbDeclare.Visible = false;
            this.tsbDeclare.Click += new System.EventHandler(this.tsbDeclare_Click);
            // 
            // tsbFeedback
            // 
            this.tsbFeedback.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeedback.Image")));
            this.tsbFeedback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeedback.Name = "tsbFeedback";
            this.tsbFeedback.Size = new System.Drawing.Size(56, 24);
            this.tsbFeedback.Text = "反馈";
            this.tsbFeedback.Visible = false;
            this.tsbFeedback.Click += new System.EventHandler(this.tsbFeedback_Click);
            // 
            // tsbFormula
            // 
            this.tsbFormula.Checked = true;
            this.tsbFormula.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbFormula.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.Formula;
            this.tsbFormula.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFormula.Name = "tsbFormula";
            this.tsbFormula.Size = new System.Drawing.Size(80, 24);
            this.tsbFormula.Text = "公式校验";
            this.tsbFormula.Visible = false;
            this.tsbFormula.CheckedChanged += new System.EventHandler(this.tsbFormula_CheckedChanged);
            this.tsbFormula.Click += new System.EventHandler(this.tsbFormula_Click);
            // 
            // tsbTBSM
            // 
            this.tsbTBSM.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._15;
            this.tsbTBSM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTBSM.Name = "tsbTBSM";
            this.tsbTBSM.Size = new System.Drawing.Size(80, 24);
            this.tsbTBSM.Text = "填报说明";
            this.tsbTBSM.Visible = false;
            this.tsbTBSM.Click += new System.EventHandler(this.tsbTBSM_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(56, 24);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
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
            // tsbKSTX
            // 
            this.tsbKSTX.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._32;
            this.tsbKSTX.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbKSTX.Name = "tsbKSTX";
            this.tsbKSTX.Size = new System.Drawing.Size(80, 24);
            this.tsbKSTX.Text = "快速填写";
            this.tsbKSTX.Click += new System.EventHandler(this.tsbKSTX_Click);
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
            this.scTBSM.Panel1.Controls.Add(this.panelSpread);
            // 
            // scTBSM.Panel2
            // 
            this.scTBSM.Panel2.Controls.Add(this.tcInfo);
            this.scTBSM.Size = new System.Drawing.Size(866, 405);
            this.scTBSM.SplitterDistance = 225;
            this.scTBSM.TabIndex = 32;
            // 
            // panelSpread
            // 
            this.panelSpread.Controls.Add(this.fpSpread1);
            this.panelSpread.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSpread.Location = new System.Drawing.Point(0, 0);
            this.panelSpread.Name = "panelSpread";
            this.panelSpread.Size = new System.Drawing.Size(866, 225);
            this.panelSpread.TabIndex = 0;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(866, 225);
            this.fpSpread1.TabIndex = 1;
            this.fpSpread1.TabStripRatio = 0.8D;
            this.fpSpread1.EditModeStarting += new FarPoint.Win.Spread.EditModeStartingEventHandler(this.fpSpread1_EditModeStarting);
            this.fpSpread1.SheetTabClick += new FarPoint.Win.Spread.SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new System.EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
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
            this.tcInfo.Size = new System.Drawing.Size(866, 176);
            this.tcInfo.TabIndex = 2;
            // 
            // tpTBSM
            // 
            this.tpTBSM.Controls.Add(this.txtTBSM);
            this.tpTBSM.Location = new System.Drawing.Point(4, 4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new System.Windows.Forms.Padding(3);
            this.tpTBSM.Size = new System.Drawing.Size(858, 150);
            this.tpTBSM.TabIndex = 0;
            this.tpTBSM.Text = "填报说明";
            this.tpTBSM.UseVisualStyleBackColor = true;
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
            this.txtTBSM.Size = new System.Drawing.Size(852, 144);
            this.txtTBSM.TabIndex = 0;
            // 
            // tpBXX
            // 
            this.tpBXX.Controls.Add(this.dgvBXX);
            this.tpBXX.Location = new System.Drawing.Point(4, 4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new System.Windows.Forms.Padding(3);
            this.tpBXX.Size = new System.Drawing.Size(858, 150);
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
            this.dgvBXX.Size = new System.Drawing.Size(852, 144);
            this.dgvBXX.TabIndex = 30;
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
            this.tpSHJG.Size = new System.Drawing.Size(858, 150);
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
            this.dgvSHJG.Size = new System.Drawing.Size(852, 144);
            this.dgvSHJG.TabIndex = 31;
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
            // panelCXTJ
            // 
            this.panelCXTJ.Controls.Add(this.dtpHtzxzzsj);
            this.panelCXTJ.Controls.Add(this.dtpHtzxqssj);
            this.panelCXTJ.Controls.Add(this.txtHtbh);
            this.panelCXTJ.Controls.Add(this.txtHtdjbh);
            this.panelCXTJ.Controls.Add(this.txtFjmzznssbh);
            this.panelCXTJ.Controls.Add(this.labHtdjbh);
            this.panelCXTJ.Controls.Add(this.labHtzxzzsj);
            this.panelCXTJ.Controls.Add(this.labHtzxqssj);
            this.panelCXTJ.Controls.Add(this.labHtbh);
            this.panelCXTJ.Controls.Add(this.labFjmzznssbh);
            this.panelCXTJ.Controls.Add(this.labBiaoti);
            this.panelCXTJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCXTJ.Location = new System.Drawing.Point(0, 0);
            this.panelCXTJ.Name = "panelCXTJ";
            this.panelCXTJ.Size = new System.Drawing.Size(866, 95);
            this.panelCXTJ.TabIndex = 33;
            // 
            // dtpHtzxzzsj
            // 
            this.dtpHtzxzzsj.Location = new System.Drawing.Point(600, 31);
            this.dtpHtzxzzsj.Name = "dtpHtzxzzsj";
            this.dtpHtzxzzsj.Size = new System.Drawing.Size(200, 21);
            this.dtpHtzxzzsj.TabIndex = 10;
            // 
            // dtpHtzxqssj
            // 
            this.dtpHtzxqssj.Location = new System.Drawing.Point(253, 31);
            this.dtpHtzxqssj.Name = "dtpHtzxqssj";
            this.dtpHtzxqssj.Size = new System.Drawing.Size(200, 21);
            this.dtpHtzxqssj.TabIndex = 9;
            // 
            // txtHtbh
            // 
            this.txtHtbh.Location = new System.Drawing.Point(600, 4);
            this.txtHtbh.Name = "txtHtbh";
            this.txtHtbh.Size = new System.Drawing.Size(185, 21);
            this.txtHtbh.TabIndex = 8;
            // 
            // txtHtdjbh
            // 
            this.txtHtdjbh.Location = new System.Drawing.Point(253, 58);
            this.txtHtdjbh.Name = "txtHtdjbh";
            this.txtHtdjbh.Size = new System.Drawing.Size(166, 21);
            this.txtHtdjbh.TabIndex = 7;
            // 
            // txtFjmzznssbh
            // 
            this.txtFjmzznssbh.Location = new System.Drawing.Point(253, 4);
            this.txtFjmzznssbh.Name = "txtFjmzznssbh";
            this.txtFjmzznssbh.Size = new System.Drawing.Size(166, 21);
            this.txtFjmzznssbh.TabIndex = 6;
            // 
            // labHtdjbh
            // 
            this.labHtdjbh.AutoSize = true;
            this.labHtdjbh.Location = new System.Drawing.Point(111, 67);
            this.labHtdjbh.Name = "labHtdjbh";
            this.labHtdjbh.Size = new System.Drawing.Size(77, 12);
            this.labHtdjbh.TabIndex = 5;
            this.labHtdjbh.Text = "合同登记编号";
            // 
            // labHtzxzzsj
            // 
            this.labHtzxzzsj.AutoSize = true;
            this.labHtzxzzsj.Location = new System.Drawing.Point(478, 37);
            this.labHtzxzzsj.Name = "labHtzxzzsj";
            this.labHtzxzzsj.Size = new System.Drawing.Size(101, 12);
            this.labHtzxzzsj.TabIndex = 4;
            this.labHtzxzzsj.Text = "合同执行终止时间";
            // 
            // labHtzxqssj
            // 
            this.labHtzxqssj.AutoSize = true;
            this.labHtzxqssj.Location = new System.Drawing.Point(111, 37);
            this.labHtzxqssj.Name = "labHtzxqssj";
            this.labHtzxqssj.Size = new System.Drawing.Size(101, 12);
            this.labHtzxqssj.TabIndex = 3;
            this.labHtzxqssj.Text = "合同执行起始时间";
            // 
            // labHtbh
            // 
            this.labHtbh.AutoSize = true;
            this.labHtbh.Location = new System.Drawing.Point(497, 6);
            this.labHtbh.Name = "labHtbh";
            this.labHtbh.Size = new System.Drawing.Size(53, 12);
            this.labHtbh.TabIndex = 2;
            this.labHtbh.Text = "合同编号";
            // 
            // labFjmzznssbh
            // 
            this.labFjmzznssbh.AutoSize = true;
            this.labFjmzznssbh.Location = new System.Drawing.Point(111, 7);
            this.labFjmzznssbh.Name = "labFjmzznssbh";
            this.labFjmzznssbh.Size = new System.Drawing.Size(125, 12);
            this.labFjmzznssbh.TabIndex = 1;
            this.labFjmzznssbh.Text = "非居民组织纳税识别号";
            // 
            // labBiaoti
            // 
            this.labBiaoti.AutoSize = true;
            this.labBiaoti.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labBiaoti.Location = new System.Drawing.Point(5, 3);
            this.labBiaoti.Name = "labBiaoti";
            this.labBiaoti.Size = new System.Drawing.Size(57, 12);
            this.labBiaoti.TabIndex = 0;
            this.labBiaoti.Text = "查询条件";
            // 
            // splitContainerDa
            // 
            this.splitContainerDa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerDa.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerDa.Location = new System.Drawing.Point(0, 27);
            this.splitContainerDa.Name = "splitContainerDa";
            this.splitContainerDa.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerDa.Panel1
            // 
            this.splitContainerDa.Panel1.Controls.Add(this.panelCXTJ);
            // 
            // splitContainerDa.Panel2
            // 
            this.splitContainerDa.Panel2.Controls.Add(this.scTBSM);
            this.splitContainerDa.Size = new System.Drawing.Size(866, 504);
            this.splitContainerDa.SplitterDistance = 95;
            this.splitContainerDa.TabIndex = 34;
            // 
            // frmOD_SDS_KJQYSDSHTBAXX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(866, 531);
            this.Controls.Add(this.splitContainerDa);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOD_SDS_KJQYSDSHTBAXX";
            this.Text = "合同备案信息查询";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOD_SDS_KJQYSDSHTBAXX_FormClosing);
            this.Load += new System.EventHandler(this.frmOD_SDS_KJQYSDSHTBAXX_Load);
            this.Shown += new System.EventHandler(this.frmOD_SDS_KJQYSDSHTBAXX_Shown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.frmOD_SDS_KJQYSDSHTBAXX_PreviewKeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.scTBSM.Panel1.ResumeLayout(false);
            this.scTBSM.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).EndInit();
            this.scTBSM.ResumeLayout(false);
            this.panelSpread.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.tcInfo.ResumeLayout(false);
            this.tpTBSM.ResumeLayout(false);
            this.tpTBSM.PerformLayout();
            this.tpBXX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.tpSHJG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).EndInit();
            this.panelCXTJ.ResumeLayout(false);
            this.panelCXTJ.PerformLayout();
            this.splitContainerDa.Panel1.ResumeLayout(false);
            this.splitContainerDa.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDa)).EndInit();
            this.splitContainerDa.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbExcelDownload;
        private System.Windows.Forms.ToolStripButton tsbExcelImport;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.ToolStripButton tsbExtract;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbFeedback;
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private System.Windows.Forms.SplitContainer scTBSM;
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.TabPage tpBXX;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOD_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage tpSHJG;
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.ToolStripButton tsbKSTX;
        private System.Windows.Forms.Panel panelCXTJ;
        private System.Windows.Forms.Label labHtdjbh;
        private System.Windows.Forms.Label labHtzxzzsj;
        private System.Windows.Forms.Label labHtzxqssj;
        private System.Windows.Forms.Label labHtbh;
        private System.Windows.Forms.Label labFjmzznssbh;
        private System.Windows.Forms.Label labBiaoti;
        private System.Windows.Forms.TextBox txtHtbh;
        private System.Windows.Forms.TextBox txtHtdjbh;
        private System.Windows.Forms.TextBox txtFjmzznssbh;
        private System.Windows.Forms.DateTimePicker dtpHtzxzzsj;
        private System.Windows.Forms.Panel panelSpread;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.SplitContainer splitContainerDa;
        private System.Windows.Forms.DateTimePicker dtpHtzxqssj;
    }
}
