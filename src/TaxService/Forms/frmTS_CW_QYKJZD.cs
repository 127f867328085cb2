/*
 * Edits, checks, saves and declares a set of financial report sheets in a FarPoint spread, one
 * sheet per entry in pubXMLFileLst, matched to sheets by the integer in each sheet's Tag. The
 * period string comes from PublicInfo.Sys_Comp.CW_YJNBZ through a month, season or year switch
 * that is repeated across the methods, and it keys both the TS_BB_BSY header record and the
 * declaration lock. Showing the form builds the list, builds the sheets, then sets bIsClickSheet
 * and runs fpSpread1_ActiveSheetChanged. That handler lays out the active sheet and calls
 * Load_SB_Data, which dispatches on table codes 9911 to 9914 to a loader that copies stored rows
 * into cells by matching LC values. Saving goes the other way: a SaveSheet method finds or creates
 * the header record, collects the rows that have a nonzero LC and hands the whole list with BXH to
 * DeleteAddTran, while per-sheet flags in pubXMLFileLst track layout, loading, unsaved edits and
 * formula checking.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Linq;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;

using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Http4J;

using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;


namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_QYKJZD : Form, IFormState, ITS_SB_DeclareState
    {
        #region 构造方法
        /// <summary>
        /// PublicInfo.Sys_Comp must already be set when the form is constructed, because init_var
        /// reads CW_YJNBZ from it. InitializeComponent runs first so the designer controls exist
        /// before anything else touches them.
        /// </summary>
        public frmTS_CW_QYKJZD()
        {
            InitializeComponent();
            // A 100-slot decimal array whose elements all start at zero; the shown code does not
            // assign into it.
            srzc = new decimal[100];
            init_var();
        }
        #endregion

        #region 公共变量，属性
        private decimal[] srzc;
        /// <summary>
        /// Starts as the 150-slot array made by init_var. LoadCW_QYKJZD_ZCFZ replaces it with the
        /// array returned by init_str_model after the balance-sheet figures are in the cells.
        /// </summary>
        private string[] zcfzb;
        /// <summary>
        /// sq_start and sq_stop are filled by init_var with the start and end strings of the
        /// current month, season or year, following the same CW_YJNBZ mapping as the other
        /// switches.
        /// </summary>
        private string sq_start = "";
        private string sq_stop = "";
        /// <summary>
        /// Defaults to SelfHelp. The Load handler reads it to decide whether the declaration
        /// buttons are hidden, so a caller must set ModuleType before the form is shown.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.SelfHelp;

        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }
        #endregion

        /// <summary>
        /// Period rule used throughout this form: CW_YJNBZ 1 means monthly, 2 quarterly, 3 yearly,
        /// and any other value falls back to monthly. Every switch below must map the same way, or
        /// the figures are saved under one period and loaded under another.
        /// </summary>
        public void init_var()
        {
            // Example: a CW_YJNBZ of 0 or 4 falls to the default branch and gives the month start
            // and end, the same as 1.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    this.sq_start = TS_SB_Date.MonthStartString;
                    this.sq_stop = TS_SB_Date.MonthEndString;
                    break;
                case 2:
                    this.sq_start = TS_SB_Date.SeasonStartString;
                    this.sq_stop = TS_SB_Date.SeasonEndString;
                    break;
                case 3:
                    this.sq_start = TS_SB_Date.YearStartString;
                    this.sq_stop = TS_SB_Date.YearEndString;
                    break;
                default:
                    this.sq_start = TS_SB_Date.MonthStartString;
                    this.sq_stop = TS_SB_Date.MonthEndString;
                    break;
            }
            // Each call resets zcfzb to a fresh array of 150 null strings, dropping whatever the
            // balance-sheet loader stored there earlier.
            zcfzb = new string[150];
        }

        #region XML方法

        /// <summary>
        /// Shared state for the whole form: one entry per report, holding its table definition,
        /// template path and the IsMust, IsVisible, IsLoadXML and IsLoadData flags. tsbSelect_Click
        /// can swap in a different list, so code must read the field each time rather than keep a
        /// reference to it.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        /// <summary>
        /// Rebuilds the report list and sets every load flag back to false. Required reports are
        /// always visible. Optional ones become visible only if a selection row for this taxpayer
        /// and period has the same BDH.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // The list is cleared first, so calling this again rebuilds it rather than appending a
            // second copy of every report.
            pubXMLFileLst.Clear();
            //加载填报报表
            List<TS_BB_BXX> lst = BLLInstance.CreateTS_BB_BXX().GetModelList((int)EnumTS_SB_UISZDM.CW_QYKJZD);
            // The sheet order follows OrderNo, and the index-based loops in Save_SB_All and
            // tsbExport_Click depend on it.
            lst = lst.OrderBy(t => t.OrderNo).ToList();

            // Each report definition becomes one entry, in OrderNo order, with both load flags
            // false so the sheet is laid out and filled again when it is next activated.
            for (int i = 0; i < lst.Count; i++)
            {
                TS_XMLFileInfoEx mdl_ts_xml = new TS_XMLFileInfoEx();
                mdl_ts_xml.TS_BB_BXX = lst[i];
                // Path.Combine joins the startup folder path with XmlPath; if XmlPath is itself a
                // rooted path, Path.Combine returns XmlPath alone and the startup folder is
                // ignored.
                mdl_ts_xml.PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", lst[i].XmlPath);
                // IsMust is true only for the stored value 1; any other value, including 0, makes
                // the report optional and initially hidden.
                mdl_ts_xml.IsMust = lst[i].IsMust == 1 ? true : false;
                mdl_ts_xml.IsVisible = lst[i].IsMust == 1 ? true : false;
                mdl_ts_xml.IsLoadXML = false;
                mdl_ts_xml.IsLoadData = false;
                pubXMLFileLst.Add(mdl_ts_xml);
            }

            // The period string used to look up selection rows, built with the same CW_YJNBZ
            // mapping as init_var so the selection matches the period the data is stored under.
            String sqlx;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sqlx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sqlx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sqlx = TS_SB_Date.YearString;
                    break;
                default:
                    sqlx = TS_SB_Date.MonthString;
                    break;
            }
            //加载选择报表
            List<TS_BB_BXXSel> lstTS_BB_BXXSel = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_UISZDM.CW_QYKJZD, sqlx);
            // Selection rows whose BDH matches no entry are ignored. The inner loop stops at the
            // first matching entry, and a duplicate selection row just sets the same flag to true
            // again.
            for (int i = 0; i < lstTS_BB_BXXSel.Count; i++)
            {
                for (int k = 0; k < pubXMLFileLst.Count; k++)
                {
                    if (lstTS_BB_BXXSel[i].BDH.Equals(pubXMLFileLst[k].TS_BB_BXX.BDH))
                    {
                        pubXMLFileLst[k].IsVisible = true;
                        break;
                    }
                }
            }
        }

        #endregion

        #region 界面方法

        /// <summary>
        /// The tax bureau module cannot declare, so its declaration buttons are hidden.
        /// </summary>
        private void frmTS_CW_QYKJZD_Load(object sender, EventArgs e)
        {
            // Only the tax bureau module hides the declare button; in every other module it stays
            // as the designer set it.
            if (ModuleType == EnumModuleType.TaxBureau)
            {
                tsbDeclare.Visible = false;
                tsbFeedback.Visible = false;
            }

            // Processes pending window messages before the split container is resized, so the form
            // has finished its first layout pass when Height is read below.
            Application.DoEvents();
            // The bottom pane, which holds the notes and the declaration result grids, starts
            // collapsed; tsbTBSM_Click and tsbDeclare_Click open it later.
            scTBSM.Panel2Collapsed = true;
            // Integer division happens before the multiply. For a height of 509 this gives 509 / 3
            // = 169, then 169 * 2 = 338.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // With automatic columns off, dgvBXX and dgvSHJG show only their designer columns when
            // tsbDeclare_Click assigns report lists as their DataSource.
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;

            // The feedback button is hidden in every module, not just the tax bureau one.
            this.tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Runs after the form is visible. The order matters: the report list must exist before
        /// LoadSpreadSheetEx builds the sheets from it, and the sheets must exist before the first
        /// data load.
        /// </summary>
        private void frmTS_CW_QYKJZD_Shown(object sender, EventArgs e)
        {
            LoadTS_XMLFileInfo();
            //加载表头
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            //加载报表
            bIsClickSheet = true;

            // The handler is called directly with null arguments, so the sheet that is active
            // after the sheets are built gets laid out and filled without waiting for a tab click.
            fpSpread1_ActiveSheetChanged(null, null);

            // The notice is shown only when QYDM equals 22; other values skip it.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }            
        }

        /// <summary>
        /// Loads the stored figures of the report with table code inBDH into its sheet, once per
        /// window. The header cells are written to fpSpread1.ActiveSheet and the rows to sv, so the
        /// caller must make that sheet active first.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // sv starts as a new, detached SheetView. The loop keeps the last sheet whose Tag
            // equals inBDH; if none matches, the loaders write rows into the detached view while
            // the header cells still go to the active sheet. The (int) cast throws if a sheet's
            // Tag is null or not a boxed int.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            // This pass only checks that the matching entry has been laid out; with no matching
            // entry at all it does nothing and the load continues.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // A sheet whose layout has not been built cannot take data, so this stops the
                    // load with an exception.
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            // Finds the entry for inBDH; the break after setting IsLoadData stops the search at
            // the first entry with that table code.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Formula state is applied on every activation, even when the data is already
                    // loaded.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    // Marked as loaded before the read, so a later activation returns above and
                    // does not overwrite the user's unsaved edits.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            // Separate ifs rather than else-if, but each code matches at most one branch. A table
            // code outside 9911 to 9914 has already been marked loaded above and gets no data.
            if (inBDH == 9911)
            {
                LoadCW_QYKJZD_ZCFZ(sv);
            }
            if (inBDH == 9912)
            {
                LoadCW_QYKJZD_Lrb(sv);
            }
            if (inBDH == 9913)
            {
                LoadCW_QYKJZD_Xjllb(sv);
            }
            if (inBDH == 9914)
            {
                LoadCW_QYKJZD_Syzqy(sv);
            }
        }
        /// <summary>
        /// 资产负债
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_QYKJZD_ZCFZ(SheetView sv)
        {

            // The same CW_YJNBZ switch as the save methods, so the figures are read under the
            // period string they were saved under.
            int sspd = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sq = null;
            string sqms = string.Empty;
            switch (sspd)
            {
                case 1:
                    sq = TS_SB_Date.MonthString;
                    sqms = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sq = TS_SB_Date.SeasonString;
                    sqms = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sq = TS_SB_Date.YearString;
                    sqms = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sq = TS_SB_Date.MonthString;
                    sqms = TS_SB_Date.MonthSpanString;
                    break;
            }

            // Substring(7) keeps the period span text from its eighth character on and throws
            // ArgumentOutOfRangeException if the text is shorter than seven characters. These
            // header cells go to the active sheet, not to sv.
            fpSpread1.ActiveSheet.Cells[2, 5].Text = sqms.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // The header date is the current day at load time, formatted in year, month and day
            // order, not a date taken from the period.
            fpSpread1.ActiveSheet.Cells[1, 5].Text = DateTime.Now.ToString("yyyy年MM月dd日");

            // The header record is keyed by G3_djxh, the report's table code and the period
            // string; null means nothing has been saved for this report and period yet.
            TS_BB_BSY mdl_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TS_BB_DataUIID.G_9911, sq);

            if (mdl_bsy != null)
            {
                if (mdl_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // The handler is called explicitly because assigning the same Checked value
                    // does not raise CheckedChanged. Without the call, the new sheet would keep
                    // the formula state of the previous one.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are fetched with a filter string built from the header record's BXH,
                // the same key SaveSheet1 stores them under.
                IList<TS_CW_QYKJZD_Zcfzb> mdl = BLLInstance.CreateTS_CW_QYKJZD_Zcfzb().GetModelList("BXH=" + mdl_bsy.BXH);
                // Each row holds two items. Line numbers sit in column 1 (left) and column 5
                // (right), and their opening and closing balances sit in columns 2–3 and 6–7. A
                // stored line that matches neither half is not shown.
                for (int k = 5; k <= 41; k++)
                {
                    // The sheet template supplies the line numbers; the loader reads them from the
                    // cells, so changing a template's LC column changes which stored row lands on
                    // which sheet row.
                    int lcleft = TS_DataConvert.GetInt32FromCellText(sv.Cells[k, 1].Text);
                    int lcright = TS_DataConvert.GetInt32FromCellText(sv.Cells[k, 5].Text);

                    // A stored record can fill both halves if its LC appears in both columns.
                    // Example: if column 1 reads 3 and column 5 reads 38, the record with LC 38
                    // goes to columns 6 and 7 of that row. With duplicate LC records the later one
                    // wins.
                    for (int i = 0; i < mdl.Count; i++)
                    {
                        if (mdl[i].LC == lcleft)
                        {
                            sv.Cells[k, 2].Text = mdl[i].NCYE.ToString();
                            sv.Cells[k, 3].Text = mdl[i].QMYE.ToString();
                        }
                        if (mdl[i].LC == lcright)
                        {
                            sv.Cells[k, 6].Text = mdl[i].NCYE.ToString();
                            sv.Cells[k, 7].Text = mdl[i].QMYE.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no saved record for this period, formula checking starts on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // The arguments 3, 7 and 34 are passed as they stand.
            zcfzb = frmTS_SB_Extract.init_str_model(this.fpSpread1.ActiveSheet, 3, 7, 34);
            // Runs in both branches, so the status display is refreshed for this period whether or
            // not a record was found.
            FpSOperater.DisplayBBZT(fpSpread1, sq);

        }

        /// <summary>
        /// Loads the report with table code 9912. Its header cells sit in different positions from
        /// the balance sheet: the period span at row 2 column 3, the date at row 2 column 1 and the
        /// taxpayer name at row 1 column 3.
        /// </summary>
        private void LoadCW_QYKJZD_Lrb(SheetView sv)
        {
            int sspd = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sq = null;
            string sqms = string.Empty;
            switch (sspd)
            {
                case 1:
                    sq = TS_SB_Date.MonthString;
                    sqms = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sq = TS_SB_Date.SeasonString;
                    sqms = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sq = TS_SB_Date.YearString;
                    sqms = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sq = TS_SB_Date.MonthString;
                    sqms = TS_SB_Date.MonthSpanString;
                    break;
            }

            fpSpread1.ActiveSheet.Cells[2, 3].Text = sqms.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[2, 1].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Same header-record lookup as the other loaders, keyed by G3_djxh, table code 9912
            // and the period string.
            TS_BB_BSY mdl_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TS_BB_DataUIID.G_9912, sq);

            if (mdl_bsy != null)
            {
                if (mdl_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_QYKJZD_Lrb> mdl = BLLInstance.CreateTS_CW_QYKJZD_Lrb().GetModelList("BXH=" + mdl_bsy.BXH);
                
                // A header record with no detail rows leaves the template cells untouched, while
                // the formula state from the header record is still applied.
                if (mdl.Count > 0)
                {
                    // Rows 4 to 19 are matched by line number, the same rows SaveSheet2 writes.
                    for (int k = 4; k <= 19; k++)
                    {
                        int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[k, 1].Text);
                        for (int i = 0; i < mdl.Count; i++)
                        {
                            if (mdl[i].LC == lc)
                            {
                                // BYS goes to column 2 and BNLJ to column 3, the same columns
                                // SaveSheet2 reads them from.
                                sv.Cells[k, 2].Text = mdl[i].BYS.ToString();
                                sv.Cells[k, 3].Text = mdl[i].BNLJ.ToString();
                            }
                        }
                    }
                    for (int k = 0; k < 6; k++)
                    {
                        // These six rows are matched by line number: SaveSheet2 stores sheet row
                        // k + 22 as line k + 31. Example: k = 0 fills sheet row 22 from line 31.
                        for (int i = 0; i < mdl.Count; i++)
                        {
                            if (mdl[i].LC == k + 31)
                            {
                                sv.Cells[k + 22, 2].Text = mdl[i].BYS.ToString();
                                sv.Cells[k + 22, 3].Text = mdl[i].BNLJ.ToString();
                            }
                        }
                    }

                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, sq);
        }

        /// <summary>
        /// Loads the report with table code 9913; unlike the other sheets it has one amount column,
        /// and its header puts the period span and date in rows 3 and 4 of column 1.
        /// </summary>
        private void LoadCW_QYKJZD_Xjllb(SheetView sv)
        {
            int sspd = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sq = null;
            string sqms = string.Empty;
            switch (sspd)
            {
                case 1:
                    sq = TS_SB_Date.MonthString;
                    sqms = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sq = TS_SB_Date.SeasonString;
                    sqms = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sq = TS_SB_Date.YearString;
                    sqms = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sq = TS_SB_Date.MonthString;
                    sqms = TS_SB_Date.MonthSpanString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[3, 1].Text = sqms.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[4, 1].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Keyed by G3_djxh, table code 9913 and the period string.
            TS_BB_BSY mdl_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TS_BB_DataUIID.G_9913, sq);

            if (mdl_bsy != null)
            {
                if (mdl_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_QYKJZD_Xjllb> mdl = BLLInstance.CreateTS_CW_QYKJZD_Xjllb().GetModelList("BXH=" + mdl_bsy.BXH);
                if (mdl.Count > 0)
                {
                    // Rows 7 to 69 hold one amount each in column 2. The table repeats its header
                    // inside this range, and those rows are skipped by their "行次" text.
                    for (int k = 7; k < 70; k++)
                    {
                        // The comparison is exact text equality, so only a cell that reads exactly
                        // that header text is skipped; other non-numeric cells go on to the LC
                        // parse.
                        if (sv.Cells[k, 1].Text == "行次")
                        {
                            continue;
                        }
                        int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[k, 1].Text);
                        for (int i = 0; i < mdl.Count; i++)
                        {
                            if (mdl[i].LC == lc)
                            {
                                // JE fills column 2 only; a record whose LC matches no row in 7 to
                                // 69 is not shown.
                                sv.Cells[k, 2].Text = mdl[i].JE.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, sq);
        }
        /// <summary>
        /// Loads the report with table code 9914; the period span and date go to column 4 of rows 2
        /// and 1.
        /// </summary>
        private void LoadCW_QYKJZD_Syzqy(SheetView sv)
        {
            int sspd = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sq = null;
            string sqms = string.Empty;
            switch (sspd)
            {
                case 1:
                    sq = TS_SB_Date.MonthString;
                    sqms = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sq = TS_SB_Date.SeasonString;
                    sqms = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sq = TS_SB_Date.YearString;
                    sqms = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sq = TS_SB_Date.MonthString;
                    sqms = TS_SB_Date.MonthSpanString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[2, 4].Text = sqms.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 4].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Keyed by G3_djxh, table code 9914 and the period string.
            TS_BB_BSY mdl_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TS_BB_DataUIID.G_9914, sq);

            if (mdl_bsy != null)
            {
                if (mdl_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_QYKJZD_Syzqy> mdl = BLLInstance.CreateTS_CW_QYKJZD_Syzqy().GetModelList("BXH=" + mdl_bsy.BXH);
                if (mdl.Count > 0)
                {
                    // In this table the line number is in column 3, and the two amounts are in
                    // columns 4 and 5.
                    for (int k = 5; k < 56; k++)
                    {
                        int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[k, 3].Text);
                        for (int i = 0; i < mdl.Count; i++)
                        {
                            if (mdl[i].LC == lc)
                            {
                                // BNS fills column 4 and SNS column 5, matching where SaveSheet4
                                // reads them.
                                sv.Cells[k, 4].Text = mdl[i].BNS.ToString();
                                sv.Cells[k, 5].Text = mdl[i].SNS.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, sq);
        }

        /// <summary>
        /// Only the balance sheet is checked, and only while formula checking is on; otherwise this
        /// always returns true. Row 41 holds the two grand totals, which must be equal in both the
        /// opening column pair (2, 6) and the closing column pair (3, 7).
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // The check follows the toolbar button's current state, which the last loaded or
            // toggled sheet set; when Save_SB_All calls this for several sheets, they are all
            // judged by that one state.
            if (tsbFormula.Checked)
            {
                // The cast throws if the sheet's Tag is not a boxed int, which the caller's catch
                // handles in both save paths.
                if ((int)sv.Tag == 9911)
                {
                    // Decimal comparison is exact with no tolerance, though scale does not matter:
                    // 1000.00 and 1000 compare equal, while 1000.00 and 1000.01 fail the check.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 6].Text)
                        || TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 7].Text))
                    {
                        // The message starts with the sheet name so the user knows which report
                        // failed when several are checked in one save.
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n67行数据不等于135行数据");
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 保存报表
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Ends any open cell edit so the value being typed is in the cell before it is checked
            // and saved.
            this.fpSpread1.StopCellEditing();
            try
            {
                // The check runs before anything is written, so a failing total leaves the stored
                // figures as they were.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }                
                // Only the active sheet is saved; the four ifs dispatch on its table code and a
                // code outside 9911 to 9914 saves nothing but still reports success.
                if ((int)fpSpread1.ActiveSheet.Tag == (int)TS_BB_DataUIID.G_9911)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)TS_BB_DataUIID.G_9912)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)TS_BB_DataUIID.G_9913)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)TS_BB_DataUIID.G_9914)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");
                // The unsaved flag is cleared only after the save succeeds. After an exception it
                // stays set, so declaring stays blocked.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // The operation log entry is written even when the save failed. A failed check returns
            // earlier and skips it.
            Pelbevio.eTax.Common.Public.PublicInfo pubInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            pubInfo.AddOprLog("财务报表-企业会计制度财务报表-保存数据");
        }

        /// <summary>
        /// 资产负债
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet1(SheetView sheet)
        {
            // The formula flag is read from the list by this sheet's own table code, so the value
            // stored is the one set while this sheet was active.
            int bdh = (int)sheet.Tag;
            int sspd = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sq = null;
            switch (sspd)
            {
                case 1:
                    sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sq = TS_SB_Date.YearString;
                    break;
                default:
                    sq = TS_SB_Date.MonthString;
                    break;
            }
            // Same key as the loader: G3_djxh, table code 9911 and the period string.
            TS_BB_BSY mdl_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TS_BB_DataUIID.G_9911, sq);
            if (mdl_bsy == null)
            {
                // A new header record gets the current time as LRSJ and empty QSSJ and JZSJ
                // strings.
                TS_BB_BSY mdl = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)TS_BB_DataUIID.G_9911,
                    SSSQ = sq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(mdl);
                // Read back after Add to get the BXH the store assigns, because the detail rows
                // are keyed on it.
                mdl_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TS_BB_DataUIID.G_9911, sq);
            }
            // If the record still cannot be found after Add, no rows are written, but the log
            // entry and the status refresh below still run and no exception is raised.
            if (mdl_bsy != null)
            {
                // The formula flag is stored on every save, not only when the record is created.
                mdl_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(mdl_bsy);

                IList<TS_CW_QYKJZD_Zcfzb> lst = new List<TS_CW_QYKJZD_Zcfzb>();
                // The left half of rows 5 to 41 gives LC from column 1 and the two balances from
                // columns 2 and 3, the same cells the loader fills.
                for (int k = 5; k <= 41; k++)
                {
                    TS_CW_QYKJZD_Zcfzb mdl = new TS_CW_QYKJZD_Zcfzb();
                    mdl = new TS_CW_QYKJZD_Zcfzb
                    {
                        BXH = mdl_bsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[k, 1].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 2].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 3].Text)
                    };

                    // Rows without a line number, such as section titles, are not stored.
                    if (mdl.LC == 0)
                    {
                        continue;
                    }

                    this.fpSpread1.StopCellEditing();

                    lst.Add(mdl);
                }
                // The right half of the same rows gives LC from column 5 and balances from columns
                // 6 and 7, added to the same list after the left half.
                for (int k = 5; k <= 41; k++)
                {
                    TS_CW_QYKJZD_Zcfzb mdl = new TS_CW_QYKJZD_Zcfzb();
                    mdl = new TS_CW_QYKJZD_Zcfzb
                    {
                        BXH = mdl_bsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[k, 5].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 6].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 7].Text)
                    };

                    if (mdl.LC == 0)
                    {
                        continue;
                    }

                    this.fpSpread1.StopCellEditing();

                    lst.Add(mdl);
                }
               
                // The list holds every numbered row of both halves, not just changed cells. It is
                // passed with BXH in one call.
                BLLInstance.CreateTS_CW_QYKJZD_Zcfzb().DeleteAddTran(mdl_bsy.BXH, lst);
            }

            Pelbevio.eTax.Common.Public.PublicInfo pubInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            // Each report save writes its own log entry, in addition to the one tsbSave_Click or
            // Save_SB_All writes.
            pubInfo.AddOprLog("财务报表-企业会计制度-资产负债表-保存数据");
            // Refreshes the status display for this period after the save.
            FpSOperater.DisplayBBZT(fpSpread1, sq);
        }
        /// <summary>
        /// 利润表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet2(SheetView sheet)
        {
            // Saves the report with table code 9912 under the same find-or-create header record
            // steps as SaveSheet1.
            int bdh = (int)sheet.Tag;
            int sspd = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sq = null;
            switch (sspd)
            {
                case 1:
                    sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sq = TS_SB_Date.YearString;
                    break;
                default:
                    sq = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY mdl_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TS_BB_DataUIID.G_9912, sq);
            if (mdl_bsy == null)
            {
                TS_BB_BSY mdl = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)TS_BB_DataUIID.G_9912,
                    SSSQ = sq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(mdl);
                mdl_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TS_BB_DataUIID.G_9912, sq);
            }
            if (mdl_bsy != null)
            {
                mdl_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(mdl_bsy);

                IList<TS_CW_QYKJZD_Lrb> lst = new List<TS_CW_QYKJZD_Lrb>();
                // Rows 4 to 19 take LC from column 1, BYS from column 2 and BNLJ from column 3,
                // the range and columns the loader uses.
                for (int k = 4; k <= 19; k++)
                {
                    TS_CW_QYKJZD_Lrb mdl = new TS_CW_QYKJZD_Lrb();
                    mdl = new TS_CW_QYKJZD_Lrb
                    {
                        BXH = mdl_bsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[k, 1].Text),
                        BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 2].Text),
                        BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 3].Text)
                    };

                    if (mdl.LC == 0)
                    {
                        continue;
                    }

                    this.fpSpread1.StopCellEditing();

                    lst.Add(mdl);
                }

                for (int k = 0; k < 6; k++)
                {
                    TS_CW_QYKJZD_Lrb mdl = new TS_CW_QYKJZD_Lrb();
                    // The line number comes from the loop index, not from the sheet: k = 0 gives
                    // line 31 for sheet row 22, and k = 5 gives line 36 for row 27. The loader
                    // reads these rows back by these line numbers, so the two must keep the same
                    // mapping.
                    mdl = new TS_CW_QYKJZD_Lrb
                    {
                        BXH = mdl_bsy.BXH,
                        LC = k + 31,
                        BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k+22, 2].Text),
                        BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k+22, 3].Text)
                    };

                    if (mdl.LC == 0)
                    {
                        continue;
                    }

                    this.fpSpread1.StopCellEditing();

                    lst.Add(mdl);
                }
                
                
                // The list holds the numbered rows of 4 to 19 followed by the six rows with LC 31
                // to 36, all passed with the header record's BXH.
                BLLInstance.CreateTS_CW_QYKJZD_Lrb().DeleteAddTran(mdl_bsy.BXH, lst);
            }

            Pelbevio.eTax.Common.Public.PublicInfo pubInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            pubInfo.AddOprLog("财务报表-企业会计制度-利润表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sq);
        }
        /// <summary>
        /// 现金流量表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet3(SheetView sheet)
        {
            // Saves the report with table code 9913 under the same find-or-create header record
            // steps as SaveSheet1.
            int bdh = (int)sheet.Tag;
            int sspd = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sq = null;
            switch (sspd)
            {
                case 1:
                    sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sq = TS_SB_Date.YearString;
                    break;
                default:
                    sq = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY mdl_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TS_BB_DataUIID.G_9913, sq);
            if (mdl_bsy == null)
            {
                TS_BB_BSY mdl = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)TS_BB_DataUIID.G_9913,
                    SSSQ = sq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(mdl);
                mdl_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TS_BB_DataUIID.G_9913, sq);
            }
            if (mdl_bsy != null)
            {
                mdl_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(mdl_bsy);

                IList<TS_CW_QYKJZD_Xjllb> lst = new List<TS_CW_QYKJZD_Xjllb>();
                // Rows 7 to 69 inclusive, the same rows the loader walks with its k < 70 bound.
                for (int k = 7; k <= 69; k++)
                {
                    // Same header-row skip as the loader, so both read the same set of rows.
                    if (sheet.Cells[k, 1].Text == "行次")
                    {
                        continue;
                    }
                    TS_CW_QYKJZD_Xjllb mdl = new TS_CW_QYKJZD_Xjllb();
                    mdl = new TS_CW_QYKJZD_Xjllb
                    {
                        BXH = mdl_bsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[k, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 2].Text)
                    };

                    if (mdl.LC == 0)
                    {
                        continue;
                    }

                    this.fpSpread1.StopCellEditing();

                    lst.Add(mdl);
                }


                // JE is the only amount stored per row for this report.
                BLLInstance.CreateTS_CW_QYKJZD_Xjllb().DeleteAddTran(mdl_bsy.BXH, lst);
            }

            Pelbevio.eTax.Common.Public.PublicInfo pubInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            pubInfo.AddOprLog("财务报表-企业会计制度-现金流量表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sq);
        }
        /// <summary>
        /// 所有者权益表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet4(SheetView sheet)
        {
            // Saves the report with table code 9914 under the same find-or-create header record
            // steps as SaveSheet1.
            int bdh = (int)sheet.Tag;
            int sspd = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sq = null;
            switch (sspd)
            {
                case 1:
                    sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sq = TS_SB_Date.YearString;
                    break;
                default:
                    sq = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY mdl_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TS_BB_DataUIID.G_9914, sq);
            if (mdl_bsy == null)
            {
                TS_BB_BSY mdl = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)TS_BB_DataUIID.G_9914,
                    SSSQ = sq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(mdl);
                mdl_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TS_BB_DataUIID.G_9914, sq);
            }
            if (mdl_bsy != null)
            {
                mdl_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(mdl_bsy);

                IList<TS_CW_QYKJZD_Syzqy> lst = new List<TS_CW_QYKJZD_Syzqy>();
                // LC comes from column 3 here, with BNS and SNS from columns 4 and 5, unlike the
                // other reports where LC is in column 1.
                for (int k = 5; k <= 55; k++)
                {
                    TS_CW_QYKJZD_Syzqy mdl = new TS_CW_QYKJZD_Syzqy();
                    mdl = new TS_CW_QYKJZD_Syzqy
                    {
                        BXH = mdl_bsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[k, 3].Text),
                        BNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 4].Text),
                        SNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 5].Text)
                    };

                    if (mdl.LC == 0)
                    {
                        continue;
                    }

                    this.fpSpread1.StopCellEditing();

                    lst.Add(mdl);
                }


                BLLInstance.CreateTS_CW_QYKJZD_Syzqy().DeleteAddTran(mdl_bsy.BXH, lst);
            }

            Pelbevio.eTax.Common.Public.PublicInfo pubInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            pubInfo.AddOprLog("财务报表-企业会计制度-所有者权益表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sq);
        }
        /// <summary>
        /// 处理回车键
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            // Enter is turned into Tab so that entry moves to the next cell instead of staying in
            // the current one.
            if (e.KeyData == Keys.Return)
            {
                // SendWait waits until the Tab keystroke has been processed before the handler
                // returns.
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }

        private void LoadSQSJDB()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            foreach (TS_XMLFileInfoEx xmlFile in pubXMLFileLst)
            {
                if ((int)sheetView.Tag == (int)TS_BB_DataUIID.G_9901)
                {

                }
            }

        }

        /// <summary>
        /// Gate flag shared by fpSpread1_SheetTabClick, fpSpread1_ActiveSheetChanged and the loops
        /// in Save_SB_All and tsbExport_Click; a change of active sheet that was not preceded by
        /// setting it loads nothing.
        /// </summary>
        private bool bIsClickSheet = false;

        /// <summary>
        /// Reacts only when the click flag was set beforehand, by a tab click or by callers that
        /// set it and then change the active sheet. The flag is cleared at once, so each click
        /// loads at most once.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Returning here leaves bIsClickSheet unchanged, so a pending flag carries over to the
            // next change of active sheet.
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if (!bIsClickSheet)
            {
                return;
            }
            bIsClickSheet = false;
            // Lays out the active sheet first; Load_SB_Data throws if the entry's IsLoadXML is
            // still false after this call.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            // Loads the notes for the active table code into txtTBSM, shown in the bottom pane.
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            int sspd = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sq = string.Empty;
            switch (sspd)
            {
                case 1:
                    sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sq = TS_SB_Date.YearString;
                    break;
                default:
                    sq = TS_SB_Date.MonthString;
                    break;
            }
            // Re-applies the declaration lock for the current period to the newly active sheet.
            FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), sq);
        }

        /// <summary>
        /// Only sets the flag; the ActiveSheetChanged event that follows the tab click does the
        /// loading.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }
        #endregion

        /// <summary>
        /// 判断是否需要编辑过
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Reports unsaved edits on any sheet, not only the active one.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// Also called directly with null arguments by tsbFormula_Click, so a formula toggle counts
        /// as an edit.
        /// </summary>
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Any edit marks the active sheet as unsaved, which blocks declaring until it is
            // saved.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            if (tsbFormula.Checked)
            {
            }
            SheetView sv1 = fpSpread1.ActiveSheet;
        }

        /// <summary>
        /// Clears the active sheet's figures after the declaration state and the user both allow
        /// it.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string sq = string.Empty;
            // The period string passed to IfCanEditMsg uses the same CW_YJNBZ mapping as the save
            // methods.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sq = TS_SB_Date.YearString;
                    break;
                default:
                    sq = TS_SB_Date.MonthString;
                    break;
            }
            // Editing is refused when the declaration state does not allow it, and the called
            // method shows the message.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, sq))
            {
                return;
            }
            else
            {
                // Nothing is cleared unless the user answers OK.
                if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
                {
                    fpSpread1.StopCellEditing();

                    // Only the active sheet is cleared, and nothing is saved until the user saves.
                    FpSOperater.ClearData(fpSpread1.ActiveSheet);
                }
            }
        }

        /// <summary>
        /// Deletes this period's declaration record for the report category after the user
        /// confirms, then unlocks the active sheet's cells.
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int sspd = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sq = null;
            switch (sspd)
            {
                case 1:
                    sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sq = TS_SB_Date.YearString;
                    break;
                default:
                    sq = TS_SB_Date.MonthString;
                    break;
            }
            // The declaration record is looked up by taxpayer, report category and the current
            // period.
            DeclarationInfo mdl_sbxx = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((int)EnumTS_SB_SZLB.CW_QYKJZD).ToString(), sq);
            // With no declaration record for the period, the user is warned and nothing changes.
            if (mdl_sbxx != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX bll = new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX();
                    // Deleting the declaration record unlocks the period. The loop below restores
                    // focus and black text on the active sheet only; other sheets are unlocked
                    // when they are next activated.
                    bll.Delete(mdl_sbxx.BXH);

                    FpSOperater.DisplayBBZT(fpSpread1, sq);
                    // Walks every row and column of the active sheet, making each cell focusable
                    // again and setting its text to black.
                    for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (int k = 0; k < fpSpread1.ActiveSheet.ColumnCount; k++)
                        {
                            fpSpread1.StopCellEditing();
                            fpSpread1.ActiveSheet.Cells[i, k].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[i, k].ForeColor = Color.Black;
                        }
                    }

                    MessageEx.ShowOkMsg("申报重置成功！");
                }
            }
            else
            {
                MessageEx.ShowWarnMsg("无申报记录，请核实！");
            }
        }

        /// <summary>
        /// Ends any open cell edit so the value being typed reaches its cell before the load, check
        /// and save phases.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// Three phases in order: load every sheet, check the loaded ones, then save every sheet.
        /// An exception in any phase is caught below, closes the progress form and shows an error,
        /// and sheets already saved stay saved.
        /// </summary>
        private void Save_SB_All()
        {

            frmProgress frmProg = new frmProgress();
            try
            {
                frmProg = new frmProgress { ProValue = 0, Text = "正在保存报表..." };

                // Each sheet is activated with the click flag set so that
                // fpSpread1_ActiveSheetChanged loads its stored figures. Without this, a sheet the
                // user never opened would be checked and saved with empty cells. A load failure is
                // logged and stops the save.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage. Example: with 4 sheets, i = 3 gives 3 * 100 / 4 = 75;
                    // the value set inside the loop stays below 100.
                    frmProg.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // pubXMLFileLst[i] is matched to sheet i by position, so the list order must
                    // follow the sheet order built by LoadSpreadSheetEx.
                    frmProg.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        throw;
                    }
                }
                frmProg.Close();

                // All loaded sheets are checked before any sheet is written. The first failing
                // sheet is made active and nothing is saved.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // If no entry matches a sheet's Tag, pubFileEx is null and the next line
                    // throws a NullReferenceException, which the outer catch reports as a save
                    // error.
                    TS_XMLFileInfoEx pubFileEx = pubXMLFileLst.FirstOrDefault(temp => temp.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);

                    // Sheets that were never loaded are skipped in the check but still saved in
                    // the loop below.
                    if (!pubFileEx.IsLoadData)
                    {
                        continue;
                    }

                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                // A new progress form is made and shown for the save phase.
                frmProg = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
                frmProg.Show();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmProg.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The save phase labels progress with the sheet name, while the load phase
                    // used the report's BJC from the list.
                    frmProg.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    if ((int)fpSpread1.Sheets[i].Tag == (int)TS_BB_DataUIID.G_9911)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == (int)TS_BB_DataUIID.G_9912)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == (int)TS_BB_DataUIID.G_9913)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == (int)TS_BB_DataUIID.G_9914)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }

                    // The unsaved flag is cleared sheet by sheet; if a later sheet throws, earlier
                    // sheets are saved and cleared while the rest keep their flags.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                frmProg.Close();

                // Brings this form back to the front after the progress form closes.
                this.Activate();

                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                frmProg.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }

            // The log entry is written after both success and a caught error, but not when a
            // failed check returned earlier.
            Pelbevio.eTax.Common.Public.PublicInfo pubInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            pubInfo.AddOprLog("财务报表-企业会计制度-全部保存数据");
        }

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any sheet has unsaved edits, so the declaration is built
            // from stored figures.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            // The declaration dialog is modal, so its report and result lists are read only after
            // it closes.
            frmTS_SB_Declare frmDeclare = new frmTS_SB_Declare();
            frmDeclare.EnumTS_SB_SZ = EnumTS_SB_SZLB.CW_QYKJZD;
            frmDeclare.ShowDialog();

            // Lists required reports that are still unsaved, and the audit results, after the
            // declaration dialog closes.
            List<TS_SB_SBReport> lstTemp = frmDeclare.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            if (lstTemp.Count > 0)
            {
                // If both lists have items, the audit results tab is selected last and ends up
                // showing.
                this.dgvBXX.DataSource = lstTemp;
                this.tcInfo.SelectedTab = tpBXX;
            }
            if (frmDeclare.LstResult.Count > 0)
            {
                this.dgvSHJG.DataSource = frmDeclare.LstResult;
                this.tcInfo.SelectedTab = tpSHJG;
            }

            // The bottom pane is opened only when there is something to show.
            if ((lstTemp.Count > 0) || (frmDeclare.LstResult.Count > 0))
            {
                scTBSM.Panel2Collapsed = false;
                this.tsbTBSM.Checked = true;
            }
            int sspd = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sq = null;
            switch (sspd)
            {
                case 1:
                    sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sq = TS_SB_Date.YearString;
                    break;
                default:
                    sq = TS_SB_Date.MonthString;
                    break;
            }
            // Re-locks the active sheet in case the declaration changed its state.
            FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), sq);
        }

        /// <summary>
        /// Prints the active sheet only.
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 选择报表
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            IList<TS_XMLFileInfoEx> lstSelBBFile = new List<TS_XMLFileInfoEx>();

            string sq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sq = TS_SB_Date.YearString;
                    break;
                default:
                    sq = TS_SB_Date.MonthString;
                    break;
            }
            // The selection dialog receives the period string so it works on the same period's
            // selection.
            frmTS_BB_SelEx frmSel = new frmTS_BB_SelEx(sq);
            // The list is rebuilt before the dialog opens so it starts from the stored selection.
            // The dialog's list then replaces it, and the sheets are rebuilt from it.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frmSel.pubXMLFileInfoLst = pubXMLFileLst;
            frmSel.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.CW_QYKJZD;
            DialogResult dgSel = frmSel.ShowDialog();
            // On Cancel the previous list is restored with its flags, and the sheets are left as
            // they were.
            if (dgSel == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> lstTemp = frmSel.pubXMLFileInfoLst;
                for (int i = 0; i < lstTemp.Count; i++)
                {
                    if (!lstTemp[i].IsVisible)
                    {
                        continue;
                    }

                    for (int k = 0; k < pubXMLFileLst.Count; k++)
                    {
                        if (pubXMLFileLst[k].TS_BB_BXX.BJC == lstTemp[i].TS_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            lstSelBBFile.Add(lstTemp[i]);
                            break;
                        }
                    }
                }
                // The dialog's list becomes the shared list; it was built by LoadTS_XMLFileInfo
                // with load flags false, so rebuilt sheets load their stored figures again when
                // activated.
                pubXMLFileLst = lstTemp;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Ends any open edit, then flips the button; the new Checked value raises CheckedChanged,
        /// which stores and applies it for the active sheet.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();

            tsbFormula.Checked = !tsbFormula.Checked;

            // Changing formula checking marks the sheet unsaved, because the setting is stored
            // with the sheet.
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Also called directly by the loaders after they set Checked, since setting the same value
        /// raises no event.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored per sheet, keyed by the active sheet's table code.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            // EnableFormula runs after Write_FormulaEn so it applies the flag just stored for this
            // sheet.
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                // Red text marks formula checking as on; black marks it off.
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 显示填报说明
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// 导出保存报表
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Loads every sheet, then exports the spread to Excel.
            frmProgress frmProg = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                // Unlike Save_SB_All, the progress form is shown during the load phase here.
                frmProg.Show();

                // Every sheet is loaded first so the export carries stored figures for sheets the
                // user never opened.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmProg.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // pubXMLFileLst[i] is matched to sheet i by position, as in Save_SB_All.
                    frmProg.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failed load of one sheet is logged and skipped, and the loop goes on,
                        // so the export proceeds with whatever that sheet holds.
                        Log.Error(ex);
                    }
                }
                frmProg.Close();
            }
            catch (Exception ex)
            {
                frmProg.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                // On failure nothing is exported.
                return;
            }

            // The spread is handed over with the form's title text; only the outer catch above
            // prevents this call.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// Errors from ExcelDownload, including an unknown table code, are shown with their message
        /// instead of propagating.
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        private void ExcelDownload()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel 文件(*.xls)|*.xls";

            // The bytes of this fixed text in Encoding.Default, the system's default code page,
            // are what the file receives.
            byte[] res = Encoding.Default.GetBytes("财务报表-企业会计制度-下载模板");

            // The file name follows the active report, and an unknown table code throws to the
            // caller, which shows the message.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case (int)TS_BB_DataUIID.G_9911:
                    dlg.Title = dlg.FileName = "财务报表-企业会计制度-资产负债表";
                    break;
                case (int)TS_BB_DataUIID.G_9912:
                    dlg.Title = dlg.FileName = "财务报表-企业会计制度-利润表";
                    break;
                case (int)TS_BB_DataUIID.G_9913:
                    dlg.Title = dlg.FileName = "财务报表-企业会计制度-现金流量表";
                    break;
                case (int)TS_BB_DataUIID.G_9914:
                    dlg.Title = dlg.FileName = "财务报表-企业会计制度-所有者权益表";
                    break;
                default:
                    throw new Exception("表代号错误");
            }

            // Cancelling the dialog writes nothing.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // FileMode.Create replaces an existing file of the same name.
            FileStream fs = new FileStream(dlg.FileName, FileMode.Create, FileAccess.Write);
            fs.Write(res, 0, res.Length);
            fs.Close();
        }

        /// <summary>
        /// Errors from ExcelImport, such as a file that cannot be opened or read as a workbook, are
        /// shown with their message.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + ex.Message);
            }
        }
        private void ExcelImport()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel 文件(*.xls)|*.xls";

            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            FileStream fs = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read);

            // HSSFWorkbook reads the binary .xls format; a file in another format makes the
            // constructor throw, and the click handler reports it.
            IWorkbook workbook = new HSSFWorkbook(fs);
            // Takes the first worksheet of the workbook by index 0.
            ISheet sheet = workbook.GetSheetAt(0);
        }

        /// <summary>
        /// Opens the declaration result dialog modally; its button is hidden in the Load handler.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmTS_SB_Result frmResult = new frmTS_SB_Result();
            frmResult.ShowDialog();
        }

        #region 申报状态设置接口实现
        /// <summary>
        /// Called from outside after the declaration state changes, and re-applies the lock for the
        /// current period.
        /// </summary>
        public void UpdateSBState()
        {
            // Same CW_YJNBZ mapping as the other methods, so the lock is applied for the period
            // the data is stored under.
            int sspd = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sq = null;
            switch (sspd)
            {

                case 1:
                    sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sq = TS_SB_Date.YearString;
                    break;
                default:
                    sq = TS_SB_Date.MonthString;
                    break;
            }
            // Applies the lock string 4 with the period string to the spread, as
            // fpSpread1_ActiveSheetChanged and tsbDeclare_Click do.
            FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), sq);
        }
        #endregion

    }

}
