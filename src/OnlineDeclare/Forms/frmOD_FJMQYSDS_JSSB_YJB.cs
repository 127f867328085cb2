/*
 * Runs a two-sheet spreadsheet form for a non-resident enterprise income tax return, with the
 * sheets told apart by their Tag: 20001 is the main return and 20002 the tax-incentive detail.
 * When the form is shown, it reads the report list from the database into pubXMLFileLst and
 * FpSOperater builds the sheets from that list. From then on, each sheet activation made while
 * bIsClickSheet is set loads that sheet's template, its saved data (once per session, guarded by
 * IsLoadData) and its filling instructions. While the formula check is on, each cell change
 * recomputes the year-to-date column from the record saved for the prior period string pubSQL. A
 * save writes one header record keyed by taxpayer ID, report number and period, then replaces all
 * of that header's line records in one DeleteAddTran call. Editing flags kept in pubXMLFileLst
 * block filing until every edited sheet is saved, and a filed record for the period locks the
 * active sheet.
 */
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.OnlineDeclare.BLLFactory;
    using Pelbevio.eTax.OnlineDeclare.ClassLib;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;

    public class frmOD_FJMQYSDS_JSSB_YJB : Form
    {
        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged. A tab click, the Shown handler, tsbSelect_Click
        /// and the save and export loops set it to request a full sheet load, and the handler
        /// clears it once the load starts.
        /// </summary>
        public bool bIsClickSheet;
        private DataGridViewTextBoxColumn colIsMust;
        private DataGridViewTextBoxColumn colIsSaved;
        private DataGridViewTextBoxColumn colOD_BB_BXXBSM;
        private DataGridViewTextBoxColumn colOrderNo;
        private DataGridViewTextBoxColumn colResultBSM;
        private DataGridViewTextBoxColumn colResultGZMS;
        private DataGridViewTextBoxColumn colResultLC;
        private DataGridViewTextBoxColumn colResultSHGX;
        private IContainer components = null;
        private DataGridView dgvBXX;
        private DataGridView dgvSHJG;
        private FpSpread fpSpread1;
        private decimal pubDivde;
        private int pubMMOrSSInt;
        private EnumMonthSeasonYear pubMonthSeasonYear;
        /// <summary>
        /// Current period string taken from OD_SB_Date.SeasonString. It keys the header records
        /// that the loaders, tsbSave_Click and tsbExtract_Click read and write, and it is passed to
        /// the report selection dialog.
        /// </summary>
        private string pubSQ;
        /// <summary>
        /// Prior period string. The year-to-date recomputation in fpSpread1_Change adds to its
        /// saved LJJE values, and when the current period has no record the loaders fall back to
        /// its figures.
        /// </summary>
        private string pubSQL;
        private string pubSQLast;
        /// <summary>
        /// Period string read only by SaveLJ in the shown code.
        /// </summary>
        private string pubSQP;
        /// <summary>
        /// Period span text written into cell (2,0) of the main sheet as its title line, both on a
        /// normal load and on a prior-period fallback.
        /// </summary>
        private string pubSQSpanString;
        /// <summary>
        /// Per-report state shared with FpSOperater and the selection dialog. Each entry pairs a
        /// report definition (OD_BB_BXX, keyed by BDH) with its template path and the flags IsMust,
        /// IsVisible, IsLoadXML and IsLoadData, plus the editing and formula flags that FpSOperater
        /// reads and writes. tsbSelect_Click replaces the whole list object, so code must read this
        /// field each time rather than keep a reference to the list.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst;
        private SplitContainer scTBSM;
        private TabControl tcInfo;
        public ToolStripButton tsbGetData;
        private ToolStripButton tsbAddLine;
        private ToolStripButton tsbClear;
        private ToolStripButton tsbDeclare;
        private ToolStripButton tsbDeleteLine;
        private ToolStripButton tsbExcelDownload;
        private ToolStripButton tsbExcelImport;
        private ToolStripButton tsbExport;
        private ToolStripButton tsbExtract;
        private ToolStripButton tsbFeedback;
        private ToolStripButton tsbFormula;
        private ToolStripButton tsbFullScreen;
        private ToolStripButton tsbPrint;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbSelect;
        private ToolStripButton tsbTBSM;
        private TabPage tpBXX;
        private TabPage tpSHJG;
        private TabPage tpTBSM;
        private ToolStrip toolStrip1;
        private TextBox txtTBSM;

        /// <summary>
        /// Period fields are first set to empty defaults. They are then overwritten from the season
        /// values of OD_SB_Date, and InitializeComponent runs last, so the controls are created
        /// only after the period state is final.
        /// </summary>
        public frmOD_FJMQYSDS_JSSB_YJB()
        {
            this.pubSQ = string.Empty;
            this.pubSQL = string.Empty;
            this.pubSQP = string.Empty;
            this.pubSQLast = string.Empty;
            this.pubSQSpanString = string.Empty;
            this.pubMMOrSSInt = 1;
            this.pubMonthSeasonYear = EnumMonthSeasonYear.Month;
            this.pubDivde = 0M;
            this.pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            this.bIsClickSheet = false;
            // Every default above is replaced here by the season variant of each period string,
            // together with the season number from OD_SB_Date.
            this.pubSQ = OD_SB_Date.SeasonString;
            this.pubSQL = OD_SB_Date.SeasonStringL;
            this.pubSQP = OD_SB_Date.SeasonStringP;
            this.pubSQLast = OD_SB_Date.SeasonStringLast;
            this.pubSQSpanString = OD_SB_Date.SeasonSpanString;
            this.pubMMOrSSInt = OD_SB_Date.SeasonSeasonInt;
            this.pubDivde = 4M;
            this.InitializeComponent();
        }

        /// <summary>
        /// Produces the same initial state as the parameterless constructor, taking the same season
        /// values from OD_SB_Date.
        /// </summary>
        public frmOD_FJMQYSDS_JSSB_YJB(EnumMonthSeasonYear inMonthSeasonYear)
        {
            this.pubSQ = string.Empty;
            this.pubSQL = string.Empty;
            this.pubSQP = string.Empty;
            this.pubSQLast = string.Empty;
            this.pubSQSpanString = string.Empty;
            this.pubMMOrSSInt = 1;
            this.pubMonthSeasonYear = EnumMonthSeasonYear.Month;
            this.pubDivde = 0M;
            this.pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            this.bIsClickSheet = false;
            this.pubSQ = OD_SB_Date.SeasonString;
            this.pubSQL = OD_SB_Date.SeasonStringL;
            this.pubSQP = OD_SB_Date.SeasonStringP;
            this.pubSQLast = OD_SB_Date.SeasonStringLast;
            this.pubSQSpanString = OD_SB_Date.SeasonSpanString;
            this.pubMMOrSSInt = OD_SB_Date.SeasonSeasonInt;
            this.pubDivde = 4M;
            this.InitializeComponent();
        }

        private void AddFormula(SheetView sv)
        {
        }

        private void AddlineandDeleteLineJisuan()
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(activeSheet.Tag) == 20002)
            {
                if (this.tsbFormula.Checked)
                {
                }
            }
        }

        /// <summary>
        /// Public entry point that runs the same year-to-date recomputation as an edit.
        /// fpSpread1_Change reads neither its sender nor its event arguments, so it recomputes the
        /// whole column whatever row and col are passed.
        /// </summary>
        public void changeEventTrigger(int row, int col)
        {
            ChangeEventArgs e = new ChangeEventArgs(null, row, col);
            this.fpSpread1_Change(null, e);
        }

        private void AddLineOD_FJMQYSDS_JSSB_YJB_SSYHMXB()
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(activeSheet.Tag) == 20002)
            {
                // rowCount is captured before the insert, and the later indexes use the grown
                // RowCount. Worked trace with 34 rows: a blank row is inserted at 32, rows 32 and
                // 33 shift to 33 and 34, and RowCount becomes 35.
                int rowCount = activeSheet.RowCount;
                // The new row goes in just above the last two rows. It copies the formatting and
                // content of the row above it, after which its item and amount columns 2 to 4 are
                // blanked.
                activeSheet.AddRows(rowCount - 2, 1);
                // Continuing the 34-row trace: CopyRange (fromRow, fromColumn, toRow, toColumn,
                // rowCount, columnCount, dataOnly) copies row 33 into row 32 with formatting,
                // because dataOnly is false. The loop then clears columns 2 to 4 of row 33, so the
                // cleared row ends up just above the last row.
                activeSheet.CopyRange(activeSheet.RowCount - 2, 0, activeSheet.RowCount - 3, 0, 1, activeSheet.ColumnCount, false);
                for (int i = 2; i <= 4; i++)
                {
                    activeSheet.Cells[activeSheet.RowCount - 2, i].Text = "";
                }
                // Renumbers the "other" items, since adding or removing a row shifts them.
                this.SetHC(activeSheet);
            }
        }

        /// <summary>
        /// Returns false only when both dates are present and the start is later than the end. A
        /// parse failure is logged and treated as valid.
        /// </summary>
        private bool BijiaoTime(string kssj, string jssj)
        {
            try
            {
                // flag starts as true, so the one case the branches below do not list (a start
                // date with an empty end date) also returns true.
                bool flag = true;
                if (!(string.IsNullOrEmpty(kssj) || string.IsNullOrEmpty(jssj)))
                {
                    if (Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(kssj)) > Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(jssj)))
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                else if (string.IsNullOrEmpty(kssj) && string.IsNullOrEmpty(jssj))
                {
                    flag = true;
                }
                else if (string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    flag = true;
                }
                return flag;
            }
            catch (Exception exception)
            {
                Log.Error("比较时间" + exception);
                return true;
            }
        }

        /// <summary>
        /// Validation run before saving. It ends cell editing first so that a value still in an
        /// editor reaches its cell before the cells are read. On the main sheet, a blank taxpayer
        /// name in (4,1) or a blank country in (4,4) shows a warning and returns false; for every
        /// other sheet the method returns true.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            this.fpSpread1.StopCellEditing();
            // The direct cast unboxes Tag, so Tag must hold a boxed int here. Most other handlers
            // go through Convert.ToInt32 instead.
            if (((int)sv.Tag) == 20001)
            {
                if (((int)sv.Tag) == 20001)
                {
                    if (string.IsNullOrEmpty(sv.Cells[4, 1].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("纳税人名称不能为空，保存失败");
                        return false;
                    }
                    if (string.IsNullOrEmpty(sv.Cells[4, 4].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("居民国（地区）名称及代码不能为空，保存失败");
                        return false;
                    }
                }
                if (this.tsbFormula.Checked)
                {
                }
            }
            if (((int)sv.Tag) == 20002)
            {
                if (this.tsbFormula.Checked)
                {
                }
            }
            return true;
        }

        /// <summary>
        /// Second validation step in tsbSave_Click, run after Check_Data. It commits any pending
        /// cell edit and returns true for every sheet.
        /// </summary>
        private bool Check_DataBiaojian(SheetView sv)
        {
            this.fpSpread1.StopCellEditing();
            string inSQ = this.pubSQ;
            return true;
        }

        /// <summary>
        /// Reports whether any sheet has unsaved edits. The answer comes from the flags that
        /// fpSpread1_EditChange sets and tsbSave_Click clears, as read by FpSOperater.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(this.pubXMLFileLst, this.fpSpread1);
        }

        /// <summary>
        /// Relabels the "other" block that follows the fixed-asset heading. Each extra row i is
        /// numbered "&lt;prefix&gt;.i" with a display index of i+2.
        /// </summary>
        private void SetHC(SheetView sv)
        {
            if ((int)sv.Tag == 20002)
            {
                int indexOD_FJMQYSDS_JSSB_YJB_SSYHMXB = this.GetindexOD_FJMQYSDS_JSSB_YJB_SSYHMXB4();
                int lastRowIndex = this.GetindexOD_FJMQYSDS_JSSB_YJB_SSYHMXB5();
                // The row just below the fixed-asset heading keeps a fixed label for section four,
                // whatever the number of extra rows.
                sv.Cells[indexOD_FJMQYSDS_JSSB_YJB_SSYHMXB + 1, 1].Text = "四、其他  25=26+27+...";
                // The loop count is the rows between the heading and the last row, minus 4.
                // Example: heading at 28 and last row 34 give 2 labelled rows.
                for (int i = 1; i <= ((lastRowIndex - indexOD_FJMQYSDS_JSSB_YJB_SSYHMXB) - 4); i++)
                {
                    // string.Format writes 0x1b in decimal, so the first extra row's number cell
                    // becomes "27.1", the second "27.2", and so on.
                    sv.Cells[(indexOD_FJMQYSDS_JSSB_YJB_SSYHMXB + 3) + i, 0].Text = string.Format("{0}{1}{2}", 0x1b, ".", i);
                    // Example: for i = 1 the label is five spaces, then "3." and the item-name
                    // prompt. The display index runs two ahead of the row counter.
                    sv.Cells[(indexOD_FJMQYSDS_JSSB_YJB_SSYHMXB + 3) + i, 1].Text = string.Format("{0}{1}{2}{3}", new object[] { "     ", i + 2, ".", "其他减免项目名称及减免性质代码：" });
                }
            }
        }

        /// <summary>
        /// The Get_index helpers find a row by its exact label text, after trimming. When the label
        /// is missing they fall back to a fixed row, and they return 0 on any other sheet.
        /// </summary>
        private int GetindexOD_FJMQYSDS_JSSB_YJB_SSYHMXB1()
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if ((int)activeSheet.Tag == 20002)
            {
                for (int i = 0; i < activeSheet.RowCount; i++)
                {
                    if (activeSheet.Cells[i, 1].Text.Trim() == "   （二）减计收入 9=10+11+12+13+14")
                    {
                        return i;
                    }
                }
                // Row 13 is used when no row's trimmed label matches the text.
                return 13;
            }
            return 0;
        }

        private int GetindexOD_FJMQYSDS_JSSB_YJB_SSYHMXB2()
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if ((int)activeSheet.Tag == 20002)
            {
                for (int i = 0; i < activeSheet.RowCount; i++)
                {
                    if (activeSheet.Cells[i, 1].Text.Trim() == "   （三）加计扣除  15=16+17")
                    {
                        return i;
                    }
                }
                // Row 19 (0x13) is used when no row matches.
                return 0x13;
            }
            return 0;
        }

        private int GetindexOD_FJMQYSDS_JSSB_YJB_SSYHMXB3()
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if ((int)activeSheet.Tag == 20002)
            {
                for (int i = 0; i < activeSheet.RowCount; i++)
                {
                    if (activeSheet.Cells[i, 1].Text.Trim() == "二、减免所得税  18=19+20+21+22+23")
                    {
                        return i;
                    }
                }
                // Row 22 (0x16) is used when no row matches.
                return 0x16;
            }
            return 0;
        }

        private int GetindexOD_FJMQYSDS_JSSB_YJB_SSYHMXB4()
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if ((int)activeSheet.Tag == 20002)
            {
                for (int i = 0; i < activeSheet.RowCount; i++)
                {
                    if (activeSheet.Cells[i, 1].Text.Trim() == "三、固定资产加速折旧（扣除）")
                    {
                        return i;
                    }
                }
                // Row 28 (0x1c) is used when no row matches. SetHC and fpSpread1_CellClick both
                // take the start of the extra-item block from this value.
                return 0x1c;
            }
            return 0;
        }

        /// <summary>
        /// Gives the last row index of the incentive sheet, which SetHC uses as the end of the
        /// extra-item block, and 0 on any other sheet. Example: 34 rows give 33.
        /// </summary>
        private int GetindexOD_FJMQYSDS_JSSB_YJB_SSYHMXB5()
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if ((int)activeSheet.Tag == 20002)
            {
                return (activeSheet.RowCount - 1);
            }
            return 0;
        }

        /// <summary>
        /// Returns "Y" when the given report number is in the list and visible, and "N" otherwise.
        /// </summary>
        private string IFCZ(int bdh)
        {
            string str = "N";
            // The loop has no early exit, so the result is "Y" whenever any entry with that BDH is
            // visible, even if an earlier entry with the same BDH is not.
            for (int i = 0; i < this.pubXMLFileLst.Count; i++)
            {
                if (bdh == this.pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (this.pubXMLFileLst[i].IsVisible)
                    {
                        str = "Y";
                    }
                }
            }
            return str;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. A toolbar holds 16 buttons, each wired to a handler; tsbFormula starts
        /// checked and tsbExcelImport starts hidden. A horizontal split puts the spreadsheet on top
        /// and a tab panel below with the filling instructions, the report information grid and the
        /// audit result grid. Grid columns bind by DataPropertyName. Six spreadsheet events and the
        /// form's Load and Shown events are hooked up here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmOD_FJMQYSDS_JSSB_YJB));
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            this.toolStrip1 = new ToolStrip();
            this.tsbSelect = new ToolStripButton();
            this.tsbExcelDownload = new ToolStripButton();
            this.tsbExcelImport = new ToolStripButton();
            this.tsbExport = new ToolStripButton();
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
            this.tsbFullScreen = new ToolStripButton();
            this.tsbGetData = new ToolStripButton();
            this.scTBSM = new SplitContainer();
            this.fpSpread1 = new FpSpread();
            this.tcInfo = new TabControl();
            this.tpTBSM = new TabPage();
            this.txtTBSM = new TextBox();
            this.tpBXX = new TabPage();
            this.dgvBXX = new DataGridView();
            this.colOrderNo = new DataGridViewTextBoxColumn();
            this.colOD_BB_BXXBSM = new DataGridViewTextBoxColumn();
            this.colIsMust = new DataGridViewTextBoxColumn();
            this.colIsSaved = new DataGridViewTextBoxColumn();
            this.tpSHJG = new TabPage();
            this.dgvSHJG = new DataGridView();
            this.colResultBSM = new DataGridViewTextBoxColumn();
            this.colResultLC = new DataGridViewTextBoxColumn();
            this.colResultSHGX = new DataGridViewTextBoxColumn();
            this.colResultGZMS = new DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)this.scTBSM).BeginInit();
            this.scTBSM.Panel1.SuspendLayout();
            this.scTBSM.Panel2.SuspendLayout();
            this.scTBSM.SuspendLayout();
            ((ISupportInitialize)this.fpSpread1).BeginInit();
            this.tcInfo.SuspendLayout();
            this.tpTBSM.SuspendLayout();
            this.tpBXX.SuspendLayout();
            ((ISupportInitialize)this.dgvBXX).BeginInit();
            this.tpSHJG.SuspendLayout();
            ((ISupportInitialize)this.dgvSHJG).BeginInit();
            base.SuspendLayout();
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(20, 20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbSelect, this.tsbExcelDownload, this.tsbExcelImport, this.tsbExport, this.tsbExtract, this.tsbAddLine, this.tsbDeleteLine, this.tsbClear, this.tsbSave, this.tsbDeclare, this.tsbFeedback, this.tsbFormula, this.tsbTBSM, this.tsbPrint, this.tsbFullScreen, this.tsbGetData });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x345, 0x1b);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            this.tsbSelect.Image = (Image)manager.GetObject("tsbSelect.Image");
            this.tsbSelect.ImageTransparentColor = Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new Size(80, 0x18);
            this.tsbSelect.Text = "选择报表";
            this.tsbSelect.Click += new EventHandler(this.tsbSelect_Click);
            this.tsbExcelDownload.Image = Properties.Resources.Excel;
            this.tsbExcelDownload.ImageTransparentColor = Color.Magenta;
            this.tsbExcelDownload.Name = "tsbExcelDownload";
            this.tsbExcelDownload.Size = new Size(80, 0x18);
            this.tsbExcelDownload.Text = "模板下载";
            this.tsbExcelDownload.Click += new EventHandler(this.tsbExcelDownload_Click);
            this.tsbExcelImport.Image = Properties.Resources.Excel;
            this.tsbExcelImport.ImageTransparentColor = Color.Magenta;
            this.tsbExcelImport.Name = "tsbExcelImport";
            this.tsbExcelImport.Size = new Size(0x38, 0x18);
            this.tsbExcelImport.Text = "导入";
            this.tsbExcelImport.Visible = false;
            this.tsbExcelImport.Click += new EventHandler(this.tsbExcelImport_Click);
            this.tsbExport.Image = (Image)manager.GetObject("tsbExport.Image");
            this.tsbExport.ImageTransparentColor = Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new Size(0x38, 0x18);
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new EventHandler(this.tsbExport_Click);
            this.tsbExtract.Image = (Image)manager.GetObject("tsbExtract.Image");
            this.tsbExtract.ImageTransparentColor = Color.Magenta;
            this.tsbExtract.Name = "tsbExtract";
            this.tsbExtract.Size = new Size(80, 0x18);
            this.tsbExtract.Text = "提取表间";
            this.tsbExtract.Click += new EventHandler(this.tsbExtract_Click);
            this.tsbAddLine.Image = (Image)manager.GetObject("tsbAddLine.Image");
            this.tsbAddLine.ImageTransparentColor = Color.Magenta;
            this.tsbAddLine.Name = "tsbAddLine";
            this.tsbAddLine.Size = new Size(0x44, 0x18);
            this.tsbAddLine.Text = "增加行";
            this.tsbAddLine.Click += new EventHandler(this.tsbAddLine_Click);
            this.tsbDeleteLine.Image = (Image)manager.GetObject("tsbDeleteLine.Image");
            this.tsbDeleteLine.ImageTransparentColor = Color.Magenta;
            this.tsbDeleteLine.Name = "tsbDeleteLine";
            this.tsbDeleteLine.Size = new Size(0x44, 0x18);
            this.tsbDeleteLine.Text = "删除行";
            this.tsbDeleteLine.Click += new EventHandler(this.tsbDeleteLine_Click);
            this.tsbClear.Image = (Image)manager.GetObject("tsbClear.Image");
            this.tsbClear.ImageTransparentColor = Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new Size(0x38, 0x18);
            this.tsbClear.Text = "重填";
            this.tsbClear.Click += new EventHandler(this.tsbClear_Click);
            this.tsbSave.Image = (Image)manager.GetObject("tsbSave.Image");
            this.tsbSave.ImageTransparentColor = Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new Size(0x38, 0x18);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new EventHandler(this.tsbSave_Click);
            this.tsbDeclare.Image = (Image)manager.GetObject("tsbDeclare.Image");
            this.tsbDeclare.ImageTransparentColor = Color.Magenta;
            this.tsbDeclare.Name = "tsbDeclare";
            this.tsbDeclare.Size = new Size(0x38, 0x18);
            this.tsbDeclare.Text = "申报";
            this.tsbDeclare.Click += new EventHandler(this.tsbDeclare_Click);
            this.tsbFeedback.Image = (Image)manager.GetObject("tsbFeedback.Image");
            this.tsbFeedback.ImageTransparentColor = Color.Magenta;
            this.tsbFeedback.Name = "tsbFeedback";
            this.tsbFeedback.Size = new Size(0x38, 0x18);
            this.tsbFeedback.Text = "反馈";
            this.tsbFeedback.Click += new EventHandler(this.tsbFeedback_Click);
            this.tsbFormula.Checked = true;
            this.tsbFormula.CheckState = CheckState.Checked;
            this.tsbFormula.Image = Properties.Resources.Formula;
            this.tsbFormula.ImageTransparentColor = Color.Magenta;
            this.tsbFormula.Name = "tsbFormula";
            this.tsbFormula.Size = new Size(80, 0x18);
            this.tsbFormula.Text = "公式校验";
            this.tsbFormula.CheckedChanged += new EventHandler(this.tsbFormula_CheckedChanged);
            this.tsbFormula.Click += new EventHandler(this.tsbFormula_Click);
            this.tsbTBSM.Image= Properties.Resources._15;
            this.tsbTBSM.ImageTransparentColor = Color.Magenta;
            this.tsbTBSM.Name = "tsbTBSM";
            this.tsbTBSM.Size = new Size(80, 0x18);
            this.tsbTBSM.Text = "填报说明";
            this.tsbTBSM.Click += new EventHandler(this.tsbTBSM_Click);
            this.tsbPrint.Image = (Image)manager.GetObject("tsbPrint.Image");
            this.tsbPrint.ImageTransparentColor = Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new Size(0x38, 0x18);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new EventHandler(this.tsbPrint_Click);
            this.tsbFullScreen.Image = Properties.Resources._29;
            this.tsbFullScreen.ImageTransparentColor = Color.Magenta;
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Size = new Size(0x38, 0x18);
            this.tsbFullScreen.Text = "全屏";
            this.tsbFullScreen.Click += new EventHandler(this.tsbFullScreen_Click);
            this.tsbGetData.Image = Properties.Resources.记账取数1;
            this.tsbGetData.ImageTransparentColor = Color.Magenta;
            this.tsbGetData.Name = "tsbGetData";
            this.tsbGetData.Size = new Size(80, 0x18);
            this.tsbGetData.Text = "记账取数";
            this.tsbGetData.Click += new EventHandler(this.tsbGetData_Click);
            this.scTBSM.Dock = DockStyle.Fill;
            this.scTBSM.Location = new Point(0, 0x1b);
            this.scTBSM.Name = "scTBSM";
            this.scTBSM.Orientation = Orientation.Horizontal;
            this.scTBSM.Panel1.Controls.Add(this.fpSpread1);
            this.scTBSM.Panel2.Controls.Add(this.tcInfo);
            this.scTBSM.Size = new Size(0x345, 0x1b7);
            this.scTBSM.SplitterDistance = 0xf7;
            this.scTBSM.TabIndex = 0x1f;
            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = DockStyle.Fill;
            this.fpSpread1.Location = new Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new Size(0x345, 0xf7);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.8;
            this.fpSpread1.EditModeOn += new EventHandler(this.fpSpread1_EditModeOn);
            this.fpSpread1.SheetTabClick += new SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.CellClick += new CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.EditChange += new EditorNotifyEventHandler(this.fpSpread1_EditChange);
            this.tcInfo.Alignment = TabAlignment.Bottom;
            this.tcInfo.Controls.Add(this.tpTBSM);
            this.tcInfo.Controls.Add(this.tpBXX);
            this.tcInfo.Controls.Add(this.tpSHJG);
            this.tcInfo.Dock = DockStyle.Fill;
            this.tcInfo.Location = new Point(0, 0);
            this.tcInfo.Name = "tcInfo";
            this.tcInfo.SelectedIndex = 0;
            this.tcInfo.Size = new Size(0x345, 0xbc);
            this.tcInfo.TabIndex = 2;
            this.tpTBSM.Controls.Add(this.txtTBSM);
            this.tpTBSM.Location = new Point(4, 4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new Padding(3);
            this.tpTBSM.Size = new Size(0x33d, 0xa2);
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
            this.txtTBSM.Size = new Size(0x337, 0x9c);
            this.txtTBSM.TabIndex = 0;
            this.tpBXX.Controls.Add(this.dgvBXX);
            this.tpBXX.Location = new Point(4, 4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new Padding(3);
            this.tpBXX.Size = new Size(0x33d, 0xa2);
            this.tpBXX.TabIndex = 2;
            this.tpBXX.Text = "表信息";
            this.tpBXX.UseVisualStyleBackColor = true;
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = Color.FromArgb(0xb5, 0xcb, 0xe3);
            this.dgvBXX.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new DataGridViewColumn[] { this.colOrderNo, this.colOD_BB_BXXBSM, this.colIsMust, this.colIsSaved });
            this.dgvBXX.Dock = DockStyle.Fill;
            this.dgvBXX.Location = new Point(3, 3);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 0x17;
            this.dgvBXX.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new Size(0x337, 0x9c);
            this.dgvBXX.TabIndex = 30;
            this.colOrderNo.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colOrderNo.DataPropertyName = "OrderNo";
            this.colOrderNo.HeaderText = "序号";
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.ReadOnly = true;
            this.colOrderNo.Width = 0x36;
            this.colOD_BB_BXXBSM.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colOD_BB_BXXBSM.DataPropertyName = "OD_BB_BXX.BSM";
            this.colOD_BB_BXXBSM.HeaderText = "报表名称";
            this.colOD_BB_BXXBSM.Name = "colOD_BB_BXXBSM";
            this.colOD_BB_BXXBSM.ReadOnly = true;
            this.colOD_BB_BXXBSM.Width = 0x4e;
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
            this.tpSHJG.Controls.Add(this.dgvSHJG);
            this.tpSHJG.Location = new Point(4, 4);
            this.tpSHJG.Name = "tpSHJG";
            this.tpSHJG.Padding = new Padding(3);
            this.tpSHJG.Size = new Size(0x33d, 0xa2);
            this.tpSHJG.TabIndex = 1;
            this.tpSHJG.Text = "审核结果";
            this.tpSHJG.UseVisualStyleBackColor = true;
            this.dgvSHJG.AllowUserToAddRows = false;
            this.dgvSHJG.AllowUserToDeleteRows = false;
            this.dgvSHJG.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgvSHJG.BackgroundColor = Color.FromArgb(0xb5, 0xcb, 0xe3);
            this.dgvSHJG.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSHJG.Columns.AddRange(new DataGridViewColumn[] { this.colResultBSM, this.colResultLC, this.colResultSHGX, this.colResultGZMS });
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = SystemColors.Window;
            style.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style.ForeColor = SystemColors.ControlText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dgvSHJG.DefaultCellStyle = style;
            this.dgvSHJG.Dock = DockStyle.Fill;
            this.dgvSHJG.Location = new Point(3, 3);
            this.dgvSHJG.MultiSelect = false;
            this.dgvSHJG.Name = "dgvSHJG";
            this.dgvSHJG.ReadOnly = true;
            this.dgvSHJG.RowTemplate.Height = 0x17;
            this.dgvSHJG.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSHJG.Size = new Size(0x337, 0x9c);
            this.dgvSHJG.TabIndex = 0x1f;
            this.colResultBSM.DataPropertyName = "BSM";
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.WrapMode = DataGridViewTriState.True;
            this.colResultBSM.DefaultCellStyle = style2;
            this.colResultBSM.HeaderText = "报表名称";
            this.colResultBSM.Name = "colResultBSM";
            this.colResultBSM.ReadOnly = true;
            this.colResultBSM.Width = 0x85;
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
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.WrapMode = DataGridViewTriState.True;
            this.colResultGZMS.DefaultCellStyle = style3;
            this.colResultGZMS.HeaderText = "公式";
            this.colResultGZMS.Name = "colResultGZMS";
            this.colResultGZMS.ReadOnly = true;
            base.AutoScaleDimensions = new SizeF(6F, 12F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x345, 0x1d2);
            base.Controls.Add(this.scTBSM);
            base.Controls.Add(this.toolStrip1);
            base.Name = "frmOD_FJMQYSDS_JSSB_YJB";
            this.Text = "frmOD_FJMQYSDS_JSSB_YJB";
            base.Load += new EventHandler(this.frmOD_FJMQYSDS_JSSB_YJB_Load);
            base.Shown += new EventHandler(this.frmOD_FJMQYSDS_JSSB_YJB_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.scTBSM.Panel1.ResumeLayout(false);
            this.scTBSM.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.scTBSM).EndInit();
            this.scTBSM.ResumeLayout(false);
            ((ISupportInitialize)this.fpSpread1).EndInit();
            this.tcInfo.ResumeLayout(false);
            this.tpTBSM.ResumeLayout(false);
            this.tpTBSM.PerformLayout();
            this.tpBXX.ResumeLayout(false);
            ((ISupportInitialize)this.dgvBXX).EndInit();
            this.tpSHJG.ResumeLayout(false);
            ((ISupportInitialize)this.dgvSHJG).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Rebuilds pubXMLFileLst from the report definitions returned for code 200. Required
        /// reports start visible, and so do those already picked for this taxpayer and the current
        /// period. Every load flag starts false, so each sheet loads its template and data on its
        /// first activation.
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Clearing affects only the list this field holds at the time. tsbSelect_Click points
            // the field at a fresh list before calling this method, so the previous list stays
            // intact for a cancel.
            this.pubXMLFileLst.Clear();
            List<OD_BB_BXX> modelList = BLLInstance.CreateOD_BB_BXX().GetModelList(200);
            // Sorting by OrderNo fixes the list order. Save_SB_All and tsbExport_Click then index
            // this list by sheet position.
            modelList = modelList.OrderBy<OD_BB_BXX, int>(r => r.OrderNo).ToList<OD_BB_BXX>();
            for (int i = 0; i < modelList.Count; i++)
            {
                // Example path: an XmlPath of "a.xml" resolves to the startup folder, then
                // OnlineDeclare\BBBY, then a.xml. IsVisible simply copies IsMust at this point.
                OD_XMLFileInfoEx item = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = modelList[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", modelList[i].XmlPath),
                    IsMust = modelList[i].IsMust == 1,
                    IsVisible = modelList[i].IsMust == 1,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                this.pubXMLFileLst.Add(item);
            }
            // Sheets already chosen for this taxpayer and period are made visible in addition to
            // the required ones.
            List<OD_BB_BXXSel> list2 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 200, pubSQ);
            for (int j = 0; j < list2.Count; j++)
            {
                // Selections are matched to definitions by BDH. The break stops at the first
                // matching definition, and a selection with no matching definition changes
                // nothing.
                for (int k = 0; k < this.pubXMLFileLst.Count; k++)
                {
                    if (list2[j].BDH == this.pubXMLFileLst[k].OD_BB_BXX.BDH)
                    {
                        this.pubXMLFileLst[k].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Prior-period fallback used by both sheet loaders when the current period has no saved
        /// header. It delegates to LoadzzsYBSQSJDb, which acts on the active sheet.
        /// </summary>
        private void LoadSQSJ()
        {
            this.LoadzzsYBSQSJDb();
        }

        /// <summary>
        /// For report 510 only, writes column 3 of each XML row into column 4, offset by 5 rows.
        /// Rows whose label spans more than two columns are skipped.
        /// </summary>
        private void LoadsdsSJXml()
        {
            XmlDocument document = new XmlDocument();
            // The file lives in the SQSJ folder under the startup path, named by
            // Report_CRC_Control_Name.sdslj. When the file does not exist, the method writes
            // nothing.
            string path = Application.StartupPath + @"\OnlineDeclare\SQSJ\" + Report_CRC_Control_Name.sdslj;
            if (File.Exists(path))
            {
                document.Load(path);
                if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 510)
                {
                    // In each child of the first "rows" element, the first child node holds a row
                    // number and the fourth holds the value. Trace: a node "7" with value "100"
                    // writes 100 into cell (12,4), unless cell (7,1) spans more than two columns.
                    foreach (XmlNode node in document.GetElementsByTagName("rows")[0].ChildNodes)
                    {
                        if (node.ChildNodes[0].InnerText != "")
                        {
                            if (this.fpSpread1.ActiveSheet.Cells[OD_DataConvert.GetInt32FromCellText(node.ChildNodes[0].InnerText), 1].ColumnSpan > 2)
                            {
                                continue;
                            }
                            this.fpSpread1.ActiveSheet.Cells[OD_DataConvert.GetInt32FromCellText(node.ChildNodes[0].InnerText) + 5, 4].Text = node.ChildNodes[3].InnerText;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prior-period loader: it reads the record for pubSQL into whichever of the two sheets is
        /// active.
        /// </summary>
        private void LoadzzsYBSQSJDb()
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            string sSQ;
            OD_BB_BSY ebsy;
            IList<OD_FJMQYSDS_JSSB_YJB_NSSBB> list;
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 20001)
            {
                // The title cells get the same text as in LoadOD_FJMQYSDS_JSSB_YJB_NSSBB, so the
                // sheet looks the same whether data comes from this period or the prior one.
                activeSheet.Cells[2, 0].Text = this.pubSQSpanString;
                activeSheet.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
                sSQ = this.pubSQL;
                // The header is read for pubSQL, the prior period, so the figures below seed the
                // current sheet from the last saved return.
                ebsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 20001, sSQ);
                if (ebsy != null)
                {
                    // Setting Checked raises CheckedChanged only when the value actually changes.
                    // The explicit call then runs the handler once more, so the setting is stored
                    // and the year-to-date column recomputed even when Checked already had that
                    // value.
                    if (ebsy.SFGSJY == 1)
                    {
                        this.tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        this.tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    list = BLLInstance.CreateOD_FJMQYSDS_JSSB_YJB_NSSBB().GetModelList("BXH = " + ebsy.BXH);
                    // Name and country come from the first saved line. Every save writes the same
                    // NSRMC and JMGDQMC on each of its lines.
                    activeSheet.Cells[4, 1].Text = list[0].NSRMC.ToString();
                    activeSheet.Cells[4, 4].Text = list[0].JMGDQMC.ToString();
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Saved line i goes to row i+6, so LC 1 lands in row 6. Cells showing "--"
                        // keep their placeholder.
                        if (!activeSheet.Cells[i + 6, 3].Text.Contains("--"))
                        {
                            activeSheet.Cells[i + 6, 3].Text = list[i].BQJE.ToString();
                        }
                        if (!activeSheet.Cells[i + 6, 4].Text.Contains("--"))
                        {
                            activeSheet.Cells[i + 6, 4].Text = list[i].LJJE.ToString();
                        }
                    }
                }
                else
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
            }
            // The incentive sheet's title cells hold the taxpayer name and ID instead.
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 20002)
            {
                activeSheet.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                activeSheet.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
                sSQ = this.pubSQL;
                ebsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 20002, sSQ);
                if (ebsy != null)
                {
                    if (ebsy.SFGSJY == 1)
                    {
                        this.tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        this.tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    IList<OD_FJMQYSDS_JSSB_YJB_SSYHMXB> modelList = BLLInstance.CreateOD_FJMQYSDS_JSSB_YJB_SSYHMXB().GetModelList("BXH = " + ebsy.BXH);
                    for (int j = 0; j < modelList.Count; j++)
                    {
                        // The item name in column 2 is copied without the "--" check; only the two
                        // amount columns are guarded.
                        activeSheet.Cells[j + 5, 2].Text = modelList[j].QTJMXMMC.ToString();
                        if (!activeSheet.Cells[j + 5, 3].Text.Contains("--"))
                        {
                            activeSheet.Cells[j + 5, 3].Text = modelList[j].BQJE.ToString();
                        }
                        if (!activeSheet.Cells[j + 5, 4].Text.Contains("--"))
                        {
                            activeSheet.Cells[j + 5, 4].Text = modelList[j].LJJE.ToString();
                        }
                    }
                }
                else
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
            }
        }

        public void SaveLJ()
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            int bDH = (int)activeSheet.Tag;
            string sSQ = this.pubSQP;
        }

        /// <summary>
        /// Saves rows LC 1 to 33 under report number 510 for the prior period pubSQL. The row
        /// record is created on first use and read back so that its database-assigned BXH is
        /// available.
        /// </summary>
        public void SaveSQSJ()
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            int inBDH = Convert.ToInt32(activeSheet.Tag);
            string strSQ = this.pubSQL;
            // The record uses report number 510 and the prior period pubSQL, not the current
            // sheet's Tag and pubSQ. inBDH only selects the formula flag that gets stored.
            OD_BB_BSY sy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, strSQ);
            if (sy == null)
            {
                sy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 510,
                    SSSQ = strSQ,
                    LRSJ = new DateTime?(DateTime.Now),
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, inBDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(sy);
                sy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, strSQ);
            }
            if (sy != null)
            {
                // The formula flag is refreshed from the active sheet's stored setting on every
                // save, including when the header already existed.
                sy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, inBDH);
                BLLInstance.CreateOD_BB_BSY().Update(sy);
                List<OD_SD_YJ_ZB_CZZS> list = new List<OD_SD_YJ_ZB_CZZS>();
                // 0x21 is 33 lines, and line i reads row i+5. For example, LC 1 reads row 6 and LC
                // 33 reads row 38, and only column 4 is used for LJJE.
                for (int i = 1; i <= 0x21; i++)
                {
                    OD_SD_YJ_ZB_CZZS sd = new OD_SD_YJ_ZB_CZZS
                    {
                        BXH = sy.BXH,
                        LC = i
                    };
                    // i never reaches 0x22 (34) inside this loop, so only the first branch runs.
                    if (i != 0x22)
                    {
                        sd.BQJE = 0M;
                        // Rows whose label cell spans more than two columns are headings and are
                        // stored as zero.
                        sd.LJJE = (activeSheet.Cells[i + 5, 1].ColumnSpan > 2) ? 0M : OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i + 5, 4].Text);
                    }
                    else
                    {
                        sd.BQJE = 0M;
                        sd.LJJE = 0M;
                    }
                    this.fpSpread1.StopCellEditing();
                    list.Add(sd);
                }
                // The stored lines for this BXH are replaced by the list built above.
                BLLInstance.CreateOD_SD_YJ_ZB_CZZS().DeleteAddTran(sy.BXH, list);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月报A-月季度预缴纳税申报表-保存基础数据");
            }
        }

        /// <summary>
        /// Saves the main return (report 20001) for the current period as 15 lines read from sheet
        /// rows 6 to 20. When no header row exists, it is inserted and then re-read so that BXH is
        /// filled in.
        /// </summary>
        private void SaveOD_FJMQYSDS_JSSB_YJB_NSSBB(SheetView sv)
        {
            int bdh = Convert.ToInt32(sv.Tag);
            string strSQ = this.pubSQ;
            // The header is looked up by the fixed number 20001, while bdh (the sheet's Tag) only
            // selects the formula flag. tsbSave_Click calls this method only for the sheet tagged
            // 20001, so the two agree.
            OD_BB_BSY sy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 20001, strSQ);
            if (sy == null)
            {
                sy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20001,
                    SSSQ = strSQ,
                    LRSJ = new DateTime?(DateTime.Now),
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(sy);
                sy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 20001, strSQ);
            }
            if (sy != null)
            {
                // The entry time and formula flag are refreshed on each save, including when the
                // header already existed.
                sy.LRSJ = new DateTime?(DateTime.Now);
                sy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(sy);
                List<OD_FJMQYSDS_JSSB_YJB_NSSBB> list = new List<OD_FJMQYSDS_JSSB_YJB_NSSBB>();
                // Line i reads row i+5 (LC 1 from row 6, LC 15 from row 20), which matches how the
                // loader writes saved line i back to row i+6.
                for (int i = 1; i <= 15; i++)
                {
                    // Each line repeats the taxpayer name, the country text and the country code
                    // looked up from that text with GetModelMC. This is why the loaders can take
                    // these header values from the first line.
                    OD_FJMQYSDS_JSSB_YJB_NSSBB ssbb = new OD_FJMQYSDS_JSSB_YJB_NSSBB
                    {
                        BXH = sy.BXH,
                        LC = i,
                        NSRMC = sv.Cells[4, 1].Text.Trim(),
                        JMGDQMC = sv.Cells[4, 4].Text,
                        JMGDQDM = BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[4, 4].Text).gjdm
                    };
                    // Placeholder cells containing "--" are saved as 0. This keeps every LC row
                    // present after the DeleteAddTran replace.
                    if (!sv.Cells[i + 5, 3].Text.Contains("--"))
                    {
                        ssbb.BQJE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text));
                    }
                    else
                    {
                        ssbb.BQJE = 0M;
                    }
                    if (!sv.Cells[i + 5, 4].Text.Contains("--"))
                    {
                        ssbb.LJJE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text));
                    }
                    else
                    {
                        ssbb.LJJE = 0M;
                    }
                    this.fpSpread1.StopCellEditing();
                    list.Add(ssbb);
                }
                // Replaces all stored lines for this BXH with the list just built.
                BLLInstance.CreateOD_FJMQYSDS_JSSB_YJB_NSSBB().DeleteAddTran(sy.BXH, list);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("非居民企业所得税-据实申报月季报-非居民企业所得税季度纳税申报表-保存数据");
            }
        }

        /// <summary>
        /// Saves the incentive detail sheet (report 20002) as 28 lines from rows 5 to 32.
        /// </summary>
        private void SaveOD_FJMQYSDS_JSSB_YJB_SSYHMXB(SheetView sv)
        {
            int bdh = Convert.ToInt32(sv.Tag);
            string strSQ = this.pubSQ;
            // Same create-then-reread pattern as the main sheet, with the lookup fixed to report
            // 20002 for the current period.
            OD_BB_BSY sy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 20002, strSQ);
            if (sy == null)
            {
                sy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20002,
                    SSSQ = strSQ,
                    LRSJ = new DateTime?(DateTime.Now),
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(sy);
                sy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 20002, strSQ);
            }
            if (sy != null)
            {
                sy.LRSJ = new DateTime?(DateTime.Now);
                sy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(sy);
                List<OD_FJMQYSDS_JSSB_YJB_SSYHMXB> list = new List<OD_FJMQYSDS_JSSB_YJB_SSYHMXB>();
                // 0x1c is 28 lines, and line i reads row i+4. For example, LC 1 reads row 5 and LC
                // 28 reads row 32, so only these 28 rows are written.
                for (int i = 1; i <= 0x1c; i++)
                {
                    OD_FJMQYSDS_JSSB_YJB_SSYHMXB ssyhmxb = new OD_FJMQYSDS_JSSB_YJB_SSYHMXB
                    {
                        BXH = sy.BXH,
                        LC = i,
                        QTJMXMMC = sv.Cells[i + 4, 2].Text.Trim()
                    };
                    if (!string.IsNullOrEmpty(sv.Cells[i + 4, 2].Text.Trim()))
                    {
                        // The reduction-nature code is the text up to the first space in the
                        // chosen item, i.e. the code part of a "code name" selection.
                        ssyhmxb.QTJMXMJMXZDM = sv.Cells[i + 4, 2].Text.Trim().Split(new char[] { ' ' })[0];
                    }
                    else
                    {
                        ssyhmxb.QTJMXMJMXZDM = "";
                    }
                    // Unlike the main sheet, placeholder cells here are left with null amounts
                    // rather than 0.
                    if (!sv.Cells[i + 4, 3].Text.Contains("--"))
                    {
                        ssyhmxb.BQJE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 3].Text));
                    }
                    if (!sv.Cells[i + 4, 4].Text.Contains("--"))
                    {
                        ssyhmxb.LJJE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 4].Text));
                    }
                    this.fpSpread1.StopCellEditing();
                    list.Add(ssyhmxb);
                }
                BLLInstance.CreateOD_FJMQYSDS_JSSB_YJB_SSYHMXB().DeleteAddTran(sy.BXH, list);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("非居民企业所得税-据实申报月季报-税收优惠明细表-保存数据");
            }
        }

        private void Save_SB_All()
        {
            // This first instance is replaced inside the try. It exists so that the catch always
            // has a window to close.
            frmProgress _progress = new frmProgress();

            try
            {
                _progress = new frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };
                // The first pass activates each sheet through the same path as a tab click. This
                // forces its template and data to load before validation. Errors on one sheet are
                // logged so the pass can go on to the next.
                for (int j = 0; j < this.fpSpread1.Sheets.Count; j++)
                {
                    // Progress in whole percent by sheet position. Example: with two sheets the
                    // values are 0, then 50.
                    _progress.ProValue = (j * 100) / this.fpSpread1.Sheets.Count;
                    // Indexes pubXMLFileLst by sheet position, which assumes both lists are in the
                    // same order.
                    _progress.Text = string.Format("正在保存“{0}”...", this.pubXMLFileLst[j].OD_BB_BXX.BJC);
                    try
                    {
                        this.fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[j];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                _progress.Close();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    OD_XMLFileInfoEx infoEx = this.pubXMLFileLst.FirstOrDefault<OD_XMLFileInfoEx>(temp => temp.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Sheets whose data was never loaded are skipped in validation. FirstOrDefault
                    // returns null when no entry has the sheet's Tag, and the next line then
                    // throws into the outer catch.
                    if (!infoEx.IsLoadData)
                    {
                        continue;
                    }
                    if (!this.Check_Data(this.fpSpread1.Sheets[i]))
                    {
                        // The first sheet that fails validation is left active so the user sees
                        // the problem. Nothing is saved in that case.
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        return;
                    }
                }
                // A new window is created and shown for the write pass, since the earlier one was
                // closed.
                _progress = new frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };
                _progress.Show();
                for (int j = 0; j < fpSpread1.Sheets.Count; j++)
                {
                    // The second pass labels progress with the sheet's own name, while the first
                    // pass uses the report's short name from pubXMLFileLst.
                    _progress.ProValue = (j * 100) / this.fpSpread1.Sheets.Count;
                    _progress.Text = string.Format("正在保存“{0}”...", this.fpSpread1.Sheets[j].SheetName);
                    if (Convert.ToInt32(fpSpread1.Sheets[j].Tag) == 20001)
                    {
                    }
                    if (Convert.ToInt32(fpSpread1.Sheets[j].Tag) == 20002)
                    {
                    }
                    // Each sheet's editing flag is cleared here even though the two Tag branches
                    // above write nothing to the database.
                    FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)this.fpSpread1.Sheets[j].Tag, false);
                }
                _progress.Close();
                base.Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception exception)
            {
                _progress.Close();
                Log.Error(exception);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // This log line is also written when the save failed, because it sits outside the try.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月报A-全部保存数据");
        }

        /// <summary>
        /// Runs only after bIsClickSheet has been set (by a tab click, the Shown handler or the
        /// save/export loops), then clears it. This makes programmatic sheet switches elsewhere not
        /// reload data.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (this.fpSpread1.ActiveSheet != null)
            {
                if (this.bIsClickSheet)
                {
                    // 0x4e21 is 20001, so the extract button appears only on the main sheet.
                    if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 0x4e21)
                    {
                        this.tsbExtract.Visible = true;
                    }
                    else
                    {
                        this.tsbExtract.Visible = false;
                    }
                    // Both branches hide the add-line and delete-line buttons, so they stay hidden
                    // on every sheet after a load.
                    if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 20002)
                    {
                        this.tsbAddLine.Visible = false;
                        this.tsbDeleteLine.Visible = false;
                    }
                    else
                    {
                        this.tsbAddLine.Visible = false;
                        this.tsbDeleteLine.Visible = false;
                    }
                    // Sheets tagged 0x1ff (511) or 0x201 (513) hide the formula toggle. This
                    // handler does not show it again for other sheets.
                    if ((Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 0x1ff) || (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 0x201 ))
                    {
                        this.tsbFormula.Visible = false;
                    }
                    else
                    {
                    }
                    // The gate is cleared before the loads. Any sheet change raised while they run
                    // is therefore not treated as a click.
                    this.bIsClickSheet = false;
                    FpSOperater.LoadSpreadSheetActiveEx(this, this.fpSpread1, this.pubXMLFileLst);
                    // Load_SB_Data throws if the sheet's XML template has not been loaded yet. It
                    // must therefore run after LoadSpreadSheetActiveEx.
                    Load_SB_Data(Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag));
                    // The instructions panel is refilled for the sheet just activated, keyed by
                    // its Tag.
                    OnlineDeclare.ClassLib.OD_BB_TBSM.LoadTBSM(this.txtTBSM, Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag));
                    string sSQ = this.pubSQ;
                    // The lookup uses the filed-record rows for this taxpayer and for
                    // OD_SB_Date.SeasonString, the same string the constructors copy into pubSQ.
                    Sys_Comp nSR = PublicInfo.Sys_Comp;
                    string str3 = OD_SB_Date.SeasonString;
                    // Single quotes are doubled before they go into the SQL text. If any filed
                    // record for this period has PZZL_DM "200", the active sheet is shown as
                    // locked.
                    IList<OD_SB_SBXX> modelList = BLLInstance.CreateOD_SB_SBXX().GetModelList("SBBZ= 1 and NSRSBH='" + (nSR.NSRSBH ?? string.Empty).Replace("'", "''") + "' and  SSSQ='" + (str3 ?? string.Empty).Replace("'", "''") + "'");
                    for (int i = 0; i < modelList.Count; i++)
                    {
                        if (modelList[i].PZZL_DM == "200")
                        {
                            FxSbztToLock(this.fpSpread1, 1);
                        }
                    }
                }
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            // Computed on every click. On sheets other than 20002 it is 0, and it is not used
            // there.
            int indexOD_FJMQYSDS_JSSB_YJB_SSYHMXB = this.GetindexOD_FJMQYSDS_JSSB_YJB_SSYHMXB4();
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 20001)
            {
                // The country cell (4,4) on the main sheet opens the country picker, which writes
                // back into that cell.
                if (((e != null) && (e.Column == 4)) && (e.Row == 4))
                {
                    // The picker opens modally and is owned by this form, so control returns only
                    // after the user closes it.
                    new frmOD_BB_DM_Country(this.fpSpread1, e.Row, e.Column) { Owner = this }.ShowDialog();
                }
            }
            if (Convert.ToInt32(activeSheet.Tag) == 20002)
            {
                // Column 2 opens the item picker only on the fixed item rows, and on the rows
                // between two below the "三、固定资产加速折旧（扣除）" heading and the row above the last.
                if (((e != null) && (e.Column == 2)) && (((e.Row == 11) || (e.Row == 12) || (e.Row == 17) || (e.Row == 18) || (e.Row == 20) || (e.Row == 0x15) || (e.Row == 0x1a) || (e.Row == 0x1b) || ((e.Row >= (indexOD_FJMQYSDS_JSSB_YJB_SSYHMXB + 2)) && (e.Row <= (activeSheet.RowCount - 2))))))
                {
                    new frmOD_BB_ComLst(this.fpSpread1, e.Row, e.Column) { Owner = this }.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Recomputes the year-to-date column (col 4) from the current-period column (col 3). With
        /// no prior-period record (pubSQL) the current amount is copied as the year-to-date;
        /// otherwise each row adds the prior period's LJJE to this period's amount. Example: this
        /// period 300, prior year-to-date 1200, so the cell becomes 1500.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // The handler reads neither sender nor e. This is why tsbFormula_CheckedChanged and
            // changeEventTrigger can call it with null arguments, and why every call recomputes
            // the whole column.
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            string sSQL;
            string sSQ;
            OD_BB_BSY modelL;
            OD_BB_BSY modelP;
            int i;
            List<OD_FJMQYSDS_JSSB_YJB_NSSBB> ssbbs;
            Exception exception;
            List<OD_FJMQYSDS_JSSB_YJB_SSYHMXB> ssyhmxbs;
            decimal decimalFromCellText;
            decimal? nullable;
            if (Convert.ToInt32(activeSheet.Tag) == 20001)
            {
                try
                {
                    // With the formula check off, column 4 is left exactly as typed.
                    if (this.tsbFormula.Checked)
                    {
                        sSQL = this.pubSQL;
                        sSQ = this.pubSQ;
                        modelL = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 20001, this.pubSQL);
                        modelP = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 20001, this.pubSQ);
                        // Trace with no prior-period header: row 6 column 3 holding "300" sets row
                        // 6 column 4 to "300". Cells containing "--" in column 3 leave both
                        // columns untouched.
                        if (modelL == null)
                        {
                            for (i = 6; i <= 20; i++)
                            {
                                // Cells whose text contains "--" are fixed placeholders and are
                                // never overwritten.
                                if (!activeSheet.Cells[i, 3].Text.Contains("--"))
                                {
                                    activeSheet.Cells[i, 4].Text = activeSheet.Cells[i, 3].Text;
                                }
                            }
                        }
                        else if (modelL != null)
                        {
                            ssbbs = BLLInstance.CreateOD_FJMQYSDS_JSSB_YJB_NSSBB().GetModelList("BXH=" + modelL.BXH);
                            // When a prior header exists but has no saved lines, column 4 is left
                            // as it is.
                            if (ssbbs.Count > 0)
                            {
                                for (i = 6; i <= 20; i++)
                                {
                                    if (!activeSheet.Cells[i, 3].Text.Contains("--"))
                                    {
                                        Cell cell = activeSheet.Cells[i, 4];
                                        decimalFromCellText = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 3].Text);
                                        // Row i maps to the prior-period list by position (row 6
                                        // is element 0). This assumes the saved rows come back in
                                        // LC order and that at least 15 exist; a shorter list
                                        // throws here and the catch below shows a warning.
                                        nullable = ssbbs[i - 6].LJJE;
                                           // If the prior LJJE is null the lifted sum is null, and
                                           // the year-to-date cell is set to empty text.
                                           decimal? nullable2 = decimalFromCellText + nullable;
                                        cell.Text = nullable2.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception exception1)
                {
                    exception = exception1;
                    Log.Error(exception);
                    MessageEx.ShowWarnMsg("非居民所得税主表本年数据累加错误。\r\n" + exception.Message);
                }
            }
            if (Convert.ToInt32(activeSheet.Tag) == 20002)
            {
                try
                {
                    if (this.tsbFormula.Checked)
                    {
                        sSQL = this.pubSQL;
                        sSQ = this.pubSQ;
                        modelL = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 20002, this.pubSQL);
                        modelP = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 20002, this.pubSQ);
                        if (modelL == null)
                        {
                            // Rows 5 to 32 are the 28 line items of the incentive sheet, the same
                            // range that SaveOD_FJMQYSDS_JSSB_YJB_SSYHMXB writes as LC 1 to 28.
                            for (i = 5; i <= 0x20; i++)
                            {
                                if (!activeSheet.Cells[i, 3].Text.Contains("--"))
                                {
                                    activeSheet.Cells[i, 4].Text = activeSheet.Cells[i, 3].Text;
                                }
                            }
                        }
                        else if (modelL != null)
                        {
                            ssyhmxbs = BLLInstance.CreateOD_FJMQYSDS_JSSB_YJB_SSYHMXB().GetModelList("BXH=" + modelL.BXH);
                            if (ssyhmxbs.Count > 0)
                            {
                                for (i = 5; i <= 0x20; i++)
                                {
                                    if (!activeSheet.Cells[i, 3].Text.Contains("--"))
                                    {
                                        Cell cell2 = activeSheet.Cells[i, 4];
                                        decimalFromCellText = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 3].Text);
                                        // Same positional pairing as the main sheet: row 5 is
                                        // element 0. Any rows added beyond the base 28 are not
                                        // summed here.
                                        nullable = ssyhmxbs[i - 5].LJJE;
                                        decimal? nullable3 = decimalFromCellText + nullable;
                                        cell2.Text = nullable3.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception exception2)
                {
                    exception = exception2;
                    Log.Error(exception);
                    MessageEx.ShowWarnMsg("非居民所得税税收优惠表本年数据累加错误。\r\n" + exception.Message);
                }
            }
        }

        /// <summary>
        /// Only sets the gate. The actual loading happens when fpSpread1_ActiveSheetChanged sees
        /// the flag.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            this.bIsClickSheet = true;
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Marks the active sheet as having unsaved edits. tsbDeclare_Click refuses to file
            // while any such flag is set, and tsbSave_Click clears the flag for the sheet it
            // saved. tsbFormula_Click also calls this method, so a toggle counts as an edit.
            FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both end bounds are exclusive. Example: LockCell(sv, 5, 7, 3, 5) locks rows 5 and 6 in
        /// columns 3 and 4.
        /// </summary>
        private void LockCell(SheetView sv, int row_begin, int row_end, int colum_begin, int colum_end)
        {
            for (int i = row_begin; i < row_end; i++)
            {
                for (int j = colum_begin; j < colum_end; j++)
                {
                    sv.Cells[i, j].Locked = true;
                }
            }
        }

        /// <summary>
        /// States 1 and 3 make every cell unfocusable and red. Any other state restores focus and
        /// black text. The active cell is moved to (0,0) so that no cell stays editable.
        /// </summary>
        private static void FxSbztToLock(FpSpread inFp, int inSbzt)
        {
            // The filed-record checks in fpSpread1_ActiveSheetChanged and tsbDeclare_Click pass
            // state 1, which takes this branch and affects only the active sheet.
            if ((inSbzt == 1) || (inSbzt == 3))
            {
                for (int i = 0; i < inFp.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < inFp.ActiveSheet.ColumnCount; j++)
                    {
                        inFp.StopCellEditing();
                        inFp.ActiveSheet.SetActiveCell(0, 0);
                        inFp.ActiveSheet.Cells[i, j].CanFocus = false;
                        inFp.ActiveSheet.Cells[i, j].ForeColor = Color.Red;
                    }
                }
            }
            else
            {
                // The unlock branch touches only CanFocus and ForeColor and leaves the active cell
                // where it is.
                for (int i = 0; i < inFp.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < inFp.ActiveSheet.ColumnCount; j++)
                    {
                        inFp.StopCellEditing();
                        inFp.ActiveSheet.Cells[i, j].CanFocus = true;
                        inFp.ActiveSheet.Cells[i, j].ForeColor = Color.Black;
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the period's header record, inserting it first if needed with the formula check
        /// off.
        /// </summary>
        public OD_BB_BSY GetBsy(string strSQ, int BDH)
        {
            // Unlike the save methods, a record created here stores SFGSJY as 0 instead of the
            // sheet's current formula flag.
            OD_BB_BSY sy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
            if (sy == null)
            {
                sy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = strSQ,
                    LRSJ = new DateTime?(DateTime.Now),
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = 0
                };
                BLLInstance.CreateOD_BB_BSY().Add(sy);
                sy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
            }
            return sy;
        }

        /// <summary>
        /// Loads one sheet's saved data only once per session, guarded by IsLoadData. The
        /// formula-check setting is still reapplied on every call.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // The empty SheetView is a placeholder that a matching sheet replaces. If several
            // sheets share the Tag, the last one wins.
            SheetView activeSheet = new SheetView();
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                if (Convert.ToInt32(this.fpSpread1.Sheets[i].Tag) == inBDH)
                {
                    activeSheet = this.fpSpread1.Sheets[i];
                }
            }
            // The exception reaches the save and export loops, whose per-sheet try blocks log it
            // and go on to the next sheet.
            for (int i = 0; i < this.pubXMLFileLst.Count; i++)
            {
                if (this.pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (!this.pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            for (int i = 0; i < this.pubXMLFileLst.Count; i++)
            {
                if (this.pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // The formula setting is reapplied before the IsLoadData early return.
                    // Switching back to a loaded sheet therefore restores that sheet's own formula
                    // state without reloading its cells.
                    FpSOperater.Load_FormulaEn(this.pubXMLFileLst, this.tsbFormula, this.fpSpread1, inBDH);
                    if (this.pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    // The flag is set before loading. If the load then fails, the sheet is not
                    // retried later.
                    this.pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            // Only the two known tags have a loader. For any other report the flag is set and no
            // data is read.
            if (inBDH == 20001)
            {
                this.LoadOD_FJMQYSDS_JSSB_YJB_NSSBB(activeSheet);
            }
            if (inBDH == 20002)
            {
                this.LoadOD_FJMQYSDS_JSSB_YJB_SSYHMXB(activeSheet);
            }
        }

        /// <summary>
        /// Fills the main sheet for the current period. When no saved record exists, it turns on
        /// the formula check and falls back to the prior-period data through LoadSQSJ.
        /// </summary>
        private void LoadOD_FJMQYSDS_JSSB_YJB_NSSBB(SheetView sv)
        {
            string sSQ;
            // The title row gets the period span, and the next row the taxpayer ID. Both are
            // written before the data lookup, so they appear even when nothing is saved.
            sv.Cells[2, 0].Text = this.pubSQSpanString;
            sv.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sSQ = this.pubSQ;
            OD_BB_BSY ebsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 20001, sSQ);
            if (ebsy != null)
            {
                // The saved formula flag decides the toggle. The explicit handler call stores the
                // setting and recomputes year-to-date even when Checked does not change.
                if (ebsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_FJMQYSDS_JSSB_YJB_NSSBB> modelList = BLLInstance.CreateOD_FJMQYSDS_JSSB_YJB_NSSBB().GetModelList("BXH = " + ebsy.BXH);
                // This assumes the saved record has at least one line. An empty list throws here.
                sv.Cells[4, 1].Text = modelList[0].NSRMC.ToString();
                sv.Cells[4, 4].Text = modelList[0].JMGDQMC.ToString();
                for (int i = 0; i < modelList.Count; i++)
                {
                    // Saved line i is written to row i+6, matching the save order LC 1 to 15.
                    if (!sv.Cells[i + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 3].Text = modelList[i].BQJE.ToString();
                    }
                    if (!sv.Cells[i + 6, 4].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 4].Text = modelList[i].LJJE.ToString();
                    }
                }
            }
            else
            {
                // LoadSQSJ acts on the active sheet. Through Load_SB_Data, which is called from
                // fpSpread1_ActiveSheetChanged with the active sheet's Tag, that is the same sheet
                // as sv. It then resets the toggle from the prior period's header when one exists.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();    //一键数据源取上期的数据
            }
        }

        /// <summary>
        /// Fills the incentive sheet for the current period. It writes the taxpayer name and ID
        /// into the title rows, then puts saved line i into row i+5 (LC 1 in row 5). The item name
        /// is always written, and the amounts only where no "--" placeholder is shown. Without a
        /// saved header, it turns the formula check on and loads prior-period data through
        /// LoadSQSJ.
        /// </summary>
        private void LoadOD_FJMQYSDS_JSSB_YJB_SSYHMXB(SheetView sv)
        {
            string sSQ;
            sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sSQ = this.pubSQ;
            OD_BB_BSY ebsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 20002, sSQ);
            if (ebsy != null)
            {
                if (ebsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_FJMQYSDS_JSSB_YJB_SSYHMXB> modelList = BLLInstance.CreateOD_FJMQYSDS_JSSB_YJB_SSYHMXB().GetModelList("BXH = " + ebsy.BXH);
                for (int i = 0; i < modelList.Count; i++)
                {
                    sv.Cells[i + 5, 2].Text = modelList[i].QTJMXMMC.ToString();
                    if (!sv.Cells[i + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[i + 5, 3].Text = modelList[i].BQJE.ToString();
                    }
                    if (!sv.Cells[i + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[i + 5, 4].Text = modelList[i].LJJE.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ(); //一键数据源取上期数据
            }
        }

        /// <summary>
        /// Returns the smaller value, rounded to 2 places. Example: 3.456 and 5 give "3.46".
        /// </summary>
        private string MinData(decimal s1, decimal s2)
        {
            // Equal inputs take this branch, which gives the same result either way. Example:
            // 2.005 and 2.005 give "2".
            if (s1 >= s2)
            {
                return Math.Round(s2, 2).ToString();
            }
            return Math.Round(s1, 2).ToString();
        }

        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // Ends cell editing before rows move, so a value still in the editor is committed to
            // its original cell.
            this.fpSpread1.StopCellEditing();
            if (this.fpSpread1.ActiveSheet == null)
            {
            }
            else if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 20002)
            {
                SheetView activeSheet = this.fpSpread1.ActiveSheet;
                this.AddLineOD_FJMQYSDS_JSSB_YJB_SSYHMXB();
            }
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            // A reset is blocked when tax type 200 can no longer be edited.
            if (!OD_SB_Declare.FxIfCanEditMsg(200))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                this.fpSpread1.StopCellEditing();
                // Only the active sheet is cleared, and nothing is stored until the user saves.
                FpSOperater.ClearData(this.fpSpread1.ActiveSheet);
                if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 20001)
                {
                    // A reset of the main sheet restores the 0.25 rate in both columns of row 13.
                    this.fpSpread1.ActiveSheet.Cells[13, 3].Text = "0.25";
                    this.fpSpread1.ActiveSheet.Cells[13, 4].Text = "0.25";
                }
                else if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 20002)
                {
                }
            }
        }

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Filing is refused while any sheet has unsaved edits.
            if (FpSOperater.Get_IsEditing(this.pubXMLFileLst, this.fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
            }
            else
            {
                string nSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                string sSQ = OD_SB_Date.SeasonString;
                // The extract-check helper receives the current report list before the filing
                // dialog opens.
                OD_SB_ExtractCheck.getXMLlist(this.pubXMLFileLst);
                frmOD_SB_Declare declare = new frmOD_SB_Declare
                {
                    EnumOD_SB_SZ = EnumOD_SB_SZLB.FJMQYSDS_JSSB_YJB
                };
                declare.EnumOD_SB_SZ = EnumOD_SB_SZLB.FJMQYSDS_JSSB_YJB;
                // The dialog is set to quarterly filing for this tax type. The object initializer
                // and the next line both set the same EnumOD_SB_SZ value.
                declare.EnumMonthSeasonYear = EnumMonthSeasonYear.Quater;
                declare.ShowDialog();
                // After the dialog closes, required reports not yet saved are listed, along with
                // any audit results. If either list has entries, the lower panel opens.
                List<OD_SB_SBReport> list = declare.LstReport.Where<OD_SB_SBReport>((Func<OD_SB_SBReport, bool>)(t => !t.IsSaved && t.IsMust)).ToList<OD_SB_SBReport>();
                if (list.Count > 0)
                {
                    // AutoGenerateColumns was turned off in the Load handler, so only the designer
                    // columns bound by DataPropertyName are shown.
                    this.dgvBXX.DataSource = list;
                    this.tcInfo.SelectedTab = this.tpBXX;
                }
                if (declare.LstResult.Count > 0)
                {
                    this.dgvSHJG.DataSource = declare.LstResult;
                    this.tcInfo.SelectedTab = this.tpSHJG;
                }
                if ((list.Count > 0) || (declare.LstResult.Count > 0))
                {
                    this.scTBSM.Panel2Collapsed = false;
                    this.tsbTBSM.Checked = true;
                }
                Sys_Comp nSR = PublicInfo.Sys_Comp;
                string str3 = OD_SB_Date.SeasonString;
                IList<OD_SB_SBXX> modelList = BLLInstance.CreateOD_SB_SBXX().GetModelList("SBBZ= 1 and NSRSBH='" + (nSR.NSRSBH ?? string.Empty).Replace("'", "''") + "' and  SSSQ='" + (str3 ?? string.Empty).Replace("'", "''") + "'");
                for (int i = 0; i < modelList.Count; i++)
                {
                    if (modelList[i].PZZL_DM == "200")
                    {
                        FxSbztToLock(this.fpSpread1, 1);
                    }
                }
            }
        }

        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            if (this.fpSpread1.ActiveSheet == null)
            {
            }
            else if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 20002)
            {
                this.fpSpread1.StopCellEditing();
                SheetView activeSheet = this.fpSpread1.ActiveSheet;
                // The incentive sheet never shrinks to 33 rows or fewer, which protects the fixed
                // template rows.
                if (activeSheet.RowCount > 0x21)
                {
                    // Removes the second-to-last row, which is where tsbAddLine leaves its cleared
                    // row. Example: 34 rows become 33, and at 33 rows nothing is removed, but
                    // SetHC still relabels.
                    activeSheet.RemoveRows(activeSheet.RowCount - 2, 1);
                }
                this.SetHC(activeSheet);
            }
        }

        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
        }

        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Before exporting, this visits every sheet through the tab-click path, which loads
            // each sheet's template and data.
            frmProgress progress = new frmProgress
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };
            try
            {
                progress.Show();
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    progress.ProValue = (i * 100) / this.fpSpread1.Sheets.Count;
                    progress.Text = string.Format("正在保存“{0}”...", this.pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        this.fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception exception)
                    {
                        Log.Error(exception);
                    }
                }
                progress.Close();
            }
            catch (Exception exception2)
            {
                progress.Close();
                Log.Error(exception2);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            // The export runs only if the sheet pass finished. Errors on a single sheet are logged
            // inside the loop and do not stop it. The form's title is passed to the export helper.
            FpSOperater.ExportToExcel(this.fpSpread1, this.Text);
        }

        /// <summary>
        /// Pulls figures from the incentive sheet (20002) into the main sheet. This happens only
        /// when that sheet is selected for display and has been saved for the period. LC 1, 24 and
        /// 18 map to rows 9, 10 and 15.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            string inSQ = OD_SB_Date.SeasonString;
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            OD_SB_ExtractCheck.getXMLlist(this.pubXMLFileLst);
            // The general extraction runs for whatever sheet is active, before the main-sheet-only
            // copy below.
            OD_SB_ExtractCheck.ExtractDatanew(this.fpSpread1.ActiveSheet, inSQ, 200);
            if (Convert.ToInt32(activeSheet.Tag) == 20001)
            {
                OD_BB_BSY ebsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 20002, inSQ);
                // IFCZ returns a "Y"/"N" string, so visibility is tested by string comparison.
                if ((ebsy != null) && (this.IFCZ(20002) == @"Y"))
                {
                    List<OD_FJMQYSDS_JSSB_YJB_SSYHMXB> list = BLLInstance.CreateOD_FJMQYSDS_JSSB_YJB_SSYHMXB().GetModelList("BXH=" + ebsy.BXH);
                    if (list.Count > 0)
                    {
                        // Find returns null when a line number is absent, and then this throws.
                        activeSheet.Cells[9, 3].Text = list.Find(o => o.LC == 1).BQJE.ToString();
                        activeSheet.Cells[9, 4].Text = list.Find(o => o.LC == 1).LJJE.ToString();
                        activeSheet.Cells[10, 3].Text = list.Find(o => o.LC == 24).BQJE.ToString();
                        activeSheet.Cells[10, 4].Text = list.Find(o => o.LC == 24).LJJE.ToString();
                        activeSheet.Cells[15, 3].Text = list.Find(o => o.LC == 18).BQJE.ToString();
                        activeSheet.Cells[15, 4].Text = list.Find(o => o.LC == 18).LJJE.ToString();
                    }
                }
            }
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles the check and then marks the sheet as edited, so that the changed setting has to
        /// be saved.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            // Changing Checked raises CheckedChanged, which stores the new setting, applies it and
            // recomputes year-to-date. The EditChange call then marks the sheet as needing a save.
            this.tsbFormula.Checked = !this.tsbFormula.Checked;
            this.fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Stores the setting for the active sheet, applies it, and then recomputes the
        /// year-to-date column.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is stored per report, keyed by the active sheet's Tag, which must be a
            // boxed int for this cast.
            FpSOperater.Write_FormulaEn(this.pubXMLFileLst, this.fpSpread1, (int)this.fpSpread1.ActiveSheet.Tag, this.tsbFormula.Checked);
            FpSOperater.EnableFormula(this.pubXMLFileLst, this.fpSpread1, (int)this.fpSpread1.ActiveSheet.Tag);
            if (this.tsbFormula.Checked)
            {
                this.tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                this.tsbFormula.ForeColor = Color.Black;
            }
            // Turning the check on recomputes column 4 at once. Turning it off leaves column 4 as
            // it is, because fpSpread1_Change does nothing while the check is off.
            this.fpSpread1_Change(null, null);
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // Passes the form and its button to FullScreenForm.FullUnFull.
            FullScreenForm.FullUnFull(this, this.tsbFullScreen);
        }

        private void tsbGetData_Click(object sender, EventArgs e)
        {
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet, not the whole workbook.
            FpSOperater.PrintFPActiveSheet(this.fpSpread1);
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Order: commit the pending edit, run both validations, save by Tag, confirm, clear
            // the editing flag for this sheet, then log. A failed validation returns before
            // anything is written.
            this.fpSpread1.StopCellEditing();
            if (!Check_Data(this.fpSpread1.ActiveSheet))
            {
                return;
            }
            else
            {
                if (!this.Check_DataBiaojian(this.fpSpread1.ActiveSheet))
                {
                    return;
                }
                else
                {
                    if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 20001)
                    {
                        this.SaveOD_FJMQYSDS_JSSB_YJB_NSSBB(this.fpSpread1.ActiveSheet);
                    }
                    if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 20002)
                    {
                        this.SaveOD_FJMQYSDS_JSSB_YJB_SSYHMXB(this.fpSpread1.ActiveSheet);
                    }
                    MessageEx.ShowOkMsg("保存成功！");
                    // Only the active sheet's flag is cleared. Other edited sheets still block
                    // filing.
                    FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, false);
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("非居民企业所得税-据实申报-保存数据");
                }
            }
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<OD_XMLFileInfoEx> list = new List<OD_XMLFileInfoEx>();
            frmOD_BB_SelEx ex = new frmOD_BB_SelEx(this.pubSQ);
            // The previous list is kept so that a cancel can restore it. The fresh list lets the
            // dialog edit new entries without touching the old ones.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            // Reloads definitions and saved selections from the database. The new entries start
            // with every load flag false, so the rebuilt sheets load their templates and data
            // again.
            this.LoadOD_XMLFileInfo();
            ex.pubXMLFileInfoLst = this.pubXMLFileLst;
            ex.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.FJMQYSDS_JSSB_YJB;
            if (ex.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> pubXMLFileInfoLst = ex.pubXMLFileInfoLst;
                for (int i = 0; i < pubXMLFileInfoLst.Count; i++)
                {
                    if (pubXMLFileInfoLst[i].IsVisible)
                    {
                        for (int j = 0; j < this.pubXMLFileLst.Count; j++)
                        {
                            // The membership test reads this.pubXMLFileLst[i] with the outer
                            // index, not j.
                            if ((this.pubXMLFileLst[j].OD_BB_BXX.BJC == pubXMLFileInfoLst[i].OD_BB_BXX.BJC) && !this.pubXMLFileLst[i].IsVisible)
                            {
                                list.Add(pubXMLFileInfoLst[i]);
                                break;
                            }
                        }
                    }
                }
                // The list returned by the selection dialog replaces this form's list before the
                // sheets are rebuilt.
                this.pubXMLFileLst = pubXMLFileInfoLst;
                // Sheets are rebuilt from the list the dialog returned, passing false where the
                // Shown handler passes true.
                FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, this.pubXMLFileLst, false);
                // The gate is set and the handler called directly, so the sheet now active gets a
                // full load without a tab click.
                this.bIsClickSheet = true;
                this.fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // tsbDeclare_Click also sets Checked to true when it opens the lower panel, which
            // keeps this toggle in step with the panel.
            this.tsbTBSM.Checked = !this.tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !this.tsbTBSM.Checked;
        }

        public void UpdateSBState()
        {
            // 0xc8 is 200, so the string "200" is passed together with the current period to the
            // lock helper.
            FpSOperater.DeclareLocked(this.fpSpread1, Convert.ToString(0xc8), this.pubSQ);
        }

        private void frmOD_FJMQYSDS_JSSB_YJB_Load(object sender, EventArgs e)
        {
            this.Text = "非居民企业所得税(据实申报)月季报";
            this.scTBSM.Panel2Collapsed = true;
            // Integer division sizes the top pane first. Example: a height of 300 gives a splitter
            // distance of 200.
            this.scTBSM.SplitterDistance = (this.scTBSM.Height / 3) * 2;
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false; //设置“审核结果”选项卡中的内容是否自动产生
            // The feedback and data-fetch buttons are hidden for every user, before the taxpayer
            // check below.
            this.tsbFeedback.Visible = false;
            this.tsbGetData.Visible = false;   //记账取数
            string giDjzclxDm = PublicInfo.Sys_Comp.G3_djzclxDm;
            string giNsrztDm = PublicInfo.Sys_Comp.G3_nsrztDm;
            // Only registration type "351" with taxpayer status "03" may use the toolbar. For
            // anyone else, the toolbar is disabled.
            if ((giDjzclxDm == "351") && (giNsrztDm == "03"))
            {
            }
            else
            {
                MessageEx.ShowInfoMsg("你不是非居民企业纳税人，不能申报非居民企业所得税");
                this.toolStrip1.Enabled = false;
            }
        }

        /// <summary>
        /// Loads the sheets after the form is shown, then runs the first sheet's load through the
        /// tab-click path.
        /// </summary>
        private void frmOD_FJMQYSDS_JSSB_YJB_Shown(object sender, EventArgs e)
        {
            // Order matters: the list must exist before the sheets are built, and the gate must be
            // set before the handler call so that the first sheet's template, data and
            // instructions load.
            this.LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, this.pubXMLFileLst, true);
            this.bIsClickSheet = true;
            this.fpSpread1_ActiveSheetChanged(null, null);
        }
    }
}
