/*
 * Lets a user fill, check, save and declare a set of report sheets tagged 981, 982 and 983 for one
 * period, chosen from PublicInfo.Sys_Comp.CW_YJNBZ (1 month, 2 season, 3 year, any other value
 * month). On Shown, LoadTS_XMLFileInfo fills pubXMLFileLst and FpSOperater builds one sheet per
 * entry. Activating a sheet loads its stored figures once, tracked by IsLoadData. Saving parses
 * cell text to decimals, creates or updates a period header, and passes the detail rows to
 * DeleteAddTran under that header's BXH. Code that switches sheets must set bIsClickSheet first,
 * and pubXMLFileLst carries the load, edit and formula flags that every step shares.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using System.Drawing;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using Pelbevio.eTax.TaxService.Forms.Properties;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 财务报表个体工商户
    /// </summary>
    public partial class frmTS_CW_GT : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Backing field for ModuleType. The Load handler reads it, so a caller must set ModuleType
        /// before the form loads; only then can Ledger hide the line and declaration buttons. Until
        /// it is set, the WebSB default keeps every button.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.WebSB;
        public frmTS_CW_GT()
        {
            InitializeComponent();
            // Runs after InitializeComponent and fixes sq_start and sq_stop from the period
            // setting at construction time. A later change to CW_YJNBZ does not reach these two
            // fields.
            init_var();
        }

        public EnumModuleType ModuleType
        {
            set { pubModuleType = value; }
            get { return pubModuleType; }
        }
        /// <summary>
        /// Five string arrays allocated by init_var with 150 slots each. tsbClear_Click passes lrb,
        /// xjllb and zcfzb to frmTS_SB_Extract.stop_data_edit for sheets tagged 921, 923 and 924.
        /// </summary>
        string[] lrb;//给损益表的正常列提取数据的数组
        string[] xjllb;//现金流量表
        string[] zcfzb;//资产负债表
        string[] yssdb;//应税所得表
        string[] lclrb;//留存利润表
        /// <summary>
        /// 存起始日期
        /// </summary>
        private string sq_start = "";

        /// <summary>
        /// 存截止日期
        /// </summary>
        private string sq_stop = "";
        public void init_var()
        {
            // The period rule used throughout the form. 1 picks the month bounds, 2 the season and
            // 3 the year; every other value, including 0, falls back to the month.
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
            lrb = new string[150];
            xjllb = new string[150];
            zcfzb = new string[150];
            yssdb = new string[150];
            lclrb = new string[150];
        }
        /// <summary>
        /// Shared list of report descriptors, one per report row. Sheet building, lazy loading,
        /// formula flags and dirty flags all read or write its entries, and tsbSelect_Click may
        /// replace the whole list with the dialog's list.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        private void LoadTS_XMLFileInfo()
        {
            // Clears the list in place rather than allocating a new one, so any holder of this
            // reference sees it emptied. tsbSelect_Click swaps in a fresh list before calling
            // this, which keeps the current entries intact.
            pubXMLFileLst.Clear();
            // The report rows come from GetModelList(98) and are sorted by OrderNo. That order
            // fixes the order of the descriptors, and with it the order of the sheets built from
            // them.
            List<TS_BB_BXX> temp = BLLInstance.CreateTS_BB_BXX().GetModelList(98);
            temp = temp.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < temp.Count; i++)
            {
                TS_XMLFileInfoEx info = new TS_XMLFileInfoEx();
                info.TS_BB_BXX = temp[i];
                // XmlPath is joined under the application folder's TaxService\BBBY directory. If
                // XmlPath is itself rooted, Path.Combine returns it unchanged.
                info.PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", temp[i].XmlPath);
                // A report counts as required and starts visible only when IsMust equals 1. Any
                // other value, such as 0 or 2, leaves it optional and hidden until the selection
                // query below turns it on.
                info.IsMust = temp[i].IsMust == 1 ? true : false;
                info.IsVisible = temp[i].IsMust == 1 ? true : false;

                // Both flags start false, and the sheet builder and Load_SB_Data set them later.
                // Load_SB_Data throws for a code whose IsLoadXML is still false.
                info.IsLoadXML = false;
                info.IsLoadData = false;
                pubXMLFileLst.Add(info);
            }
            string SSSQ = string.Empty;
            // The period key for the selection lookup follows the same month, season and year
            // rule, with the month as fallback.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // Rows that were selected earlier for this taxpayer and period make the matching
            // descriptor visible. Matching is by BDH and stops at the first hit; a selection row
            // whose BDH matches no descriptor is ignored.
            List<TS_BB_BXXSel> sel = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 98, SSSQ);
            for (int i = 0; i < sel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (sel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Loads stored figures for one table code into its sheet, at most once per descriptor, and
        /// reapplies the formula state on every call.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // Falls back to a detached SheetView when no sheet carries this code; when several do,
            // the last one wins. Every sheet Tag must be a boxed int, otherwise the cast throws.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                { sv = fpSpread1.Sheets[i]; }
            }
            // Guard: the sheet's XML layout must already be loaded. Otherwise the method throws
            // before any formula state or data is touched.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // The formula state is applied on every activation, even when the data was
                    // loaded earlier and the method returns on the next line.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    // The flag is set before the loader runs, so a loader exception leaves the
                    // sheet marked as loaded. Save_SB_All resets the flag in that case so that a
                    // later attempt loads again.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            #region 装载个体工商户相关报表的数据
            // Dispatch by code: 981 fills from the Zcfzb rows, 983 from Lclrb and 982 from Yssdb.
            // Any other code has no loader, and its sheet keeps the values of its layout.
            if (inBDH == 981)
            {
                LoadCW_GT_ZCFZ(sv);
            }
            if (inBDH == 983)
            {
                LoadCW_GT_LCLRB(sv);
            }
            if (inBDH == 982)
            {
                LoadCW_GT_YSSDB(sv);
            }
            #endregion
        }
        #region GT

        /// <summary>
        /// 留存利润表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_GT_LCLRB(SheetView sv)
        {
            // sssqString is the period key that selects the stored header, and sjsq is the
            // matching span text written into the title area.
            int Sys_Comp_CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssqString = null;
            string sjsq = string.Empty;
            switch (Sys_Comp_CW_YJNBZ)
            {
                case 1:
                    sssqString = TS_SB_Date.MonthString;
                    sjsq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sssqString = TS_SB_Date.SeasonString;
                    sjsq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sssqString = TS_SB_Date.YearString;
                    sjsq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sssqString = TS_SB_Date.MonthString;
                    sjsq = TS_SB_Date.MonthSpanString;
                    break;
            }

            // Title cells are written to ActiveSheet while the figures go to sv. The two are the
            // same sheet when this runs from fpSpread1_ActiveSheetChanged and the sheet tags are
            // unique.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC;
            // Substring(7) drops the first seven characters of the span text. A span of exactly
            // seven characters leaves the cell empty, and a shorter one throws
            // ArgumentOutOfRangeException.
            fpSpread1.ActiveSheet.Cells[3, 1].Text = sjsq.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            // The header is keyed by the registration number G3_djxh, table code 983 and the
            // period. Null means nothing has been saved yet, so the cells keep their layout values
            // and formula checking is switched on.
            TS_BB_BSY mBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 983, sssqString);
            if (mBSY != null)
            {
                // A stored SFGSJY of 1 restores formula checking, and any other value turns it
                // off. The handler is called directly because setting Checked to its current value
                // raises no CheckedChanged; when the value does change, the handler runs twice
                // with the same result.
                if (mBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Detail rows are fetched by the header's BXH. Each row goes to sheet row LC + 5
                // in column 2, so LC 0 lands in row 5 and LC 4 in row 9.
                IList<TS_CW_GT_Lclrb> xmlist = BLLInstance.CreateTS_CW_GT_Lclrb().GetModelList("BXH=" + mBSY.BXH);
                for (int i = 0; i < xmlist.Count; i++)
                {
                    // Only list positions 0 to 4 are read, so at most five cells are filled; later
                    // entries are ignored.
                    if (i > 4) break;    //最多为5行
                    // Cells whose text contains "--" keep that text and are never overwritten by
                    // stored amounts.
                    if (sv.Cells[xmlist[i].LC + 5, 2].Text.Contains("--")) continue;
                    sv.Cells[xmlist[i].LC + 5, 2].Text = xmlist[i].JE.ToString();

                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Refreshes the declaration status display for this period after the cells are filled.
            FpSOperater.DisplayBBZT(fpSpread1, sssqString);
        }
        /// <summary>
        /// 资产负债表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_GT_ZCFZ(SheetView sv)
        {
            int Sys_Comp_CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssqString = null;
            string sjsq = string.Empty;
            switch (Sys_Comp_CW_YJNBZ)
            {
                case 1:
                    sssqString = TS_SB_Date.MonthString;
                    sjsq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sssqString = TS_SB_Date.SeasonString;
                    sjsq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sssqString = TS_SB_Date.YearString;
                    sjsq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sssqString = TS_SB_Date.MonthString;
                    sjsq = TS_SB_Date.MonthSpanString;
                    break;
            }

            // Keeps the last ten characters of the span text. A span shorter than ten characters
            // gives a negative start index, and Substring throws.
            fpSpread1.ActiveSheet.Cells[1, 3].Text = sjsq.ToString().Substring(sjsq.Length - 10);
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC;
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            TS_BB_BSY mBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 981, sssqString);
            if (mBSY != null)
            {
                if (mBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Entries are placed by list position, not by LC: entry i goes to column 1 and
                // entry i + 13 to column 3 of row i + 5. This matches SaveSheet1Zcfz, which
                // numbers LC 0–12 and 13–25. The list must hold at least 26 entries in LC order;
                // otherwise the indexing throws or values land in the wrong cells.
                IList<TS_CW_GT_Zcfzb> xmlist = BLLInstance.CreateTS_CW_GT_Zcfzb().GetModelList("BXH=" + mBSY.BXH);
                // Worked case: for i = 12 the values go to row 17, the row Check_Data compares.
                // Entry 12 fills column 1 and entry 25 fills column 3.
                for (int i = 0; i <= 12; i++)
                {
                    if (!sv.Cells[i + 5, 1].Text.Contains("--"))
                        sv.Cells[i + 5, 1].Text = xmlist[i].JE.ToString();
                    if (!sv.Cells[i + 5, 3].Text.Contains("--"))
                        sv.Cells[i + 5, 3].Text = xmlist[i + 13].JE.ToString();

                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, sssqString);
        }
        /// <summary>
        /// 应税所得
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_GT_YSSDB(SheetView sv)
        {
            int Sys_Comp_CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sssqString = null;
            string sjsq = string.Empty;
            switch (Sys_Comp_CW_YJNBZ)
            {
                case 1:
                    sssqString = TS_SB_Date.MonthString;
                    sjsq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sssqString = TS_SB_Date.SeasonString;
                    sjsq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sssqString = TS_SB_Date.YearString;
                    sjsq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sssqString = TS_SB_Date.MonthString;
                    sjsq = TS_SB_Date.MonthSpanString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[3, 1].Text = sjsq.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC;
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            TS_BB_BSY mBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 982, sssqString);
            if (mBSY != null)
            {
                if (mBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Detail rows are fetched by BXH. Up to eight are copied to column 2 of rows 5 to
                // 12.
                IList<TS_CW_GT_Yssdb> xmlist = BLLInstance.CreateTS_CW_GT_Yssdb().GetModelList("BXH=" + mBSY.BXH); //加载应税所得表信息
                for (int i = 0; i < xmlist.Count; i++)
                {
                    if (i > 7) break;    //最多为8行
                    // The target row comes from the list index i, not from LC, so the order of the
                    // list decides where each amount lands.
                    if (sv.Cells[i + 5, 2].Text.Contains("--")) continue;
                    sv.Cells[i + 5, 2].Text = xmlist[i].JE.ToString();

                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, sssqString);
        } 

        #endregion
        /// <summary>
        /// 保存前检查
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // Commits any open cell editor so that the comparison below reads the text the user
            // sees.
            fpSpread1.StopCellEditing();

            // Validation runs only while formula checking is on for this sheet (flag value 1) and
            // only for code 981. Every other case passes.
            if (FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sv.Tag) == 1)
            {
                if ((int)sv.Tag == 981)
                {
                    // Row 17 holds the two totals, from the last of the thirteen data rows. Both
                    // cells are parsed with GetDecimalFromCellText and must be exactly equal;
                    // otherwise the user is warned and the save stops.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[17, 1].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[17, 3].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n资产总计不等于负债及业主权益总计，不能保存");
                        return false;
                    }
                }

            }
            return true;
        }
        /// <summary>
        /// 保存
        /// </summary>
        private void Save_SB_All()
        {
            // Works in three phases. It first activates every sheet so each holds its stored data,
            // then validates every loaded sheet, then writes each sheet. An exception ends the run
            // with a warning, and sheets written before it stay written.
            frmProgress frm = new frmProgress();
            try
            {
                #region 批量设置公式和高速校验
                frm = new frmProgress();
                frm.ProValue = 0;
                frm.Text = "正在保存报表...";
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is the integer percentage of sheets done: with three sheets it
                    // shows 0, 33 and 66.
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The label comes from the descriptor at the same index as the sheet, so the
                    // list order and the sheet order are expected to match.
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    TS_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(x => x.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Remembers whether the sheet held data before this pass, so a failed load can
                    // be undone.
                    bool bWasLoaded = info != null && info.IsLoadData;
                    try
                    {
                        // Opens the bIsClickSheet gate, switches sheets and calls the handler.
                        // Whether or not the assignment raises ActiveSheetChanged, the load runs
                        // once: the first run closes the gate, and a second call returns at once.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);

                    }
                    catch (Exception e)
                    {
                        Log.Error(e);
                        // Clears the IsLoadData flag that Load_SB_Data set before failing, so the
                        // next attempt loads again. The exception is rethrown to the outer catch,
                        // which ends the whole save.
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        throw;
                    }
                }
                frm.Close();
                #endregion
                #region 错误检查
                TS_XMLFileInfoEx checkFile;
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Sheets that never loaded data are skipped, since their cells do not hold
                    // stored values. The first sheet that fails is activated, and the method
                    // returns before anything is written.
                    checkFile = pubXMLFileLst.FirstOrDefault(temp => temp.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    if (!checkFile.IsLoadData) continue;
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }
                #endregion

                #region 保存数据
                frm = new frmProgress();
                frm.ProValue = 0;
                frm.Text = "正在保存报表...";
                frm.Show();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frm.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    // Each sheet is written by the saver for its code; sheets with any other code
                    // are only marked clean.
                    if ((int)fpSpread1.Sheets[i].Tag == 981)
                    {
                        SaveSheet1Zcfz(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 983)
                    {
                        SaveSheet2Lclrb(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 982)
                    {
                        SaveSheet3Yssdb(fpSpread1.Sheets[i]);
                    }
                    // Clears the dirty flag after each sheet, so IsEditing and the check in
                    // tsbDeclare_Click see the sheet as saved.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                frm.Close();
                // Brings the form back to the front after the progress window closes, before the
                // success message appears.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
                #endregion

            }
            catch (Exception f)
            {

                frm.Close();
                Log.Error(f);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            // The operation log is written after success and after a caught failure, but not after
            // the validation check returns early.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-个体工商户-全部保存数据");
        }
        #region 保存

        /// <summary>
        /// 保存资产负债表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet1Zcfz(SheetView sheet)
        {
            // The period key follows the same rule as loading, so the header saved here is the one
            // LoadCW_GT_ZCFZ reads back.
            int bdh = (int)sheet.Tag;
            int Sys_Comp_CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrqString = null;
            switch (Sys_Comp_CW_YJNBZ)
            {
                case 1:
                    ssrqString = TS_SB_Date.MonthString;
                    break;
                case 2:
                    ssrqString = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    ssrqString = TS_SB_Date.YearString;
                    break;
                default:
                    ssrqString = TS_SB_Date.MonthString;
                    break;
            }

            // Gets or creates the period header. When none exists, a new one is added with empty
            // QSSJ and JZSJ and then read again to obtain the BXH that storage assigned.
            TS_BB_BSY mBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 981, ssrqString);
            if (mBSY == null)
            {
                TS_BB_BSY mBSYNEW = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 981,
                    SSSQ = ssrqString,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(mBSYNEW);
                mBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 981, ssrqString);
            }
            if (mBSY != null)
            {
                // The formula flag is stored on every save, including right after creation, so the
                // header always reflects the current toggle.
                mBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(mBSY);
                var mzcfzs = new List<TS_CW_GT_Zcfzb>();
                // The first pass builds LC 0–12 from column 1 of rows 5–17, for example LC 4 from
                // row 9.
                for (int i = 0; i <= 12; i++)
                {
                    var mzcfz = new TS_CW_GT_Zcfzb();

                    mzcfz = new TS_CW_GT_Zcfzb()
                    {
                        BXH = mBSY.BXH,
                        LC = i,
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 1].Text),
                    };
                    mzcfzs.Add(mzcfz);
                }
                // The second pass builds LC 13–25 from column 3 of the same rows, for example LC
                // 17 from row 9, column 3. That gives 26 rows in all.
                for (int i = 0; i <= 12; i++)
                {
                    var mzcfz = new TS_CW_GT_Zcfzb();

                    mzcfz = new TS_CW_GT_Zcfzb()
                    {
                        BXH = mBSY.BXH,
                        LC = i + 13,
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 3].Text),
                    };
                    fpSpread1.StopCellEditing();
                    mzcfzs.Add(mzcfz);
                }
                // All rows for this BXH are handed over in a single DeleteAddTran call.
                BLLInstance.CreateTS_CW_GT_Zcfzb().DeleteAddTran(mBSY.BXH, mzcfzs);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-资产负债表-保存数据");
            // Refreshes the declaration status display once the rows are stored.
            FpSOperater.DisplayBBZT(fpSpread1, ssrqString);
        }
        /// <summary>
        /// 保存利润表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet2Lclrb(SheetView sheet)
        {
            // Commits the open editor before any cell is read.
            fpSpread1.StopCellEditing();
            int bdh = (int)sheet.Tag;
            int Sys_Comp_CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrqString = null;
            switch (Sys_Comp_CW_YJNBZ)
            {
                case 1:
                    ssrqString = TS_SB_Date.MonthString;
                    break;
                case 2:
                    ssrqString = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    ssrqString = TS_SB_Date.YearString;
                    break;
                default:
                    ssrqString = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY mBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 983, ssrqString);
            if (mBSY == null)
            {
                TS_BB_BSY mBSYNEW = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 983,
                    SSSQ = ssrqString,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(mBSYNEW);
                mBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 983, ssrqString);
            }
            if (mBSY != null)
            {
                mBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(mBSY);
                var mlclrbs = new List<TS_CW_GT_Lclrb>();
                // Six rows, LC 0–5, are read from column 2 of rows 5–10; for example, LC 3 comes
                // from row 8.
                for (int i = 0; i <= 5; i++)
                {
                    var mlclrb = new TS_CW_GT_Lclrb();

                    mlclrb = new TS_CW_GT_Lclrb()
                    {
                        BXH = mBSY.BXH,
                        LC = i,
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text),
                    };
                    fpSpread1.StopCellEditing();
                    mlclrbs.Add(mlclrb);
                }

                // Hands every row for this header's BXH to DeleteAddTran in one call.
                BLLInstance.CreateTS_CW_GT_Lclrb().DeleteAddTran(mBSY.BXH, mlclrbs);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-个体工商户-留存利润表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, ssrqString);
        }

        /// <summary>
        /// 保存应税所得
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet3Yssdb(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            int Sys_Comp_CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssrqString = null;
            switch (Sys_Comp_CW_YJNBZ)
            {
                case 1:
                    ssrqString = TS_SB_Date.MonthString;
                    break;
                case 2:
                    ssrqString = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    ssrqString = TS_SB_Date.YearString;
                    break;
                default:
                    ssrqString = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY mBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 982, ssrqString);
            if (mBSY == null)
            {
                TS_BB_BSY mBSYNEW = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 982,
                    SSSQ = ssrqString,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(mBSYNEW);
                mBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 982, ssrqString);
            }
            if (mBSY != null)
            {
                mBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(mBSY);
                var msyssds = new List<TS_CW_GT_Yssdb>();
                // Eight rows, LC 0–7, are read from column 2 of rows 5–12, the same cells
                // LoadCW_GT_YSSDB fills.
                for (int i = 0; i < 8; i++)
                {
                    var msyssd = new TS_CW_GT_Yssdb();

                    msyssd = new TS_CW_GT_Yssdb()
                    {
                        BXH = mBSY.BXH,
                        LC = i,
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text),
                    };
                    fpSpread1.StopCellEditing();
                    msyssds.Add(msyssd);
                }
                BLLInstance.CreateTS_CW_GT_Yssdb().DeleteAddTran(mBSY.BXH, msyssds);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-个体工商户-应税所得表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, ssrqString);
        }
        #endregion
        private void frmTS_CW_GeneralQY_Load(object sender, EventArgs e)
        {
            // Only Ledger changes the toolbar here. TaxService and the WebSB default keep every
            // button.
            switch (ModuleType)
            {
                case EnumModuleType.TaxService:
                    break;
                case EnumModuleType.Ledger:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
                default:
                    break;
            }
            // Processes pending window messages so that the splitter is sized from the settled
            // height.
            Application.DoEvents();
            scTBSM.Panel2Collapsed = true;
            // Uses integer arithmetic: with a height of 509, 509 / 3 = 169, so the splitter sits
            // at 338. The pane stays collapsed until tsbTBSM_Click or a declaration opens it.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // The feedback button is hidden in every mode, after the Ledger switch.
            tsbFeedback.Visible = false;
        }
        private void frmTS_CW_GT_Shown(object sender, EventArgs e)
        {
            // Loading happens on Shown, once the window is on screen. Sheets are built while the
            // gate is closed, so opening bIsClickSheet and calling the handler is what loads the
            // first active sheet.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }
        private void tsbSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves only the active sheet, after validating it; other sheets keep their dirty
                // flags.
                fpSpread1.StopCellEditing();
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                // Dispatches to the saver that matches the active sheet's code. A sheet with any
                // other code is only reported as saved and marked clean.
                if ((int)fpSpread1.ActiveSheet.Tag == 981)
                {
                    SaveSheet1Zcfz(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 983)
                {
                    SaveSheet2Lclrb(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 982)
                {
                    SaveSheet3Yssdb(fpSpread1.ActiveSheet);
                }

                // The dirty flag is cleared after the message box closes. An exception in a saver
                // skips both steps, and the catch shows the failure text.
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception f)
            {
                Log.Error(f);
                MessageEx.ShowWarnMsg("保存失败。\r\n" + f.Message);
            }
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the editor before Save_SB_All reads any cells.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            string sssq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    break;
            }
            // IfCanEditMsg decides, for this code and period, whether the sheet may still be
            // edited. When it returns false, nothing is cleared.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, sssq))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
            // These code checks sit outside the confirmation branch and run whatever the user
            // answered. They act only on sheets tagged 924, 921 and 923.
            if ((int)fpSpread1.ActiveSheet.Tag == 924)
            {
                frmTS_SB_Extract.stop_data_edit(fpSpread1.ActiveSheet, 3, 7, zcfzb, 38);
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 921)
            {
                frmTS_SB_Extract.stop_data_edit(fpSpread1.ActiveSheet, 3, 0, lrb, 25);
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 923)
            {
                frmTS_SB_Extract.stop_data_edit(fpSpread1.ActiveSheet, 3, 0, xjllb, 72);
            }
        }

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaration is refused while any sheet is marked dirty, so only stored figures are
            // declared.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            var frm = new frmTS_SB_Declare();
            frm.EnumTS_SB_SZ = EnumTS_SB_SZLB.FinancialReport_GT;
            frm.ShowDialog();
            // After the dialog closes, required reports that are not saved go to the table tab,
            // and any check results go to the results tab.
            var sblist = frm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            if (sblist.Count > 0)
            {
                dgvBXX.DataSource = sblist;
                tcInfo.SelectedTab = tpBXX;
            }
            // When both lists have rows, the results tab ends up selected because it is set
            // second. Either list opens the lower pane and checks the instruction button.
            if (frm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            if (sblist.Count > 0 || frm.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            // Locks the sheets according to the declaration state for the current period.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.FinancialReport_GT.ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.FinancialReport_GT.ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.FinancialReport_GT.ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.FinancialReport_GT.ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmTS_SB_Result().ShowDialog();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// LoadTS_XMLFileInfo clears pubXMLFileLst in place. So the current list is set aside, a
        /// fresh list is filled for the dialog, and the current list is put back. That keeps the
        /// loaded sheets and their flags intact if the dialog is cancelled.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            var selectFileList = new List<TS_XMLFileInfoEx>();
            string SSQQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    SSQQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SSQQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SSQQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSQQ = TS_SB_Date.MonthString;
                    break;
            }
            var frm = new frmTS_BB_SelEx(SSQQ);
            IList<TS_XMLFileInfoEx> lstCurXMLFileInfo = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = this.pubXMLFileLst;
            pubXMLFileLst = lstCurXMLFileInfo;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.FinancialReport_GT;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> xmlFileLstnow = frm.pubXMLFileInfoLst;
                for (int i = 0; i < xmlFileLstnow.Count; i++)
                {
                    if (xmlFileLstnow[i].IsVisible == false) { continue; }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == xmlFileLstnow[i].TS_BB_BXX.BJC && pubXMLFileLst[i].IsVisible == false)
                        {
                            selectFileList.Add(xmlFileLstnow[i]);
                            break;
                        }
                    }
                }
                // On OK the dialog's list becomes the form's list, and the sheets are rebuilt from
                // it.
                pubXMLFileLst = xmlFileLstnow;

                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
        }

        private void ClearData()
        {
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                    }
                }
            }
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            string sssq = string.Empty;
            int Sys_Comp_CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            switch (Sys_Comp_CW_YJNBZ)
            {
                case 1:
                    sssq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sssq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sssq = TS_SB_Date.YearString;
                    break;
                default:
                    sssq = TS_SB_Date.MonthString;
                    break;
            }
            // The declaration record is looked up by registration number, report kind and period.
            // Without one there is nothing to reset, and the user is warned.
            DeclarationInfo model = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, EnumTS_SB_SZLB.FinancialReport_GT.ToString(), sssq);
            if (model == null)
            {
                MessageEx.ShowWarnMsg("无申报记录，请核实！");
                return;
            }

            if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
            {
                // Deletes the declaration record by its BXH and refreshes the status display.
                new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX().Delete(model.BXH);
                FpSOperater.DisplayBBZT(fpSpread1, sssq);
                // Unlocks only the active sheet: every cell becomes focusable and black again.
                for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        fpSpread1.StopCellEditing();
                        fpSpread1.ActiveSheet.Cells[i, j].CanFocus = true;
                        fpSpread1.ActiveSheet.Cells[i, j].ForeColor = System.Drawing.Color.Black;
                    }
                }
                MessageEx.ShowOkMsg("申报重置成功！");
            }
        }
        #region 填报说明
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            // Turns Enter into Tab so that pressing Enter moves to the next cell. SendWait blocks
            // until the key has been processed.
            if (e.KeyData == Keys.Enter)
            {
                SendKeys.SendWait("{Tab}");
            }
        }
        /// <summary>
        /// 读取前一期数据
        /// </summary>
        private void LoadSQSJDB()
        {
            foreach (TS_XMLFileInfoEx fileInfo in pubXMLFileLst)
            {
                #region 一般企业利润表
                if ((int)fpSpread1.ActiveSheet.Tag == 921)
                {
                    if (fileInfo.TS_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        if ((int)fpSpread1.ActiveSheet.Tag == 921)
                        {
                            string ssrqString = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                ssrqString = TS_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                ssrqString = TS_SB_Date.SeasonStringLast;
                            }
                            if ((PublicInfo.Sys_Comp.CW_YJNBZ == 1 && TS_SB_Date.MonthMonthInt == 1) || (PublicInfo.Sys_Comp.CW_YJNBZ == 2 && TS_SB_Date.SeasonSeasonInt == 1))
                            {
                                continue;
                            }
                            TS_BB_BSY mBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 921, ssrqString);
                            if (mBSY != null)
                            {
                                IList<TS_CW_YBQY_Lrb> xmlist = BLLInstance.CreateTS_CW_YBQY_Lrb().GetModelList("BXH = " + mBSY.BXH);
                                if (xmlist.Count != 0)
                                {
                                    for (int i = 0; i < 20; i++)
                                    {
                                        if (fpSpread1.ActiveSheet.Cells[i + 5, 3].Text.Contains("--")) continue;
                                        fpSpread1.ActiveSheet.Cells[i + 5, 3].Text = xmlist[i].BQJE.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
                #region 一般企业现金流量表
                if ((int)fpSpread1.ActiveSheet.Tag == 923)
                {
                    if (fileInfo.TS_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        if ((int)fpSpread1.ActiveSheet.Tag == 923)
                        {
                            string ssrqString = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                ssrqString = TS_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                ssrqString = TS_SB_Date.SeasonStringLast;
                            }
                            TS_BB_BSY mBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 923, ssrqString);
                            if (mBSY != null)
                            {
                                IList<TS_CW_YBQY_Xjllb> xmlist = BLLInstance.CreateTS_CW_YBQY_Xjllb().GetModelList("BXH = " + mBSY.BXH);
                                if (xmlist.Count != 0)
                                {
                                    for (int i = 0; i < 38; i++)
                                    {
                                        if (fpSpread1.ActiveSheet.Cells[i + 5, 3].Text.Contains("--")) continue;
                                        fpSpread1.ActiveSheet.Cells[i + 5, 3].Text = xmlist[i].BQJE.ToString();
                                    }
                                    for (int i = 38; i < 66; i++)
                                    {
                                        if (fpSpread1.ActiveSheet.Cells[i + 6, 3].Text.Contains("--")) continue;
                                        fpSpread1.ActiveSheet.Cells[i + 6, 3].Text = xmlist[i].BQJE.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
                #region 一般企业资产负债表
                if ((int)fpSpread1.ActiveSheet.Tag == 924)
                {
                    if (fileInfo.TS_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        if ((int)fpSpread1.ActiveSheet.Tag == 924)
                        {
                            string ssrqString = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                ssrqString = TS_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                ssrqString = TS_SB_Date.SeasonStringLast;
                            }
                            if ((PublicInfo.Sys_Comp.CW_YJNBZ == 1 && TS_SB_Date.MonthMonthInt == 1) || (PublicInfo.Sys_Comp.CW_YJNBZ == 2 && TS_SB_Date.SeasonSeasonInt == 1))
                            {
                                continue;
                            }
                            TS_BB_BSY mBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 924, ssrqString);
                            if (mBSY != null)
                            {
                                IList<TS_CW_YBQY_Zcfzb> xmlist = BLLInstance.CreateTS_CW_YBQY_Zcfzb().GetModelList("BXH = " + mBSY.BXH);
                                if (xmlist.Count != 0)
                                {
                                    for (int i = 1; i <= 66; i++)
                                    {
                                        for (int j = 5; j <= 37; j++)
                                        {
                                            if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 1].Text) == xmlist[i - 1].LC)
                                            {
                                                if (!fpSpread1.ActiveSheet.Cells[j, 3].Text.Contains("--"))
                                                    fpSpread1.ActiveSheet.Cells[j, 3].Text = xmlist[i - 1].NCYE.ToString();
                                            }
                                            if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) == xmlist[i - 1].LC)
                                            {
                                                if (!fpSpread1.ActiveSheet.Cells[j, 7].Text.Contains("--"))
                                                    fpSpread1.ActiveSheet.Cells[j, 7].Text = xmlist[i - 1].NCYE.ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
        }
        #endregion 


        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged. It is set by a tab click or by code that wants a
        /// load, and cleared by the handler itself, so sheet changes made while sheets are being
        /// built trigger no load.
        /// </summary>
        bool bIsClickSheet = false;
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Does nothing when there is no active sheet or the gate is closed.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet) return;
            // The three codes handled by this form have fixed rows, so add, delete and extract are
            // hidden for them and shown for any other code.
            if ((int)fpSpread1.ActiveSheet.Tag == 981 || (int)fpSpread1.ActiveSheet.Tag == 983 || (int)fpSpread1.ActiveSheet.Tag == 982)
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
                tsbExtract.Visible = false;
            }
            else
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
                tsbExtract.Visible = true;
            }
            // The gate closes before loading, so any sheet change raised while the sheet is being
            // built or filled is ignored.
            bIsClickSheet = false;
            // Order matters. Load_SB_Data throws unless the entry's IsLoadXML is already true, so
            // the layout call comes first; the instructions text and the declaration lock follow
            // the data.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            string SSRQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    SSRQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SSRQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SSRQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSRQ = TS_SB_Date.MonthString;
                    break;
            }
            FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.FinancialReport_GT.ToString(), SSRQ);
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// Reports whether any sheet has unsaved edits, using the dirty flags kept in
        /// pubXMLFileLst.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any change in a cell editor marks the active sheet dirty. tsbFormula_Click also
            // calls this so that a formula toggle counts as unsaved.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// Activates each sheet first so that every sheet holds its stored data, then exports the
        /// whole workbook under the form title. A failure on one sheet is logged and the loop moves
        /// on, so that sheet is exported without its stored data.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frm = new frmProgress();
            frm.ProValue = 0;
            frm.Text = "正在保存报表...";
            try
            {
                frm.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);

                    }
                    catch (Exception e1)
                    {
                        Log.Error(e1);
                    }
                }
                frm.Close();
            }
            catch (Exception e1)
            {
                frm.Close();
                Log.Error(e1);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }
            // Runs only after every sheet has been activated; an outer exception returns before
            // export.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Toggles the instruction pane; the pane collapses whenever the button is unchecked.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbExtract_Click(object sender, EventArgs e)
        {
            string SSRQ = string.Empty;
            // Unlike the other period switches, this one has no month fallback: a setting outside
            // 1–3 passes an empty period to ExtractData.
            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
            {
                SSRQ = TS_SB_Date.MonthString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
            {
                SSRQ = TS_SB_Date.SeasonString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
            {
                SSRQ = TS_SB_Date.YearString;
            }

            TS_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, SSRQ);
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Commits the editor, then flips the check, which raises CheckedChanged and stores the
            // new flag. Finally it marks the sheet dirty, so the change must be saved.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the checked state for the active sheet's code and applies it to the sheet.
            // The button text turns red while checking is on.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
                tsbFormula.ForeColor = Color.Red;
            else
                tsbFormula.ForeColor = Color.Black;
        }

        #region 导入Excel

        private void ExcelImport()
        {
            // Reads the first worksheet of a chosen .xls file with NPOI and copies cells into the
            // active sheet at the same row and column indexes. Only codes 921 to 924 have a
            // mapping; for any other code the file is read and no cell changes.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Excel 文件(*.xls)|*.xls";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FileStream file = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook hssfworkbook = new HSSFWorkbook(file);    //把xls文件读入workbook变量，里面就有所有的excel数据了
                HSSFSheet sheet = (HSSFSheet)hssfworkbook.GetSheetAt(0);
                #region 1.	2011 版一般企业 - 资产负债表
                if ((int)fpSpread1.ActiveSheet.Tag == 924)
                {
                    for (int i5 = 5; i5 <= 37; i5++) //资产
                    {
                        // GetRow returns null for a row that is absent from the file, and the
                        // following GetCell then throws. CREATE_NULL_AS_BLANK only covers missing
                        // cells within a row that exists.
                        HSSFRow row5 = (HSSFRow)sheet.GetRow(i5);
                        for (int j5 = 2; j5 <= 3; j5++)
                        {
                            // Cells whose text is exactly "--" are skipped. This is an equality
                            // test, not the Contains test used by the loaders.
                            if (fpSpread1.ActiveSheet.Cells[i5, j5].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i5, j5].Text = HSSFOp.GetCellString(row5.GetCell(j5, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                        for (int j5 = 6; j5 <= 7; j5++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i5, j5].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i5, j5].Text = HSSFOp.GetCellString(row5.GetCell(j5, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-资产负债表-导入数据");
                }
                #endregion
                #region 2.	2011 版一般企业 - 利润表
                if ((int)fpSpread1.ActiveSheet.Tag == 921)
                {
                    for (int i5 = 5; i5 <= 24; i5++)
                    {
                        HSSFRow row5 = (HSSFRow)sheet.GetRow(i5);
                        for (int j5 = 2; j5 <= 3; j5++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i5, j5].Text != "--")
                            {
                                try
                                {
                                    fpSpread1.ActiveSheet.Cells[i5, j5].Text = HSSFOp.GetCellString(row5.GetCell(j5, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                }
                                catch
                                {
                                    // A failure here is reported with 1-based positions, and the
                                    // import goes on: i5 = 5, j5 = 2 is shown as row 6, column 3.
                                    MessageEx.ShowWarnMsg(string.Format("第{0}行{1}列数据导入失败。", i5 + 1, j5 + 1));
                                }
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-利润表-导入数据");
                }
                #endregion
                #region 3.	2011 版一般企业 - 所者权益变动表
                if ((int)fpSpread1.ActiveSheet.Tag == 922)
                {
                    // Copies rows 6–31 across columns 2–13, a wider block than the other mappings.
                    for (int i5 = 6; i5 <= 31; i5++)
                    {
                        HSSFRow row5 = (HSSFRow)sheet.GetRow(i5);
                        for (int j5 = 2; j5 <= 13; j5++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i5, j5].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i5, j5].Text = HSSFOp.GetCellString(row5.GetCell(j5, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-变动表-导入数据");
                }
                #endregion
                #region 4.	2011 版一般企业 - 现金流量表
                if ((int)fpSpread1.ActiveSheet.Tag == 923)
                {
                    for (int i5 = 5; i5 <= 71; i5++)
                    {
                        // Row 43 is skipped, so the 66 rows copied are 5–42 and 44–71.
                        if (i5 == 43) continue;
                        HSSFRow row5 = (HSSFRow)sheet.GetRow(i5);
                        for (int j5 = 2; j5 <= 3; j5++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i5, j5].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i5, j5].Text = HSSFOp.GetCellString(row5.GetCell(j5, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-现金流量表-导入数据");
                }
                #endregion
            }
        }

        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from reading or copying is logged and shown with its message.
                // Cells already copied keep their new text.
                ExcelImport();
            }
            catch (Exception ex)
            {
                Pelbevio.eTax.Common.Utility.Log.Error(ex);
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + ex.Message);
            }
        }

        #endregion
        private void ExcelDownload()
        {
            // Writes an embedded template chosen by the active sheet's code. Any code other than
            // 921 to 924 throws before the dialog opens, and tsbExcelDownload_Click shows that
            // message.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel 文件(*.xls)|*.xls";
            // This initial value is replaced in every case that reaches the dialog.
            byte[] bs = System.Text.Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 921:
                    // The suggested file name also serves as the dialog title.
                    dialog.Title = dialog.FileName = "财务报表-一般企业-利润表";
                    bs = Resources.Cwbb2013YbqyLrb;
                    break;
                case 922:
                    dialog.Title = dialog.FileName = "财务报表-一般企业-所有者权益变动表";
                    bs = Resources.Cwbb2013YbqyBdb;
                    break;
                case 923:
                    dialog.Title = dialog.FileName = "财务报表-一般企业-现金流量表";
                    bs = Resources.Cwbb2013YbqyXjllb;
                    break;
                case 924:
                    dialog.Title = dialog.FileName = "财务报表-一般企业-资产负债表";
                    bs = Resources.Cwbb2013YbqyZcfzb;
                    break;
                default:
                    throw new Exception("表代号错误");
            }
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // FileMode.Create replaces an existing file of the same name with the template
                // bytes.
                FileStream fs = new FileStream(dialog.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(bs, 0, bs.Length);
                fs.Close();
            }
        }

        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Fills the three unbound columns from each bound TS_SB_SBReport. The name is shown as
            // "BJC(BSM)", the required column as a tick or blank, and the saved column as a tick
            // or a red cross.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                var data = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", data.TS_BB_BXX.BJC, data.TS_BB_BXX.BSM);
                if (data.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (data.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmTS_CW_GT_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape toggles full screen through the same handler as the toolbar button.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        /// <summary>
        /// Reapplies the declaration lock for the current period. It is public, so code outside the
        /// form can call it after the declaration state changes.
        /// </summary>
        public void UpdateSBState()
        {
            string ssrqString = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    ssrqString = TS_SB_Date.MonthString;
                    break;
                case 2:
                    ssrqString = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    ssrqString = TS_SB_Date.YearString;
                    break;
                default:
                    ssrqString = TS_SB_Date.MonthString;
                    break;
            }
            FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.FinancialReport_GT.ToString(), ssrqString);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
        }
    }
}
