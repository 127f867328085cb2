/*
 * Edits, checks, saves, imports and exports the insurance-category financial statements of
 * category 94. Each table is one sheet of fpSpread1, and its Tag (941 to 944) picks the loader and
 * saver used for it. On Shown, LoadOD_XMLFileInfo builds pubXMLFileLst, FpSOperater builds the
 * sheets from it, and from then on each sheet activation that passes the bIsClickSheet gate runs
 * Load_SB_Data. The first load of a sheet reads the period header OD_BB_BSY and its detail rows,
 * or copies prior-period figures when no header exists. Saving finds or creates that header and
 * then replaces its detail rows. The reporting period comes from CW_YJNBZ (1 month, 2 season, 3
 * year, anything else treated as month), and pubXMLFileLst holds the per-table load, visibility,
 * editing and formula state that the methods share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_CW_BX : Form, Common.Interface.IFormState, OnlineDeclare.ClassLib.IOD_SB_DeclareState
    {
        /// <summary>
        /// Indexed by the sheet Tag codes used throughout: 941 income statement, 942 changes in
        /// owners' equity, 943 cash flow, 944 balance sheet.
        /// </summary>
        private string[] lrb;
        /// <summary>
        /// Allocated with 150 slots in init_var, together with lrb and zcfzb.
        /// </summary>
        private string[] xjllb;
        /// <summary>
        /// Allocated with 150 slots in init_var, like the other two arrays.
        /// </summary>
        private string[] zcfzb;
        /// <summary>
        /// FXReview hides the line-editing and declare buttons on load; Normal leaves the toolbar
        /// as designed.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.Normal;
        /// <summary>
        /// Period start string, picked in init_var from the same CW_YJNBZ switch that sets sq_stop,
        /// so the two describe one period.
        /// </summary>
        private string sq_start = "";
        /// <summary>
        /// Period end string, set in the same switch branch as sq_start.
        /// </summary>
        private string sq_stop = "";
        /// <summary>
        /// One entry per table of category 94, in OrderNo order. Progress texts in Save_SB_All,
        /// tsbExport_Click and ExcelImport read entry i for sheet i, while most other code finds an
        /// entry by BDH. FpSOperater receives this list whenever it reads or writes the editing and
        /// formula state of a table.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged. It must be set to true before the active sheet
        /// changes, or that handler returns without loading the sheet. The handler resets it to
        /// false after one use.
        /// </summary>
        private bool bIsClickSheet = false;

        public frmOD_CW_BX()
        {
            InitializeComponent();
            // The period strings are computed once, at construction. The other methods do not read
            // sq_start or sq_stop; each works out its own period string from CW_YJNBZ when it
            // runs.
            init_var();
        }

        /// <summary>
        /// 模块类型
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            // Read once by frmOD_CW_Insurance_Load, so setting it after the form has loaded does
            // not change the toolbar.
            set { pubModuleType = value; }
        }

        /// <summary>
        /// 变量
        /// </summary>
        public void init_var()
        {
            // CW_YJNBZ selects the reporting cycle: 1 month, 2 season, 3 year. Any other value,
            // including 0, falls through to month. Every period switch in this form repeats this
            // mapping, except the one in tsbExtract_Click, which has no default branch.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sq_start = OD_SB_Date.MonthStartString;
                    sq_stop = OD_SB_Date.MonthEndString;
                    break;
                case 2:
                    sq_start = OD_SB_Date.SeasonStartString;
                    sq_stop = OD_SB_Date.SeasonEndString;
                    break;
                case 3:
                    sq_start = OD_SB_Date.YearStartString;
                    sq_stop = OD_SB_Date.YearEndString;
                    break;
                default:
                    // An unknown cycle code is treated like monthly reporting rather than raising
                    // an error.
                    sq_start = OD_SB_Date.MonthStartString;
                    sq_stop = OD_SB_Date.MonthEndString;
                    break;
            }
            // Fixed size of 150 slots for each table.
            lrb = new string[150];
            // Same fixed size as lrb. Nothing in this form indexes past 150.
            xjllb = new string[150];
            zcfzb = new string[150];
        }

        #region 载入XML文件
        /// <summary>
        /// Rebuilds the list of sheets for table category 94, ordered by OrderNo. A mandatory table
        /// is always visible. An optional one becomes visible only if the taxpayer selected it for
        /// the current period. Sheet index i is expected to match pubXMLFileLst[i] in other
        /// methods, so that order matters.
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Cleared first so that a repeated call rebuilds the list instead of appending a
            // second copy of every table.
            pubXMLFileLst.Clear();
            // Table definitions for category 94. BDH is the code also used as the sheet Tag, and
            // BJC is the short name shown in progress texts.
            List<OD_BB_BXX> bxxList = BLLInstance.CreateOD_BB_BXX().GetModelList(94);
            // Sorting by OrderNo fixes the order of the entries, and that order is what
            // LoadSpreadSheetEx receives.
            bxxList = bxxList.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < bxxList.Count; i++)
            {
                // A mandatory table (IsMust 1) starts visible, and any other value starts hidden.
                // IsLoadXML and IsLoadData start false; Load_SB_Data requires the first to be true
                // and sets the second on its first fill. PathAbsolute is XmlPath under
                // OnlineDeclare\BBBY in the startup folder.
                OD_XMLFileInfoEx fileInfo = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = bxxList[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", bxxList[i].XmlPath),
                    IsMust = bxxList[i].IsMust == 1 ? true : false,
                    IsVisible = bxxList[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };

                // Entries are added in sorted order, so index i here is the index the
                // sheet-by-index code relies on.
                pubXMLFileLst.Add(fileInfo);
            }

            // Period string used to find the taxpayer's optional-table choices. It uses the same
            // cycle mapping as init_var.
            string YJNBZ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    YJNBZ = OD_SB_Date.MonthString;
                    break;
                case 2:
                    YJNBZ = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    YJNBZ = OD_SB_Date.YearString;
                    break;
                default:
                    YJNBZ = OD_SB_Date.MonthString;
                    break;
            }
            // Selections are stored per taxpayer (NSRSBH), category 94 and period string, so a
            // table chosen for one period does not appear in another.
            List<OD_BB_BXXSel> bxxselList = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 94, YJNBZ);
            // Each selection can only turn visibility on. A mandatory table is already visible,
            // and nothing here hides a table.
            for (int i = 0; i < bxxselList.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // The first entry with a matching BDH wins. A selection whose BDH is not in
                    // the list is ignored.
                    if (bxxselList[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        #endregion

        #region "读取操作表数据"

        #region "载入操作表数据"
        /// <summary>
        /// Fills the sheet whose Tag equals inBDH. The formula flag is reapplied on every call.
        /// Figures are read from the store only the first time, because IsLoadData stops later
        /// calls before they overwrite unsaved edits. Throws if the sheet's XML layout has not been
        /// loaded yet.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // If no sheet carries this Tag, sv stays a detached empty sheet and the loaders write
            // into nothing visible.
            SheetView sv = new SheetView();
            // The loop does not stop at a match, so if two sheets carry the same Tag, the last one
            // is used. A sheet whose Tag is not a boxed int makes the cast throw.
            for (int e = 0; e < fpSpread1.Sheets.Count; e++)
            {
                if ((int)fpSpread1.Sheets[e].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[e];
                }
            }

            // Runs as a separate pass before any data work, so a missing layout aborts before the
            // formula flag or IsLoadData is touched.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        // Thrown only when an entry for this BDH exists and its layout flag is
                        // still false. A BDH with no entry passes this check.
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            // Looks up the entry again. If no entry matches, the loop ends without setting
            // IsLoadData or returning, and the loader below runs again on every activation.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // Hands the stored formula flag, the toolbar button and the spread to
                    // FpSOperater on every activation, before the early return for sheets that are
                    // already filled.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    // Second and later activations stop here, which keeps whatever the user typed
                    // since the first load.
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }

                    // Set before the figures are read, so a loader that throws still counts this
                    // sheet as loaded.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // Each fixed Tag has its own loader. Any other Tag gets only the formula step above.
            if (inBDH == 941)
            {
                LoadCW_BX_LRB(sv);
            }
            if (inBDH == 944)
            {
                LoadCW_BX_ZCFZ(sv);
            }
            if (inBDH == 943)
            {
                LoadCW_BX_XJLL(sv);
            }
            if (inBDH == 942)
            {
                LoadCW_BX_QYBD(sv);
            }
        }

        /// <summary>
        /// Income statement: rows 5 to 25, two side-by-side blocks. In each block, column 1 or 5
        /// holds the line number, 2 or 6 the prior amount, and 3 or 7 the current amount. Saved
        /// rows are matched by line number, not position. If two saved rows share a line number,
        /// the later one wins.
        /// </summary>
        private void LoadCW_BX_LRB(SheetView sv)
        {
            // Cycle code for the header lookup. The span text for the header cell is set only for
            // the three known cycles and keeps its initial value for any other.
            int nowYear_OR_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string date = null;
            string span = string.Empty;
            switch (nowYear_OR_YJNBZ)
            {
                case 1:
                    date = OD_SB_Date.MonthString;
                    span = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    date = OD_SB_Date.SeasonString;
                    span = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    date = OD_SB_Date.YearString;
                    span = OD_SB_Date.YearSpanString;
                    break;
                default:
                    date = OD_SB_Date.MonthString;
                    break;
            }

            // Header cells are written to ActiveSheet and figures to sv. The caller makes sv the
            // active sheet first, so both refer to the same sheet.
            fpSpread1.ActiveSheet.Cells[3, 0].Text = span;

            // Taxpayer number and name go into header row 2, at columns 0 and 4 on this table.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();//识别号
            fpSpread1.ActiveSheet.Cells[2, 4].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称

            // One OD_BB_BSY header row per taxpayer, table and period. Its BXH keys the detail
            // rows. No header means nothing was saved for this period, so prior-period figures are
            // copied in instead.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 941, date);
            if (bsy != null)
            {
                //启用公式检验
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // Setting Checked in code is followed by an explicit call, so the flag is
                    // written for the active sheet either way.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are fetched with a filter string on the header's BXH, so only this
                // taxpayer's rows for this table and period come back.
                IList<OD_CW_BX_Lrb> models = BLLInstance.CreateOD_CW_BX_Lrb().GetModelList("BXH=" + bsy.BXH);

                // 21 rows starting at row 5. This must stay in step with SaveSheet2Lrb and the
                // Excel import range 5..25.
                for (int i = 0; i < 21; ++i)
                {
                    // Line numbers are read from the sheet's own template cells in columns 1 and
                    // 5, so the template decides where each value lands, whatever order the store
                    // returns. A blank cell gives 0, and the save methods never store LC 0, so
                    // heading rows stay untouched.
                    int LX = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 5, 1].Text);
                    int LY = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 5, 5].Text);

                    // Every saved row is compared against both blocks of the current row. For
                    // example, 21 rows and 40 saved records make 840 comparisons on one load.
                    for (int j = 0; j < models.Count; ++j)
                    {
                        if (models[j].LC == LX)
                        {
                            sv.Cells[i + 5, 3].Text = models[j].BQJE.ToString();//本期金额
                            sv.Cells[i + 5, 2].Text = models[j].SNJE.ToString();//上期金额
                        }
                        if (models[j].LC == LY)
                        {
                            sv.Cells[i + 5, 7].Text = models[j].BQJE.ToString();//本期金额
                            sv.Cells[i + 5, 6].Text = models[j].SNJE.ToString();//上期金额
                        }
                    }
                }
            }
            else
            {
                //启用公式检验
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // LoadSQSJ writes to fpSpread1.ActiveSheet. That is the sheet being loaded,
                // because activation happens before Load_SB_Data is called.
                LoadSQSJ();
            }
        }
        /// <summary>
        /// Balance sheet: 42 rows starting at row 6, using the same two-block layout as the income
        /// statement. The columns are year-start balance (2 or 6) and period-end balance (3 or 7).
        /// </summary>
        private void LoadCW_BX_ZCFZ(SheetView sv)
        {
            int nowYear_OR_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string date = null;
            string span = string.Empty;
            switch (nowYear_OR_YJNBZ)
            {
                case 1:
                    date = OD_SB_Date.MonthString;
                    span = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    date = OD_SB_Date.SeasonString;
                    span = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    date = OD_SB_Date.YearString;
                    span = OD_SB_Date.YearSpanString;
                    break;
                default:
                    date = OD_SB_Date.MonthString;
                    break;
            }
            // In month mode the span text comes from the month branch. Any unlisted CW_YJNBZ
            // leaves it empty.
            fpSpread1.ActiveSheet.Cells[3, 4].Text = span;

            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();//识别号
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称

            // Header for table 944 in the current period, found by taxpayer, table and period
            // string, as for the income statement.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 944, date);
            if (bsy != null)
            {
                //启用公式检验
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows keyed by the header's BXH. Each record carries LC, NCYE (year-start)
                // and QMYE (period-end).
                IList<OD_CW_BX_Zcfzb> models = BLLInstance.CreateOD_CW_BX_Zcfzb().GetModelList("BXH=" + bsy.BXH);
                // Rows 6 to 47. Row 47 is the totals row that Check_Data compares.
                for (int i = 0; i < 42; ++i)
                {
                    int LX = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 6, 1].Text);
                    int LY = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 6, 5].Text);

                    for (int j = 0; j < models.Count; ++j)
                    {
                        if (models[j].LC == LX)
                        {
                            sv.Cells[i + 6, 3].Text = models[j].QMYE.ToString();//期末余额
                            sv.Cells[i + 6, 2].Text = models[j].NCYE.ToString();//年初余额
                        }
                        if (models[j].LC == LY)
                        {
                            sv.Cells[i + 6, 7].Text = models[j].QMYE.ToString();//期末余额
                            sv.Cells[i + 6, 6].Text = models[j].NCYE.ToString();//年初余额
                        }
                    }
                }
            }
            else
            {
                //启用公式检验
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // With no header for this period, the balance sheet starts from the previous
                // period's saved figures through LoadcwYBSQSJ_DB.
                LoadSQSJ();
            }
        }

        /// <summary>
        /// Cash flow: the left block covers 21 rows and the right block 20 rows, both starting at
        /// row 4. The two counts must match SaveSheet3Xjll.
        /// </summary>
        private void LoadCW_BX_XJLL(SheetView sv)
        {
            int nowYear_OR_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string date = null;
            string span = string.Empty;
            switch (nowYear_OR_YJNBZ)
            {
                case 1:
                    date = OD_SB_Date.MonthString;
                    span = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    date = OD_SB_Date.SeasonString;
                    span = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    date = OD_SB_Date.YearString;
                    span = OD_SB_Date.YearSpanString;
                    break;
                default:
                    date = OD_SB_Date.MonthString;
                    break;
            }

            // On this table the span text goes to row 2 column 4, and no taxpayer name is written.
            fpSpread1.ActiveSheet.Cells[2, 4].Text = span;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();//识别号

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 943, date);
            if (bsy != null)
            {
                //启用公式检验
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Fetched once and scanned separately for the left and right blocks.
                IList<OD_CW_BX_Xjllb> models = BLLInstance.CreateOD_CW_BX_Xjllb().GetModelList("BXH=" + bsy.BXH);

                // Left block, rows 4 to 24: line number in column 1, year-ago amount SNJE in
                // column 2, current amount BQJE in column 3.
                for (int i = 0; i < 21; i++)
                {
                    int LX = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 4, 1].Text);

                    for (int j = 0; j < models.Count; ++j)
                    {
                        if (models[j].LC == LX)
                        {
                            sv.Cells[i + 4, 3].Text = models[j].BQJE.ToString();
                            sv.Cells[i + 4, 2].Text = models[j].SNJE.ToString();
                        }
                    }
                }

                // Right block, rows 4 to 23, one row shorter than the left. Row 24 column 5 is
                // never matched.
                for (int i = 0; i < 20; i++)
                {
                    int LY = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 4, 5].Text);

                    for (int j = 0; j < models.Count; ++j)
                    {
                        if (models[j].LC == LY)
                        {
                            sv.Cells[i + 4, 7].Text = models[j].BQJE.ToString();
                            sv.Cells[i + 4, 6].Text = models[j].SNJE.ToString();
                        }
                    }
                }
            }
            else
            {
                //启用公式检验
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // Falls back to the previous period's cash-flow figures when nothing is saved for
                // this period.
                LoadSQSJ();
            }
        }
        /// <summary>
        /// Changes in owners' equity: line number LC sits on sheet row LC + 6, with 18 value
        /// columns (2..19). For example, LC 1 is row 7, which matches SaveSheet4QYBD storing row i
        /// + 7 as LC i + 1. Unlike the other tables, no prior-period figures are pulled in when
        /// nothing is saved.
        /// </summary>
        private void LoadCW_BX_QYBD(SheetView sv)
        {
            int nowYear_OR_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string date = null;
            string span = string.Empty;
            switch (nowYear_OR_YJNBZ)
            {
                case 1:
                    date = OD_SB_Date.MonthString;
                    span = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    date = OD_SB_Date.SeasonString;
                    span = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    date = OD_SB_Date.YearString;
                    span = OD_SB_Date.YearSpanString;
                    break;
                default:
                    date = OD_SB_Date.MonthString;
                    break;
            }
            // On this wider table the span sits at row 2 column 12 and the taxpayer name at column
            // 5.
            fpSpread1.ActiveSheet.Cells[2, 12].Text = span;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();//识别号
            fpSpread1.ActiveSheet.Cells[2, 5].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 942, date);
            if (bsy != null)
            {
                //启用公式检验
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Records are placed by their stored LC (row LC + 6), not by searching the sheet
                // for line numbers as the other loaders do.
                IList<OD_CW_BX_Syzqybdb> models = BLLInstance.CreateOD_CW_BX_Syzqybdb().GetModelList("BXH=" + bsy.BXH);

                // At most 29 rows are applied, in the order the store returns them.
                for (int i = 0; i < models.Count; ++i)
                {
                    // The cap of 29 equals the row count SaveSheet4QYBD writes, so a header saved
                    // by this form never reaches it.
                    if (i >= 29)
                    {
                        break;
                    }

                    // A cell showing "--" is a fixed placeholder and keeps its text. The same rule
                    // applies to every column below.
                    if (!sv.Cells[models[i].LC + 6, 2].Text.Contains("--"))
                    {
                        // Columns 2 to 10 take BN1 to BN9 and columns 11 to 19 take SN1 to SN9,
                        // the same mapping SaveSheet4QYBD reads back.
                        sv.Cells[models[i].LC + 6, 2].Text = models[i].BN1.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 6, 3].Text = models[i].BN2.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 6, 4].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 6, 4].Text = models[i].BN3.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 6, 5].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 6, 5].Text = models[i].BN4.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 6, 6].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 6, 6].Text = models[i].BN5.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 6, 7].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 6, 7].Text = models[i].BN6.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 6, 8].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 6, 8].Text = models[i].BN7.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 6, 9].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 6, 9].Text = models[i].BN8.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 6, 10].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 6, 10].Text = models[i].BN9.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 6, 11].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 6, 11].Text = models[i].SN1.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 6, 12].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 6, 12].Text = models[i].SN2.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 6, 13].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 6, 13].Text = models[i].SN3.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 6, 14].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 6, 14].Text = models[i].SN4.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 6, 15].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 6, 15].Text = models[i].SN5.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 6, 16].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 6, 16].Text = models[i].SN6.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 6, 17].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 6, 17].Text = models[i].SN7.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 6, 18].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 6, 18].Text = models[i].SN8.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 6, 19].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 6, 19].Text = models[i].SN9.ToString();
                    }
                }
            }
            else
            {
                //启用公式检验
                tsbFormula.Checked = true;
                // Only the formula flag is set here. The sheet keeps the contents it had before
                // this call.
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion 

        #region "检查数据"
        /// <summary>
        /// Only the balance sheet is checked, and only while formula checking is on. Row 47 holds
        /// the totals of both blocks. The left total must equal the right total in the year-start
        /// column (2 against 6) and in the period-end column (3 against 7). Any other table always
        /// passes.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // With formula checking off, every table passes and is saved unchecked.
            if (tsbFormula.Checked)
            {
                // Only Tag 944 has a rule. Sheets 941, 942, 943 and any other Tag return true at
                // the end.
                if ((int)sv.Tag == 944)
                {
                    // Both columns must balance. For example, 1000.00 on the left against 999.99
                    // on the right in column 3 fails, even if column 2 balances.
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[47, 2].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[47, 6].Text)
                    || OD_DataConvert.GetDecimalFromCellText(sv.Cells[47, 3].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[47, 7].Text))
                    {
                        // The message starts with the sheet name. Save_SB_All also activates the
                        // failing sheet; tsbSave_Click already has it active.
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n34行数据不等于75行数据");
                        // False stops the caller before any save method runs for this sheet.
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region "保存全部数据"
        /// <summary>
        /// Two passes. The first visits every sheet so that unloaded ones get their data. Then
        /// every loaded sheet is checked, and the first failure activates that sheet and stops
        /// before anything is written. Only after all checks pass is each sheet saved. The return
        /// on failure also skips the operation log at the end.
        /// </summary>
        private void Save_SB_All()
        {
            // Created before the try so the catch can call Close on a non-null instance in every
            // case.
            frmProgress frmProgress = new frmProgress();
            try
            {
                // Replaced at once, and Show is not called on it, so the loading pass below runs
                // without a visible progress window.
                frmProgress = new frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表...",
                };
                // Pass 1 activates every sheet through the same path as a tab click, so
                // Load_SB_Data fills any sheet not yet loaded before anything is checked or saved.
                for (int i = 0; i < fpSpread1.Sheets.Count; ++i)
                {
                    // Integer percent: with 4 sheets this gives 0, 25, 50, 75.
                    frmProgress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // Assumes sheet i belongs to pubXMLFileLst[i].
                    frmProgress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    // Found by Tag rather than by index, because this is the entry whose
                    // IsLoadData the catch may need to restore.
                    OD_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(x => x.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Recorded before activation, so a failure on a fresh sheet can be told apart
                    // from one that was already filled.
                    bool bWasLoaded = info != null && info.IsLoadData;
                    try
                    {
                        // Raises the click flag so the activation below actually loads the sheet.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // Load_SB_Data marks a sheet loaded before it reads figures. Resetting the
                        // flag here lets a later activation try the first load again. The rethrow
                        // goes to the outer catch, which ends the whole save with an error
                        // message.
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        throw;
                    }
                }
                // Close the progress window once every sheet has been visited.
                frmProgress.Close();

                // Pass 2 only validates. Nothing is written until every loaded sheet passes.
                for (int k = 0; k < fpSpread1.Sheets.Count; k++)
                {
                    OD_XMLFileInfoEx fileInfo = pubXMLFileLst.FirstOrDefault(temp => temp.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[k].Tag);
                    // A sheet never loaded holds no user figures, so it is not checked. It is
                    // still saved in the second pass.
                    if (!fileInfo.IsLoadData)
                    {
                        continue;
                    }

                    // Stops at the first failing sheet, and later sheets are not checked.
                    // Assigning ActiveSheet here does not set bIsClickSheet, so the sheet is shown
                    // but not reloaded.
                    if (!Check_Data(fpSpread1.Sheets[k]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[k];
                        return;
                    }
                }

                // Pass 3 gets a fresh progress window, shown this time while the sheets are
                // written.
                frmProgress = new frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表...",
                };
                frmProgress.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; ++i)
                {
                    frmProgress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmProgress.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    // Each save method does its own header lookup and detail replacement. An
                    // exception on one sheet leaves the sheets written before it saved, and the
                    // sheets after it are not written.
                    if ((int)fpSpread1.Sheets[i].Tag == 944)
                    {
                        SaveSheet1Zcfz(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 941)
                    {
                        SaveSheet2Lrb(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 943)
                    {
                        SaveSheet3Xjll(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 942)
                    {
                        SaveSheet4QYBD(fpSpread1.Sheets[i]);
                    }

                    // The unsaved-changes mark is cleared per sheet only after that sheet's rows
                    // are written.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                frmProgress.Close();
                // Brings this form back to the front after the progress window closes.
                Activate();

                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                frmProgress.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // Also reached after an exception, because the catch does not return. Only a failed
            // check skips this line.
            new Common.Public.PublicInfo().AddOprLog("财务报表-保险类-全部保存数据");
        }

        #region "资产负债表-保存操作"
        /// <summary>
        /// Finds or creates the period header for table 944, stores the formula flag on it, then
        /// replaces all its detail rows in one DeleteAddTran call. The header is read back after
        /// Add to get the BXH that the store assigns.
        /// </summary>
        private void SaveSheet1Zcfz(SheetView sheet)
        {
            // The formula flag is read under the sheet's own Tag, while the header lookup below
            // always uses 944.
            int nBDH = (int)sheet.Tag;

            int nowYear_OR_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string date = null;
            switch (nowYear_OR_YJNBZ)
            {
                case 1:
                    date = OD_SB_Date.MonthString;
                    break;
                case 2:
                    date = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    date = OD_SB_Date.YearString;
                    break;
                default:
                    date = OD_SB_Date.MonthString;
                    break;
            }

            // Header lookup key: taxpayer, table 944 and the current period string.
            OD_BB_BSY bsy_inDB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 944, date);

            // First save for this period. QSSJ and JZSJ are stored empty and LRSJ takes the local
            // time. Later saves keep these values and only update SFGSJY.
            if (bsy_inDB == null)
            {
                OD_BB_BSY bsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 944,
                    SSSQ = date,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);

                bsy_inDB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 944, date);
            }

            // Still null only if the read-back after Add finds nothing. In that case no detail
            // rows are written, but the operation log entry below is still added.
            if (bsy_inDB != null)
            {

                bsy_inDB.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH);
                // The flag is written on both paths, including right after Add, so the stored flag
                // always matches the toolbar state at save time.
                BLLInstance.CreateOD_BB_BSY().Update(bsy_inDB);

                List<OD_CW_BX_Zcfzb> models = new List<OD_CW_BX_Zcfzb>();

                // Left block: rows 6 to 47, with LC from column 1, NCYE from column 2 and QMYE
                // from column 3.
                for (int i = 0; i < 42; i++)
                {
                    OD_CW_BX_Zcfzb bx = new OD_CW_BX_Zcfzb();
                    bx = new OD_CW_BX_Zcfzb
                    {
                        BXH = bsy_inDB.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i + 6, 1].Text),
                        QMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 3].Text),
                        NCYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 2].Text)
                    };

                    // A row whose line-number cell is blank or non-numeric parses to 0. It is a
                    // heading row, so it is not stored.
                    if (bx.LC == 0)
                    {
                        continue;
                    }

                    // Ends any open cell edit on the spread before the row is added.
                    this.fpSpread1.StopCellEditing();
                    models.Add(bx);
                }

                // The right block reads the same rows through columns 5, 6 and 7. Both blocks go
                // into one list, so a line number shown in both blocks is stored twice.
                for (int i = 0; i < 42; i++)
                {
                    OD_CW_BX_Zcfzb bx = new OD_CW_BX_Zcfzb();
                    bx = new OD_CW_BX_Zcfzb
                    {
                        BXH = bsy_inDB.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i + 6, 5].Text),
                        QMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 7].Text),
                        NCYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 6].Text)
                    };

                    if (bx.LC == 0)
                    {
                        continue;
                    }
                    this.fpSpread1.StopCellEditing();
                    models.Add(bx);
                }

                // Replaces the detail rows for this BXH. Rows from an earlier save that are no
                // longer on the sheet disappear.
                BLLInstance.CreateOD_CW_BX_Zcfzb().DeleteAddTran(bsy_inDB.BXH, models);

            }

            // Added once per sheet save, so Save_SB_All logs one entry per sheet plus its own.
            new Common.Public.PublicInfo().AddOprLog("财务报表-保险类-资产负债表-保存操作");
        }
        #endregion

        #region "利润表-保存操作"
        /// <summary>
        /// Same find-or-create and replace flow as the balance sheet, for table 941: 21 rows from
        /// row 5, in two blocks.
        /// </summary>
        private void SaveSheet2Lrb(SheetView sheet)
        {
            int nBDH = (int)sheet.Tag;

            int nowYear_OR_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;//季度还是月度
            string date = null;
            switch (nowYear_OR_YJNBZ)
            {
                case 1:
                    date = OD_SB_Date.MonthString;
                    break;
                case 2:
                    date = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    date = OD_SB_Date.YearString;
                    break;
                default:
                    date = OD_SB_Date.MonthString;
                    break;
            }
            // Same find-or-create for table 941, using the period string chosen above.
            OD_BB_BSY bsy_inDB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 941, date);
            if (bsy_inDB == null)
            {
                OD_BB_BSY bsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 941,
                    SSSQ = date,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);

                bsy_inDB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 941, date);
            }

            if (bsy_inDB != null)
            {

                bsy_inDB.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH);
                BLLInstance.CreateOD_BB_BSY().Update(bsy_inDB);

                List<OD_CW_BX_Lrb> models = new List<OD_CW_BX_Lrb>();

                // Left block: rows 5 to 25, LC from column 1, SNJE from column 2, BQJE from column
                // 3. Blank line numbers are skipped as in the balance sheet.
                for (int i = 0; i < 21; i++)
                {
                    OD_CW_BX_Lrb bx = new OD_CW_BX_Lrb();
                    bx = new OD_CW_BX_Lrb
                    {
                        BXH = bsy_inDB.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i + 5, 1].Text),
                        BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 3].Text),
                        SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text)
                    };

                    if (bx.LC == 0)
                    {
                        continue;
                    }
                    this.fpSpread1.StopCellEditing();
                    models.Add(bx);
                }

                // Right block: same rows, columns 5, 6 and 7. Its records are appended after the
                // left block's.
                for (int i = 0; i < 21; i++)
                {
                    OD_CW_BX_Lrb bx = new OD_CW_BX_Lrb();
                    bx = new OD_CW_BX_Lrb
                    {
                        BXH = bsy_inDB.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i + 5, 5].Text),
                        BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 7].Text),
                        SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 6].Text)
                    };

                    if (bx.LC == 0)
                    {
                        continue;
                    }

                    this.fpSpread1.StopCellEditing();
                    models.Add(bx);
                }

                // Replaces every detail row of this header with the list just built. An empty list
                // leaves the header with no detail rows.
                BLLInstance.CreateOD_CW_BX_Lrb().DeleteAddTran(bsy_inDB.BXH, models);

            }

            // One log entry per income-statement save, whether called from tsbSave_Click or
            // Save_SB_All.
            new Common.Public.PublicInfo().AddOprLog("财务报表-保险类-利润表-保存操作");
        }
        #endregion

        #region "现金流量表-保存操作"
        /// <summary>
        /// Same flow for table 943. The row counts, 21 left and 20 right from row 4, must match
        /// LoadCW_BX_XJLL.
        /// </summary>
        private void SaveSheet3Xjll(SheetView sheet)
        {
            int nBDH = (int)sheet.Tag;

            int nowYear_OR_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string date = null;
            switch (nowYear_OR_YJNBZ)
            {
                case 1:
                    date = OD_SB_Date.MonthString;
                    break;
                case 2:
                    date = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    date = OD_SB_Date.YearString;
                    break;
                default:
                    date = OD_SB_Date.MonthString;
                    break;
            }

            // Same find-or-create for table 943.
            OD_BB_BSY bsy_inDB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 943, date);
            if (bsy_inDB == null)
            {
                OD_BB_BSY bsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 943,
                    SSSQ = date,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);

                bsy_inDB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 943, date);
            }

            if (bsy_inDB != null)
            {

                bsy_inDB.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH);
                BLLInstance.CreateOD_BB_BSY().Update(bsy_inDB);

                List<OD_CW_BX_Xjllb> models = new List<OD_CW_BX_Xjllb>();

                // Left block: rows 4 to 24, LC in column 1, SNJE in column 2, BQJE in column 3.
                for (int i = 0; i < 21; i++)
                {
                    OD_CW_BX_Xjllb bx = new OD_CW_BX_Xjllb();
                    bx = new OD_CW_BX_Xjllb
                    {
                        BXH = bsy_inDB.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i + 4, 1].Text),
                        BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 3].Text),
                        SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 2].Text)
                    };

                    if (bx.LC == 0)
                    {
                        continue;
                    }
                    this.fpSpread1.StopCellEditing();
                    models.Add(bx);
                }

                // Right block: rows 4 to 23. Row 24 on the right is not stored, matching what
                // LoadCW_BX_XJLL fills.
                for (int i = 0; i < 20; i++)
                {
                    OD_CW_BX_Xjllb bx = new OD_CW_BX_Xjllb();
                    bx = new OD_CW_BX_Xjllb
                    {
                        BXH = bsy_inDB.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i + 4, 5].Text),
                        BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 7].Text),
                        SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 6].Text)
                    };

                    if (bx.LC == 0)
                    {
                        continue;
                    }
                    this.fpSpread1.StopCellEditing();
                    models.Add(bx);
                }

                // Replaces all detail rows for this header with the records of both blocks.
                BLLInstance.CreateOD_CW_BX_Xjllb().DeleteAddTran(bsy_inDB.BXH, models);

            }

            new Common.Public.PublicInfo().AddOprLog("财务报表-保险类-现金流量表-保存操作");
        }
        #endregion

        #region "所有者权益变动表-保存操作"
        /// <summary>
        /// Same flow for table 942. All 29 rows from row 7 are stored with LC equal to the row
        /// index plus 1, with no skip for blank rows.
        /// </summary>
        private void SaveSheet4QYBD(SheetView sheet)
        {
            int nBDH = (int)sheet.Tag;

            int nowYear_OR_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string date = null;
            switch (nowYear_OR_YJNBZ)
            {
                case 1:
                    date = OD_SB_Date.MonthString;
                    break;
                case 2:
                    date = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    date = OD_SB_Date.YearString;
                    break;
                default:
                    date = OD_SB_Date.MonthString;
                    break;
            }

            // Same find-or-create for table 942.
            OD_BB_BSY bsy_inDB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 942, date);
            if (bsy_inDB == null)
            {
                OD_BB_BSY bsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 942,
                    SSSQ = date,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);

                bsy_inDB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 942, date);
            }

            if (bsy_inDB != null)
            {

                bsy_inDB.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH);
                BLLInstance.CreateOD_BB_BSY().Update(bsy_inDB);

                List<OD_CW_BX_Syzqybdb> models = new List<OD_CW_BX_Syzqybdb>();

                // Example: i = 0 reads row 7 and stores LC 1, and i = 28 reads row 35 and stores
                // LC 29. LoadCW_BX_QYBD puts LC back on row LC + 6, so values return to the rows
                // they came from.
                for (int i = 0; i < 29; i++)
                {
                    // Every row is stored, blank or not, so each save writes exactly 29 detail
                    // rows for the header, each with 18 values.
                    OD_CW_BX_Syzqybdb bx = new OD_CW_BX_Syzqybdb
                    {
                        BXH = bsy_inDB.BXH,
                        LC = i + 1,
                        BN1 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 2].Text),
                        BN2 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 3].Text),
                        BN3 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 4].Text),
                        BN4 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 5].Text),
                        BN5 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 6].Text),
                        BN6 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 7].Text),
                        BN7 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 8].Text),
                        BN8 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 9].Text),
                        BN9 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 10].Text),
                        SN1 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 11].Text),
                        SN2 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 12].Text),
                        SN3 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 13].Text),
                        SN4 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 14].Text),
                        SN5 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 15].Text),
                        SN6 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 16].Text),
                        SN7 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 17].Text),
                        SN8 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 18].Text),
                        SN9 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 19].Text)
                    };
                    this.fpSpread1.StopCellEditing();
                    models.Add(bx);

                }
                // Replaces the previous 29 records for this header with the new ones.
                BLLInstance.CreateOD_CW_BX_Syzqybdb().DeleteAddTran(bsy_inDB.BXH, models);

            }

            new Common.Public.PublicInfo().AddOprLog("财务报表-保险类-所有者权益变动表-保存操作");

        }
        #endregion

        #endregion

        #endregion

        /// <summary>
        /// FXReview mode hides editing and declaring. tsbFeedback is hidden in every mode.
        /// </summary>
        private void frmOD_CW_Insurance_Load(object sender, System.EventArgs e)
        {
            // Normal mode, and any other module type, keeps the toolbar as designed.
            switch (ModuleType)
            {
                case OnlineDeclare.ClassLib.EnumModuleType.FXReview:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;

                    tsbDeclare.Visible = false;
                    // Hidden here as well as at the end of the method, so it is hidden in every
                    // mode.
                    tsbFeedback.Visible = false;
                    break;
                case OnlineDeclare.ClassLib.EnumModuleType.Normal:
                    break;
                default:
                    break;
            }

            // Lets pending layout finish, so scTBSM.Height is real before the splitter is set to
            // two thirds of it.
            Application.DoEvents();
            // The bottom panel starts hidden. tsbTBSM_Click and tsbDeclare_Click open it.
            scTBSM.Panel2Collapsed = true;
            // Integer arithmetic: a height of 500 gives 500 / 3 = 166, times 2 = 332, so the
            // splitter lands slightly above two thirds.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // The grids use designer columns. Without this they would add a column for every
            // public property of the bound items.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Loading waits for Shown because the spread is built from the table list at this point.
        /// Setting the flag forces the first sheet's data to load.
        /// </summary>
        private void frmOD_CW_BX_Shown(object sender, EventArgs e)
        {
            // The list must exist before the spread is built from it, and again before
            // Load_SB_Data checks the layout flag.
            LoadOD_XMLFileInfo();
            // Passes true here. tsbSelect_Click passes false when it rebuilds the spread.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // Only for QYDM 22: a reminder of where to switch the statement category.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// Saves only the active sheet after its check passes. The unsaved mark is cleared only
        /// when no exception occurred.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits an open cell edit so its text is included in the save.
            fpSpread1.StopCellEditing();
            try
            {
                // The check uses the toolbar's current formula state, which the activation code
                // set for this sheet.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                // At most one branch runs for the four fixed Tags. Any other Tag saves nothing but
                // still shows the success message and clears the mark.
                if ((int)fpSpread1.ActiveSheet.Tag == 944)
                {
                    SaveSheet1Zcfz(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 941)
                {
                    SaveSheet2Lrb(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 943)
                {
                    SaveSheet3Xjll(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 942)
                {
                    SaveSheet4QYBD(fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");
                // Placed after the message, so an exception from a save method skips it.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！" + "\r\n" + ex.Message);
            }
            // Logged after both success and failure, but not when the check fails.
            new Common.Public.PublicInfo().AddOprLog("财务报表-保险类-保存数据");
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits an open cell edit before Save_SB_All starts activating other sheets, so
            // typed text stays on the sheet it was typed on.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Stops here when the review state does not allow editing.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumSBFX.ReViewState)) return;
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                // Commits a pending edit first, so the clear also covers the cell being edited.
                fpSpread1.StopCellEditing();
                // FpSOperater.ClearData works on the active sheet. This form's own private
                // ClearData method is a separate method.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                // After clearing, prior-period figures are filled in again, as on a first load.
                LoadSQSJ();//读取上期数据
            }
        }

        private void tsbDeclare_Click(object sender, System.EventArgs e)
        {
            // Declaring is refused while any sheet has unsaved edits.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg(string.Format("有未保存的数据，请先保存数据，然后申报。"));
                return;
            }

            // The dialog is modal. LstReport and LstResult are read only after it closes.
            var frmDeclare = new frmOD_SB_Declare();
            frmDeclare.EnumOD_SB_SZ = ClassLib.EnumOD_SB_SZLB.CWBB;
            frmDeclare.ShowDialog();

            // After the declare dialog, mandatory reports still unsaved and any review results are
            // listed in the bottom panel, and the panel is opened.
            var lstMust = frmDeclare.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
            if (lstMust.Count > 0)
            {
                // Only mandatory reports that are still unsaved are listed.
                dgvBXX.DataSource = lstMust;
                tcInfo.SelectedTab = tpBXX;
            }

            if (frmDeclare.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frmDeclare.LstResult;
                // If both lists have entries, this tab is selected last and is the one shown.
                tcInfo.SelectedTab = tpSHJG;
            }

            if (lstMust.Count > 0 || frmDeclare.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                // Keeps the toolbar toggle in step with the now-open panel, as tsbTBSM_Click
                // expects.
                tsbTBSM.Checked = true;
            }

            // Locks the sheets if the period is already declared, using the same period rule as
            // everywhere else.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)ClassLib.EnumOD_SB_SZLB.CWBB).ToString(), OD_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)ClassLib.EnumOD_SB_SZLB.CWBB).ToString(), OD_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)ClassLib.EnumOD_SB_SZLB.CWBB).ToString(), OD_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)ClassLib.EnumOD_SB_SZLB.CWBB).ToString(), OD_SB_Date.MonthString);
                    break;
            }
        }

        private void tsbFeedback_Click(object sender, System.EventArgs e)
        {
            // Opens the declaration result window modally. Nothing on this form changes
            // afterwards.
            var frmResult = new frmOD_SB_Result();
            frmResult.ShowDialog();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<OD_XMLFileInfoEx> delBBList = new List<OD_XMLFileInfoEx>();

            string YJNBZ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    YJNBZ = OD_SB_Date.MonthString;
                    break;
                case 2:
                    YJNBZ = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    YJNBZ = OD_SB_Date.YearString;
                    break;
                default:
                    YJNBZ = OD_SB_Date.MonthString;
                    break;
            }
            // The dialog gets the same period string, so its choices apply to the cycle
            // LoadOD_XMLFileInfo reads.
            frmOD_BB_SelEx frm = new frmOD_BB_SelEx(YJNBZ);
            // The list is reloaded from the store so the dialog starts from current selections. On
            // OK the dialog's list replaces it and the spread is rebuilt.
            IList<OD_XMLFileInfoEx> lstCurXMLFileInfo = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            // The form's own list is restored right away, so cancelling the dialog leaves the
            // spread and its load flags as they were.
            pubXMLFileLst = lstCurXMLFileInfo;
            frm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.CW_BX;//财务报表保险类
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> tempInfo = frm.pubXMLFileInfoLst;

                for (int i = 0; i < tempInfo.Count; i++)
                {
                    if (!tempInfo[i].IsVisible)
                    {
                        continue;
                    }

                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == tempInfo[i].OD_BB_BXX.BJC)
                        {
                            if (pubXMLFileLst[i].IsVisible)
                            {
                                continue;
                            }
                            else
                            {
                                delBBList.Add(tempInfo[i]);
                                break;
                            }
                        }
                    }
                }

                // On OK the dialog's list becomes the form's list, load flags included. Entries
                // built by LoadOD_XMLFileInfo start with IsLoadData false, so those tables are
                // read from the store again when next activated.
                pubXMLFileLst = tempInfo;
                // Rebuilds the sheets from the new list, passing false where the first build on
                // Shown passes true.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
        }

        /// <summary>
        /// 清空内部数据
        /// </summary>
        private void ClearData()
        {
            // Scans every cell of the active sheet. Only cells whose Tag text is exactly "1" are
            // emptied; cells with no Tag or another Tag keep their text.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; ++j)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }
            // Moves the active cell one row and one column forward, and the next line moves it
            // back by one of each. The second call reads the position the first set, so the net
            // move is zero.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// Enter acts like Tab, so entry moves to the next cell.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // SendWait blocks until the simulated Tab is processed, so focus has moved before
                // the handler returns.
                SendKeys.SendWait("{Tab}");
            }
        }

        #region "载入上期数据"
        /// <summary>
        /// Fills column 3 from the same period of the previous year (941, 943) or the previous
        /// period (944). For 941 and 943 the year is swapped in the period string, so "201703"
        /// becomes "201603". In the first month or quarter the prior current amount (BQJE) is
        /// taken; otherwise the prior year-ago amount (SNJE).
        /// </summary>
        private void LoadSQSJDB()
        {
            // The outer loop only serves to find the entry for the active Tag. Each branch does
            // its work once, for the entry whose BDH matches.
            foreach (OD_XMLFileInfoEx xmlfile in pubXMLFileLst)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 941)
                {
                    if (xmlfile.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        if ((int)fpSpread1.ActiveSheet.Tag == 941)
                        {
                            string date = string.Empty;

                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                date = OD_SB_Date.MonthString.Replace(OD_SB_Date.MonthString.Substring(0, 4), (OD_SB_Date.MonthYearInt - 1).ToString());//上年同期
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                date = OD_SB_Date.SeasonString.Replace(OD_SB_Date.SeasonString.Substring(0, 4), (OD_SB_Date.SeasonYearInt - 1).ToString());//上年同期
                            }

                            // && binds tighter than ||, so this reads as (monthly and month 1) or
                            // (quarterly and quarter 1). Yearly reporting always takes the else
                            // branch.
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1 && OD_SB_Date.MonthMonthInt == 1
                                || PublicInfo.Sys_Comp.CW_YJNBZ == 2 && OD_SB_Date.SeasonSeasonInt == 1)
                            {
                                OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 941, date);
                                if (bb_bsy != null)
                                {
                                    IList<OD_CW_BX_Lrb> models = BLLInstance.CreateOD_CW_BX_Lrb().GetModelList("BXH = " + bb_bsy.BXH);
                                    if (models.Count != 0)
                                    {
                                        // Rows 5..45 are matched to saved rows by position,
                                        // models[i - 5]. This needs at least 41 saved rows.
                                        for (int i = 5; i <= 45; i++)
                                        {
                                            if (!fpSpread1.ActiveSheet.Cells[i, 3].Text.Contains("--"))
                                            {
                                                // Positional match: row 5 takes models[0] and row 45
                                                // takes models[40], whatever their LC values.
                                                fpSpread1.ActiveSheet.Cells[i, 3].Text = models[i - 5].BQJE.ToString();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 941, date);
                                if (bb_bsy != null)
                                {
                                    IList<OD_CW_BX_Lrb> models = BLLInstance.CreateOD_CW_BX_Lrb().GetModelList("BXH = " + bb_bsy.BXH);
                                    if (models.Count != 0)
                                    {
                                        for (int i = 5; i <= 45; i++)
                                        {
                                            if (!fpSpread1.ActiveSheet.Cells[i, 3].Text.Contains("--"))
                                            {
                                                // Outside the first period, the prior record's SNJE
                                                // is copied into column 3 instead of BQJE.
                                                fpSpread1.ActiveSheet.Cells[i, 3].Text = models[i - 5].SNJE.ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if ((int)fpSpread1.ActiveSheet.Tag == 943)
                {
                    if (xmlfile.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        if ((int)fpSpread1.ActiveSheet.Tag == 943)
                        {
                            string date = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                date = OD_SB_Date.MonthString.Replace(OD_SB_Date.MonthString.Substring(0, 4), (OD_SB_Date.MonthYearInt - 1).ToString());//上年同期
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                date = OD_SB_Date.SeasonString.Replace(OD_SB_Date.SeasonString.Substring(0, 4), (OD_SB_Date.SeasonYearInt - 1).ToString());//上年同期
                            }

                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1 && OD_SB_Date.MonthMonthInt == 1
                                || PublicInfo.Sys_Comp.CW_YJNBZ == 2 && OD_SB_Date.SeasonSeasonInt == 1)
                            {
                                OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 943, date);
                                if (bb_bsy != null)
                                {
                                    IList<OD_CW_BX_Xjllb> models = BLLInstance.CreateOD_CW_BX_Xjllb().GetModelList("BXH = " + bb_bsy.BXH);
                                    if (models.Count != 0)
                                    {
                                        for (int i = 5; i <= 45; i++)
                                        {
                                            if (!fpSpread1.ActiveSheet.Cells[i, 3].Text.Contains("--"))
                                            {
                                                // Same positional rule as the income statement: row
                                                // i takes models[i - 5].
                                                fpSpread1.ActiveSheet.Cells[i, 3].Text = models[i - 5].BQJE.ToString();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 943, date);
                                if (bb_bsy != null)
                                {
                                    IList<OD_CW_BX_Xjllb> models = BLLInstance.CreateOD_CW_BX_Xjllb().GetModelList("BXH = " + bb_bsy.BXH);
                                    if (models.Count != 0)
                                    {
                                        for (int i = 5; i <= 45; i++)
                                        {
                                            if (!fpSpread1.ActiveSheet.Cells[i, 3].Text.Contains("--"))
                                            {
                                                fpSpread1.ActiveSheet.Cells[i, 3].Text = models[i - 5].SNJE.ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if ((int)fpSpread1.ActiveSheet.Tag == 944)
                {
                    if (xmlfile.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        if ((int)fpSpread1.ActiveSheet.Tag == 944)
                        {
                            string date = string.Empty;

                            // 944 uses the immediately preceding period (MonthStringLast or
                            // SeasonStringLast), not the same period a year earlier.
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                date = OD_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                date = OD_SB_Date.SeasonStringLast;
                            }

                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1 && OD_SB_Date.MonthMonthInt == 1
                                || PublicInfo.Sys_Comp.CW_YJNBZ == 2 && OD_SB_Date.SeasonSeasonInt == 1)
                            {
                                OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 944, date);
                                if (bb_bsy != null)
                                {
                                    IList<OD_CW_BX_Zcfzb> models = BLLInstance.CreateOD_CW_BX_Zcfzb().GetModelList("BXH = " + bb_bsy.BXH);
                                    if (models.Count != 0)
                                    {
                                        // Each of the first 75 saved rows is matched by line
                                        // number against both blocks, rows 6..47, so at least 75
                                        // saved rows must exist.
                                        for (int i = 1; i <= 75; i++)
                                        {
                                            for (int j = 6; j <= 47; j++)
                                            {
                                                if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 1].Text) == models[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 3].Text.Contains("--"))
                                                    {
                                                        // In the first period, the prior period-end balance
                                                        // QMYE goes into the period-end columns 3 and 7.
                                                        fpSpread1.ActiveSheet.Cells[j, 3].Text = models[i - 1].QMYE.ToString();
                                                    }
                                                }
                                                if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) == models[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 7].Text.Contains("--"))
                                                    {
                                                        fpSpread1.ActiveSheet.Cells[j, 7].Text = models[i - 1].QMYE.ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 944, date);
                                if (bb_bsy != null)
                                {
                                    IList<OD_CW_BX_Zcfzb> models = BLLInstance.CreateOD_CW_BX_Zcfzb().GetModelList("BXH = " + bb_bsy.BXH);
                                    if (models.Count != 0)
                                    {
                                        for (int i = 1; i <= 75; i++)
                                        {
                                            for (int j = 6; j <= 47; j++)
                                            {
                                                if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 1].Text) == models[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 3].Text.Contains("--"))
                                                    {
                                                        // Outside the first period, the prior year-start
                                                        // balance NCYE is copied into the same columns.
                                                        fpSpread1.ActiveSheet.Cells[j, 3].Text = models[i - 1].NCYE.ToString();
                                                    }
                                                }
                                                if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) == models[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 7].Text.Contains("--"))
                                                    {
                                                        fpSpread1.ActiveSheet.Cells[j, 7].Text = models[i - 1].NCYE.ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs only when bIsClickSheet is set. Programmatic sheet changes elsewhere stay silent.
        /// The flag is reset before loading, so nested changes during loading do not reload.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // A null ActiveSheet also returns early, since every later step casts its Tag.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }

            // The four fixed tables have no extraction and no added rows, so those buttons are
            // hidden on them.
            if ((int)fpSpread1.ActiveSheet.Tag == 944
                || (int)fpSpread1.ActiveSheet.Tag == 941
                || (int)fpSpread1.ActiveSheet.Tag == 943
                || (int)fpSpread1.ActiveSheet.Tag == 942)
            {
                tsbExtract.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 944
                || (int)fpSpread1.ActiveSheet.Tag == 941
                || (int)fpSpread1.ActiveSheet.Tag == 943
                || (int)fpSpread1.ActiveSheet.Tag == 942)
            {
                // These tables hide the line buttons. Any other Tag shows them again, whatever the
                // module type set on load.
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            // Cleared before loading, so a sheet change made during loading leaves the gate
            // closed.
            bIsClickSheet = false;
            // Builds the sheet's layout from its XML before Load_SB_Data, which throws while
            // IsLoadXML is still false.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            // A throw here propagates to the caller. Save_SB_All and tsbExport_Click catch it;
            // other callers do not.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            // Shows the notes for this Tag in txtTBSM, in the bottom panel.
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            string YJNBZ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    YJNBZ = OD_SB_Date.MonthString;
                    break;
                case 2:
                    YJNBZ = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    YJNBZ = OD_SB_Date.YearString;
                    break;
                default:
                    YJNBZ = OD_SB_Date.MonthString;
                    break;
            }

            // Re-applies the declared lock after loading, because loading rewrites cells.
            FpSOperater.DeclareLocked(fpSpread1, ((int)ClassLib.EnumOD_SB_SZLB.CWBB).ToString(), YJNBZ);
        }

        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            // Code that switches sheets itself calls this method first, so its ActiveSheetChanged
            // call gets past the gate.
            bIsClickSheet = true;
        }

        /// <summary>
        /// 是否正在编辑
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // True while FpSOperater finds unsaved edits for any table in the list.
            // tsbDeclare_Click uses the same test.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Any cell edit marks the active sheet as unsaved. tsbDeclare and IsEditing read this
            // mark.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// Visits every sheet first so unloaded ones get data before the workbook is exported.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Unlike the first pass of Save_SB_All, this progress window is shown while sheets
            // load.
            frmProgress frmProgress = new frmProgress
            {
                ProValue = 0,
                Text = "正在保存报表...",
            };
            try
            {
                frmProgress.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; ++i)
                {
                    frmProgress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The caption comes from pubXMLFileLst[i], while the sheet activated is
                    // fpSpread1.Sheets[i], so the two are expected to line up.
                    frmProgress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A sheet that fails to load is logged and skipped without a message, and
                        // the export still goes ahead with whatever that sheet holds.
                        Log.Error(ex);
                    }
                }
                frmProgress.Close();
            }
            catch (Exception ex)
            {
                frmProgress.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            // Exports the whole spread, passing the form caption as the second argument.
            FpSOperater.ExportToExcel(fpSpread1, Text);
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            // The panel collapses on the inverse of the new state, so button and panel stay in
            // step.
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // This switch has no default branch, so for any cycle other than 1 to 3, YJNBZ keeps
            // its initial value.
            string YJNBZ = string.Empty;
            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
            {
                YJNBZ = OD_SB_Date.MonthString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
            {
                YJNBZ = OD_SB_Date.SeasonString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
            {
                YJNBZ = OD_SB_Date.YearString;
            }

            // The button is hidden on the four fixed tables, so this runs only for sheets with
            // another Tag.
            OD_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, YJNBZ);
        }

        /// <summary>
        /// Toggling the formula check counts as an edit, so the flag change must be saved too.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Flips the button. The next call marks the active sheet as edited, so declaring is
            // blocked until the flag change is saved.
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Stores the flag for the active sheet and switches its formulas to match. The load
        /// methods call this directly with nulls.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored before EnableFormula runs, so the formulas are switched using the
            // value just written.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            if (tsbFormula.Checked)
            {
                // Red marks formula checking as on, and black as off.
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Workbook sheets are read by fixed position: 0 balance sheet, 1 income statement, 2 cash
        /// flow, 3 equity changes. This is independent of the spread's tab order. The workbook
        /// needs at least as many sheets as the spread. A failure on one sheet is logged and the
        /// next sheet continues.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Excel 文件(*.xls)|*.xls";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The file is opened read-only. The stream is closed once HSSFWorkbook has read
                // it, after which the workbook works from memory.
                FileStream file = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
                NPOI.HSSF.UserModel.HSSFWorkbook hssfworkbook = new NPOI.HSSF.UserModel.HSSFWorkbook(file);
                file.Close();

                int sv = fpSpread1.Sheets.Count;
                int gv = hssfworkbook.NumberOfSheets;

                // Only sheet counts are compared. A workbook with more sheets than the spread is
                // accepted, and its extra sheets are ignored.
                if (sv > gv)
                {
                    MessageEx.ShowWarnMsg("当前软件选择的报表数量大于Excel文件中表的数量");
                    return;
                }
                else if (sv <= gv)
                {
                    var frmProgress = new frmProgress();
                    frmProgress = new frmProgress
                    {
                        ProValue = 0,
                        Text = "正在导入报表...",
                    };

                    for (int i = 0; i < fpSpread1.Sheets.Count; ++i)
                    {
                        frmProgress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                        frmProgress.Text = string.Format("正在导入“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                        try
                        {
                            fpSpread1_SheetTabClick(null, null);
                            // Makes sheet i active so that the cell writes below, which all go
                            // through ActiveSheet, land on it.
                            fpSpread1.ActiveSheet = fpSpread1.Sheets[i];

                            #region 资产负债表 read excel
                            if ((int)fpSpread1.ActiveSheet.Tag == 944)
                            {
                                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)hssfworkbook.GetSheetAt(0);
                                if (sheet != null)
                                {
                                    // Rows 6 to 47, the same range the balance-sheet loader and
                                    // save use, so every imported value is saved.
                                    for (int k = 6; k < 48; k++)
                                    {
                                        // A row absent from the file makes GetRow return null. The
                                        // first GetCell on it then ends this sheet's import
                                        // through the catch below.
                                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(k);
                                        // Columns 2..3 and 6..7 hold the values of the two blocks.
                                        // Columns 1 and 5 (line numbers) are not imported.
                                        for (int j = 2; j < 4; j++)
                                        {
                                            // Only cells whose text is exactly "--" are protected
                                            // here.
                                            if (fpSpread1.ActiveSheet.Cells[k, j].Text != "--")
                                            {
                                                // CREATE_NULL_AS_BLANK turns a missing cell into a
                                                // blank one, so an empty Excel cell clears the
                                                // spread cell.
                                                fpSpread1.ActiveSheet.Cells[k, j].Text = HSSFOp.GetCellString(row.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                        for (int j = 6; j < 8; j++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[k, j].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[k, j].Text = HSSFOp.GetCellString(row.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                    }
                                    new Common.Public.PublicInfo().AddOprLog("财务报表-保险类-资产负债表-导入数据");
                                }
                                else
                                {
                                    // Returns from the whole import, so the sheets after this one
                                    // are not read.
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                            }
                            #endregion


                            #region 利润表 read excel
                            if ((int)fpSpread1.ActiveSheet.Tag == 941)
                            {
                                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)hssfworkbook.GetSheetAt(1);
                                if (sheet != null)
                                {
                                    // Rows 5 to 25, the 21 rows the income-statement save reads.
                                    for (int k = 5; k < 26; k++)
                                    {
                                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(k);
                                        for (int j = 2; j < 4; j++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[k, j].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[k, j].Text = HSSFOp.GetCellString(row.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                        for (int j = 6; j < 8; j++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[k, j].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[k, j].Text = HSSFOp.GetCellString(row.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                    }
                                    new Common.Public.PublicInfo().AddOprLog("财务报表-保险类-利润表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                            }
                            #endregion

                            #region 现金流量表 read excel
                            if ((int)fpSpread1.ActiveSheet.Tag == 943)
                            {
                                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)hssfworkbook.GetSheetAt(2);
                                if (sheet != null)
                                {
                                    // Rows 4 to 24 on both blocks. The cash-flow save reads the
                                    // right block only to row 23.
                                    for (int k = 4; k < 25; k++)
                                    {
                                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(k);
                                        for (int j = 2; j < 4; j++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[k, j].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[k, j].Text = HSSFOp.GetCellString(row.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                        for (int j = 6; j < 8; j++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[k, j].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[k, j].Text = HSSFOp.GetCellString(row.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                    }
                                    new Common.Public.PublicInfo().AddOprLog("财务报表-保险类-现金流量表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                            }
                            #endregion

                            #region 所有者权益变动表 read excel
                            if ((int)fpSpread1.ActiveSheet.Tag == 942)
                            {
                                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)hssfworkbook.GetSheetAt(3);
                                if (sheet != null)
                                {
                                    // Rows 7 to 35, the 29 rows SaveSheet4QYBD stores.
                                    for (int k = 7; k < 36; k++)
                                    {
                                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(k);
                                        // All 18 value columns are overwritten, "--" cells
                                        // included.
                                        for (int j = 2; j < 20; j++)
                                        {
                                            fpSpread1.ActiveSheet.Cells[k, j].Text = HSSFOp.GetCellString(row.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                        }
                                    }
                                    new Common.Public.PublicInfo().AddOprLog("财务报表-保险类-变动表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                            }
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex);
                        }
                    }
                    // Closes the progress form after the last sheet, including when a sheet failed
                    // inside the loop.
                    frmProgress.Close();
                }
            }
        }

        /// <summary>
        /// Writes the built-in template for the active table. Any other Tag throws, and the click
        /// handler shows that as an error.
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            // In the four known cases this content is replaced by a bundled resource, and the
            // default case throws before it is used.
            byte[] fileContent = System.Text.Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            dialog.Filter = "Excel 文件(*.xls)|*.xls";
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 941://利润表
                    // The dialog title and the suggested file name get the same text.
                    dialog.Title = dialog.FileName = "财务报表-保险类-利润表";
                    fileContent = Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.Cwbb2013BxlLrb;
                    break;
                case 942://变动表
                    dialog.Title = dialog.FileName = "财务报表-保险类-变动表";
                    fileContent = Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.Cwbb2013BxlBdb;
                    break;
                case 943://现金流量表
                    dialog.Title = dialog.FileName = "财务报表-保险类-现金流量表";
                    fileContent = Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.Cwbb2013BxlXjllb;
                    break;
                case 944://资产负债表
                    dialog.Title = dialog.FileName = "财务报表-保险类-资产负债表";
                    fileContent = Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.Cwbb2013BxlZcfzb;
                    break;
                default:
                    throw new Exception("表代号错误");
            }
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites an existing file of that name with the template
                // bytes.
                FileStream fs = new FileStream(dialog.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                fs.Write(fileContent, 0, fileContent.Length);
                fs.Close();
            }
        }

        private void FileDownload()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            // The filter offers .zip and .rar, but the file copied is the bundled zip whatever
            // extension is chosen.
            dialog.Filter = "压缩包文件(*.zip)|*.zip|压缩包文件(*.rar)|*.rar";
            dialog.FileName = "研发费加计扣除模板";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Copies the bundled zip, overwriting the chosen file. Nothing happens if the
                // bundled file is absent.
                string path = System.IO.Path.Combine(Application.StartupPath, @"OnlineDeclare\MuBan\YFFJJKC\研发费加计扣除模板.zip");
                string outpath = dialog.FileName;//保存路径
                if (File.Exists(path))
                {
                    // CheckPathExists is a dialog setting, true by default, not a test of the
                    // chosen path.
                    if (dialog.CheckPathExists)
                    {
                        System.IO.File.Copy(path, outpath, true);//（原路径，路径及文件名，可覆盖）
                    }
                }
            }
        }

        private void tsbExcelImport_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Errors outside ExcelImport's per-sheet catch end up here, such as a file that
                // cannot be opened or read as a workbook.
                ExcelImport();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("导入Excel发生错误！" + "\r\n" + ex.Message);
            }
        }

        private void tsbExcelDownload_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Also catches the exception ExcelDownload throws for a Tag outside 941 to 944.
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！" + "\r\n" + ex.Message);
            }
        }

        private void tsbXiazai_Click(object sender, EventArgs e)
        {
            try
            {
                FileDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("文件下载错误！" + "\r\n" + ex.Message);
                // Logged after the message, unlike the other two download and import wrappers,
                // which only show it.
                Log.Error(ex);
            }
        }

        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {

        }

        /// <summary>
        /// Items must be OD_SB_SBReport. Mandatory and saved states are shown as marks, with
        /// unsaved ones in red.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport ddr = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                // Shows BJC followed by BSM in parentheses. For example, BJC A and BSM B show as
                // A(B).
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", ddr.OD_BB_BXX.BJC, ddr.OD_BB_BXX.BSM);

                if (ddr.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }

                if (ddr.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    // Red is set only on unsaved rows. Saved rows keep the grid's default colour.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // Switches the form between full screen and normal, with the toolbar button passed
            // along.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// Escape toggles full screen, the same as the toolbar button.
        /// </summary>
        private void frmOD_CW_BX_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Calls the click handler directly, so Escape and the button share one code path.
                tsbFullScreen_Click(null, null);
            }
        }

        /// <summary>
        /// 更新申报状态
        /// </summary>
        public void UpdateSBState()
        {
            string YJNBZ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    YJNBZ = OD_SB_Date.MonthString;
                    break;
                case 2:
                    YJNBZ = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    YJNBZ = OD_SB_Date.YearString;
                    break;
                default:
                    YJNBZ = OD_SB_Date.MonthString;
                    break;
            }
            // Reapplies the declared lock for the current period, as done after declaring and
            // after each sheet load.
            FpSOperater.DeclareLocked(fpSpread1, ((int)ClassLib.EnumOD_SB_SZLB.CWBB).ToString(), YJNBZ);
        }

        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {

        }

        #region 读取上期数据
        /// <summary>
        /// Fills the active sheet from the previous period: MonthStringL, SeasonStringL or
        /// YearStringL, chosen by CW_YJNBZ. Table 942 has no branch and is left as it is.
        /// </summary>
        private void LoadSQSJ()
        {
            // Used on a first load with no saved header and after tsbClear_Click.
            LoadcwYBSQSJ_DB();
        }
        private void LoadcwYBSQSJ_DB()
        {
            // The active sheet. The caller must have made the target sheet active before calling.
            var workbook = fpSpread1.ActiveSheet;
            if ((int)workbook.Tag == 944)
            #region 资产负债表
            {
                string date = string.Empty;
                // Separate ifs, but only one can match. Any other cycle leaves date at its initial
                // value.
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    date = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    date = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    date = OD_SB_Date.YearStringL;
                }
                OD_BB_BSY bb_bsy = null;

                bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 944, date);
                if (bb_bsy != null)
                {
                    // Copied by line number, as saved: year-start balance into columns 2 and 6,
                    // period-end balance into 3 and 7. There is no first-period rule as in
                    // LoadSQSJDB.
                    IList<OD_CW_BX_Zcfzb> models = BLLInstance.CreateOD_CW_BX_Zcfzb().GetModelList("BXH = " + bb_bsy.BXH);
                    // Balance-sheet values are written even into "--" cells. The income statement
                    // and cash flow branches below skip such cells.
                    for (int i = 0; i < 42; ++i)
                    {
                        int LX = OD_DataConvert.GetInt32FromCellText(workbook.Cells[i + 6, 1].Text);
                        int LY = OD_DataConvert.GetInt32FromCellText(workbook.Cells[i + 6, 5].Text);

                        for (int j = 0; j < models.Count; ++j)
                        {
                            if (models[j].LC == LX)
                            {
                                workbook.Cells[i + 6, 3].Text = models[j].QMYE.ToString();//期末余额
                                workbook.Cells[i + 6, 2].Text = models[j].NCYE.ToString();//年初余额
                            }
                            if (models[j].LC == LY)
                            {
                                workbook.Cells[i + 6, 7].Text = models[j].QMYE.ToString();//期末余额
                                workbook.Cells[i + 6, 6].Text = models[j].NCYE.ToString();//年初余额
                            }
                        }
                    }
                }
            }
            #endregion
            if ((int)workbook.Tag == 941)
            #region 利润表
            {
                string date = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    date = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    date = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    date = OD_SB_Date.YearStringL;
                }
                OD_BB_BSY bb_bsy = null;

                bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 941, date);
                if (bb_bsy != null)
                {
                    // Matched by line number, as in LoadCW_BX_LRB. The prior period's current and
                    // year-ago amounts go into the same columns they were saved from.
                    IList<OD_CW_BX_Lrb> models = BLLInstance.CreateOD_CW_BX_Lrb().GetModelList("BXH = " + bb_bsy.BXH);

                    for (int i = 0; i < 21; ++i)
                    {
                        int LX = OD_DataConvert.GetInt32FromCellText(workbook.Cells[i + 5, 1].Text);
                        int LY = OD_DataConvert.GetInt32FromCellText(workbook.Cells[i + 5, 5].Text);

                        for (int j = 0; j < models.Count; ++j)
                        {
                            if (models[j].LC == LX)
                            {
                                if (!workbook.Cells[i + 5, 3].Text.Contains("--"))
                                {
                                    workbook.Cells[i + 5, 3].Text = models[j].BQJE.ToString();//本期金额
                                }
                                if (!workbook.Cells[i + 5, 2].Text.Contains("--"))
                                {
                                    workbook.Cells[i + 5, 2].Text = models[j].SNJE.ToString();//上期金额
                                }
                            }
                            if (models[j].LC == LY)
                            {
                                if (!workbook.Cells[i + 5, 7].Text.Contains("--"))
                                {
                                    workbook.Cells[i + 5, 7].Text = models[j].BQJE.ToString();//本期金额
                                }
                                if (!workbook.Cells[i + 5, 6].Text.Contains("--"))
                                {
                                    workbook.Cells[i + 5, 6].Text = models[j].SNJE.ToString();//上期金额
                                }
                            }
                        }
                    }
                }
            }
            #endregion
            if ((int)workbook.Tag == 943)
            #region 现金流量表
            {
                string date = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    date = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    date = OD_SB_Date.SeasonStringL;

                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    date = OD_SB_Date.YearStringL;
                }

                OD_BB_BSY bb_bsy = null;
                bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 943, date);

                if (bb_bsy != null)
                {
                    IList<OD_CW_BX_Xjllb> models = BLLInstance.CreateOD_CW_BX_Xjllb().GetModelList("BXH = " + bb_bsy.BXH);
                    // Left block rows 4 to 24, and right block rows 4 to 23 below, the same split
                    // as the cash-flow loader.
                    for (int i = 0; i < 21; ++i)
                    {
                        int LX = OD_DataConvert.GetInt32FromCellText(workbook.Cells[i + 4, 1].Text);

                        for (int j = 0; j < models.Count; ++j)
                        {
                            if (models[j].LC == LX)
                            {
                                if (!workbook.Cells[i + 4, 3].Text.Contains("--"))
                                {
                                    workbook.Cells[i + 4, 3].Text = models[j].BQJE.ToString();//本期金额
                                }
                                if (!workbook.Cells[i + 4, 2].Text.Contains("--"))
                                {
                                    workbook.Cells[i + 4, 2].Text = models[j].SNJE.ToString();//上期金额
                                }
                            }
                        }
                    }
                    for (int i = 0; i < 20; ++i)
                    {
                        int LY = OD_DataConvert.GetInt32FromCellText(workbook.Cells[i + 4, 5].Text);

                        for (int j = 0; j < models.Count; ++j)
                        {
                            if (models[j].LC == LY)
                            {
                                if (!workbook.Cells[i + 4, 7].Text.Contains("--"))
                                {
                                    workbook.Cells[i + 4, 7].Text = models[j].BQJE.ToString();//本期金额
                                }
                                if (!workbook.Cells[i + 4, 6].Text.Contains("--"))
                                {
                                    workbook.Cells[i + 4, 6].Text = models[j].SNJE.ToString();//上期金额
                                }
                            }
                        }
                    }
                }
            }
            #endregion
        }
        #endregion
    }
}
