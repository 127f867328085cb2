/*
 * Builds a window that edits a set of property tax-source reports as sheets of one spreadsheet
 * control (fpSpread1), with a tab area below it for fill-in notes, the report list and audit
 * results. The constructor lays out the controls and then calls init_var, which fixes a one-day
 * filing period and makes a temp folder. LoadTS_XMLFileInfo uses that period to rebuild
 * pubXMLFileLst, which Save_SB_All later passes to FpSOperater.Write_IsEditing. ModuleType only
 * stores or returns the module type.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms.Properties;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win.Spread;
using Ionic.Zip;
using System.Drawing.Printing;
using System.IO;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread.CellType;


namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_FCSY : Form, IFormState, ITS_SB_DeclareState
    {
        private ToolStrip toolStrip1;
        private ToolStripButton tsbExtract;
        private ToolStripButton tsbAddLine;
        private ToolStripButton tsbDeleteLine;
        private ToolStripButton tsbClear;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbDeclare;
        private ToolStripButton tsbFeedback;
        private ToolStripButton tsbPrint;
        private ToolStripButton tsbSelect;
        private ToolStripButton tsbExport;
        private SaveFileDialog saveFileDialog1;
        private SplitContainer scTBSM;
        private FpSpread fpSpread1;
        private ToolStripButton tsbTBSM;
        private ToolStripButton tsbFormula;
        private ToolStripButton tsbExcelImport;
        private ToolStripButton tsbExcelDownload;
        private TabControl tcInfo;
        private TabPage tpTBSM;
        private TextBox txtTBSM;
        private TabPage tpBXX;
        private DataGridView dgvBXX;
        private DataGridViewTextBoxColumn colOrderNo;
        private DataGridViewTextBoxColumn colTS_BB_BXXBSM;
        private DataGridViewTextBoxColumn colIsMust;
        private DataGridViewTextBoxColumn colIsSaved;
        private TabPage tpSHJG;
        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it unless
        /// something else sets it.
        /// </summary>
        private IContainer components = (IContainer) null;
        /// <summary>
        /// Holds the period as "start-end"; LoadTS_XMLFileInfo uses it as a lookup key.
        /// </summary>
        private string strSQ = string.Empty;
        private string ApplyPeriodStart = string.Empty;
        private string ApplyPeriodEnd = string.Empty;
        private string xqrq = string.Empty;
        /// <summary>
        /// Field initializers run before the constructor body, so this keeps the construction date
        /// even if the form stays open past midnight.
        /// </summary>
        private string dqrq = DateTime.Now.ToString("yyyyMMdd");
        /// <summary>
        /// Defaults to the freight-transport general-taxpayer module until the ModuleType setter
        /// changes it.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.货物运输业_一般纳税人;
        /// <summary>
        /// Holds one entry per report of form 21099, in OrderNo order, once LoadTS_XMLFileInfo has
        /// run.
        /// </summary>
        private System.Collections.Generic.IList<TS_XMLFileInfoEx> pubXMLFileLst = (System.Collections.Generic.IList<TS_XMLFileInfoEx>) new System.Collections.Generic.List<TS_XMLFileInfoEx>();
        private bool bIsClickSheet = false;
        private ToolStripButton tsbFullScreen;
        private DataGridView dgvSHJG;
        private DataGridViewTextBoxColumn colResultBSM;
        private DataGridViewTextBoxColumn colResultLC;
        private DataGridViewTextBoxColumn colResultSHGX;
        private DataGridViewTextBoxColumn colResultGZMS;

        public frmTS_FCSY()
        {
            // init_var runs after the controls exist and sets strSQ, which LoadTS_XMLFileInfo
            // needs.
            this.InitializeComponent();
            this.init_var();
        }

        protected override void Dispose(bool disposing)
        {
            // When disposing is false, only the base class cleanup runs and the components
            // container is left alone.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the toolbar, then a horizontal split with fpSpread1 on top (282 of 499 pixels)
        /// and the bottom-aligned tab control below, and wires the toolbar and spreadsheet events.
        /// Layout is suspended throughout so the controls are arranged once at the end. tsbClear,
        /// tsbSave and tsbDeclare start hidden, and tsbFormula starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTS_FCSY));
            DataGridViewCellStyle shjgCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle bsmCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle gzmsCellStyle = new DataGridViewCellStyle();
            this.toolStrip1 = new ToolStrip();
            this.tsbSelect = new ToolStripButton();
            this.tsbExcelDownload = new ToolStripButton();
            this.tsbExcelImport = new ToolStripButton();
            this.tsbExtract = new ToolStripButton();
            this.tsbAddLine = new ToolStripButton();
            this.tsbDeleteLine = new ToolStripButton();
            this.tsbClear = new ToolStripButton();
            this.tsbSave = new ToolStripButton();
            this.tsbDeclare = new ToolStripButton();
            this.tsbFeedback = new ToolStripButton();
            this.tsbFormula = new ToolStripButton();
            this.tsbTBSM = new ToolStripButton();
            this.tsbPrint = new ToolStripButton();
            this.tsbExport = new ToolStripButton();
            this.tsbFullScreen = new ToolStripButton();
            this.saveFileDialog1 = new SaveFileDialog();
            this.scTBSM = new SplitContainer();
            this.fpSpread1 = new FpSpread();
            this.tcInfo = new TabControl();
            this.tpTBSM = new TabPage();
            this.txtTBSM = new TextBox();
            this.tpBXX = new TabPage();
            this.dgvBXX = new DataGridView();
            this.colOrderNo = new DataGridViewTextBoxColumn();
            this.colTS_BB_BXXBSM = new DataGridViewTextBoxColumn();
            this.colIsMust = new DataGridViewTextBoxColumn();
            this.colIsSaved = new DataGridViewTextBoxColumn();
            this.tpSHJG = new TabPage();
            this.dgvSHJG = new DataGridView();
            this.colResultBSM = new DataGridViewTextBoxColumn();
            this.colResultLC = new DataGridViewTextBoxColumn();
            this.colResultSHGX = new DataGridViewTextBoxColumn();
            this.colResultGZMS = new DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize) this.scTBSM).BeginInit();
            this.scTBSM.Panel1.SuspendLayout();
            this.scTBSM.Panel2.SuspendLayout();
            this.scTBSM.SuspendLayout();
            ((ISupportInitialize) this.fpSpread1).BeginInit();
            this.tcInfo.SuspendLayout();
            this.tpTBSM.SuspendLayout();
            this.tpBXX.SuspendLayout();
            ((ISupportInitialize) this.dgvBXX).BeginInit();
            this.tpSHJG.SuspendLayout();
            ((ISupportInitialize) this.dgvSHJG).BeginInit();
            this.SuspendLayout();

            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(20, 20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.tsbSelect,
                this.tsbExcelDownload,
                this.tsbExcelImport,
                this.tsbExtract,
                this.tsbAddLine,
                this.tsbDeleteLine,
                this.tsbClear,
                this.tsbSave,
                this.tsbDeclare,
                this.tsbFeedback,
                this.tsbFormula,
                this.tsbTBSM,
                this.tsbPrint,
                this.tsbExport,
                this.tsbFullScreen });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(994, 27);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";

            this.tsbSelect.Image = (Image) resources.GetObject("tsbSelect.Image");
            this.tsbSelect.ImageTransparentColor = Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new Size(80, 24);
            this.tsbSelect.Text = "选择报表";
            this.tsbSelect.Click += new EventHandler(this.tsbSelect_Click);

            this.tsbExcelDownload.Image = (Image) Resources._30;
            this.tsbExcelDownload.ImageTransparentColor = Color.Magenta;
            this.tsbExcelDownload.Name = "tsbExcelDownload";
            this.tsbExcelDownload.Size = new Size(80, 24);
            this.tsbExcelDownload.Text = "模板下载";
            this.tsbExcelDownload.Click += new EventHandler(this.tsbExcelDownload_Click);

            this.tsbExcelImport.Image = (Image) Resources._9;
            this.tsbExcelImport.ImageTransparentColor = Color.Magenta;
            this.tsbExcelImport.Name = "tsbExcelImport";
            this.tsbExcelImport.Size = new Size(56, 24);
            this.tsbExcelImport.Text = "导入";
            this.tsbExcelImport.Click += new EventHandler(this.tsbExcelImport_Click);

            this.tsbExtract.Image = (Image) resources.GetObject("tsbExtract.Image");
            this.tsbExtract.ImageTransparentColor = Color.Magenta;
            this.tsbExtract.Name = "tsbExtract";
            this.tsbExtract.Size = new Size(80, 24);
            this.tsbExtract.Text = "提取税源";
            this.tsbExtract.Click += new EventHandler(this.tsbExtract_Click);

            this.tsbAddLine.Image = (Image) resources.GetObject("tsbAddLine.Image");
            this.tsbAddLine.ImageTransparentColor = Color.Magenta;
            this.tsbAddLine.Name = "tsbAddLine";
            this.tsbAddLine.Size = new Size(80, 24);
            this.tsbAddLine.Text = "新增房屋";
            this.tsbAddLine.Click += new EventHandler(this.tsbAddLine_Click);

            this.tsbDeleteLine.Image = (Image) resources.GetObject("tsbDeleteLine.Image");
            this.tsbDeleteLine.ImageTransparentColor = Color.Magenta;
            this.tsbDeleteLine.Name = "tsbDeleteLine";
            this.tsbDeleteLine.Size = new Size(68, 24);
            this.tsbDeleteLine.Text = "删除行";
            this.tsbDeleteLine.Click += new EventHandler(this.tsbDeleteLine_Click);

            this.tsbClear.Image = (Image) resources.GetObject("tsbClear.Image");
            this.tsbClear.ImageTransparentColor = Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new Size(56, 24);
            this.tsbClear.Text = "重填";
            this.tsbClear.Visible = false;
            this.tsbClear.Click += new EventHandler(this.tsbClear_Click);

            this.tsbSave.Image = (Image) resources.GetObject("tsbSave.Image");
            this.tsbSave.ImageTransparentColor = Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new Size(56, 24);
            this.tsbSave.Text = "保存";
            this.tsbSave.Visible = false;
            this.tsbSave.Click += new EventHandler(this.tsbSave_Click);

            this.tsbDeclare.Image = (Image) resources.GetObject("tsbDeclare.Image");
            this.tsbDeclare.ImageTransparentColor = Color.Magenta;
            this.tsbDeclare.Name = "tsbDeclare";
            this.tsbDeclare.Size = new Size(56, 24);
            this.tsbDeclare.Text = "申报";
            this.tsbDeclare.Visible = false;
            this.tsbDeclare.Click += new EventHandler(this.tsbDeclare_Click);

            this.tsbFeedback.Image = (Image) resources.GetObject("tsbFeedback.Image");
            this.tsbFeedback.ImageTransparentColor = Color.Magenta;
            this.tsbFeedback.Name = "tsbFeedback";
            this.tsbFeedback.Size = new Size(56, 24);
            this.tsbFeedback.Text = "反馈";
            this.tsbFeedback.Click += new EventHandler(this.tsbFeedback_Click);

            this.tsbFormula.Checked = true;
            this.tsbFormula.CheckState = CheckState.Checked;
            this.tsbFormula.Image = (Image) Resources.Formula;
            this.tsbFormula.ImageTransparentColor = Color.Magenta;
            this.tsbFormula.Name = "tsbFormula";
            this.tsbFormula.Size = new Size(80, 24);
            this.tsbFormula.Text = "公式校验";
            this.tsbFormula.CheckedChanged += new EventHandler(this.tsbFormula_CheckedChanged);
            this.tsbFormula.Click += new EventHandler(this.tsbFormula_Click);

            this.tsbTBSM.Image = (Image) Resources._151;
            this.tsbTBSM.ImageTransparentColor = Color.Magenta;
            this.tsbTBSM.Name = "tsbTBSM";
            this.tsbTBSM.Size = new Size(80, 24);
            this.tsbTBSM.Text = "填报说明";
            this.tsbTBSM.Click += new EventHandler(this.tsbTBSM_Click);

            this.tsbPrint.Image = (Image) resources.GetObject("tsbPrint.Image");
            this.tsbPrint.ImageTransparentColor = Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new Size(56, 24);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new EventHandler(this.tsbPrint_Click);

            this.tsbExport.Image = (Image) resources.GetObject("tsbExport.Image");
            this.tsbExport.ImageTransparentColor = Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new Size(56, 24);
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new EventHandler(this.tsbExport_Click);

            this.tsbFullScreen.Image = (Image) Resources._29;
            this.tsbFullScreen.ImageTransparentColor = Color.Magenta;
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Size = new Size(56, 24);
            this.tsbFullScreen.Text = "全屏";
            this.tsbFullScreen.Click += new EventHandler(this.tsbFullScreen_Click);

            this.scTBSM.Dock = DockStyle.Fill;
            this.scTBSM.Location = new Point(0, 27);
            this.scTBSM.Name = "scTBSM";
            this.scTBSM.Orientation = Orientation.Horizontal;
            this.scTBSM.Panel1.Controls.Add((Control) this.fpSpread1);
            this.scTBSM.Panel2.Controls.Add((Control) this.tcInfo);
            this.scTBSM.Size = new Size(994, 499);
            this.scTBSM.SplitterDistance = 282;
            this.scTBSM.TabIndex = 27;

            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = DockStyle.Fill;
            this.fpSpread1.Location = new Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new Size(994, 282);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.8;
            this.fpSpread1.DialogKey += new DialogKeyEventHandler(this.fpSpread1_DialogKey);
            this.fpSpread1.SheetTabClick += new SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.CellClick += new CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.ButtonClicked += new EditorNotifyEventHandler(this.fpSpread1_ButtonClick);
            this.fpSpread1.EditChange += new EditorNotifyEventHandler(this.fpSpread1_EditChange);

            this.tcInfo.Alignment = TabAlignment.Bottom;
            this.tcInfo.Controls.Add((Control) this.tpTBSM);
            this.tcInfo.Controls.Add((Control) this.tpBXX);
            this.tcInfo.Controls.Add((Control) this.tpSHJG);
            this.tcInfo.Dock = DockStyle.Fill;
            this.tcInfo.Location = new Point(0, 0);
            this.tcInfo.Name = "tcInfo";
            this.tcInfo.SelectedIndex = 0;
            this.tcInfo.Size = new Size(994, 213);
            this.tcInfo.TabIndex = 2;

            this.tpTBSM.Controls.Add((Control) this.txtTBSM);
            this.tpTBSM.Location = new Point(4, 4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new Padding(3);
            this.tpTBSM.Size = new Size(986, 187);
            this.tpTBSM.TabIndex = 0;
            this.tpTBSM.Text = "填报说明";
            this.tpTBSM.UseVisualStyleBackColor = true;

            this.txtTBSM.BackColor = Color.WhiteSmoke;
            this.txtTBSM.Dock = DockStyle.Fill;
            this.txtTBSM.Location = new Point(3, 3);
            this.txtTBSM.Multiline = true;
            this.txtTBSM.Name = "txtTBSM";
            this.txtTBSM.ReadOnly = true;
            this.txtTBSM.ScrollBars = ScrollBars.Vertical;
            this.txtTBSM.Size = new Size(980, 181);
            this.txtTBSM.TabIndex = 0;

            this.tpBXX.Controls.Add((Control) this.dgvBXX);
            this.tpBXX.Location = new Point(4, 4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new Padding(3);
            this.tpBXX.Size = new Size(986, 187);
            this.tpBXX.TabIndex = 2;
            this.tpBXX.Text = "表信息";
            this.tpBXX.UseVisualStyleBackColor = true;

            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = Color.FromArgb(181, 203, 227);
            this.dgvBXX.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new DataGridViewColumn[] {
                this.colOrderNo,
                this.colTS_BB_BXXBSM,
                this.colIsMust,
                this.colIsSaved });
            this.dgvBXX.Dock = DockStyle.Fill;
            this.dgvBXX.Location = new Point(3, 3);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new Size(980, 181);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);

            this.colOrderNo.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colOrderNo.DataPropertyName = "OrderNo";
            this.colOrderNo.HeaderText = "序号";
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.ReadOnly = true;
            this.colOrderNo.Width = 54;

            this.colTS_BB_BXXBSM.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colTS_BB_BXXBSM.DataPropertyName = "TS_BB_BXX.BSM";
            this.colTS_BB_BXXBSM.HeaderText = "报表名称";
            this.colTS_BB_BXXBSM.Name = "colTS_BB_BXXBSM";
            this.colTS_BB_BXXBSM.ReadOnly = true;
            this.colTS_BB_BXXBSM.Width = 78;

            this.colIsMust.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsMust.HeaderText = "是否必填表";
            this.colIsMust.Name = "colIsMust";
            this.colIsMust.ReadOnly = true;
            this.colIsMust.Width = 90;

            this.colIsSaved.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsSaved.HeaderText = "是否已保存";
            this.colIsSaved.Name = "colIsSaved";
            this.colIsSaved.ReadOnly = true;
            this.colIsSaved.Width = 90;

            this.tpSHJG.Controls.Add((Control) this.dgvSHJG);
            this.tpSHJG.Location = new Point(4, 4);
            this.tpSHJG.Name = "tpSHJG";
            this.tpSHJG.Padding = new Padding(3);
            this.tpSHJG.Size = new Size(986, 187);
            this.tpSHJG.TabIndex = 1;
            this.tpSHJG.Text = "审核结果";
            this.tpSHJG.UseVisualStyleBackColor = true;

            this.dgvSHJG.AllowUserToAddRows = false;
            this.dgvSHJG.AllowUserToDeleteRows = false;
            this.dgvSHJG.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgvSHJG.BackgroundColor = Color.FromArgb(181, 203, 227);
            this.dgvSHJG.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSHJG.Columns.AddRange(new DataGridViewColumn[] {
                this.colResultBSM,
                this.colResultLC,
                this.colResultSHGX,
                this.colResultGZMS });
            shjgCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            shjgCellStyle.BackColor = SystemColors.Window;
            shjgCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
            shjgCellStyle.ForeColor = SystemColors.ControlText;
            shjgCellStyle.SelectionBackColor = SystemColors.Highlight;
            shjgCellStyle.SelectionForeColor = SystemColors.HighlightText;
            shjgCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvSHJG.DefaultCellStyle = shjgCellStyle;
            this.dgvSHJG.Dock = DockStyle.Fill;
            this.dgvSHJG.Location = new Point(3, 3);
            this.dgvSHJG.MultiSelect = false;
            this.dgvSHJG.Name = "dgvSHJG";
            this.dgvSHJG.ReadOnly = true;
            this.dgvSHJG.RowTemplate.Height = 23;
            this.dgvSHJG.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSHJG.Size = new Size(980, 181);
            this.dgvSHJG.TabIndex = 31;

            this.colResultBSM.DataPropertyName = "BSM";
            bsmCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            bsmCellStyle.WrapMode = DataGridViewTriState.True;
            this.colResultBSM.DefaultCellStyle = bsmCellStyle;
            this.colResultBSM.HeaderText = "报表名称";
            this.colResultBSM.Name = "colResultBSM";
            this.colResultBSM.ReadOnly = true;
            this.colResultBSM.Width = 133;

            this.colResultLC.DataPropertyName = "LC";
            this.colResultLC.HeaderText = "栏次";
            this.colResultLC.Name = "colResultLC";
            this.colResultLC.ReadOnly = true;
            this.colResultLC.Width = 60;

            this.colResultSHGX.DataPropertyName = "SHGX";
            this.colResultSHGX.HeaderText = "审核关系";
            this.colResultSHGX.Name = "colResultSHGX";
            this.colResultSHGX.ReadOnly = true;
            this.colResultSHGX.Width = 80;

            this.colResultGZMS.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colResultGZMS.DataPropertyName = "GZMS";
            gzmsCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gzmsCellStyle.WrapMode = DataGridViewTriState.True;
            this.colResultGZMS.DefaultCellStyle = gzmsCellStyle;
            this.colResultGZMS.HeaderText = "公式";
            this.colResultGZMS.Name = "colResultGZMS";
            this.colResultGZMS.ReadOnly = true;

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(994, 526);
            this.Controls.Add((Control) this.scTBSM);
            this.Controls.Add((Control) this.toolStrip1);
            this.Name = "frmTS_FCSY";
            this.Text = "房源税源信息维护";
            this.Load += new EventHandler(this.frmOD_ZYS_SmallQY_Load);
            this.Shown += new EventHandler(this.frmOD_ZYS_Shown);
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(this.frmOD_ZYS_PreviewKeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.scTBSM.Panel1.ResumeLayout(false);
            this.scTBSM.Panel2.ResumeLayout(false);
            ((ISupportInitialize) this.scTBSM).EndInit();
            this.scTBSM.ResumeLayout(false);
            ((ISupportInitialize) this.fpSpread1).EndInit();
            this.tcInfo.ResumeLayout(false);
            this.tpTBSM.ResumeLayout(false);
            this.tpTBSM.PerformLayout();
            this.tpBXX.ResumeLayout(false);
            ((ISupportInitialize) this.dgvBXX).EndInit();
            this.tpSHJG.ResumeLayout(false);
            ((ISupportInitialize) this.dgvSHJG).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Start, end and xqrq all take today's date, so the period is a single day, such as
        /// "20240105-20240105".
        /// </summary>
        public void init_var()
        {
            this.xqrq = DateTime.Now.ToString("yyyyMMdd");
            this.ApplyPeriodStart = DateTime.Now.ToString("yyyyMMdd");
            this.ApplyPeriodEnd = DateTime.Now.ToString("yyyyMMdd");
            this.strSQ = this.ApplyPeriodStart + "-" + this.ApplyPeriodEnd;
            // Creates the Temp_TS_SB working folder under the program directory if it does not
            // exist yet, so later file writes there have somewhere to go.
            string tempDir = Application.StartupPath + "\\Temp_TS_SB";
            if (!Directory.Exists(tempDir))
                Directory.CreateDirectory(tempDir);
        }

        /// <summary>
        /// Setting this only stores the value; nothing is reloaded or redrawn.
        /// </summary>
        public EnumModuleType ModuleType
        {
            get
            {
                return this.pubModuleType;
            }
            set
            {
                this.pubModuleType = value;
            }
        }

        /// <summary>
        /// Rebuilds the report list from scratch for form 21099, so calling it again never leaves
        /// stale or duplicate entries. Required reports start visible; an optional one becomes
        /// visible only when a saved selection for this taxpayer and period names its BDH.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Clearing first makes a repeat call start from an empty list.
            this.pubXMLFileLst.Clear();
            System.Collections.Generic.List<TS_BB_BXX> list = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXX().GetModelList(21099);
            // Reports are sorted by OrderNo so the list order, and anything that walks it by
            // index, follows the configured sequence rather than the order the query returned them
            // in.
            list = list.OrderBy<TS_BB_BXX, int>((TS_BB_BXX r) => r.OrderNo).ToList<TS_BB_BXX>();
            for (int index = 0; index < list.Count; ++index)
            {
                TS_XMLFileInfoEx tsXmlFileInfoEx = new TS_XMLFileInfoEx();
                tsXmlFileInfoEx.TS_BB_BXX = list[index];
                // XmlPath is taken relative to the TaxService\BBBY folder under the program
                // directory; if it is already absolute, Path.Combine returns it unchanged.
                tsXmlFileInfoEx.PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", list[index].XmlPath);
                // Only an IsMust of exactly 1 counts as required. A value of 0 or 2 both give a
                // report that is optional and hidden until a selection names it.
                tsXmlFileInfoEx.IsMust = list[index].IsMust == 1;
                tsXmlFileInfoEx.IsVisible = list[index].IsMust == 1;
                // Both flags start false; nothing in this method reads the XML or the data.
                tsXmlFileInfoEx.IsLoadXML = false;
                tsXmlFileInfoEx.IsLoadData = false;
                this.pubXMLFileLst.Add(tsXmlFileInfoEx);
            }
            // strSQ must be set before this call, as init_var does in the constructor; the
            // selections are looked up by taxpayer number, form and that period string.
            foreach (TS_BB_BXXSel tsBbBxxSel in new Pelbevio.eTax.TaxService.BLL.TS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 21099, this.strSQ))
            {
                TS_BB_BXXSel item = tsBbBxxSel;
                for (int index = 0; index < this.pubXMLFileLst.Count; ++index)
                {
                    if (item.BDH == this.pubXMLFileLst[index].TS_BB_BXX.BDH)
                    {
                        // Selections only switch visibility on, so a required report stays visible
                        // whether or not it is selected.
                        this.pubXMLFileLst[index].IsVisible = true;
                        // Only the first report with a matching BDH is marked; a selection whose
                        // BDH matches no report is ignored.
                        break;
                    }
                }
            }
        }
    }
}
