/*
 * Lets a user fill in, save, check and file a set of financial statements, one FarPoint Spread
 * sheet per statement, keyed by the integer in each sheet's Tag. When the form is first shown it
 * builds the report list in pubXMLFileLst, creates the sheets, and loads the active sheet. Each
 * later tab click loads that sheet's layout and stored figures once. The per-sheet flags in
 * pubXMLFileLst (layout loaded, data loaded, unsaved edits, formula checking) are shared with the
 * FpSOperater helpers and drive loading, saving and filing. Saving replaces a fixed row range of
 * line records under a header record keyed by registration number, statement code and period.
 * Filing is refused while any sheet has unsaved edits, and filed periods are locked afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 财务报表-事业单位会计制度-体育事业单位
    /// </summary>
    public class frmTS_CW_SYDWKJZD_TY : Form, Pelbevio.eTax.Common.Interface.IFormState
        , ITS_SB_DeclareState
    {
        /// <summary>
        /// Container for designer components, released by Dispose. InitializeComponent never
        /// assigns it, so it stays null and the guard in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private System.Windows.Forms.SplitContainer scTBSM;
        /// <summary>
        /// The statement workbook. Each sheet's Tag holds the statement code as a boxed int, and
        /// that code is the key into pubXMLFileLst and the store. Every handler casts Tag with
        /// (int), so a sheet without an int Tag would throw InvalidCastException.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        /// <summary>
        /// Bottom panel with three tabs: filing instructions, required reports still unsaved, and
        /// audit results. It sits in scTBSM.Panel2, which stays collapsed until tsbTBSM or
        /// tsbDeclare_Click opens it.
        /// </summary>
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.TabPage tpBXX;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTS_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage tpSHJG;
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        private System.Windows.Forms.ToolStripButton tsbExcelDownload;
        private System.Windows.Forms.ToolStripButton tsbExcelImport;
        private System.Windows.Forms.ToolStripButton tsbFeedback;
        private System.Windows.Forms.ToolStripButton tsbResetDeclare;
        private System.Windows.Forms.ToolStripButton tsbClear;

        /// <summary>
        /// 事件 - 申请起始日
        /// </summary>
        private string sq_start = "";
        /// <summary>
        /// 事件 - 申请截止日
        /// </summary>
        private string sq_stop = "";
        /// <summary>
        /// 模块类型
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.Normal;
        /// <summary>
        /// 模块类型
        /// </summary>
        public EnumModuleType ModuleType
        {
            // Read only in the Load handler. It must be set before the form is shown if the ITS
            // layout, without Declare and Feedback, is wanted.
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }

        /// <summary>
        /// 电子表信息
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        /// <summary>
        /// 是否单击Sheet
        /// </summary>
        private Boolean bIsClickSheet = false;
        private decimal[] srzc;
        /// <summary>
        /// Holds 150 empty slots from init_var until LoadCWBB1 replaces the whole array with its
        /// snapshot. LoadCWBB1 has a local list with the same name, so it writes this field through
        /// this.zcfzb.
        /// </summary>
        string[] zcfzb;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmTS_CW_SYDWKJZD_TY()
        {
            // Creates the controls and wires every event handler. The data loading happens later,
            // in the Load and Shown handlers that are wired here, not in the constructor.
            InitializeComponent();

            // 100 decimal slots, all starting at zero.
            srzc = new decimal[100];
            // Reads PublicInfo.Sys_Comp at construction, so the company context must already be
            // set when the form is created. sq_start and sq_stop are fixed here and are not
            // refreshed later.
            this.init_var();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: managed components are released only on an explicit
            // Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the toolbar above a horizontal split, with the spreadsheet on top and tcInfo
        /// below, plus the two read-only grids. The grids bind columns by DataPropertyName, and
        /// colIsMust and colIsSaved have none, so binding leaves those two columns empty. The
        /// handler names wired here must match the methods of this class.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTS_CW_SYDWKJZD_TY));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelDownload = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelImport = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbDeclare = new System.Windows.Forms.ToolStripButton();
            this.tsbResetDeclare = new System.Windows.Forms.ToolStripButton();
            this.tsbFeedback = new System.Windows.Forms.ToolStripButton();
            this.tsbFormula = new System.Windows.Forms.ToolStripButton();
            this.tsbTBSM = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.tsbFullScreen = new System.Windows.Forms.ToolStripButton();
            this.scTBSM = new System.Windows.Forms.SplitContainer();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.tcInfo = new System.Windows.Forms.TabControl();
            this.tpTBSM = new System.Windows.Forms.TabPage();
            this.txtTBSM = new System.Windows.Forms.TextBox();
            this.tpBXX = new System.Windows.Forms.TabPage();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.colOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTS_BB_BXXBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsMust = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsSaved = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpSHJG = new System.Windows.Forms.TabPage();
            this.dgvSHJG = new System.Windows.Forms.DataGridView();
            this.colResultBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultLC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultSHGX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultGZMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).BeginInit();
            this.scTBSM.Panel1.SuspendLayout();
            this.scTBSM.Panel2.SuspendLayout();
            this.scTBSM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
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
            this.tsbExcelDownload,
            this.tsbExcelImport,
            this.tsbClear,
            this.tsbSave,
            this.tsbDeclare,
            this.tsbResetDeclare,
            this.tsbFeedback,
            this.tsbFormula,
            this.tsbTBSM,
            this.tsbPrint,
            this.tsbExport,
            this.tsbFullScreen});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1022, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSelect
            // 
            this.tsbSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelect.Image")));
            this.tsbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new System.Drawing.Size(80, 24);
            this.tsbSelect.Text = "选择报表";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // tsbExcelDownload
            // 
            this.tsbExcelDownload.Image = Properties.Resources.Excel;
            this.tsbExcelDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelDownload.Name = "tsbExcelDownload";
            this.tsbExcelDownload.Size = new System.Drawing.Size(80, 24);
            this.tsbExcelDownload.Text = "模板下载";
            this.tsbExcelDownload.Visible = false;
            this.tsbExcelDownload.Click += new System.EventHandler(this.tsbExcelDownload_Click);
            // 
            // tsbExcelImport
            // 
            this.tsbExcelImport.Image = Properties.Resources.Excel;
            this.tsbExcelImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelImport.Name = "tsbExcelImport";
            this.tsbExcelImport.Size = new System.Drawing.Size(56, 24);
            this.tsbExcelImport.Text = "导入";
            this.tsbExcelImport.Click += new System.EventHandler(this.tsbExcelImport_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbClear.Image")));
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(56, 24);
            this.tsbClear.Text = "重填";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(56, 24);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbDeclare
            // 
            this.tsbDeclare.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeclare.Image")));
            this.tsbDeclare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeclare.Name = "tsbDeclare";
            this.tsbDeclare.Size = new System.Drawing.Size(56, 24);
            this.tsbDeclare.Text = "申报";
            this.tsbDeclare.Click += new System.EventHandler(this.tsbDeclare_Click);
            // 
            // tsbResetDeclare
            // 
            this.tsbResetDeclare.Image = ((System.Drawing.Image)(resources.GetObject("tsbResetDeclare.Image")));
            this.tsbResetDeclare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbResetDeclare.Name = "tsbResetDeclare";
            this.tsbResetDeclare.Size = new System.Drawing.Size(80, 24);
            this.tsbResetDeclare.Text = "申报重置";
            this.tsbResetDeclare.Click += new System.EventHandler(this.tsbResetDeclare_Click);
            // 
            // tsbFeedback
            // 
            this.tsbFeedback.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeedback.Image")));
            this.tsbFeedback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeedback.Name = "tsbFeedback";
            this.tsbFeedback.Size = new System.Drawing.Size(56, 24);
            this.tsbFeedback.Text = "反馈";
            this.tsbFeedback.Click += new System.EventHandler(this.tsbFeedback_Click);
            // 
            // tsbFormula
            // 
            this.tsbFormula.Checked = true;
            this.tsbFormula.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbFormula.Image = Properties.Resources.Formula;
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
            this.tsbTBSM.Image = Properties.Resources._15;
            this.tsbTBSM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTBSM.Name = "tsbTBSM";
            this.tsbTBSM.Size = new System.Drawing.Size(80, 24);
            this.tsbTBSM.Text = "填报说明";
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
            // tsbExport
            // 
            this.tsbExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbExport.Image")));
            this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(56, 24);
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // tsbFullScreen
            // 
            this.tsbFullScreen.Image = Properties.Resources._29;
            this.tsbFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Size = new System.Drawing.Size(56, 24);
            this.tsbFullScreen.Text = "全屏";
            this.tsbFullScreen.Click += new System.EventHandler(this.tsbFullScreen_Click);
            // 
            // scTBSM
            // 
            this.scTBSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTBSM.Location = new System.Drawing.Point(0, 27);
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
            this.scTBSM.Size = new System.Drawing.Size(1022, 509);
            this.scTBSM.SplitterDistance = 288;
            this.scTBSM.TabIndex = 27;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(1022, 288);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.8D;
            this.fpSpread1.DialogKey += new FarPoint.Win.Spread.DialogKeyEventHandler(this.fpSpread1_DialogKey);
            this.fpSpread1.SheetTabClick += new FarPoint.Win.Spread.SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new System.EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_EditChange);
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
            this.tcInfo.Size = new System.Drawing.Size(1022, 217);
            this.tcInfo.TabIndex = 2;
            // 
            // tpTBSM
            // 
            this.tpTBSM.Controls.Add(this.txtTBSM);
            this.tpTBSM.Location = new System.Drawing.Point(4, 4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new System.Windows.Forms.Padding(3);
            this.tpTBSM.Size = new System.Drawing.Size(1014, 191);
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
            this.txtTBSM.Size = new System.Drawing.Size(1008, 185);
            this.txtTBSM.TabIndex = 0;
            // 
            // tpBXX
            // 
            this.tpBXX.Controls.Add(this.dgvBXX);
            this.tpBXX.Location = new System.Drawing.Point(4, 4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new System.Windows.Forms.Padding(3);
            this.tpBXX.Size = new System.Drawing.Size(1014, 191);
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
            this.colTS_BB_BXXBSM,
            this.colIsMust,
            this.colIsSaved});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(3, 3);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(1008, 185);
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
            // colTS_BB_BXXBSM
            // 
            this.colTS_BB_BXXBSM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colTS_BB_BXXBSM.DataPropertyName = "TS_BB_BXX.BSM";
            this.colTS_BB_BXXBSM.HeaderText = "报表名称";
            this.colTS_BB_BXXBSM.Name = "colTS_BB_BXXBSM";
            this.colTS_BB_BXXBSM.ReadOnly = true;
            this.colTS_BB_BXXBSM.Width = 78;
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
            this.tpSHJG.Size = new System.Drawing.Size(1014, 191);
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
            this.dgvSHJG.Size = new System.Drawing.Size(1008, 185);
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
            // frmTS_CW_SYDWKJZD_TY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1022, 536);
            this.Controls.Add(this.scTBSM);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTS_CW_SYDWKJZD_TY";
            this.Text = "适用执行体育事业单位会计制度的单位";
            this.Load += new System.EventHandler(this.frmTS_CW_SYDWKJZD_TY_Load);
            this.Shown += new System.EventHandler(this.frmTS_CW_SYDWKJZD_TY_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.scTBSM.Panel1.ResumeLayout(false);
            this.scTBSM.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).EndInit();
            this.scTBSM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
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

        /// <summary>
        /// Sets the filing window from CW_YJNBZ: 1 is month, 2 is quarter, 3 is year, and any other
        /// value is month.
        /// </summary>
        public void init_var()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
                case 2:
                    sq_start = TS_SB_Date.SeasonStartString;
                    sq_stop = TS_SB_Date.SeasonEndString;
                    break;
                case 3:
                    sq_start = TS_SB_Date.YearStartString;
                    sq_stop = TS_SB_Date.YearEndString;
                    break;
                default:
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
            }
            // The array is sized here. LoadCWBB1 later replaces it rather than filling these
            // slots.
            zcfzb = new string[150];
        }

        /// <summary>
        /// 加载表数据
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            //加载表数据
            pubXMLFileLst.Clear();
            // Fetches the report definitions for code 929, the same code that is passed to the
            // selection query below, and sorts them by OrderNo. Save_SB_All and tsbExport_Click
            // read pubXMLFileLst[i] for the progress text of sheet i, so they rely on this order
            // matching the sheet order.
            List<TS_BB_BXX> tbbBXXLst = BLLInstance.CreateTS_BB_BXX().GetModelList(929);
            // OrderBy is stable, so reports with equal OrderNo keep the order the store returned.
            tbbBXXLst = tbbBXXLst.OrderBy(r => r.OrderNo).ToList();
            for (int j = 0; j < tbbBXXLst.Count; j++)
            {
                // Both IsMust and IsVisible come from the same IsMust test, so required reports
                // start visible and optional ones start hidden. Both load flags start false, so
                // layout and data load only when a sheet is first activated. Path.Combine returns
                // XmlPath alone when it is already rooted.
                TS_XMLFileInfoEx ttxbx = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = tbbBXXLst[j],
                    PathAbsolute = System.IO.Path.Combine(Application.StartupPath + @"\TaxService\BBBY", tbbBXXLst[j].XmlPath),
                    IsMust = tbbBXXLst[j].IsMust == (int)EnumTS_BB_BXXIsMust.IsMust ? true : false,
                    IsVisible = tbbBXXLst[j].IsMust == (int)EnumTS_BB_BXXIsMust.IsMust ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(ttxbx);
            }

            /* 隐藏表
             */
            string bbzq = String.Empty;
            // Same month, quarter or year mapping as init_var, but the result is the single-period
            // key that the stored selection is filed under.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    bbzq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bbzq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bbzq = TS_SB_Date.YearString;
                    break;
                default:
                    bbzq = TS_SB_Date.MonthString;
                    break;
            }
            // Selection rows saved for this taxpayer and period. They can only switch reports to
            // visible, so a required report is never hidden by the selection.
            List<TS_BB_BXXSel> tbbBXXSelLst = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 929, bbzq);
            for (int j = 0; j < tbbBXXSelLst.Count; j++)
            {
                // The first report with a matching BDH is made visible. Later duplicates are not
                // changed.
                for (int k = 0; k < pubXMLFileLst.Count; k++)
                {
                    if (tbbBXXSelLst[j].BDH == pubXMLFileLst[k].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[k].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 加载窗体
        /// </summary>
        private void frmTS_CW_SYDWKJZD_TY_Load(object sender, EventArgs e)
        {
            // Only ITS changes the toolbar here. Normal, and any other value, leave Declare
            // visible.
            switch (ModuleType)
            {
                case EnumModuleType.Normal:
                    break;
                case EnumModuleType.ITS:
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
                default:
                    break;
            }
            // Lets the visibility changes paint before the layout work below.
            Application.DoEvents();

            // Starts with the instructions panel hidden. tsbTBSM_Click and tsbDeclare_Click open
            // it later.
            scTBSM.Panel2Collapsed = true;
            // Two thirds of the height, using integer division. For example, 509 / 3 = 169, and
            // 169 * 2 = 338.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // Turned off so that binding a list in tsbDeclare_Click shows only the designer
            // columns, not one column per property of the bound rows.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // Feedback stays hidden whatever the module type.
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// 窗体显示
        /// </summary>
        private void frmTS_CW_SYDWKJZD_TY_Shown(object sender, EventArgs e)
        {
            //加载表数据
            LoadTS_XMLFileInfo();
            // Sheets are built only after the list has been loaded. Setting the flag and calling
            // the handler directly then loads the first active sheet.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // Only when QYDM equals 22 is the hint about changing the statement category shown,
            // once each time the form is shown.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// 加载表sheet数据
        /// </summary>
        private void LoadTS_XMLFileInfo(int inBDH)
        {
            // A fresh SheetView is the fallback target when no sheet in the workbook carries
            // inBDH.
            SheetView sv_bb = new SheetView();

            // If no sheet carries the tag, sv_bb stays an empty SheetView and the Load methods
            // write into a detached sheet.
            for (int j = 0; j < fpSpread1.Sheets.Count; j++)
            {
                // The loop does not break, so if two sheets share a tag, the last one wins.
                if ((int)fpSpread1.Sheets[j].Tag == inBDH)
                {
                    sv_bb = fpSpread1.Sheets[j];
                }
            }

            for (int j = 0; j < pubXMLFileLst.Count; j++)
            {
                if (pubXMLFileLst[j].TS_BB_BXX.BDH == inBDH)
                {
                    // The layout must be in place before values are written by row and column.
                    if (!pubXMLFileLst[j].IsLoadXML)
                    {
                        // The exception is thrown before IsLoadData is set, so the same sheet is
                        // tried again on the next activation.
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            for (int j = 0; j < pubXMLFileLst.Count; j++)
            {
                if (pubXMLFileLst[j].TS_BB_BXX.BDH == inBDH)
                {
                    //重置公式开关
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    //加载表
                    if (pubXMLFileLst[j].IsLoadData)
                    {
                        // Already loaded: the cells keep whatever the user has typed since, so
                        // unsaved edits survive switching between sheets. When no entry carries
                        // inBDH, this loop ends without marking anything, and the switch below
                        // runs again on every call.
                        return;
                    }
                    // Set before the load runs, so a load that throws is not retried on the next
                    // switch.
                    pubXMLFileLst[j].IsLoadData = true;
                    break;
                }
            }

            // 99101 is the balance sheet, 99102 the income and expenditure statement, and 99103
            // the fiscal subsidy statement. Any other tag loads no data.
            switch (inBDH)
            {
                case 99101:
                    this.LoadCWBB1(sv_bb);  //资产负债表
                    break;
                case 99102:
                    this.LoadCWBB2(sv_bb);  //收入支出表
                    break;
                case 99103:
                    this.LoadCWBB3(sv_bb);  //财政补助表
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fills the balance sheet. Header cells go to the active sheet, and stored figures go into
        /// sv, matched by line number. Each row holds an asset line (columns 1–3) and a liability
        /// line (columns 5–7).
        /// </summary>
        private void LoadCWBB1(SheetView sv)
        {
            //计算检查情况
            int jsjcqk = PublicInfo.Sys_Comp.CW_YJNBZ;   //计算检查情况
            // CW_YJNBZ gives the reporting period: 1 is month, 2 is quarter, 3 is year, and any
            // other value is treated as month. sqstart is the period key for the stored header.
            string sqstart = null;
            string sqstop = string.Empty;
            switch (jsjcqk)
            {
                case 1:
                    sqstart = TS_SB_Date.MonthString;
                    sqstop = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sqstart = TS_SB_Date.SeasonString;
                    sqstop = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sqstart = TS_SB_Date.YearString;
                    sqstop = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sqstart = TS_SB_Date.MonthString;
                    sqstop = TS_SB_Date.MonthSpanString;
                    break;
            }

            //初始化
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // Shows the period span text from character 7 onward.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = sqstop.ToString().Substring(7);
            // Registration number and name go into the header of the active sheet. This method is
            // reached through ActiveSheetChanged, so the active sheet is the one being loaded.
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            //取得申报表
            TS_BB_BSY tbbbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99101, sqstart);

            if (tbbbsy != null)
            {
                // Restores the formula-check switch stored with the statement. Calling the handler
                // directly writes the flag into the file list and applies it.
                if (tbbbsy.SFGSJY == (int)EnumTS_BB_SFGSJY.Used)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    // Setting Checked to the value it already has raises no CheckedChanged, which
                    // is why the handler is called explicitly in both branches.
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                // Loads every stored line under this header's BXH, passed as a text filter to
                // GetModelList.
                IList<TS_CW_SYDWKJZD_TY_Zcfzb> zcfzb = BLLInstance.CreateTS_CW_SYDWKJZD_TY_Zcfzb().GetModelList("BXH=" + tbbbsy.BXH);

                // Rows 5–41 match the range written by SaveSheet1. Changing one range without the
                // other would drop or miss lines.
                for (int j = 5; j <= 41; j++)
                {
                    // The line numbers come from the layout's columns 1 and 5, not from the store.
                    // A stored line whose LC appears nowhere in the layout is therefore never
                    // shown.
                    int zclc = TS_DataConvert.GetInt32FromCellText(sv.Cells[j, 1].Text);
                    int fzlc = TS_DataConvert.GetInt32FromCellText(sv.Cells[j, 5].Text);
                    // Every row scans all stored lines. With the 37 rows 5–41 and, say, 60 stored
                    // lines, that is 2,220 comparisons. If two stored lines share an LC, the later
                    // one in the list overwrites the earlier one's cells.
                    for (int i = 0; i < zcfzb.Count; i++)
                    {
                        if (zcfzb[i].LC == zclc)
                        {
                            sv.Cells[j, 2].Text = zcfzb[i].NCS.ToString();
                            sv.Cells[j, 3].Text = zcfzb[i].QMS.ToString();
                        }
                        if (zcfzb[i].LC == fzlc)
                        {
                            sv.Cells[j, 6].Text = zcfzb[i].NCS.ToString();
                            sv.Cells[j, 7].Text = zcfzb[i].QMS.ToString();
                        }
                    }
                }
            }
            else
            {
                // No stored statement yet, so formula checking starts on.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }

            // Keeps a snapshot of the loaded sheet in the zcfzb field. The arguments 3, 7 and 34
            // are passed through as they are.
            this.zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            //申报状态
            FpSOperater.DisplayBBZT(fpSpread1, sqstart);
        }

        /// <summary>
        /// Fills the income and expenditure statement. The period text goes to header cell [3,2],
        /// and there is no date cell, unlike the balance sheet. Stored BYS and BNLJ fill columns 2
        /// and 3 by matching the line number in column 1.
        /// </summary>
        private void LoadCWBB2(SheetView sv)
        {
            //计算检查情况
            int jsjcqk = PublicInfo.Sys_Comp.CW_YJNBZ;   //计算检查情况
            // sqstop is used only for the header text, from character 7 on. A span string shorter
            // than 7 characters makes Substring throw, and that exception leaves
            // LoadTS_XMLFileInfo(int) after IsLoadData has already been set to true.
            string sqstart = null;
            string sqstop = string.Empty;
            switch (jsjcqk)
            {
                case 1:
                    sqstart = TS_SB_Date.MonthString;
                    sqstop = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sqstart = TS_SB_Date.SeasonString;
                    sqstop = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sqstart = TS_SB_Date.YearString;
                    sqstop = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sqstart = TS_SB_Date.MonthString;
                    sqstop = TS_SB_Date.MonthSpanString;
                    break;
            }

            //初始化
            fpSpread1.ActiveSheet.Cells[3, 2].Text = sqstop.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            //取得申报表
            TS_BB_BSY tbbbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99102, sqstart);
            // As in LoadCWBB1, a period with no stored header starts with formula checking on, and
            // the cells keep their layout text.
            if (tbbbsy != null)
            {
                if (tbbbsy.SFGSJY == (int)EnumTS_BB_SFGSJY.Used)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                // Lines for this header, fetched through the same BXH filter as the balance sheet
                // uses.
                IList<TS_CW_SYDWKJZD_TY_Srzcb_yb> srzcb = BLLInstance.CreateTS_CW_SYDWKJZD_TY_Srzcb_yb().GetModelList("BXH=" + tbbbsy.BXH);

                // With a header but no lines, the value cells are left as the layout has them.
                if (srzcb.Count > 0)
                {
                    // Rows 5–29 match the range written by SaveSheet2.
                    for (int j = 5; j <= 29; j++)
                    {
                        int xmlc = TS_DataConvert.GetInt32FromCellText(sv.Cells[j, 1].Text);
                        for (int i = 0; i < srzcb.Count; i++)
                        {
                            // Line numbers are compared as integers read from the cell text. A
                            // later stored line with the same LC overwrites an earlier one.
                            if (srzcb[i].LC == xmlc)
                            {
                                sv.Cells[j, 2].Text = srzcb[i].BYS.ToString();
                                sv.Cells[j, 3].Text = srzcb[i].BNLJ.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            //申报状态
            FpSOperater.DisplayBBZT(fpSpread1, sqstart);
        }

        private void LoadCWBB3(SheetView sv)
        {
            //计算检查情况
            int jsjcqk = PublicInfo.Sys_Comp.CW_YJNBZ;   //计算检查情况
            string sqstart = null;
            string sqstop = string.Empty;
            switch (jsjcqk)
            {
                case 1:
                    sqstart = TS_SB_Date.MonthString;
                    sqstop = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sqstart = TS_SB_Date.SeasonString;
                    sqstop = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sqstart = TS_SB_Date.YearString;
                    sqstop = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sqstart = TS_SB_Date.MonthString;
                    sqstop = TS_SB_Date.MonthSpanString;
                    break;
            }

            //初始化
            fpSpread1.ActiveSheet.Cells[3, 2].Text = sqstop.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            //取得申报表
            TS_BB_BSY tbbbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99103, sqstart);
            if (tbbbsy != null)
            {
                if (tbbbsy.SFGSJY == (int)EnumTS_BB_SFGSJY.Used)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_SYDWKJZD_TY_Czbzsrzcb> czbsrzc = BLLInstance.CreateTS_CW_SYDWKJZD_TY_Czbzsrzcb().GetModelList("BXH=" + tbbbsy.BXH);

                if (czbsrzc.Count > 0)
                {
                    // Rows 5–51 match the range written by SaveSheet3.
                    for (int j = 5; j <= 51; j++)
                    {
                        int xmlc = TS_DataConvert.GetInt32FromCellText(sv.Cells[j, 1].Text);
                        // Lines 15–40 carry both the current-year and the prior-year value. All
                        // other lines load only the current-year value into column 2.
                        if (xmlc >= 15 && xmlc <= 40)
                        {
                            for (int i = 0; i < czbsrzc.Count; i++)
                            {
                                if (czbsrzc[i].LC == xmlc)
                                {
                                    sv.Cells[j, 2].Text = czbsrzc[i].BNS.ToString();
                                    sv.Cells[j, 3].Text = czbsrzc[i].SNS.ToString();
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < czbsrzc.Count; i++)
                            {
                                if (czbsrzc[i].LC == xmlc)
                                {
                                    sv.Cells[j, 2].Text = czbsrzc[i].BNS.ToString();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            //申报状态
            FpSOperater.DisplayBBZT(fpSpread1, sqstart);
        }

        /// <summary>
        /// 保存前检查数据
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Only the balance sheet is checked, and only while formula checking is on. Every
            // other statement always passes. The check reads tsbFormula's current state, which
            // follows the sheet loaded or toggled most recently, not a flag stored for sv.
            decimal d1 = 0, d2 = 0, d3 = 0, d4 = 0;
            if (tsbFormula.Checked)
            {
                if ((int)sv.Tag == 99101)
                {
                    d1 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 2].Text);
                    d2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 6].Text);
                    d3 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 3].Text);
                    d4 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 7].Text);

                    // Row 41 holds the two totals. For example, 1,000 against 1,000 in the opening
                    // columns with 500 against 600 in the closing columns fails, shows the warning
                    // and returns false.
                    if (d1 != d2 || d3 != d4)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n32行数据不等于63行数据");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so its text is read by the check and the save.
            fpSpread1.StopCellEditing();
            try
            {
                // A failed check shows its own warning and returns before any write and before the
                // operation log.
                if (!this.Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                // Each known statement code goes to its own saver. A sheet with any other tag
                // writes nothing but still reaches the success message.
                if ((int)fpSpread1.ActiveSheet.Tag == 99101)
                {
                    this.SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99102)
                {
                    this.SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99103)
                {
                    this.SaveSheet3(fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");

                // Reached only if the save did not throw. After a failure the sheet stays marked
                // as edited, and filing stays blocked.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                // The failure is logged and reported, and execution then goes on to the operation
                // log.
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            // Written after a successful save and after a caught failure, but not after a failed
            // check, which returns earlier.
            new Common.Public.PublicInfo().AddOprLog("财务报表-事业单位会计制度-体育事业单位-保存数据");
        }

        /// <summary>
        /// Saves the balance sheet. The header record for this period is created if missing, and
        /// its formula-check flag is updated. Then all of its line rows are replaced in a single
        /// DeleteAddTran call.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            // The sheet's own tag is used to look up the formula flag, while the header code 99101
            // is fixed.
            int bdh = (int)sheet.Tag;

            //计算检查情况
            int jsjcqk = PublicInfo.Sys_Comp.CW_YJNBZ;   //计算检查情况
            string sqstart = null;
            switch (jsjcqk)
            {
                case 1:
                    sqstart = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sqstart = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sqstart = TS_SB_Date.YearString;
                    break;
                default:
                    sqstart = TS_SB_Date.MonthString;
                    break;
            }

            // The header is unique per registration number, statement code and period key. Its BXH
            // links the line rows to it.
            TS_BB_BSY tbbbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99101, sqstart);

            // No header exists yet for this taxpayer, statement and period.
            if (tbbbsy == null)//新建解报表
            {
                // QSSJ and JZSJ are stored empty and LRSJ is set to the current time. The formula
                // flag comes from the per-sheet entry, not from the button.
                TS_BB_BSY tempBSY = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99101,
                    SSSQ = sqstart,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(tempBSY);
                // Read back after Add so that tbbbsy carries the BXH the store assigned. The line
                // rows are keyed on it.
                tbbbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99101, sqstart);
            }

            // If the read-back still finds no header, nothing is saved, but the operation log and
            // the status refresh below still run.
            if (tbbbsy != null)
            {
                // Runs for both new and existing headers, so the stored flag always follows the
                // current switch.
                tbbbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                // The update also runs for a header created just now. That is how the flag follows
                // the switch at every save.
                BLLInstance.CreateTS_BB_BSY().Update(tbbbsy);

                List<TS_CW_SYDWKJZD_TY_Zcfzb> zcfzbLst = new List<TS_CW_SYDWKJZD_TY_Zcfzb>();
                TS_CW_SYDWKJZD_TY_Zcfzb temptr = null;

                // Rows 5–41, asset side: item in column 0, line number in column 1, and the two
                // values in columns 2 and 3.
                for (int j = 5; j <= 41; j++)
                {
                    // For example, row 10 with "3" in column 1 and "40" in column 5 gives two
                    // records, LC 3 with columns 2–3 and LC 40 with columns 6–7, both under the
                    // same BXH.
                    temptr = new TS_CW_SYDWKJZD_TY_Zcfzb();
                    temptr = new TS_CW_SYDWKJZD_TY_Zcfzb()
                    {
                        BXH = tbbbsy.BXH,
                        XM = sheet.Cells[j, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[j, 1].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 2].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 3].Text)
                    };
                    // Rows whose line-number cell is empty or zero are headings or blank rows and
                    // are not stored.
                    if (temptr.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    zcfzbLst.Add(temptr);
                }

                // The same rows again for the liability side, in columns 4–7. Each spreadsheet row
                // can give up to two stored lines.
                for (int j = 5; j <= 41; j++)
                {
                    temptr = new TS_CW_SYDWKJZD_TY_Zcfzb();
                    temptr = new TS_CW_SYDWKJZD_TY_Zcfzb()
                    {
                        BXH = tbbbsy.BXH,
                        XM = sheet.Cells[j, 4].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[j, 5].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 6].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 7].Text)
                    };
                    if (temptr.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    zcfzbLst.Add(temptr);
                }
                // Deletes every stored row for this BXH and then inserts the list. A list with
                // nothing in it leaves the statement with no rows.
                BLLInstance.CreateTS_CW_SYDWKJZD_TY_Zcfzb().DeleteAddTran(tbbbsy.BXH, zcfzbLst);
            }

            // Logged whenever this method returns normally, including when no header could be
            // found.
            new Common.Public.PublicInfo().AddOprLog("财务报表-体育事业单位会计制度-资产负债表-保存数据");

            //申报状态
            FpSOperater.DisplayBBZT(fpSpread1, sqstart);
        }

        /// <summary>
        /// Saves the income and expenditure statement in the same pattern. Rows 5–29 give a
        /// current-period value (BYS) and a year-to-date value (BNLJ).
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;

            //计算检查情况
            int jsjcqk = PublicInfo.Sys_Comp.CW_YJNBZ;   //计算检查情况
            string sqstart = null;
            switch (jsjcqk)
            {
                case 1:
                    sqstart = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sqstart = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sqstart = TS_SB_Date.YearString;
                    break;
                default:
                    sqstart = TS_SB_Date.MonthString;
                    break;
            }

            // The same header lookup with code 99102. An existing header is reused, so BXH stays
            // stable across saves.
            TS_BB_BSY tbbbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99102, sqstart);

            if (tbbbsy == null)//新建解报表
            {
                TS_BB_BSY tempBSY = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99102,
                    SSSQ = sqstart,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(tempBSY);
                // Read back after Add, because the new BXH is only known once it has been stored.
                tbbbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99102, sqstart);
            }

            if (tbbbsy != null)
            {
                tbbbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(tbbbsy);

                List<TS_CW_SYDWKJZD_TY_Srzcb_yb> srzcb_ybLst = new List<TS_CW_SYDWKJZD_TY_Srzcb_yb>();
                TS_CW_SYDWKJZD_TY_Srzcb_yb temptr = null;

                // Rows 5–29 give one record each. Column 0 is the item, column 1 the line, and
                // columns 2 and 3 hold BYS and BNLJ.
                for (int j = 5; j <= 29; j++)
                {
                    temptr = new TS_CW_SYDWKJZD_TY_Srzcb_yb();
                    temptr = new TS_CW_SYDWKJZD_TY_Srzcb_yb()
                    {
                        BXH = tbbbsy.BXH,
                        XM = sheet.Cells[j, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[j, 1].Text),
                        BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 2].Text),
                        BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 3].Text)
                    };
                    // A row with no line number, such as a heading, is skipped.
                    if (temptr.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    srzcb_ybLst.Add(temptr);
                }
                // Replaces all lines under this BXH in a single DeleteAddTran call, so lines
                // missing from the list are removed.
                BLLInstance.CreateTS_CW_SYDWKJZD_TY_Srzcb_yb().DeleteAddTran(tbbbsy.BXH, srzcb_ybLst);
            }

            new Common.Public.PublicInfo().AddOprLog("财务报表-体育事业单位会计制度-收入支出表-月报-保存数据");

            //申报状态
            FpSOperater.DisplayBBZT(fpSpread1, sqstart);
        }

        /// <summary>
        /// Saves the fiscal subsidy statement in the same pattern. Rows 5–51 give BNS and SNS.
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;

            //计算检查情况
            int jsjcqk = PublicInfo.Sys_Comp.CW_YJNBZ;   //计算检查情况
            string sqstart = null;
            switch (jsjcqk)
            {
                case 1:
                    sqstart = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sqstart = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sqstart = TS_SB_Date.YearString;
                    break;
                default:
                    sqstart = TS_SB_Date.MonthString;
                    break;
            }

            // The same header lookup with code 99103.
            TS_BB_BSY tbbbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99103, sqstart);

            if (tbbbsy == null)//新建解报表
            {
                TS_BB_BSY tempBSY = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99103,
                    SSSQ = sqstart,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(tempBSY);
                tbbbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99103, sqstart);
            }

            if (tbbbsy != null)
            {
                tbbbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(tbbbsy);

                List<TS_CW_SYDWKJZD_TY_Czbzsrzcb> czbzsrzcbLst = new List<TS_CW_SYDWKJZD_TY_Czbzsrzcb>();
                TS_CW_SYDWKJZD_TY_Czbzsrzcb temptr = null;

                for (int j = 5; j <= 51; j++)
                {
                    temptr = new TS_CW_SYDWKJZD_TY_Czbzsrzcb();
                    temptr = new TS_CW_SYDWKJZD_TY_Czbzsrzcb()
                    {
                        BXH = tbbbsy.BXH,
                        XM = sheet.Cells[j, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[j, 1].Text),
                        BNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 2].Text),
                        SNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 3].Text)
                    };
                    if (temptr.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    czbzsrzcbLst.Add(temptr);
                }
                // Replaces every line of this statement for the period in one DeleteAddTran call.
                BLLInstance.CreateTS_CW_SYDWKJZD_TY_Czbzsrzcb().DeleteAddTran(tbbbsy.BXH, czbzsrzcbLst);
            }

            new Common.Public.PublicInfo().AddOprLog("财务报表-体育事业单位会计制度-财政补助收入支出表-保存数据");

            //申报状态
            FpSOperater.DisplayBBZT(fpSpread1, sqstart);
        }

        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            // Enter moves to the next cell in the same way Tab does.
            if (e.KeyData == Keys.Return)
            {
                // SendWait blocks until the Tab keystroke has been processed, so focus has moved
                // before the handler returns.
                SendKeys.SendWait("{Tab}");
            }
        }

        private void LoadSQSJDB()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            foreach (TS_XMLFileInfoEx temp in pubXMLFileLst)
            {
                if ((int)sv.Tag == 9901)
                {

                }
            }
        }

        /// <summary>
        /// SpreadSheet控件 - Sheet表切换事件
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // ActiveSheet is null when the workbook has no sheets, for example before the sheets
            // are built.
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            // Programmatic changes of ActiveSheet are ignored unless a tab click, or a direct call
            // to fpSpread1_SheetTabClick, set the flag first. Save_SB_All relies on this when it
            // switches to a failing sheet without reloading it.
            if (!bIsClickSheet)
            {
                return;
            }

            // The flag is reset before loading, so any ActiveSheetChanged raised during the load
            // does nothing. A load that throws also leaves the flag false.
            bIsClickSheet = false;
            //加载Sheet表对应的Xml文件
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            //加载表数据
            LoadTS_XMLFileInfo((int)fpSpread1.ActiveSheet.Tag);

            //加载填报说明
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            //加载申报状态
            int jsjcqk = PublicInfo.Sys_Comp.CW_YJNBZ;   //计算检查情况
            // Same period key as the savers use, so the lock matches the filing record of the
            // period being edited.
            string sqstart = string.Empty;
            switch (jsjcqk)
            {
                case 1:
                    sqstart = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sqstart = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sqstart = TS_SB_Date.YearString;
                    break;
                default:
                    sqstart = TS_SB_Date.MonthString;
                    break;
            }
            // Locks the cells again when the current period already has a filing record, so
            // switching sheets never leaves a filed statement editable.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_SYDWKJZD).ToString(), sqstart);
        }

        /// <summary>
        /// Only raises the flag. The real loading happens in ActiveSheetChanged, which follows the
        /// click. Save_SB_All and tsbExport_Click call this directly to force a load.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        #region ITS_BB_DeclareState 成员

        /// <summary>
        /// Reports unsaved edits to the caller that holds this form through its declare-state
        /// interface. It covers every sheet in pubXMLFileLst, not just the active one.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        #endregion

        /// <summary>
        /// tsbFormula_Click also calls this directly with null arguments, which the body never
        /// reads.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit marks the active sheet as unsaved. Declaring refuses to file while any
            // sheet is in this state.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            //第一步：公式检查
            if (tsbFormula.Checked)
            {

            }
            //第二部：计算检查情况
            SheetView sv = fpSpread1.ActiveSheet;
        }

        /// <summary>
        /// 重填
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            //计算检查情况
            int jsjcqk = PublicInfo.Sys_Comp.CW_YJNBZ;   //计算检查情况
            // The period key that TS_SB_Declare.IfCanEditMsg checks for the active statement.
            string sqstart = string.Empty;
            switch (jsjcqk)
            {
                case 1:
                    sqstart = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sqstart = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sqstart = TS_SB_Date.YearString;
                    break;
                default:
                    sqstart = TS_SB_Date.MonthString;
                    break;
            }
            // Stops when the statement for this period can no longer be edited.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, sqstart))
            {
                return;
            }

            // Nothing is cleared unless the user confirms.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                // Commits the open edit first, so the clear does not leave an edit pending
                // afterwards.
                fpSpread1.StopCellEditing();
                // Only the active sheet's cells change. This handler writes nothing to the store,
                // so the cleared sheet replaces the stored figures only when it is saved.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// 申报重置
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            //计算检查情况
            int jsjcqk = PublicInfo.Sys_Comp.CW_YJNBZ;   //计算检查情况
            // The same period key that tsbDeclare_Click uses when it locks the sheets.
            string sqstart = null;
            switch (jsjcqk)
            {
                case 1:
                    sqstart = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sqstart = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sqstart = TS_SB_Date.YearString;
                    break;
                default:
                    sqstart = TS_SB_Date.MonthString;
                    break;
            }

            // One filing record covers the whole statement category for the period, not a single
            // sheet, so resetting it reopens every statement of this set.
            DeclarationInfo tssbsbxx = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((int)EnumTS_SB_SZLB.CW_SYDWKJZD).ToString(), sqstart);

            //判断申报状态
            if (tssbsbxx != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    // Deletes the filing record by BXH, then refreshes the status display before
                    // unlocking the cells.
                    new BLL.TS_SB_SBXX().Delete(tssbsbxx.BXH);
                    //申报状态
                    FpSOperater.DisplayBBZT(fpSpread1, sqstart);

                    //清空锁定
                    for (int j = 0; j < fpSpread1.ActiveSheet.RowCount; j++)
                    {
                        for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                        {
                            // Called for every cell so that no editor stays open while focus and
                            // colour are reset.
                            fpSpread1.StopCellEditing();
                            fpSpread1.ActiveSheet.Cells[j, i].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[j, i].ForeColor = Color.Black;
                        }
                    }

                    MessageEx.ShowOkMsg("申报重置成功！");
                }
            }
            else
            {
                // Nothing is filed for this period, so there is nothing to reset.
                MessageEx.ShowWarnMsg("无申报记录，请核实！");
            }
        }

        /// <summary>
        /// 保存所有报表数据
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the open editor so its text is included in the full save.
            fpSpread1.StopCellEditing();
            this.Save_SB_All();
        }

        /// <summary>
        /// Saves every sheet in three passes. Pass one forces each sheet to load, so none is saved
        /// empty. Pass two checks every loaded sheet and stops at the first failure. Pass three
        /// saves. Nothing is written unless every loaded sheet passes.
        /// </summary>
        private void Save_SB_All()
        {
            // 进度条
            Common.Utility.frmProgress fp = new Common.Utility.frmProgress();

            //检查填表情况
            try
            {
                //第一步：先加载数据

                // 进度条
                fp = new Common.Utility.frmProgress() { ProValue = 0, Text = "正在保存报表..." };

                // First pass, to load. The progress value is i * 100 / Sheets.Count in integer
                // division, so with 3 sheets it reads 0, 33 and 66.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    //进度条
                    fp.ProValue = (i) * 100 / fpSpread1.Sheets.Count;
                    // Progress text comes from pubXMLFileLst[i], which assumes the list and the
                    // sheets are in the same order.
                    fp.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

                    try
                    {
                        // Sets bIsClickSheet so that the ActiveSheetChanged call below really
                        // loads the sheet.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A sheet that fails to load is logged and stops the whole save, so no
                        // sheet is saved with blank or partial figures.
                        Common.Utility.Log.Error(ex);
                        throw;
                    }
                }
                //进度条
                fp.Close();

                // Second pass, to check. Nothing has been written yet, so a failing check leaves
                // the store untouched.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // If no entry carries this sheet's tag, FirstOrDefault returns null, the
                    // IsLoadData read throws, and the outer catch reports the error.
                    TS_XMLFileInfoEx temp = pubXMLFileLst.FirstOrDefault(temp2 => temp2.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Sheets that were never loaded are not checked, because their cells hold no
                    // stored figures.
                    if (!temp.IsLoadData)
                    {
                        continue;
                    }

                    if (!this.Check_Data(fpSpread1.Sheets[i]))
                    {
                        // Brings the failing sheet to the front so the warning from Check_Data
                        // refers to the visible sheet.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        // Returns before the save pass and before the operation log.
                        return;
                    }
                }

                //第一步：先保存数据

                // 进度条
                fp = new Common.Utility.frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                // A new progress form is shown for the save pass.
                fp.Show();

                // Third pass, to save. The sheets are saved in workbook order, and each saver
                // commits on its own, so a failure partway leaves the earlier sheets saved.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    //进度条
                    fp.ProValue = (i) * 100 / fpSpread1.Sheets.Count;
                    fp.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    if ((int)fpSpread1.Sheets[i].Tag == 99101)
                    {
                        this.SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99102)
                    {
                        this.SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99103)
                    {
                        this.SaveSheet3(fpSpread1.Sheets[i]);
                    }

                    // Clears the unsaved flag per sheet, so a failure partway through leaves the
                    // later sheets still marked as edited.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                //进度条
                fp.Close();

                // Brings this form back to the front after the progress form closes, so the
                // message appears over it.
                this.Activate();
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                // Closes whichever progress form is current when the error happens.
                fp.Close();

                Common.Utility.Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }

            // Logged after success and after a caught failure, but not after a failed check, which
            // returns earlier.
            new Common.Public.PublicInfo().AddOprLog("财务报表-事业单位会计制度-体育事业单位-全部保存数据");
        }

        /// <summary>
        /// 申报
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Filing is refused while any sheet has unsaved edits.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            // The filing itself runs in this modal dialog. Its LstReport and LstResult are read
            // after it closes.
            frmTS_SB_Declare frm = new frmTS_SB_Declare();
            frm.EnumTS_SB_SZ = EnumTS_SB_SZLB.CW_SYDWKJZD;
            frm.ShowDialog();

            // Required reports that are still unsaved after the declare dialog are listed under
            // table info. Audit results are listed after them and take the selected tab when both
            // exist.
            List<TS_SB_SBReport> lst1 = frm.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
            if (lst1.Count > 0)
            {
                dgvBXX.DataSource = lst1;
                tcInfo.SelectedTab = tpBXX;
            }

            // When both lists are non-empty, this later assignment decides the selected tab.
            if (frm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            // The bottom panel opens and the instructions button is checked, so that
            // tsbTBSM_Click's toggle stays in step with the panel.
            if (lst1.Count > 0 || frm.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                this.tsbTBSM.Checked = true;
            }

            //锁定或者解保报表填写
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                // The lock is reapplied after the dialog whatever its outcome, using the same
                // period mapping as the rest of the form.
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_SYDWKJZD).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_SYDWKJZD).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_SYDWKJZD).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_SYDWKJZD).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 选择报表
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> lst1 = new List<TS_XMLFileInfoEx>();

            //计算检查情况
            int jsjcqk = PublicInfo.Sys_Comp.CW_YJNBZ;   //计算检查情况
            string sqstart = String.Empty;
            switch (jsjcqk)
            {
                case 1:
                    sqstart = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sqstart = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sqstart = TS_SB_Date.YearString;
                    break;
                default:
                    sqstart = TS_SB_Date.MonthString;
                    break;
            }
            // The selection dialog is opened for the current period key.
            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(sqstart);
            // Reloads the list first, so the dialog starts from the stored selection.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // The dialog works on a freshly built list whose load flags are all false. The old
            // list is kept so that Cancel can restore it.
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.Item929;
            // On OK the dialog's visibility choices are taken. On Cancel the form is left as it
            // was.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> ilst = frm.pubXMLFileInfoLst;
                for (int j = 0; j < ilst.Count; j++)
                {
                    if (!ilst[j].IsVisible)
                    {
                        continue;
                    }
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].TS_BB_BXX.BJC == ilst[j].TS_BB_BXX.BJC && !pubXMLFileLst[j].IsVisible)
                        {
                            lst1.Add(ilst[j]);
                            break;
                        }
                    }
                }
                // The dialog's list replaces the form's list, and the sheets are rebuilt from it.
                pubXMLFileLst = ilst;
                // The sheets are rebuilt from the new list, whose entries must load their layout
                // and data again. Unlike Shown, this handler does not set bIsClickSheet.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                // Restores the old list, so its load flags, unsaved edits and formula flags all
                // stay as they were.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// 公式检查
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Closes any open editor before the formula mode changes.
            fpSpread1.StopCellEditing();

            // Toggling raises CheckedChanged, which stores and applies the flag. Marking the sheet
            // as edited makes the switch change count as unsaved until the next save.
            tsbFormula.Checked = !tsbFormula.Checked;
            this.fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// 公式检查
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is recorded against the active sheet's Tag. It must be written before
            // EnableFormula reads it.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);

            //写公式启动值和禁用表
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            // Red marks checking on and black marks it off. The designer sets Checked before
            // wiring this handler, so the colour is first applied when a sheet loads.
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 打开填报说明
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's checked state and the collapsed state of the panel are kept opposite,
            // so both toggle together.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // 进度条
            Common.Utility.frmProgress fp = new Common.Utility.frmProgress() { ProValue = 0, Text = "正在保存报表..." };

            // Loads every sheet before export. After the loop the last sheet is the active one.
            try
            {
                // The progress form is shown at once, because export has no separate check pass.
                fp.Show();

                // Every sheet is loaded before export so the workbook contains stored figures and
                // not just empty layouts.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    //进度条
                    fp.ProValue = (i) * 100 / fpSpread1.Sheets.Count;
                    // The progress text assumes pubXMLFileLst and the sheets share the same index
                    // order.
                    fp.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        //加载
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // Unlike Save_SB_All, a sheet that fails to load is logged and skipped,
                        // and export continues with that sheet as it stands.
                        Common.Utility.Log.Error(ex);
                    }
                }
                //进度条
                fp.Close();
            }
            catch (Exception ex)
            {
                fp.Close();

                Common.Utility.Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                // Export is skipped when loading fails outside the per-sheet handler.
                return;
            }

            //导出
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// 全屏
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // Toggles full-screen for this form, with tsbFullScreen passed along as the toggle
            // button.
            FullScreenForm.FullUnFull(this, this.tsbFullScreen);
        }

        /// <summary>
        /// Any exception from ExcelDownload is shown with its message instead of leaving the
        /// handler.
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                this.ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        private void ExcelDownload()
        {
        }

        /// <summary>
        /// Any exception from ExcelImport, such as a file that is locked or unreadable, is shown
        /// with its message.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                this.ExcelImport();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + ex.Message);
            }
        }

        private void ExcelImport()
        {
            // Offers only .xls files, the older binary format that NPOI's HSSF classes read.
            System.Windows.Forms.OpenFileDialog fileDlg = new System.Windows.Forms.OpenFileDialog();
            fileDlg.Filter = "Excel 文件(*.xls)|*.xls";
            if (fileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                NPOI.HSSF.UserModel.HSSFWorkbook excelWorkbook = null;
                NPOI.HSSF.UserModel.HSSFSheet excelSheet = null;
                // Opens the chosen .xls file read-only. Only the first worksheet is opened.
                System.IO.FileStream fs = new System.IO.FileStream(fileDlg.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                // HSSFWorkbook reads only the older binary format, so an .xlsx file given an .xls
                // name throws here, and tsbExcelImport_Click reports it.
                excelWorkbook = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);

                excelSheet = (NPOI.HSSF.UserModel.HSSFSheet)excelWorkbook.GetSheetAt(0);
            }
        }

        /// <summary>
        /// Opens the filing result dialog modally. Load hides the Feedback button in every module
        /// type.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmTS_SB_Result().ShowDialog();
        }

        #region ITS_SB_DeclareState 成员

        /// <summary>
        /// Called from outside when filing status changes. It reapplies the period lock to the
        /// sheets.
        /// </summary>
        public void UpdateSBState()
        {
            // The same period mapping as the other handlers, so the lock matches the filing record
            // that tsbDeclare_Click created.
            int jsjcqk = PublicInfo.Sys_Comp.CW_YJNBZ;   //计算检查情况
            string sqstart = string.Empty;
            switch (jsjcqk)
            {
                case 1:
                    sqstart = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sqstart = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sqstart = TS_SB_Date.YearString;
                    break;
                default:
                    sqstart = TS_SB_Date.MonthString;
                    break;
            }

            // Reapplies the lock across the workbook for this statement category and period.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_SYDWKJZD).ToString(), sqstart);
        }

        #endregion
    }
}
