/*
 * Lets a taxpayer fill in, check, save, export and declare three spreadsheet returns, with form
 * numbers 1601, 1602 and 1603, shown as sheets in a FarPoint spread. On Shown it first asks a
 * remote service whether Declare stays enabled, then builds pubXMLFileLst from the report
 * catalogue and the taxpayer's saved selection, and lets FpSOperater create the sheets from that
 * list. Sheet changes go through fpSpread1_ActiveSheetChanged, guarded by the bIsClickSheet flag,
 * which loads a sheet's template and then its saved rows once per sheet through Load_SB_Data. For
 * each return, a loader, a Check_Data branch, a saver, an add-line helper, a delete branch and a
 * totals branch all locate rows by offsets from RowCount, so a layout change to one return must be
 * carried into all of them. Edit flags kept through pubXMLFileLst are set on edit, cleared on save
 * and block Declare, and after declaring, the active sheet is locked when the levy code is
 * recorded as declared.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.Xml;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Linq;
using System.IO;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Microsoft.VisualBasic;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SYTBSYJSBB : System.Windows.Forms.Form, IFormState, IOD_SB_DeclareState
    {

        /// <summary>
        /// 全局列表：当前报表所有文件列表
        /// <para>菜单BB时创建该列表，菜单DZ时不创建该列表，作用：主要用于编辑或新建时，XML加载与修改判断</para>
        /// <para>创建该列表时，同时创建XML文件与SheetView，以便加载XML文件内容</para>
        /// </summary>
        private System.Collections.Generic.IList<OD_XMLFileInfoEx> pubXMLFileLst = new System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.ClassLib.OD_XMLFileInfoEx>();
        /// <summary>
        /// Arms fpSpread1_ActiveSheetChanged for a single run. SheetTabClick, the Shown handler,
        /// tsbSelectSheet_Click and the visit-every-sheet loops in Save_SB_All and tsbExport_Click
        /// set it to true, and the handler resets it before loading anything.
        /// </summary>
        public bool bIsClickSheet = false;
        private bool tq_tag = false;
        /// <summary>
        /// 审核结果
        /// </summary>
        private List<OD_SB_ZDSY_SBSHResult> _ZDSY_SBSHResult;

        /// <summary>
        /// Only builds the designer controls. The report list, the sheets and the saved data are
        /// loaded later in frmOD_SYTBSYJSBB_Shown, after the remote check in sfzdsy has run.
        /// </summary>
        public frmOD_SYTBSYJSBB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Plain pass-through to _ZDSY_SBSHResult with no copying and no null check, so whatever
        /// list a caller assigns is the same one read back.
        /// </summary>
        public List<OD_SB_ZDSY_SBSHResult> ZDSY_SBSHResult
        {
            get { return _ZDSY_SBSHResult; }
            set { _ZDSY_SBSHResult = value; }
        }



        #region //重点税源计划引用
        /// <summary>
        /// Returns the first day of the previous month, wrapping January to December of the
        /// previous year.
        /// </summary>
        private static DateTime GetMonthNow()
        {
            if (DateTime.Now.Month == 1)
            {
                // Any day in January lands here, so the year is decremented and the month is fixed
                // at 12. The day part is always 1.
                return DateTime.Parse(string.Format("{0}-{1}-{2}", DateTime.Now.Year - 1, 12, 1));
            }
            else
            {
                // For months 2 to 12 the month is reduced by one, so a run in May yields 1 April
                // of the same year.
                return DateTime.Parse(string.Format("{0}-{1}-{2}", DateTime.Now.Year, DateTime.Now.Month - 1, 1));
            }
        }

        /// <summary>
        /// Returns the previous quarter. Months 1 to 3 give quarter 4, which pairs with the year
        /// from GetSeasonNowYear.
        /// </summary>
        private static int GetSeasonNowSeason()
        {
            // Quarters are counted back from today's month. August is in 7 to 9 and gives 2,
            // November gives 3, and February meets the first test and gives 4.
            if (DateTime.Now.Month <= 3)
                return 4;
            else if (DateTime.Now.Month >= 4 && DateTime.Now.Month <= 6)
                return 1;
            else if (DateTime.Now.Month >= 7 && DateTime.Now.Month <= 9)
                return 2;
            else
                return 3;
        }

        /// <summary>
        /// Companion to GetSeasonNowSeason. Only months 1 to 3 step back a year, so in March the
        /// pair reads as quarter 4 of the previous year and in April as quarter 1 of the current
        /// year.
        /// </summary>
        private static int GetSeasonNowYear()
        {
            if (DateTime.Now.Month <= 3)
                return DateTime.Now.Year - 1;
            else
                return DateTime.Now.Year;
        }

        /// <summary>
        /// Picks a period string from the calendar month alone. January, April, July and October
        /// return the season string, and every other month returns the month string. If the month
        /// test throws, the exception text is shown as a warning and the month string is returned.
        /// </summary>
        private string GetSq2()
        {

            try
            {
                // In the first month of a quarter the season period is used, and in any other
                // month the month period.
                if (DateTime.Now.Month == 1 || DateTime.Now.Month == 4 || DateTime.Now.Month == 7 || DateTime.Now.Month == 10)
                {
                    return OD_SB_Date.SeasonString;
                }
            }
            catch (Exception e)
            {
                MessageEx.ShowWarnMsg(e.Message);
            }
            return OD_SB_Date.MonthString;

        }
        /// <summary>
        /// Every loader and saver, the catalogue selection and the selection dialog key their
        /// records on this season string, so each of the three returns is stored once per season
        /// rather than once per month.
        /// </summary>
        private string GetSq()
        {
            return OD_SB_Date.SeasonString;

        }
        /// <summary>
        /// Used only by LoadZdsySQSJ_DB, where each of the three tags selects this previous-season
        /// key.
        /// </summary>
        private string GetSqL()
        {
            return OD_SB_Date.SeasonStringL;
        }
        /// <summary>
        /// GetSqP, GetSqLast and GetSpanString are thin wrappers over OD_SB_Date properties. The
        /// 1602 and 1603 loaders read SeasonSpanString_Feikuan directly instead of going through
        /// GetSpanString.
        /// </summary>
        private string GetSqP()
        {
            return OD_SB_Date.SeasonStringP;
        }
        private string GetSqLast()
        {
            return OD_SB_Date.SeasonStringLast;
        }
        private string GetSpanString()
        {
            return OD_SB_Date.SeasonSpanString_Feikuan;
        }

        /// <summary>
        /// 当前月份季报为2，5，8，11月
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonth()
        {
            try
            {
                // Tests only the system clock, so the answer follows the machine's date. It is
                // true in the second month of each quarter.
                if (DateTime.Now.Month == 2 || DateTime.Now.Month == 5 || DateTime.Now.Month == 8 || DateTime.Now.Month == 11)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return false;
            }
        }
        /// <summary>
        /// 当前月份季报为1，4，7，10月
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonthjb()
        {
            try
            {
                // tsbExtract_Click uses this test to allow extraction only in January, April, July
                // and October. GetSq2 returns the season string in the same months.
                if (DateTime.Now.Month == 1 || DateTime.Now.Month == 4 || DateTime.Now.Month == 7 || DateTime.Now.Month == 10)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return false;
            }
        }
        /// <summary>
        /// 当前月份季报为3，6，9，12月
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonthYF()
        {
            try
            {
                // Covers the last month of each quarter. GetZDSYNowMonthYF258 drops December from
                // this set, and GetZDSYNowMonthYF11 keeps only December.
                if (DateTime.Now.Month == 3 || DateTime.Now.Month == 6 || DateTime.Now.Month == 9 || DateTime.Now.Month == 12)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return false;
            }
        }
        /// <summary>
        /// 当前月份季报为3，6，9月
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonthYF258()
        {
            try
            {
                if (DateTime.Now.Month == 3 || DateTime.Now.Month == 6 || DateTime.Now.Month == 9 )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return false;
            }
        }
        /// <summary>
        /// 当前月份季报为12月
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonthYF11()
        {
            try
            {
                if (DateTime.Now.Month == 12)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return false;
            }
        }
        /// <summary>
        /// 当前月份为6月或者9月份
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonth6and9()
        {
            try
            {
                // True only in June or September. Every other month, December included, returns
                // false.
                if (DateTime.Now.Month == 6  || DateTime.Now.Month == 9)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return false;
            }
        }
        
        /// <summary>
        /// 如果为1月
        /// </summary>
        private bool GetZDSYNowMonth1()
        {
            try
            {
                if (DateTime.Now.Month == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return false;
            }
        }
        /// <summary>
        /// 如果为2月
        /// </summary>
        private bool GetZDSYNowMonth2()
        {
            try
            {
                if (DateTime.Now.Month == 2)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return false;
            }
        }
        /// <summary>
        /// 税款所属时间是一月份
        /// </summary>
        private bool GetZDSYSSSQ1Month()
        {
            // Both conditions must hold. A value whose fifth character is "1" passes only when its
            // length is at most 6, so a seven-character value is rejected even when its fifth
            // character matches.
            try
            {
                // Reads the fifth character of the month string. It throws on strings shorter than
                // five, and that is caught as false.
                if (OD_SB_Date.MonthString.Substring(4, 1) == "1" && OD_SB_Date.MonthString.Length <= 6)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return false;
            }
        }
        /// <summary>
        /// 如果为2,3月
        /// </summary>
        private bool GetZDSYNowMonth2and3()
        {
            try
            {
                // True in February or March only, the two months after January in the first
                // quarter.
                if (DateTime.Now.Month == 2 || DateTime.Now.Month == 3)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return false;
            }
        }
        #endregion
        #region 加载
        /// <summary>
        /// 加载报表XML
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            //3、装载XML文件列表信息
            pubXMLFileLst.Clear();
            // Catalogue rows for the BB category are sorted by OrderNo, and pubXMLFileLst keeps
            // that order. Save_SB_All and tsbExport_Click read the list by sheet position for
            // their progress text, which depends on this order.
            List<OD_BB_BXX> list = BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_SZLB.BB);
            list = list.OrderBy(r => r.OrderNo).ToList();
            // Each entry starts with IsLoadXML and IsLoadData false, so both the template and the
            // database rows are loaded the first time its sheet becomes active. PathAbsolute joins
            // the install folder's OnlineDeclare\BBBY directory with the catalogue's relative
            // XmlPath.
            for (int i = 0; i < list.Count; i++)
            {
                // Only required returns start visible. The taxpayer's saved selection below turns
                // the others on.
                OD_XMLFileInfoEx temp = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = list[i],
                    PathAbsolute = Path.Combine(System.Windows.Forms.Application.StartupPath + "\\OnlineDeclare\\BBBY", list[i].XmlPath),
                    IsMust = list[i].IsMust == 1 ? true : false,
                    IsVisible = list[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(temp);
            }
            //设置选择的报表可见
            List<OD_BB_BXXSel> Selist = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_SZLB.BB, GetSq());
            // Selections saved for this taxpayer and season switch entries on, while required
            // returns are visible already. The inner break means that when two catalogue entries
            // share a form number, only the first one is marked.
            for (int i = 0; i < Selist.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // Selections with no matching form number are ignored.
                    if (Selist[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Fills one sheet from the database. The sheet is identified by the int form number stored
        /// in its Tag, and every sheet's Tag is cast to int here, so a Tag that is not a boxed int
        /// makes the cast throw.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // Starts as a detached SheetView so that sv is never null when it is handed to a
            // loader.
            FarPoint.Win.Spread.SheetView sv = new SheetView();
            for (int viSheet = 0; viSheet < fpSpread1.Sheets.Count; viSheet++)
            {
                // The last sheet whose Tag matches wins. If none matches, sv stays a fresh
                // SheetView that is not attached to the spread, so writes into it are never shown.
                if ((int)fpSpread1.Sheets[viSheet].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[viSheet];
                }
            }

            // This pass only checks that the template for inBDH has been loaded. An inBDH with no
            // entry in the list passes without error.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // Filling a sheet before its template is loaded would put cells in the wrong
                    // places, so this fails loudly rather than filling a blank sheet.
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            // The second pass finds the same entry again and decides whether the database read
            // below is needed. When no entry matches, the loop ends without returning and the
            // dispatch below still runs.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // Formula state is reapplied every time the sheet is shown. Data is read from
                    // the database only once per sheet, guarded by IsLoadData, so edits survive
                    // switching tabs.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData == true)
                    {
                        return;
                    }
                    // The flag is set before the loader runs, so if a loader throws, later visits
                    // skip the database read instead of retrying it.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // Dispatches by sheet tag to the loader for the return in question. Tags other than
            // 1601, 1602 and 1603 do nothing here, beyond the checks above.
            if (inBDH == 1601)
            {//非税收入通用申报表
                LoadOD_FSSRSB_FSSRTYSBB(sv);
            }
            if (inBDH == 1602)
            {//石油特别收益金申报表
                LoadOD_FSSRSB_SYTBSYJSBB(sv);
            }
            if (inBDH == 1603)
            {//油价调控风险准备金申报表
                LoadOD_FSSRSB_YJTKFXZBJSBB(sv);
            }
        }

        /// <summary>
        /// Restores the 1601 sheet. Taxpayer labels are written first, then the season's header
        /// record is read along with the formula flag it carries, and then its detail rows are
        /// placed from row 7 down, with the footer filled relative to RowCount.
        /// </summary>
        private void LoadOD_FSSRSB_FSSRTYSBB(SheetView sv)
        {
            string viSQ = GetSq();
            #region 文件头

            // Rows 2 and 3 of column 0 get a label with the company's name and number from
            // PublicInfo.Sys_Comp. They replace the template text on every first load of the
            // sheet.
            sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            #endregion

            #region 表体
            // The header record is looked up by taxpayer number, form number and season. Null
            // means nothing has been saved for this season, and the else branch at the end runs.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_BB_BDH.BDH1601, viSQ);
            if (bsy != null)
            {
                // The saved SFGSJY flag restores the formula-check toggle. The handler is called
                // directly because setting Checked in code here is not relied on to re-run the
                // formula setup.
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

                // Detail rows are fetched by the header's BXH. Payer and footer values are read
                // from list[0] only, because the saver copies the same header and footer text into
                // every detail model.
                IList<OD_FSSRSB_FSSRTYSBB> list = BLLInstance.CreateOD_FSSRSB_FSSRTYSBB().GetModelList("BXH=" + bsy.BXH);
                // An empty list leaves the template's detail rows and footer unchanged. Only the
                // header labels and the formula flag are restored.
                if (list.Count > 0)
                {

                    // The template carries two detail rows. Each extra saved row beyond two needs
                    // one inserted row before filling. For example, 5 saved rows means 3 AddLine
                    // calls.
                    for (int i = 0; i < list.Count - 2; i++)
                    {
                        tsbAddLineOD_FSSRSB_FSSRTYSBB();
                    }

                    // Payer name and number sit in row 4. For 1601 the number is in column 12, the
                    // same cell that Check_Data validates and the saver reads.
                    sv.Cells[4, 1].Text = list[0].JFRMC;
                    sv.Cells[4, 12].Text = list[0].JFRSBH;

                    // The footer rows are found from RowCount after the rows are inserted, so this
                    // line must follow the AddLine loop above.
                    sv.Cells[sv.RowCount - 5, 2].Text = list[0].ZGDWMC;
                    sv.Cells[sv.RowCount - 5, 7].Text = list[0].ZGDWSBH;
                    sv.Cells[sv.RowCount - 5, 12].Text = list[0].BZ;

                    // Signature fields sit two rows above the last row, in columns 3, 9 and 14,
                    // the same offsets the saver reads.
                    sv.Cells[sv.RowCount - 2, 3].Text = list[0].JBRQZ;
                    sv.Cells[sv.RowCount - 2, 9].Text = list[0].JBRSFZH;
                    sv.Cells[sv.RowCount - 2, 14].Text = list[0].DLJGQZ;

                    // Saved row i maps to sheet row i + 7, the first detail row of this template.
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Cells whose template text contains "--" are placeholders and are left
                        // untouched. Saving skips the same cells, so they round-trip as they are.
                        if (!sv.Cells[i + 7, 0].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 0].Text = list[i].ZSXMMC;
                        }
                        if (!sv.Cells[i + 7, 1].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 1].Text = list[i].ZSPMMC;
                        }
                        if (!sv.Cells[i + 7, 2].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 2].Text = list[i].ZSZMMC;
                        }
                        if (!sv.Cells[i + 7, 3].Text.Trim().Contains("--"))
                        {
                            // Date and numeric fields are written back with ToString(), so the
                            // cell shows the default text form of the stored value. The saver
                            // parses it again with GetDatetimeFromCellText2 or
                            // GetDecimalFromCellText.
                            sv.Cells[i + 7, 3].Text = list[i].FKSSQQ1.ToString();
                        }
                        if (!sv.Cells[i + 7, 4].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 4].Text = list[i].FKSSQZ1.ToString();
                        }
                        if (!sv.Cells[i + 7, 5].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 5].Text = list[i].YJFJS.ToString();
                        }
                        if (!sv.Cells[i + 7, 6].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 6].Text = list[i].YJFJSJCE.ToString();
                        }
                        if (!sv.Cells[i + 7, 7].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 7].Text = list[i].JFYJ.ToString();
                        }
                        if (!sv.Cells[i + 7, 8].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 8].Text = list[i].ZSBZ.ToString();
                        }
                        if (!sv.Cells[i + 7, 9].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 9].Text = list[i].KCS.ToString();
                        }
                        if (!sv.Cells[i + 7, 10].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 10].Text = list[i].ZSBL.ToString();
                        }
                        if (!sv.Cells[i + 7, 11].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 11].Text = list[i].BQYNFE.ToString();
                        }
                        if (!sv.Cells[i + 7, 12].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 12].Text = list[i].JMFE.ToString() ;
                        }
                        if (!sv.Cells[i + 7, 13].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 13].Text = list[i].JMXZMC;
                        }
                        if (!sv.Cells[i + 7, 14].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 14].Text = list[i].BQYJFE.ToString();
                        }
                        if (!sv.Cells[i + 7, 15].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 15].Text = list[i].BQYBTFE.ToString();
                        }
                    }
                }
            }
            else
            {
                // Setting Checked and then calling the handler passes the on state to
                // FpSOperater.Write_FormulaEn and EnableFormula for the active sheet's tag, so the
                // sheet being loaded must already be the active one.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // When nothing is saved for this period, formula checking is forced on and the
                // previous-period loader runs.
                LoadSQSJ();
            }
            #endregion



        }

        /// <summary>
        /// Restores the 1602 sheet in the same order as the 1601 loader. The period span is written
        /// into row 3, and there is no supervising-unit footer row to fill.
        /// </summary>
        private void LoadOD_FSSRSB_SYTBSYJSBB(SheetView sv)
        {
            string viSQ = GetSq();
            #region 文件头

            
            // The span text comes directly from OD_SB_Date and replaces the template text in row
            // 3, column 0, on each first load.
            sv.Cells[3, 0].Text = OD_SB_Date.SeasonSpanString_Feikuan;
            #endregion

            #region 表体
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_BB_BDH.BDH1602, viSQ);
            if (bsy != null)
            {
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

                IList<OD_FSSRSB_SYTBSYJSBB> list = BLLInstance.CreateOD_FSSRSB_SYTBSYJSBB().GetModelList("BXH=" + bsy.BXH);
                if (list.Count > 0)
                {

                    // This return also has two template detail rows. Its layout has four rows
                    // after the details where the general return has five, because it has no
                    // supervising-unit row.
                    for (int i = 0; i < list.Count - 2; i++)
                    {
                        tsbAddLineOD_FSSRSB_SYTBSYJSBB();
                    }

                    // The payer number goes into column 9 here, against column 12 in 1601.
                    // Check_Data and the 1602 saver use the same cell.
                    sv.Cells[4, 1].Text = list[0].JFRMC;
                    sv.Cells[4, 9].Text = list[0].JFRSBH;

                    // For this return the signature fields sit at RowCount - 2, in columns 3, 7
                    // and 11.
                    sv.Cells[sv.RowCount - 2, 3].Text = list[0].JBRQZ;
                    sv.Cells[sv.RowCount - 2, 7].Text = list[0].JBRSFZH;
                    sv.Cells[sv.RowCount - 2, 11].Text = list[0].DLJGQZ;

                    for (int i = 0; i < list.Count; i++)
                    {
                        if (!sv.Cells[i + 7, 0].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 0].Text = list[i].BKJHXSQYMC;
                        }
                        if (!sv.Cells[i + 7, 1].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 1].Text = list[i].BKJHXSQYSBM;
                        }
                        if (!sv.Cells[i + 7, 2].Text.Trim().Contains("--"))
                        {
                            // The month is stored and restored as plain text with no conversion,
                            // unlike the numeric columns around it.
                            sv.Cells[i + 7, 2].Text = list[i].YF1;
                        }
                        if (!sv.Cells[i + 7, 3].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 3].Text = list[i].DYJQPJXSJG.ToString();
                        }
                        if (!sv.Cells[i + 7, 4].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 4].Text = list[i].ZSBZ.ToString();
                        }
                        if (!sv.Cells[i + 7, 5].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 5].Text = list[i].SSKCS.ToString();
                        }
                        if (!sv.Cells[i + 7, 6].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 6].Text = list[i].XSSL.ToString();
                        }
                        if (!sv.Cells[i + 7, 7].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 7].Text = list[i].YPJMYHL.ToString();
                        }
                        if (!sv.Cells[i + 7, 8].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 8].Text = list[i].BQYNFE.ToString();
                        }
                        if (!sv.Cells[i + 7, 9].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 9].Text = list[i].JMFE.ToString();
                        }
                        if (!sv.Cells[i + 7, 10].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 10].Text = list[i].JMXZMC.ToString();
                        }
                        if (!sv.Cells[i + 7, 11].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 11].Text = list[i].BQYJFE.ToString();
                        }
                        if (!sv.Cells[i + 7, 12].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 7, 12].Text = list[i].BQYBTFE.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no header record for the season, the formula flag is turned on for the
                // active sheet and the previous-period loader runs, just as in the 1601 loader.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
            #endregion



        }

        /// <summary>
        /// Restores the 1603 sheet with the same flow as the other two loaders. Its payer name is
        /// in column 2, and its detail rows start one row lower.
        /// </summary>
        private void LoadOD_FSSRSB_YJTKFXZBJSBB(SheetView sv)
        {
            string viSQ = GetSq();
            #region 文件头


            sv.Cells[3, 0].Text = OD_SB_Date.SeasonSpanString_Feikuan;
            #endregion

            #region 表体
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_BB_BDH.BDH1603, viSQ);
            if (bsy != null)
            {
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

                IList<OD_FSSRSB_YJTKFXZBJSBB> list = BLLInstance.CreateOD_FSSRSB_YJTKFXZBJSBB().GetModelList("BXH=" + bsy.BXH);
                if (list.Count > 0)
                {

                    for (int i = 0; i < list.Count - 2; i++)
                    {
                        tsbAddLineOD_FSSRSB_YJTKFXZBJSBB();
                    }

                    // For 1603 the payer name is in column 2 and the number in column 9.
                    // Check_Data and the 1603 saver use the same cells.
                    sv.Cells[4, 2].Text = list[0].JFRMC;
                    sv.Cells[4, 9].Text = list[0].JFRSBH;

                    // Signature fields sit at RowCount - 2, in columns 1, 7 and 11.
                    sv.Cells[sv.RowCount - 2, 1].Text = list[0].JBRQZ;
                    sv.Cells[sv.RowCount - 2, 7].Text = list[0].JBRSFZH;
                    sv.Cells[sv.RowCount - 2, 11].Text = list[0].DLJGQZ;

                    // The oil-price reserve return has one more header row, so details start at
                    // row 8 and saved row i lands in row i + 8.
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (!sv.Cells[i + 8, 0].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 8, 0].Text = list[i].SSCPYSCJYQYMC;
                        }
                        if (!sv.Cells[i + 8, 1].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 8, 1].Text = list[i].SSCPYSCJYQYSBH;
                        }
                        if (!sv.Cells[i + 8, 2].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 8, 2].Text = list[i].ZSPMMC;
                        }
                        if (!sv.Cells[i + 8, 3].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 8, 3].Text = list[i].ZSZMMC;
                        }
                        if (!sv.Cells[i + 8, 4].Text.Trim().Contains("--"))
                        {
                            // The window start and end dates are shown through ToString(), and the
                            // saver reads them back with GetDatetimeFromCellText2.
                            sv.Cells[i + 8, 4].Text = list[i].TJCKQQ1.ToString();
                        }
                        if (!sv.Cells[i + 8, 5].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 8, 5].Text = list[i].TJCKQZ1.ToString();
                        }
                        if (!sv.Cells[i + 8, 6].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 8, 6].Text = list[i].SSDS.ToString();
                        }
                        if (!sv.Cells[i + 8, 7].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 8, 7].Text = list[i].ZSBZ.ToString();
                        }
                        if (!sv.Cells[i + 8, 8].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 8, 8].Text = list[i].BQYNFE.ToString();
                        }
                        if (!sv.Cells[i + 8, 9].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 8, 9].Text = list[i].JMFE.ToString();
                        }
                        if (!sv.Cells[i + 8, 10].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 8, 10].Text = list[i].JMXZMC.ToString();
                        }
                        if (!sv.Cells[i + 8, 11].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 8, 11].Text = list[i].BQYJFE.ToString();
                        }
                        if (!sv.Cells[i + 8, 12].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 8, 12].Text = list[i].BQYBTFE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
            #endregion



        }

        #endregion

        #region 校验

        private bool Check_DataBJandSQ(SheetView sv)
        {
            fpSpread1.StopCellEditing();

            if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH70002)
            {
            }
            if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH70003)
            {
                #region
                string viSQ = GetSq();
                #endregion
            }

            return true;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // StopCellEditing commits the cell being typed into, so every Text read below sees
            // what is on screen rather than the value from before the edit.
            fpSpread1.StopCellEditing();
            try
            {

             
                // Rules run top to bottom and stop at the first failure with a warning and false.
                // The order of these checks decides which message the user sees, and nothing on
                // the sheet is changed.
                if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH1601)
                {
                    #region

                    if (string.IsNullOrEmpty(sv.Cells[4, 1].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("“缴费人名称”不能为空,保存失败");
                        return false;
                     }
                    // The payer number must be non-empty and must then pass
                    // FP_Str_Check.NsrsbhIsFitRuleWithKong for row 4, column 12. The warning
                    // states the rule as 15, 18 or 20 characters made of digits and capital
                    // letters.
                    if (string.IsNullOrEmpty(sv.Cells[4, 12].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("“缴费人识别号（统一社会信用代码）”不能为空,保存失败");
                        return false;
                    }
                    else if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, 4, 12, 1))
                    {
                        MessageEx.ShowWarnMsg("“缴费人识别号（统一社会信用代码）”不符合验证规则,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }
                    // The detail rows run from 7 through RowCount - 7, so a template of 14 rows
                    // has rows 7 and 8 as details. The row number shown to the user is i + 1.
                    for (int i = 7; i <= sv.RowCount - 7; i++)  
                    {
                        // Columns 0, 1, 3 and 4 are required in each detail row. Column 2 and the
                        // amount columns may be blank.
                        if (string.IsNullOrEmpty(sv.Cells[i, 0].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“征收项目”不能为空,保存失败");
                            return false;
                        }
                        if (string.IsNullOrEmpty(sv.Cells[i, 1].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“征收品目”不能为空,保存失败");
                            return false;
                        }

                        if (string.IsNullOrEmpty(sv.Cells[i, 3].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“费款所属期起”不能为空,保存失败");
                            return false;
                        }

                        if (string.IsNullOrEmpty(sv.Cells[i, 4].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“费款所属期止”不能为空,保存失败");
                            return false;
                        }
                        // A relief amount above zero requires a relief type. A zero or blank
                        // amount needs none.
                        decimal JMFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                         if (JMFE > 0)
                        {
                            if (string.IsNullOrEmpty(sv.Cells[i, 13].Text.Trim()))
                            {
                                MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“减免费额>0时”，对应“减免性质”不能为空,保存失败");
                                return false;
                            }
                     
                        }
                    }
                    #endregion
                }
                // For 1602 the payer number in column 9 is checked, and columns 0, 1 and 2 are
                // required in each detail row.
                if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH1602)
                {
                    #region
                    if (string.IsNullOrEmpty(sv.Cells[4, 1].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("“缴费人名称”不能为空,保存失败");
                        return false;
                    }
                    if (string.IsNullOrEmpty(sv.Cells[4, 9].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("“缴费人识别号（统一社会信用代码）”不能为空,保存失败");
                        return false;
                    }
                    else if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, 4, 9, 1))
                    {
                        MessageEx.ShowWarnMsg("“缴费人识别号（统一社会信用代码）”不符合验证规则,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }
                    // For 1602 the last detail row is RowCount - 6, one row closer to the end than
                    // in 1601, matching its shorter footer.
                    for (int i = 7; i <= sv.RowCount - 6; i++)
                    {
                        if (string.IsNullOrEmpty(sv.Cells[i, 0].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“被扣缴或下属企业名称”不能为空,保存失败");
                            return false;
                        }
                        if (string.IsNullOrEmpty(sv.Cells[i, 1].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“被扣缴或下属企业识别码”不能为空,保存失败");
                            return false;
                        }
                        if (string.IsNullOrEmpty(sv.Cells[i, 2].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“月份”不能为空,保存失败");
                            return false;
                        }
                        // For 1602 the relief amount is column 9 and the relief type is column 10.
                        // 1603 uses the same pair below.
                        decimal JMFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                        if (JMFE > 0)
                        {
                            if (string.IsNullOrEmpty(sv.Cells[i, 10].Text.Trim()))
                            {
                                MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“减免费额>0时”，对应“减免性质”不能为空,保存失败");
                                return false;
                            }
                          
                        }

                    }
                    #endregion
                }
                // For 1603 the payer name is read from column 2 and the number from column 9.
                // Columns 0, 1, 2, 4 and 5 are required in each detail row.
                if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH1603)
                {
                    #region
                    if (string.IsNullOrEmpty(sv.Cells[4, 2].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("“缴费人名称”不能为空,保存失败");
                        return false;
                    }
                    if (string.IsNullOrEmpty(sv.Cells[4, 9].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("“缴费人识别号（统一社会信用代码）”不能为空,保存失败");
                        return false;
                    }
                    else if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, 4, 9, 1))
                    {
                        MessageEx.ShowWarnMsg("“缴费人识别号（统一社会信用代码）”不符合验证规则,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }
                    // For 1603 the detail rows start at 8 because of its extra header row.
                    for (int i = 8; i <= sv.RowCount - 6; i++)
                    {
                        if (string.IsNullOrEmpty(sv.Cells[i, 0].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“所属成品油生产经营企业名称”不能为空,保存失败");
                            return false;
                        }
                        if (string.IsNullOrEmpty(sv.Cells[i, 1].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“所属成品油生产经营企业识别号”不能为空,保存失败");
                            return false;
                        }
                        if (string.IsNullOrEmpty(sv.Cells[i, 2].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“征收品目”不能为空,保存失败");
                            return false;
                        }
                        if (string.IsNullOrEmpty(sv.Cells[i, 4].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“调价窗口期起”不能为空,保存失败");
                            return false;
                        }
                        if (string.IsNullOrEmpty(sv.Cells[i, 5].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“调价窗口期止”不能为空,保存失败");
                            return false;
                        }
                        decimal JMFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                        if (JMFE > 0)
                        {
                            if (string.IsNullOrEmpty(sv.Cells[i, 10].Text.Trim()))
                            {
                                MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“减免费额>0时”，对应“减免性质”不能为空,保存失败");
                                return false;
                            }
                          
                        }

                    }
                    #endregion
                }
            }
            catch (Exception e)
            {
                // The rethrow resets the stack trace. The caller in Save_SB_All catches it and
                // logs it as a generic save error.
                throw e;
            }


            // Cross-checks run only while formula checking is on. The required-field checks above
            // always run.
            if (tsbFormula.Checked)
            {
                #region 逻辑校验

                if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH1601)
                {
                    #region

                    #endregion
                }
                if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH1602)
                {
                    #region

                    #endregion
                }
                if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH1603)
                {
                    #region

                    #endregion
                }

                #endregion
            }
            // Reaching this line means every rule for the sheet's tag has passed. A sheet with any
            // other tag passes with no checks at all.
            return true;
        }
        #endregion

        #region 保存
        /// <summary>
        /// 保存
        /// </summary>
        private void Save_SB_All()
        {
            // Created before the try so that the catch below always has an instance to close, even
            // if the first statement inside fails.
            frmProgress _waitForm = new frmProgress();
            try
            {
                _waitForm = new frmProgress { ProValue = 0, Text = "正在保存报表..." };

                // First pass: every sheet is made active once so that ActiveSheetChanged loads its
                // template and saved rows. A failure on one sheet is logged, and the loop moves on
                // to the next.
                for (int iSheetIndex = 0; iSheetIndex < fpSpread1.Sheets.Count; iSheetIndex++)
                {
                    // The progress is an integer percentage. With 3 sheets it shows 0, 33 and 66,
                    // and never reaches 100 before closing.
                    _waitForm.ProValue = (iSheetIndex * 100) / fpSpread1.Sheets.Count;
                    // This indexes pubXMLFileLst by sheet index, which assumes the list and the
                    // sheets are in the same order. The later loop looks sheets up by Tag instead.
                    _waitForm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[iSheetIndex].OD_BB_BXX.BJC);
                    try
                    {
                        // Raising the tab-click flag and then switching sheets makes
                        // ActiveSheetChanged load each sheet's template and data, so every sheet
                        // is filled before it is checked.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[iSheetIndex];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception e)
                    {
                        Log.Error(e);
                    }
                }

                // The progress form is closed before validation, so any warning from Check_Data
                // appears without it.
                _waitForm.Close();
                // Validation pass over all sheets. Here each sheet is looked up in pubXMLFileLst
                // by its Tag, not by its index.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    OD_XMLFileInfoEx temp = pubXMLFileLst.FirstOrDefault(it => it.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // FirstOrDefault returns null when a sheet tag has no list entry, and the
                    // IsLoadData read would then throw. Sheets never loaded are skipped because
                    // they hold no user data to check.
                    if (!temp.IsLoadData)
                    {
                        continue;
                    }
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        // The first failing sheet is brought to the front so the warning matches
                        // what the user sees. Nothing is saved if any sheet fails.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }
                // A second progress form tracks the save loop and is shown while the loop runs.
                _waitForm = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
                _waitForm.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // The progress text uses the sheet's own name here, where the first loop used
                    // the list entry's BJC.
                    _waitForm.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    _waitForm.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_BB_BDH.BDH1601)
                    {
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_BB_BDH.BDH1602)
                    {
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_BB_BDH.BDH1603)
                    {
                    }
                    //报表保存后，FLAG赋值为false。
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }

                // Activate brings this form back to the front after the progress form closes, so
                // the success message appears over it.
                _waitForm.Close();
                this.Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception e)
            {
                // Any exception from the passes above ends the whole operation with one generic
                // message. The details go to the log.
                _waitForm.Close();
                Log.Error(e);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // The operation log entry is written after success and after a caught error. It is not
            // written after a validation failure, which returns early.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-全部保存数据");
        }

        /// <summary>
        /// Saves the 1601 sheet. It finds or creates the season's header record, refreshes its
        /// timestamp and formula flag, then rebuilds the full detail list from the sheet and passes
        /// it to DeleteAddTran in a single call.
        /// </summary>
        private void SaveOD_FSSRSB_FSSRTYSBB(SheetView sv)
        {
            int viBDH = (int)EnumOD_BB_BDH.BDH1601;
            string viSQ = GetSq();
            #region 文件头
            // Every return has one header record (BSY) per taxpayer, form number and season, and
            // the detail rows hang off its BXH key.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, viBDH, viSQ);
            // When no header exists yet for this taxpayer, form number and season, one is created
            // with the current time and the current formula flag. JZSJ and QSSJ start empty.
            if (bsy == null)
            {
                bsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = viBDH,
                    SSSQ = viSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, viBDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);

                // The record is read back after Add so that bsy carries the key the database
                // assigned to it.
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, viBDH, viSQ);
            }
            #endregion
            #region 表体
            // If the read-back after Add still returns null, the body is skipped and only the log
            // line below runs.
            if (bsy != null)
            {
                // Update runs even for a record created a moment ago, so LRSJ and SFGSJY always
                // reflect this save.
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, viBDH);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);
                List<OD_FSSRSB_FSSRTYSBB> list = new List<OD_FSSRSB_FSSRTYSBB>();
                // Detail count is RowCount - 12 for this return. The 14-row template gives 2 rows,
                // each added line adds one, and LC numbers rows from 1.
                for (int i = 1; i <= sv.RowCount - 12; i++)
                {
                    OD_FSSRSB_FSSRTYSBB viModel = new OD_FSSRSB_FSSRTYSBB();
                    viModel.BXH = bsy.BXH;
                    viModel.LC = i;
                    // Payer fields from row 4 are copied into every detail model, so each stored
                    // row carries the same header values.
                    viModel.JFRMC = sv.Cells[4, 1].Text.Trim();
                    viModel.JFRSBH = sv.Cells[4, 12].Text.Trim();
                    // A cell whose text contains "--" leaves the model field at its default. The
                    // loader makes the same test.
                    if (!sv.Cells[i + 6, 0].Text.Trim().Contains("--"))
                    {
                        viModel.ZSXMMC = sv.Cells[i + 6, 0].Text.Trim();
                        if (!string.IsNullOrEmpty(sv.Cells[i + 6, 0].Text.Trim()))
                        {
                            // Combo text is stored whole as the name. The code is the part before
                            // the first space, so "X Y" gives the code "X".
                            viModel.ZSXMDM = sv.Cells[i + 6, 0].Text.Trim().Split(' ')[0];
                        }
                        else
                        {
                            viModel.ZSXMDM = "";
                        }

                    }
                    if (!sv.Cells[i + 6, 1].Text.Trim().Contains("--"))
                    {
                        viModel.ZSPMMC = sv.Cells[i + 6, 1].Text.Trim();
                        if (!string.IsNullOrEmpty(sv.Cells[i + 6, 1].Text.Trim()))
                        {
                            viModel.ZSPMDM = sv.Cells[i + 6, 1].Text.Trim().Split(' ')[0];
                        }
                        else
                        {
                            viModel.ZSPMDM = "";
                        }

                    }
                    if (!sv.Cells[i + 6, 2].Text.Trim().Contains("--"))
                    {
                        viModel.ZSZMMC = sv.Cells[i + 6, 2].Text.Trim();
                        if (!string.IsNullOrEmpty(sv.Cells[i + 6, 2].Text.Trim()))
                        {
                            viModel.ZSZMDM = sv.Cells[i + 6, 2].Text.Trim().Split(' ')[0];
                        }
                        else
                        {
                            viModel.ZSZMDM = "";
                        }

                    }
                    if (!sv.Cells[i + 6, 3].Text.Trim().Contains("--"))
                    {
                        // Dates are parsed from the cell text with GetDatetimeFromCellText2, the
                        // same converter BijiaoTime uses.
                        viModel.FKSSQQ1 =OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 6, 3].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 4].Text.Trim().Contains("--"))
                    {
                        viModel.FKSSQZ1 =OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 6, 4].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 5].Text.Trim().Contains("--"))
                    {
                        // Amounts go through GetDecimalFromCellText, the converter that Check_Data
                        // and the totals in fpSpread1_Change also use, so a value treated as zero
                        // there is stored as zero here.
                        viModel.YJFJS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 6].Text.Trim().Contains("--"))
                    {
                        viModel.YJFJSJCE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 7].Text.Trim().Contains("--"))
                    {
                        viModel.JFYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 7].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 8].Text.Trim().Contains("--"))
                    {
                        viModel.ZSBZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 8].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 9].Text.Trim().Contains("--"))
                    {
                        viModel.KCS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 9].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 10].Text.Trim().Contains("--"))
                    {
                        viModel.ZSBL =OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 10].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 11].Text.Trim().Contains("--"))
                    {
                        viModel.BQYNFE =OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 11].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 12].Text.Trim().Contains("--"))
                    {
                        viModel.JMFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 12].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 13].Text.Trim().Contains("--"))
                    {
                        viModel.JMXZMC = sv.Cells[i + 6, 13].Text.Trim();
                        if (!string.IsNullOrEmpty(sv.Cells[i + 6, 13].Text.Trim()))
                        {
                            viModel.JMXZDM = sv.Cells[i + 6, 13].Text.Trim().Split(' ')[0];
                        }
                        else
                        {
                            viModel.JMXZDM = "";
                        }

                    }
                    if (!sv.Cells[i + 6, 14].Text.Trim().Contains("--"))
                    {
                        viModel.BQYJFE =OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 14].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 15].Text.Trim().Contains("--"))
                    {
                        viModel.BQYBTFE =OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 15].Text.Trim());
                    }
                    // Footer values are read at the same RowCount - 5 and RowCount - 2 offsets the
                    // loader writes to, and are copied into every detail model.
                    viModel.ZGDWMC = sv.Cells[sv.RowCount - 5, 2].Text.Trim();
                    viModel.ZGDWSBH = sv.Cells[sv.RowCount - 5, 7].Text.Trim();
                    viModel.BZ = sv.Cells[sv.RowCount - 5, 12].Text.Trim();
                    viModel.JBRQZ = sv.Cells[sv.RowCount - 2, 3].Text.Trim();
                    viModel.JBRSFZH = sv.Cells[sv.RowCount - 2, 9].Text.Trim();
                    viModel.DLJGQZ = sv.Cells[sv.RowCount - 2, 14].Text.Trim();
                    list.Add(viModel);
                }
                // Ending any open edit here makes sure the text of the cell still being edited has
                // been read before the write.
                fpSpread1.StopCellEditing();
                // DeleteAddTran replaces every detail row under this BXH, so rows removed from the
                // sheet are also removed from the store.
                BLLInstance.CreateOD_FSSRSB_FSSRTYSBB().DeleteAddTran(bsy.BXH,list);

            }
            #endregion
            // This line sits outside the bsy null test, so the log entry is written whether or not
            // the body was saved.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("非税收入申报-非税收入通用申报表-保存数据");


        }
        /// <summary>
        /// Saves the 1602 sheet with the same flow as the 1601 saver. Its detail count is RowCount
        /// - 11, and its payer number is in column 9.
        /// </summary>
        private void SaveOD_FSSRSB_SYTBSYJSBB(SheetView sv)
        {
            int viBDH = (int)EnumOD_BB_BDH.BDH1602;
            string viSQ = GetSq();
            #region 文件头
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, viBDH, viSQ);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = viBDH,
                    SSSQ = viSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, viBDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);

                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, viBDH, viSQ);
            }
            #endregion
            #region 表体
            if (bsy != null)
            {
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, viBDH);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);
                List<OD_FSSRSB_SYTBSYJSBB> list = new List<OD_FSSRSB_SYTBSYJSBB>();
                // This return uses RowCount - 11, so a 13-row template gives 2 detail rows. That
                // matches the RowCount > 13 floor in delete-line.
                for (int i = 1; i <= sv.RowCount - 11; i++)
                {
                    OD_FSSRSB_SYTBSYJSBB viModel = new OD_FSSRSB_SYTBSYJSBB();
                    viModel.BXH = bsy.BXH;
                    viModel.LC = i;
                    viModel.JFRMC = sv.Cells[4, 1].Text.Trim();
                    viModel.JFRSBH = sv.Cells[4, 9].Text.Trim();

                    // Name, enterprise code and month are stored as typed. Only the relief type in
                    // column 10 is also split into a code.
                    if (!sv.Cells[i + 6, 0].Text.Trim().Contains("--"))
                    {
                        viModel.BKJHXSQYMC = sv.Cells[i + 6, 0].Text.Trim();
                    }
                    if (!sv.Cells[i + 6, 1].Text.Trim().Contains("--"))
                    {
                        viModel.BKJHXSQYSBM = sv.Cells[i + 6, 1].Text.Trim();
                    }
                    if (!sv.Cells[i + 6, 2].Text.Trim().Contains("--"))
                    {
                        viModel.YF1 = sv.Cells[i + 6, 2].Text.Trim();
                    }
                    if (!sv.Cells[i + 6, 3].Text.Trim().Contains("--"))
                    {
                        viModel.DYJQPJXSJG =OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 3].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 4].Text.Trim().Contains("--"))
                    {
                        viModel.ZSBZ =OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 4].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 5].Text.Trim().Contains("--"))
                    {
                        viModel.SSKCS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 6].Text.Trim().Contains("--"))
                    {
                        viModel.XSSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 7].Text.Trim().Contains("--"))
                    {
                        viModel.YPJMYHL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 7].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 8].Text.Trim().Contains("--"))
                    {
                        viModel.BQYNFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 8].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 9].Text.Trim().Contains("--"))
                    {
                        viModel.JMFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 9].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 10].Text.Trim().Contains("--"))
                    {
                        viModel.JMXZMC = sv.Cells[i + 6, 10].Text.Trim();
                        if (!string.IsNullOrEmpty(sv.Cells[i + 6, 10].Text.Trim()))
                        {
                            viModel.JMXZDM = sv.Cells[i + 6, 10].Text.Trim().Split(' ')[0];
                        }
                        else
                        {
                            viModel.JMXZDM = "";
                        }

                    }
                    if (!sv.Cells[i + 6, 11].Text.Trim().Contains("--"))
                    {
                        viModel.BQYJFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 11].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 12].Text.Trim().Contains("--"))
                    {
                        viModel.BQYBTFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 12].Text.Trim());
                    }

                    // Signature fields are read from RowCount - 2, columns 3, 7 and 11, matching
                    // the 1602 loader.
                    viModel.JBRQZ = sv.Cells[sv.RowCount - 2, 3].Text.Trim();
                    viModel.JBRSFZH = sv.Cells[sv.RowCount - 2, 7].Text.Trim();
                    viModel.DLJGQZ = sv.Cells[sv.RowCount - 2, 11].Text.Trim();
                    list.Add(viModel);
                }
                fpSpread1.StopCellEditing();
                BLLInstance.CreateOD_FSSRSB_SYTBSYJSBB().DeleteAddTran(bsy.BXH, list);

            }
            #endregion

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("非税收入申报-石油特别收益金申报表-保存数据");


        }
        /// <summary>
        /// Saves the 1603 sheet with the same flow. The payer name comes from column 2, and the
        /// detail rows start at sheet row 8.
        /// </summary>
        private void SaveOD_FSSRSB_YJTKFXZBJSBB(SheetView sv)
        {
            int viBDH = (int)EnumOD_BB_BDH.BDH1603;
            string viSQ = GetSq();
            #region 文件头
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, viBDH, viSQ);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = viBDH,
                    SSSQ = viSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, viBDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);

                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, viBDH, viSQ);
            }
            #endregion
            #region 表体
            if (bsy != null)
            {
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, viBDH);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);
                List<OD_FSSRSB_YJTKFXZBJSBB> list = new List<OD_FSSRSB_YJTKFXZBJSBB>();
                // This return has one more header row and the same footer count as 1601, so
                // RowCount - 12 gives the detail count and details sit at i + 7.
                for (int i = 1; i <= sv.RowCount - 12; i++)
                {
                    OD_FSSRSB_YJTKFXZBJSBB viModel = new OD_FSSRSB_YJTKFXZBJSBB();
                    viModel.BXH = bsy.BXH;
                    viModel.LC = i;
                    viModel.JFRMC = sv.Cells[4, 2].Text.Trim();
                    viModel.JFRSBH = sv.Cells[4, 9].Text.Trim();
                    // With i starting at 1, i + 7 puts the first stored row at sheet row 8, the
                    // first detail row that the 1603 loader and checks use.
                    if (!sv.Cells[i + 7, 0].Text.Trim().Contains("--"))
                    {
                        viModel.SSCPYSCJYQYMC = sv.Cells[i + 7, 0].Text.Trim();
                    }
                    if (!sv.Cells[i + 7, 1].Text.Trim().Contains("--"))
                    {
                        viModel.SSCPYSCJYQYSBH = sv.Cells[i + 7, 1].Text.Trim();
                    }
                    if (!sv.Cells[i + 7, 2].Text.Trim().Contains("--"))
                    {
                        viModel.ZSPMMC = sv.Cells[i + 7, 2].Text.Trim();
                        if (!string.IsNullOrEmpty(sv.Cells[i + 7, 2].Text.Trim()))
                        {
                            viModel.ZSPMDM = sv.Cells[i + 7, 2].Text.Trim().Split(' ')[0];
                        }
                        else
                        {
                            viModel.ZSPMDM = "";
                        }

                    }
                    if (!sv.Cells[i + 7, 3].Text.Trim().Contains("--"))
                    {
                        viModel.ZSZMMC = sv.Cells[i + 7, 3].Text.Trim();
                        if (!string.IsNullOrEmpty(sv.Cells[i + 7, 3].Text.Trim()))
                        {
                            viModel.ZSZMDM = sv.Cells[i + 7, 3].Text.Trim().Split(' ')[0];
                        }
                        else
                        {
                            viModel.ZSZMDM = "";
                        }

                    }
                    if (!sv.Cells[i + 7, 4].Text.Trim().Contains("--"))
                    {
                        viModel.TJCKQQ1 = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 7, 4].Text.Trim());
                    }
                    if (!sv.Cells[i + 7, 5].Text.Trim().Contains("--"))
                    {
                        viModel.TJCKQZ1 = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 7, 5].Text.Trim()) ;
                    }
                    if (!sv.Cells[i + 7, 6].Text.Trim().Contains("--"))
                    {
                        viModel.SSDS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 6].Text.Trim());
                    }
                    if (!sv.Cells[i + 7, 7].Text.Trim().Contains("--"))
                    {
                        viModel.ZSBZ =OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 7].Text.Trim());
                    }
                    if (!sv.Cells[i + 7, 8].Text.Trim().Contains("--"))
                    {
                        viModel.BQYNFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 8].Text.Trim());
                    }
                    if (!sv.Cells[i + 7, 9].Text.Trim().Contains("--"))
                    {
                        viModel.JMFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 9].Text.Trim());
                    }
                    if (!sv.Cells[i + 7, 10].Text.Trim().Contains("--"))
                    {
                        viModel.JMXZMC = sv.Cells[i + 7, 10].Text.Trim();
                        if (!string.IsNullOrEmpty(sv.Cells[i + 7, 10].Text.Trim()))
                        {
                            viModel.JMXZDM = sv.Cells[i + 7, 10].Text.Trim().Split(' ')[0];
                        }
                        else
                        {
                            viModel.JMXZDM = "";
                        }

                    }
                    if (!sv.Cells[i + 7, 11].Text.Trim().Contains("--"))
                    {
                        viModel.BQYJFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 11].Text.Trim());
                    }
                    if (!sv.Cells[i + 7, 12].Text.Trim().Contains("--"))
                    {
                        viModel.BQYBTFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 12].Text.Trim());
                    }

                    // Signature fields are read at RowCount - 2, columns 1, 7 and 11, matching the
                    // 1603 loader.
                    viModel.JBRQZ = sv.Cells[sv.RowCount - 2, 1].Text.Trim();
                    viModel.JBRSFZH = sv.Cells[sv.RowCount - 2, 7].Text.Trim();
                    viModel.DLJGQZ = sv.Cells[sv.RowCount - 2, 11].Text.Trim();

                    list.Add(viModel);
                }

                fpSpread1.StopCellEditing();
                BLLInstance.CreateOD_FSSRSB_YJTKFXZBJSBB().DeleteAddTran(bsy.BXH, list);

            }
            #endregion
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("非税收入申报-油价调控风险准备金申报表-保存数据");

        }


        #endregion

        #region 页面基本操作

        private void frmOD_SYTBSYJSBB_Load(object sender, EventArgs e)
        {
            // Sets the caption and toolbar visibility before the form is shown. Data loading waits
            // for the Shown handler.
            this.Text = "石油特别收益金申报表";
            tsbExtrSvr.Visible = true;
            tsbJmXZDMXZ.Visible = false;
            tsbJmHelp.Visible = false;
            // AutoGenerateColumns is off for both grids, so only their designer columns appear
            // when data is bound.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
            // This overrides the Visible = true set three lines above, so the last assignment
            // wins.
            tsbExtrSvr.Visible = false;
            // The lower panel starts collapsed, and tsbTBSM_Click toggles it from the button's
            // Checked state.
            scTBSM.Panel2Collapsed = true;
            // The splitter is set before the panel is uncollapsed. Integer division first, so a
            // height of 413 gives 137 * 2 = 274.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
        }

        private void frmOD_SYTBSYJSBB_Shown(object sender, EventArgs e)
        {
            // sfzdsy runs first because it may disable Declare, or close the form when the service
            // call throws.
            sfzdsy();
            // The report list must be built before LoadSpreadSheetEx, which creates the spread's
            // sheets from pubXMLFileLst.
            LoadOD_XMLFileInfo();

            // The last argument is true here. tsbSelectSheet_Click passes false when it rebuilds
            // the sheets after a new selection.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // ActiveSheetChanged does nothing unless this flag is set, and it clears the flag
            // again. Every direct call must set the flag first.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // Called with null args, so no totals are computed for 1601 and 1602. Only the 1603
            // branch, which does not look at args, recomputes.
            fpSpread1_Change(null, null);

        }

        /// <summary>
        /// Opens the relief-type picker when a relief-type cell in a detail row is clicked. Nothing
        /// happens when FxIfCanEditMsg refuses editing for the BB category.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            if (OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_UISZDM.BB) == false)
            {
                return;
            }
            SheetView activeSheet = fpSpread1.ActiveSheet;
            try
            {
                // Each return has its own relief-type column and detail range. For 1601 it is
                // column 13, rows 7 to RowCount - 7. For 1602 it is column 10, rows 7 to RowCount
                // - 6. For 1603 it is column 10, rows 8 to RowCount - 6.
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_BB_BDH.BDH1601)
                {
                    #region 
                    if (e != null)
                    {
                        //减免性质代码弹出框
                        if (e.Column == 13 && (e.Row >= 7 && e.Row <= activeSheet.RowCount - 7))
                        {
                            // The picker gets the spread and the clicked cell, and is shown
                            // modally with this form as its owner.
                            frmOD_BB_ComLst comla = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                            comla.Owner = this;
                            comla.ShowDialog();
                        }

                    }
                    #endregion
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_BB_BDH.BDH1602)
                {
                    #region
                    if (e != null)
                    {

                        //减免性质代码弹出框
                        if (e.Column == 10 && (e.Row >= 7 && e.Row <= activeSheet.RowCount - 6))
                        {
                            frmOD_BB_ComLst comla = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                            comla.Owner = this;
                            comla.ShowDialog();
                        }


                    }
                    #endregion
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_BB_BDH.BDH1603)
                {
                    #region
                    if (e != null)
                    {

                        //减免性质代码弹出框
                        if (e.Column == 10 && (e.Row >= 8 && e.Row <= activeSheet.RowCount - 6))
                        {
                            frmOD_BB_ComLst comla = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                            comla.Owner = this;
                            comla.ShowDialog();
                        }


                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        private void setCpmcdm(SheetView sv)
        {
        }
        /// <summary>
        /// Recomputes the totals row of the active sheet while formula checking is on. It runs on
        /// edits in the spread, from Shown with null arguments, and from changeEventTrigger after a
        /// line is deleted.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            SheetView activeSheet = fpSpread1.ActiveSheet;
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_BB_BDH.BDH1601)
            {
                #region
                if (e != null)
                {
                    #region
                    // The totals row is RowCount - 6, just below the last detail row at RowCount -
                    // 7. Edits in columns before 5 do not change any summed column.
                    if (e.Column >= 5 && (e.Row >= 7 && e.Row <= activeSheet.RowCount - 7))
                    {
                        if (tsbFormula.Checked)
                        {
                            // Totals restart from zero and are rebuilt from every detail row. For
                            // example, 100 and 50 in column 7 of two detail rows put 150 in column
                            // 7 of the totals row.
                            decimal ABYNSE = 0;
                            decimal KCS = 0;
                            decimal JMFE = 0;
                            decimal BQYJFE = 0;
                            decimal BQYBTFE = 0;
                            for (int i = 7; i <= activeSheet.RowCount - 7; i++)
                            {
                                // Only columns 7, 11, 12, 14 and 15 are totalled. Blank or
                                // non-numeric text counts as whatever GetDecimalFromCellText
                                // returns for it.
                                ABYNSE += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 7].Text);
                                KCS += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 11].Text);
                                JMFE += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 12].Text);
                                BQYJFE += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 14].Text);
                                BQYBTFE += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 15].Text);
                            }
                            activeSheet.Cells[activeSheet.RowCount - 6, 7].Text = ABYNSE.ToString();
                            activeSheet.Cells[activeSheet.RowCount - 6, 11].Text = KCS.ToString();
                            activeSheet.Cells[activeSheet.RowCount - 6, 12].Text = JMFE.ToString();
                            activeSheet.Cells[activeSheet.RowCount - 6, 14].Text = BQYJFE.ToString();
                            activeSheet.Cells[activeSheet.RowCount - 6, 15].Text = BQYBTFE.ToString();
                        }
                    }
                   
                    #endregion
                }
                #endregion
            }
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_BB_BDH.BDH1602)
            {
                #region
                if (e != null)
                {
                    #region
                    // For 1602 the totals row is RowCount - 5, right after the last detail row at
                    // RowCount - 6.
                    if (e.Column >= 8 && (e.Row >= 7 && e.Row <= activeSheet.RowCount - 6))
                    {
                        if (tsbFormula.Checked)
                        {
                            decimal ABYNSE = 0;
                            decimal KCS = 0;
                            decimal BQYJFE = 0;
                            decimal BQYBTFE = 0;
                            for (int i = 7; i <= activeSheet.RowCount - 6; i++)
                            {
                                // 1602 sums columns 8, 9, 11 and 12. Column 10 holds the relief
                                // type as text and is skipped.
                                ABYNSE += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 8].Text);
                                KCS += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 9].Text);
                                BQYJFE += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 11].Text);
                                BQYBTFE += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 12].Text);
                            }
                            activeSheet.Cells[activeSheet.RowCount - 5, 8].Text = ABYNSE.ToString();
                            activeSheet.Cells[activeSheet.RowCount - 5, 9].Text = KCS.ToString();
                            activeSheet.Cells[activeSheet.RowCount - 5, 11].Text = BQYJFE.ToString();
                            activeSheet.Cells[activeSheet.RowCount - 5, 12].Text = BQYBTFE.ToString();

                       }
                    }
                    #endregion
                }
                #endregion
            }
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_BB_BDH.BDH1603)
            {
                #region
                 try
                {
                    // The 1603 branch ignores which cell changed, so any change, including a
                    // null-args call, recomputes the totals. Errors are only logged.
                    if (tsbFormula.Checked)
                    {
                        decimal ABYNSE = 0;
                        decimal KCS = 0;
                        decimal BQYJFE = 0;
                        decimal BQYBTFE = 0;
                        // 1603 sums the same four columns as 1602, but from row 8 down, and writes
                        // the results into row RowCount - 5.
                        for (int i = 8; i <= activeSheet.RowCount - 6; i++)
                        {
                            ABYNSE += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 8].Text);
                            KCS += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 9].Text);
                            BQYJFE += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 11].Text);
                            BQYBTFE += OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 12].Text);
                        }
                        activeSheet.Cells[activeSheet.RowCount - 5, 8].Text = ABYNSE.ToString();
                        activeSheet.Cells[activeSheet.RowCount - 5, 9].Text = KCS.ToString();
                        activeSheet.Cells[activeSheet.RowCount - 5, 11].Text = BQYJFE.ToString();
                        activeSheet.Cells[activeSheet.RowCount - 5, 12].Text = BQYBTFE.ToString();
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("非税收入计算和锁表：", ex);
                }
                #endregion
            }
           
        }
        private void fpSpread1_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
        }
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            SheetView activeSheet = fpSpread1.ActiveSheet;
            // The sheet is read before the null test, but nothing is dereferenced before the
            // return, so a null sheet is handled.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }

            // The button visibility rules cover form numbers from other returns as well. For 1601,
            // 1602 and 1603 only the add/delete line and formula buttons show.
            if ((int)activeSheet.Tag == (int)EnumOD_BB_BDH.BDH109  || (int)activeSheet.Tag == (int)EnumOD_BB_BDH.BDH118)
            {
                // The import button is shown only for tags 109 and 118.
                tsbPutin.Visible = true;
            }
            else
            {
                tsbPutin.Visible = false;
            }
            if ((int)activeSheet.Tag == (int)EnumOD_BB_BDH.BDH802 || (int)activeSheet.Tag == (int)EnumOD_BB_BDH.BDH807)
            {
                tsbExtract.Visible = true;
            }
            else
            {
                tsbExtract.Visible = false;
            }

            if ((int)activeSheet.Tag == (int)EnumOD_BB_BDH.BDH118) 
            {
                toolStripButton1.Visible = true;
            }
            else
            {
                toolStripButton1.Visible = false;
            }



            // The add-line and delete-line buttons appear only for the three tags that the
            // add-line helpers and the delete branches handle.
            if ((int)activeSheet.Tag == (int)EnumOD_BB_BDH.BDH1601 || (int)activeSheet.Tag == (int)EnumOD_BB_BDH.BDH1602 || (int)activeSheet.Tag == (int)EnumOD_BB_BDH.BDH1603)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            // The formula toggle is hidden only for tags 70001 and 806 and is shown for every
            // other tag.
            if ((int)activeSheet.Tag == (int)EnumOD_BB_BDH.BDH70001 || (int)activeSheet.Tag == (int)EnumOD_BB_BDH.BDH806)
            {
                tsbFormula.Visible = false;
            }
            else
            {
                tsbFormula.Visible = true;
            }

            // The flag is cleared before loading, so events raised by the load do not run this
            // handler again.
            bIsClickSheet = false;
            // The template must be loaded first, because Load_SB_Data throws if the entry's
            // IsLoadXML is still false after this call.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);


            // The instructions text box is refreshed for the new sheet's tag after the sheet's
            // data has been loaded.
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            //渲染监勿改项
            Sys_Comp sys_comp = PublicInfo.Sys_Comp;
            string strSsrq = OD_SB_Date.MonthString;//当前申报税款所属期
            // Single quotes are doubled because the values are spliced into a filter string.
            IList<OD_SB_SBXX> viList = BLLInstance.CreateOD_SB_SBXX().GetModelList("SBBZ= 1 and NSRSBH='" + (sys_comp.NSRSBH ?? "").Replace("'", "''") + "' and  SSSQ='" + (strSsrq ?? "").Replace("'", "''") + "'");
            // Each matching record calls the lock again. The lock affects only the sheet that is
            // active at that moment.
            for (int i = 0; i < viList.Count; i++)
            {
                // Once this levy code is found declared with SBBZ = 1 for this period, the active
                // sheet is locked. Nothing here unlocks it.
                if (viList[i].ZSXM_DM == "BDA0610165")
                {
                    FxSbztToLock(fpSpread1, 1);
                }
                
            }
        }
        /// <summary>
        /// 更改
        /// </summary>
        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 切换Sheet时
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Only arms the flag, and the load itself happens when ActiveSheetChanged follows.
            // Save_SB_All and tsbExport_Click call this with null arguments for the same purpose.
            bIsClickSheet = true;
        }

        private void frmOD_SYTBSYJSBB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e != null)
            {
                // Escape runs the same toggle as the full-screen button, so it both enters and
                // leaves full screen.
                if (e.KeyCode == Keys.Escape)
                {
                    tsbFullScreen_Click(null, null);
                }
            }
        }
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        /// <summary>
        /// Lets the user change which returns are shown. A fresh list is built for the dialog. OK
        /// rebuilds the sheets from the dialog's list, and Cancel puts the old list object back.
        /// </summary>
        private void tsbSelectSheet_Click(object sender, EventArgs e)
        {
            
            string viSQ = GetSq();
            if (OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_UISZDM.BB) == false)
            {
                return;
            }

            List<OD_XMLFileInfoEx> viSelectSheetLst = new List<OD_XMLFileInfoEx>();
            frmOD_BB_SelEx frm = new frmOD_BB_SelEx(GetSq());
            

            // The old list is kept so that Cancel can restore it with whatever load and edit state
            // its entries carry.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            // The dialog works on the new list directly, and on OK the code reads the dialog's
            // pubXMLFileInfoLst back.
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.BB;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> _xmlList = frm.pubXMLFileInfoLst;
                //判断有无删减Form报表
                for (int iFile = 0; iFile < _xmlList.Count; iFile++)
                {
                    //选择隐藏报表时，跳过该报表
                    if (!_xmlList[iFile].IsVisible)
                        continue;

                    //找出原报表列表中与选择报表中文件夹名称相同的文件夹对象
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        // The match is by short name. The visibility test then uses iFile as the
                        // index into the old list, so it checks the entry at the same position.
                        if (pubXMLFileLst[i].OD_BB_BXX.BJC == _xmlList[iFile].OD_BB_BXX.BJC)
                        {
                            if (!pubXMLFileLst[iFile].IsVisible)
                            {
                                viSelectSheetLst.Add(_xmlList[iFile]);
                                break;
                            }
                        }
                    }
                }

                
                // The list is replaced by the dialog's copy before the sheets are rebuilt from it.
                pubXMLFileLst = _xmlList;
                // The sheets are rebuilt from the new list. Setting the flag and calling the
                // handler directly then load the active sheet, as on first show.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);

                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // This uses the active sheet's tag, so the loaders must make their sheet active before
            // calling this handler.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);

            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            // Red text on the button means formula checking is on, and black means it is off.
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Saves only the active sheet. It commits the edit, runs the checks, dispatches by tag to
        /// that return's saver, shows success, and then clears the sheet's editing flag.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            string viSQ = GetSq();
            if (OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_UISZDM.BB) == false)
            {
                return;
            }

            // Editing is stopped before the checks so that they read committed text, and again
            // before the save.
            fpSpread1.StopCellEditing();
            SheetView viSV = fpSpread1.ActiveSheet;
            // Check_DataBJandSQ always returns true for these sheets. Check_Data is the real gate.
            if (!Check_DataBJandSQ(viSV))
            {
                return;
            }
            if (!Check_Data(viSV))
            {
                return;
            }
           
            
            fpSpread1.StopCellEditing();
            //非税收入通用申报表
            if ((int)viSV.Tag == 1601)
            {
                SaveOD_FSSRSB_FSSRTYSBB(viSV);
            }
            //石油特别收益金申报表
            if ((int)viSV.Tag == 1602)
            {
                SaveOD_FSSRSB_SYTBSYJSBB(viSV);
            }
            //油价调控风险准备金申报表
            if ((int)viSV.Tag == 1603)
            {
                SaveOD_FSSRSB_YJTKFXZBJSBB(viSV);
            }
            // Success is shown even when the tag matches none of the three savers.
            MessageEx.ShowOkMsg("保存成功！");
            // Only this sheet's flag is cleared. Flags set on other sheets are left as they are
            // for Get_IsEditing to read.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)viSV.Tag, false);
            
        }

        public bool IsEditing()
        {
            // Returns the unsaved-edit state that FpSOperater.Get_IsEditing derives from
            // pubXMLFileLst and the spread. EditChange sets it, and saves clear it.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }



        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // Any edit flags the sheet as unsaved, and that flag blocks Declare until a save
            // clears it.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (Int32)sv.Tag, true);

        }

        public void UpdateSBState()
        {
            // The period passed is the month string, while saves key on the season string.
            FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
        }

        private void SaveSQLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;
           
        }
        private void SaveSQSJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH70001)
            {
                
            }
            if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH70002)
            {
                
            }
            if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH70003)
            {
                
            }
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)sv.Tag, false);
        }
        /// <summary>
        /// Called by the three loaders when the season has no header record, and by tsbClear_Click
        /// after the sheet is cleared.
        /// </summary>
        private void LoadSQSJ()
        {
            
            LoadZdsySQSJ_DB();//重点税源加载上季度数据

        }
        /// <summary>
        /// The previous season's period is chosen here, but nothing is loaded with it, so a sheet
        /// with no saved data stays blank apart from its header.
        /// </summary>
        private void LoadZdsySQSJ_DB()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            string sq = "";
            if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH1601)
            {
                sq = GetSqL();
            }
            if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH1602)
            {
                sq = GetSqL();
            }
            if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH1603)
            {
                sq = GetSqL();
            }

        }


        #endregion

        #region 退出提示

        private void fpSpread1_LeaveCell(object sender, LeaveCellEventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// 导出打印模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // This progress form is shown while the sheets are visited and closed before the
            // export.
            frmProgress _waitForm = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                _waitForm.Show();

                // Each sheet is activated through the tab-click flag and the handler, as in
                // Save_SB_All. The list entry for the progress text is taken by the same index.
                for (int iSheetIndex = 0; iSheetIndex < fpSpread1.Sheets.Count; iSheetIndex++)
                {
                    _waitForm.ProValue = (iSheetIndex * 100) / fpSpread1.Sheets.Count;
                    _waitForm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[iSheetIndex].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[iSheetIndex];
                        fpSpread1_ActiveSheetChanged(null, null);

                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                _waitForm.Close();
            }
            catch (Exception ex)
            {
                _waitForm.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                // When the outer loop fails, the error is shown and the export is skipped.
                return;
            }
            // Every sheet is visited first so that each is filled before the whole workbook is
            // exported.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // The cell edit is committed before the toggle so that the current text is kept.
            fpSpread1.StopCellEditing();
            // Toggling Checked raises CheckedChanged, and the EditChange call marks the sheet as
            // unsaved so the new flag gets saved.
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints the active sheet only, not the whole workbook.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// After confirmation, clears the active sheet's fillable cells, blanks column 10 in its
        /// detail rows, and then runs the previous-period loader.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string viSQ = string.Empty;
            if ( OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_UISZDM.BB) == false)
            {
                return;
            }

            // Only an OK answer continues. Any other answer leaves the sheet as it was.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // Column 10 is then blanked by hand in the detail rows. The row ranges match each
                // sheet's detail-row bounds.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                SheetView sv = fpSpread1.ActiveSheet;
                //非税收入通用申报表
                if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH1601)
                {
                    for (int i = 7; i <= sv.RowCount - 7; i++)
                    {
                        sv.Cells[i, 10].Text="";
                    }
                }
                //石油特别收益金申报表
                if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH1602)
                {
                    for (int i = 7; i <= sv.RowCount - 6; i++)
                    {
                        sv.Cells[i, 10].Text = "";
                    }
                }
                //油价调控风险准备金申报表
                if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH1603)
                {
                     for (int i = 8; i <= sv.RowCount - 6; i++)
                    {
                        sv.Cells[i, 10].Text = "";
                    }
                }
               
                // The same previous-period step that the loaders use when nothing is saved runs
                // here after the sheet is cleared.
                LoadSQSJ();
            }


        }

        /// <summary>
        /// Blanks every cell on the active sheet whose Tag reads "1", leaving untagged cells and
        /// other tags alone, then moves the active cell one step and back to refresh the view.
        /// </summary>
        private void ClearData()
        {
            for (int row = 0; row < fpSpread1.ActiveSheet.RowCount; row++)
            {
                for (int col = 0; col < fpSpread1.ActiveSheet.ColumnCount; col++)
                {
                    if (fpSpread1.ActiveSheet.Cells[row, col].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[row, col].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[row, col].Text = "";
                        }
                    }
                }
            }
            // Moving the active cell one step and back forces a refresh. It fails if the active
            // cell is at the last row or column.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's Checked state drives the panel: checked shows the lower panel, and
            // unchecked collapses it.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Decorates each bound row. The row gets a label such as "A(B)" from BJC "A" and BSM
            // "B", a check mark when the return is required, and a red cross when it is unsaved.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport viReport = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", viReport.OD_BB_BXX.BJC, viReport.OD_BB_BXX.BSM);
                if (viReport.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (viReport.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = System.Drawing.Color.Red;
                }
            }
        }
        /// <summary>
        /// Returns true when every character is a digit from 0 to 9 or a capital from A to Z. An
        /// empty string returns true, since the count and the length are both 0. "AB12" passes and
        /// "ab12" fails.
        /// </summary>
        private bool IsAsc(string str)
        {
            int iLength = str.Length;

            int result = 0;
            for (int i = 0; i < iLength; i++)
            {
                // Only the ASCII codes of the digits 0 to 9 and the uppercase letters A to Z
                // count. Lowercase letters and any other character make the result false.
                if ((Strings.Asc(str[i]) >= 48 && Strings.Asc(str[i]) <= 57) || (Strings.Asc(str[i]) >= 65 && Strings.Asc(str[i]) <= 90))
                {
                    result++;
                }
            }
            if (result == iLength)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Checks the identifiers in column colIndex from rowStart up to, but not including,
        /// RowCount - rowEnd. Each must be 15, 18 or 20 characters long and pass IsAsc. For
        /// example, RowCount 14, rowStart 7 and rowEnd 6 check row 7 only, and a pass then needs
        /// RowCount - rowAll to equal 1, so rowAll must be 13.
        /// </summary>
        private bool IsFitRule(SheetView sv, int rowStart, int colIndex, int rowEnd, int rowAll)
        {
            int vi = 0;
            for (int i = rowStart; i < sv.RowCount - rowEnd; i++)//纳税人识别号
            {
                string stri = sv.Cells[i, colIndex].Text;
                if ((stri.Length == 15 || stri.Length == 18 || stri.Length == 20) && IsAsc(stri))
                {
                    vi++;
                }
                else
                {
                    sv.SetActiveCell(i, colIndex);
                }
            }
            // Every row in the range must pass, counted as RowCount - rowAll. Failing rows move
            // the active cell to the last bad row.
            if (vi == sv.RowCount - rowAll)
                return true;
            else
                return false;
        }
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // Commits the edit, then dispatches by tag. Each helper also checks the tag itself and
            // does nothing on any other sheet.
            fpSpread1.StopCellEditing();

            SheetView activeSheet = fpSpread1.ActiveSheet;
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }

            if ((int)activeSheet.Tag == (int)EnumOD_BB_BDH.BDH1601)
            {
                tsbAddLineOD_FSSRSB_FSSRTYSBB();
            }
            if ((int)activeSheet.Tag == (int)EnumOD_BB_BDH.BDH1602)
            {
                tsbAddLineOD_FSSRSB_SYTBSYJSBB();
            }
            if ((int)activeSheet.Tag == (int)EnumOD_BB_BDH.BDH1603)
            {
                tsbAddLineOD_FSSRSB_YJTKFXZBJSBB();
            }
            fpSpread1_EditModeOn(null, null);
        }

        /// <summary>
        /// 非税收入通用申报表
        /// </summary>
        private void tsbAddLineOD_FSSRSB_FSSRTYSBB()
        {
            // Inserts one blank detail row into the 1601 sheet. The loader also calls this
            // directly, and it does nothing unless the active sheet is tagged 1601.
            SheetView activeSheet = fpSpread1.ActiveSheet;
            //非税收入通用申报表
            if ((int)activeSheet.Tag == (int)EnumOD_BB_BDH.BDH1601)
            {
                    // A row is inserted just above the first footer row and formatted from the row
                    // above it, then its text is cleared. This keeps the footer offsets from
                    // RowCount unchanged.
                    activeSheet.AddRows(activeSheet.RowCount - 7, 1);
                    // These offsets are computed after AddRows has raised RowCount by one, so
                    // RowCount - 7 and RowCount - 8 refer to the rows as they stand after the
                    // insert.
                    activeSheet.CopyRange(activeSheet.RowCount - 7, 0, activeSheet.RowCount - 8, 0, 1, activeSheet.ColumnCount, false);
                    for (int i = 0; i < activeSheet.ColumnCount; i++)
                    {
                        activeSheet.Cells[activeSheet.RowCount - 7, i].Text = "";
                    }
            }
        }
        /// <summary>
        /// 石油特别收益金申报表
        /// </summary>
        private void tsbAddLineOD_FSSRSB_SYTBSYJSBB()
        {
            SheetView activeSheet = fpSpread1.ActiveSheet;
            if ((int)activeSheet.Tag == (int)EnumOD_BB_BDH.BDH1602 )
            {
                // For 1602 and 1603 the insert point is RowCount - 6, matching their shorter
                // footers.
                activeSheet.AddRows(activeSheet.RowCount - 6, 1);
                    // As in the 1601 helper, RowCount here already includes the inserted row, so
                    // RowCount - 6 and RowCount - 7 are measured after the insert.
                    activeSheet.CopyRange(activeSheet.RowCount - 6, 0, activeSheet.RowCount - 7, 0, 1, activeSheet.ColumnCount, false);
                    for (int i = 0; i < activeSheet.ColumnCount; i++)
                    {
                        activeSheet.Cells[activeSheet.RowCount - 6, i].Text = "";
                    }
            }
        }
        /// <summary>
        ///油价调控风险准备金申报表
        /// </summary>
        private void tsbAddLineOD_FSSRSB_YJTKFXZBJSBB()
        {
            SheetView activeSheet = fpSpread1.ActiveSheet;
            if ((int)activeSheet.Tag == (int)EnumOD_BB_BDH.BDH1603)
            {
                activeSheet.AddRows(activeSheet.RowCount - 6, 1);
                activeSheet.CopyRange(activeSheet.RowCount - 6, 0, activeSheet.RowCount - 7, 0, 1, activeSheet.ColumnCount, false);
                for (int i = 0; i < activeSheet.ColumnCount; i++)
                {
                    activeSheet.Cells[activeSheet.RowCount - 6, i].Text = "";
                }
            }
        }

        /// <summary>
        /// Removes one detail row from the active sheet unless the sheet is already at its minimum
        /// size, then recomputes the totals.
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            string viSQ = OD_SB_Date.MonthString;
            if (OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_UISZDM.BB) == false)
            {
                return;
            }

            // sv is read before the null test, but its Tag is used only after the early return.
            SheetView sv = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            //非税收入通用申报表
            if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH1601)
            {
                sv = fpSpread1.ActiveSheet;
                // The minimum of 14 rows keeps two detail rows for 1601, matching how the loader
                // expects at least that many. The row removed is the last detail row.
                if (sv.RowCount > 14)
                {
                    //注意：点击“删除行”按钮只删除行，而增加j甚行时会自动增加sumif公式列，
                    ////不方便在此删除行时逐个删sumif自动运算公式，否则会出错
                    sv.RemoveRows(sv.RowCount - 8, 1);

                }
                else
                {
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
            }
            if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH1602)
            {
                sv = fpSpread1.ActiveSheet;
                // The 1602 template has 13 rows, so its floor is two detail rows. 1603 uses 14
                // because of its extra header row.
                if (sv.RowCount > 13)
                {
                    //注意：点击“删除行”按钮只删除行，而增加j甚行时会自动增加sumif公式列，
                    ////不方便在此删除行时逐个删sumif自动运算公式，否则会出错
                    sv.RemoveRows(sv.RowCount - 7, 1);

                }
                else
                {
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
            }
            if ((int)sv.Tag == (int)EnumOD_BB_BDH.BDH1603)
            {
                sv = fpSpread1.ActiveSheet;
                if (sv.RowCount > 14)
                {
                    //注意：点击“删除行”按钮只删除行，而增加j甚行时会自动增加sumif公式列，
                    ////不方便在此删除行时逐个删sumif自动运算公式，否则会出错
                    sv.RemoveRows(sv.RowCount - 7, 1);

                }
                else
                {
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
            }
            // Totals are recomputed through the Change handler with a detail row and summed
            // column, since removing rows does not fire Change.
            AddlineandDeleteLineJisuan();
        }

        private void AddLineBY()
        { 

        }
        private void AddLineLJ()
        { 

        }
        /// <summary>
        /// Writes formulas into a sheet tagged 70003 and leaves every other tag untouched.
        /// </summary>
        private void AddFormula()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag== (int)EnumOD_BB_BDH.BDH70003)
            {
                #region
                int ColorlumRow = sv.RowCount;
                int DetailStartRow = GetindexOD_SSQYDC_HWLWFWB1();
                // At exactly 10 rows the detail formulas go into DetailStartRow + 2. When the
                // marker is at index 6, or is missing so that 6 is returned, that is index 8,
                // which is spreadsheet row 9, the row the fixed formulas refer to.
                if (sv.RowCount == 10)
                {
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        if (i == 4)
                        {
                            sv.Cells[DetailStartRow + 2, i].Formula = "F9+G9";
                            sv.Cells[sv.RowCount - 1, i].Formula = "E9";
                        }
                        if (i == 7)
                        {
                            sv.Cells[DetailStartRow + 2, i].Formula = "C9+D9-E9";
                            sv.Cells[sv.RowCount - 1, i].Formula = "H9";
                        }
                        if (i == 8)
                        {
                            sv.Cells[DetailStartRow + 2, i].Formula = "IFERROR(ROUND(E9/AM9,5),0)";
                            sv.Cells[sv.RowCount - 1, i].Formula = "I9";
                        }
                        if (i == 17)
                        {
                            sv.Cells[DetailStartRow + 2, i].Formula = "S9+T9+U9+V9";
                            sv.Cells[sv.RowCount - 1, i].Formula = "R9";
                        }
                        if (i == 28)
                        {
                            sv.Cells[DetailStartRow + 2, i].Formula = "ROUND(X9*AB9+F9*AA9,5)";
                            sv.Cells[sv.RowCount - 1, i].Formula = "AC9";
                        }
                        if (i == 31)
                        {
                            sv.Cells[DetailStartRow + 2, i].Formula = "AC9-AD9-AE9";
                            sv.Cells[sv.RowCount - 1, i].Formula = "AF9";
                        }
                        if (i == 37)
                        {
                            sv.Cells[DetailStartRow + 2, i].Formula = "ROUND((E9*AH9+AG9*AI9),5)-AJ9";
                            sv.Cells[sv.RowCount - 1, i].Formula = "AL9";
                        }
                        if (i == 40)
                        {
                            sv.Cells[DetailStartRow + 2, i].Formula = "AM9-AN9";
                            sv.Cells[sv.RowCount - 1, i].Formula = "AO9";
                        }

                    }

                }
                else
                {
                    // Each row gets formulas referring to its own row number (i + 1, since the
                    // letters are 1-based), and the last row sums from row 9 down.
                    for (int i = 8; i < sv.RowCount - 1; i++)
                    {
                        // For i = 8, column 4 gets "F9+G9". On a 12-row sheet the totals in the
                        // last row read "SUM(E9:E11)", covering indices 8 to 10.
                        sv.Cells[i, 4].Formula = "F" + (i + 1) + "+G" + (i + 1);
                        sv.Cells[sv.RowCount - 1, 4].Formula = "SUM(E9:E" + (sv.RowCount - 1) + ")";
                        sv.Cells[i, 7].Formula = "C" + (i + 1) + "+D" + (i + 1) + "-E" + (i + 1);
                        sv.Cells[sv.RowCount - 1, 7].Formula = "SUM(H9:H" + (sv.RowCount - 1) + ")";
                        sv.Cells[i, 8].Formula = "IFERROR(ROUND(E" + (i + 1) + "/AM" + (i + 1) + ",5),0)";
                        sv.Cells[sv.RowCount - 1, 8].Formula = "SUM(I9:I" + (sv.RowCount - 1) + ")";
                        sv.Cells[i, 17].Formula = "S" + (i + 1) + "+T" + (i + 1) + "+U" + (i + 1) + "+V" + (i + 1);
                        sv.Cells[sv.RowCount - 1, 17].Formula = "SUM(R9:R" + (sv.RowCount - 1) + ")";
                        sv.Cells[i, 28].Formula = "ROUND(X" + (i + 1) + "*AB" + (i + 1) + "+F" + (i + 1) + "*AA" + (i + 1) + ",5)";
                        sv.Cells[sv.RowCount - 1, 28].Formula = "SUM(AC9:AC" + (sv.RowCount - 1) + ")";
                        sv.Cells[i, 31].Formula = "AC" + (i + 1) + "-AD" + (i + 1) + "-AE" + (i + 1) + "";
                        sv.Cells[sv.RowCount - 1, 31].Formula = "SUM(AF9:AF" + (sv.RowCount - 1) + ")";
                        sv.Cells[i, 37].Formula = "ROUND((E" + (i + 1) + "*AH" + (i + 1) + "+AG" + (i + 1) + "*AI" + (i + 1) + "),5)-AJ" + (i + 1) + "";
                        sv.Cells[sv.RowCount - 1, 37].Formula = "SUM(AL9:AL" + (sv.RowCount - 1) + ")";
                        sv.Cells[i, 40].Formula = "AM" + (i + 1) + "-AN" + (i + 1) + "";
                        sv.Cells[sv.RowCount - 1, 40].Formula = "SUM(AO9:AO" + (sv.RowCount - 1) + ")";
                    }
                }
                // Formulas are cached only while formula checking is on, and only for the list
                // entry whose form number matches the sheet's tag.
                if (tsbFormula.Checked)
                {
                    foreach (OD_XMLFileInfoEx fxXMLFileInfo in pubXMLFileLst)
                    {
                        if (fxXMLFileInfo.OD_BB_BXX.BDH == (int)sv.Tag)
                        {
                            if (tsbFormula.Checked == true)
                            {
                                FpSOperater.CacheFPSFormula(sv, fxXMLFileInfo);
                            }
                        }
                    }
                }
                #endregion
            }
           
		}
         /// <summary>
        /// 文件清册行位置
        /// </summary>
        /// <returns></returns>
        private int GetindexOD_SSQYDC_HWLWFWB1()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // Any sheet other than 70003 gets 0 without scanning.
            if ((int)sv.Tag != (int)EnumOD_BB_BDH.BDH70003) return 0;

            for (int i = 0; i < sv.RowCount; i++)
            {
                // The marker must match exactly after trimming, in column 2, and the first
                // matching row is returned.
                if (sv.Cells[i, 2].Text.Trim() == "仅限于左列“计量单位”栏有计量单位的货物、劳务填写")
                    return i;
            }
            // When the marker text is not found, the position falls back to row 6.
            return 6;
        }





        #region 必备代码
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Return)
            {
                // Enter is turned into Tab, so pressing Enter moves to the next cell instead of
                // the one below.
                SendKeys.SendWait("{Tab}");//按Enter键到下一个单元格
            }
        }
        #endregion

        #region 分页增加行删除行控制逻辑
        /// <summary>
        /// 增加和删除行控制
        /// </summary>
        private void AddlineandDeleteLineJisuan()
        {
            // Sends a synthetic change for a cell inside each return's detail range and summed
            // columns, so that the guards in fpSpread1_Change pass: (7, 5) for 1601, (7, 8) for
            // 1602 and (8, 6) for 1603.
            SheetView activeSheet = fpSpread1.ActiveSheet;
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_BB_BDH.BDH1601)
            {
                #region
                // With formula checking off, nothing is recomputed. fpSpread1_Change also checks
                // the same flag itself.
                if (tsbFormula.Checked)
                {
                    changeEventTrigger(7, 5);
                }
                #endregion
            }
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_BB_BDH.BDH1602)
            {
                #region
                if (tsbFormula.Checked)
                {
                    changeEventTrigger(7, 8);
                }
                #endregion
            }
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_BB_BDH.BDH1603)
            {
                #region
                if (tsbFormula.Checked)
                {
                    changeEventTrigger(8, 6);
                }
                #endregion
            }

        }
        #  endregion

        #region//主故方法
        /// <summary>
        /// 判断主表是否有case值，无，则返回N
        /// </summary>
        /// <returns></returns>
        private string IFCZ(int bdh)
        {
            // Returns "Y" when any entry with this form number is visible, and "N" when none is
            // visible or the number is not in the list.
            string cz = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible == true)
                    {
                        cz = "Y";
                    }
                }
            }
            return cz;
        }
        /// <summary>
        /// 增值税最小值
        /// </summary>
        /// <returns></returns>
        private string MinData(decimal s1, decimal s2)
        {
            // Returns the smaller value rounded to 6 places as text, and on a tie it returns s2.
            // For example, (3.1234567, 5) gives "3.123457".
            if (s1 >= s2)
            {
                return Math.Round(s2, 6).ToString();
            }

            else
            {
                return Math.Round(s1, 6).ToString();
            }
        }
        #endregion

        #region 申报
        /// <summary>
        /// 申报
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            

            // Declaring while unsaved is refused, because the declared data comes from the saved
            // records and not from the sheet.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            // The current list is handed to OD_SB_ExtractCheck before the declare dialog opens.
            OD_SB_ExtractCheck.getXMLlist(pubXMLFileLst);//保存后直接申报 
           
                // The declare dialog is modal, so the lock checks below run only after it closes.
                frmOD_SB_Declare frm = new frmOD_SB_Declare() { EnumOD_SB_SZ = EnumOD_SB_SZLB.BB };
                frm.ShowDialog();

                // After the declare dialog closes, the sheets are locked if the levy is recorded
                // as declared for this period.
                FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.BB).ToString(), OD_SB_Date.MonthString);
                Sys_Comp sys_comp = PublicInfo.Sys_Comp;
                string strSsrq = OD_SB_Date.MonthString;//当前申报税款所属期
                // Same query and lock as in ActiveSheetChanged, so the active sheet turns red and
                // unfocusable right after a declaration, without a sheet switch.
                IList<OD_SB_SBXX> viList = BLLInstance.CreateOD_SB_SBXX().GetModelList("SBBZ= 1 and NSRSBH='" + (sys_comp.NSRSBH ?? "").Replace("'", "''") + "' and  SSSQ='" + (strSsrq ?? "").Replace("'", "''") + "'");
                for (int i = 0; i < viList.Count; i++)
                {
                    if (viList[i].ZSXM_DM == "BDA0610165")
                    {
                        FxSbztToLock(fpSpread1, 1);
                    }
                }
            
        }
        #endregion


        #region 重点税源申报状态1-所有表格上锁
        /// <summary>
        /// Reads only the cached FxObjTemp.pubFxSbqcxx. It returns 1 when the entry with this code
        /// has SbResult "申报成功", and 0 for a missing entry, any other result, or a category other
        /// than BB.
        /// </summary>
        public static int FxGetSbzt(int inSZLB)
        {
            int viSbzt = 0;
            List<FxSbqcxx> viSbqcxx = FxObjTemp.pubFxSbqcxx;
            if ((int)inSZLB == (int)EnumOD_SB_SZLB.BB)
            {

                FxSbqcxx viA = viSbqcxx.FirstOrDefault(o => o.YzpzzlDm == "BDA0610165");
                if (viA != null)
                    if (viA.SbResult == "申报成功")
                        viSbzt = 1;

            }
            return viSbzt;
        }
        /// <summary>
        /// 锁定全部单元格为不能锁定
        /// </summary>
        /// <param name="inFp"></param>
        /// <param name="inSbzt"></param>
        private static void FxSbztToLock(FarPoint.Win.Spread.FpSpread inFp, int inSbzt)
        {
            // States 1 and 3 lock the sheet. Any other state unfocuses nothing and restores black
            // text. Only the active sheet is touched.
            if (inSbzt == 1 || inSbzt == 3)
            {
                for (int i = 0; i < inFp.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < inFp.ActiveSheet.ColumnCount; j++)
                    {
                        inFp.StopCellEditing();//隐藏鼠标状态
                        // This is repeated for every cell, but it only needs to run once per sheet
                        // to move the cursor to the top.
                        inFp.ActiveSheet.SetActiveCell(0, 0);//鼠标回到最上面，让人一眼明白该报已经锁定及只读状态
                        // CanFocus false keeps the user from entering the cell, and the red text
                        // shows that it is locked.
                        inFp.ActiveSheet.Cells[i, j].CanFocus = false;
                        inFp.ActiveSheet.Cells[i, j].ForeColor = System.Drawing.Color.Red;//申报过之后的表格，字体颜色改为红色。
                    }
                }
            }
            else
            {
                //不锁定，回到正常激活状态
                for (int i = 0; i < inFp.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < inFp.ActiveSheet.ColumnCount; j++)
                    {
                        inFp.StopCellEditing();//隐藏鼠标状态
                        // Restores focus and black text for every cell of the active sheet.
                        inFp.ActiveSheet.Cells[i, j].CanFocus = true;
                        inFp.ActiveSheet.Cells[i, j].ForeColor = System.Drawing.Color.Black;//字体颜色回复未申报之前的表格，字体颜色为黑色。
                    }
                }
            }
        }
        #endregion

        #region 重点税源计划

        private void sfzdsy()
        {
            try
            {
                Sys_Comp comp=PublicInfo.Sys_Comp;
                XmlDocument xmlDoc = new XmlDocument();
                // With XmlResolver null, no external entities or DTD references are resolved while
                // the template is read.
                xmlDoc.XmlResolver = null;
                // The template is read from the install folder and the taxpayer's registration
                // number is put into the placeholder before sending.
                xmlDoc.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, @"OnlineDeclare\SBMBG3\sfzdsy.xml"));
                string xml = xmlDoc.InnerXml.ToString();
                // A plain string replace fills the placeholder. If FxDjxh is null, string.Replace
                // removes the placeholder instead.
                xml = xml.Replace("---djxh---", comp.FxDjxh);


                // The request goes through FxSoap.RunSbNew in season mode. Flag separates success
                // from failure, and Value holds either the reply XML or the error text.
                FxResult fxResult = new FxSoap().RunSbNew(FxServiceID.PD_Zdsy, xml, EnumMonthSeasonYear.SEASON);
                if (fxResult.Flag)
                {
                    // The reply is also parsed with XmlResolver set to null.
                    XmlDocument xmlDoc2 = new XmlDocument() { XmlResolver = null, InnerXml = fxResult.Value };

                    XmlNodeList list = xmlDoc2.GetElementsByTagName(("bz"));
                   
                    if (list[0] != null)
                    {

                    }
                    XmlNode xmlnode = XmlOpr.GetNodeByPath(xmlDoc2, "taxML/bz");
                    // A "N" flag disables declaring for this taxpayer. A missing node throws and
                    // lands in the catch below, which closes the form.
                    if (xmlnode.InnerXml == "N")
                    {
                        tsbDeclare.Enabled = false;
                    }
                }
                else
                {
                    // When the call fails, the reply text is shown, the form stays open and
                    // Declare stays enabled.
                    MessageEx.ShowErrorMsg(fxResult.Value);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("加载发生了异常，窗体将自动关闭");
                // Any failure here, including a missing template, closes the form before any sheet
                // is loaded.
                this.Close();
            }

        }
        #endregion
        /// <summary>
        /// Maps a four-character product code to its measuring unit by exact match. "0705" gives
        /// 立方米, and an unlisted code such as "9999" gives an empty string.
        /// </summary>
        private string setJldw(string cpdm)
        {
            string cpmc = "";
            // Unknown codes map to an empty unit.
            switch (cpdm)
            {
                case "0601":
                case "0602":
                case "0603":
                case "0604":
                    cpmc = "吨";
                    break;
                case "0705":
                case "0706":
                    cpmc = "立方米";
                    break;
                case "1607":
                case "1608":
                case "1609":
                    cpmc = "箱";
                    break;
                case "1649":
                case "2510":
                case "2511":
                case "2512":
                case "2513":
                case "3114":
                case "3115":
                case "3216":
                case "3217":
                case "3218":
                case "3219":
                    cpmc = "吨";
                    break;
                case "3420":
                case "3421":
                    cpmc = "台";
                    break;
                case "3522":
                case "3523":
                case "3524":
                case "3525":
                    cpmc = "台(套)";
                    break;
                case "3526":
                case "3527":
                    cpmc = "台";
                    break;
                case "3628":
                case "3629":
                case "3630":
                case "3631":
                case "3732":
                case "3733":
                case "3734":
                    cpmc = "辆";
                    break;
                case "3835":
                case "3836":
                    cpmc = "千伏安时";
                    break;
                case "3937":
                case "3938":
                case "3939":
                    cpmc = "台";
                    break;
                case "3940":
                    cpmc = "万块";
                    break;
                case "3941":
                    cpmc = "万部";
                    break;
                case "4442":
                case "4443":
                case "4444":
                case "4445":
                case "4446":
                    cpmc = "万千瓦时";
                    break;
                case "7047":
                case "7048":
                    cpmc = "平方米";
                    break;
                default:
                    #region
                    cpmc = "";
                    #endregion
                    break;
            }
            return cpmc;
        }

        #region 提取
        private void tsbExtrSvr_Click(object sender, EventArgs e)
        {
            
        }
        
        /// <summary>
        /// 提取
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // Fills rows of form 802 or 807 from the saved rows of form 804 for the current
            // season. It does nothing when FxIfCanEditMsg refuses editing.
            string viSQ = OD_SB_Date.MonthString;
            if (OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_UISZDM.BB) == false)
            {
                return;
            }
           
          
            tq_tag = true;
            SheetView activeSheet = fpSpread1.ActiveSheet;
            #region 重点税源2017年3季报提取2017年半年季报企业财务信息
            // This applies only to form 802 when form 804 is selected, and only in months 1, 4, 7
            // and 10. First throws if any listed row LC is missing from the saved data.
            if ((int)activeSheet.Tag == 802 && IFCZ(804) == "Y")
            {
                if (GetZDSYNowMonthjb())
                {
                    viSQ = OD_SB_Date.SeasonString;
                    // Form 804's header for the season is looked up, and its rows are then read by
                    // BXH.
                    OD_BB_BSY bsyds = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 804, viSQ);
                    if (bsyds != null)
                    {
                        IList<OD_ZDSY_ZDSYQYCWXXB> listds = BLLInstance.CreateOD_ZDSY_ZDSYQYCWXXB().GetModelList("BXH=" + bsyds.BXH);

                        // Row 183, column 4 gets YLJ1 from the row whose LC is 3, and that same
                        // row also feeds row 189 from QM1. Columns 4 and 6 take the 1 and 2
                        // variants of each field.
                        activeSheet.Cells[183, 4].Text = listds.First(o => o.LC == 3).YLJ1.ToString();
                        activeSheet.Cells[184, 4].Text = listds.First(o => o.LC == 4).YLJ1.ToString();
                        activeSheet.Cells[185, 4].Text = listds.First(o => o.LC == 7).YLJ1.ToString();
                        activeSheet.Cells[186, 4].Text = listds.First(o => o.LC == 12).YLJ1.ToString();
                        activeSheet.Cells[187, 4].Text = listds.First(o => o.LC == 15).YLJ1.ToString();
                        activeSheet.Cells[188, 4].Text = listds.First(o => o.LC == 20).YLJ1.ToString();
                        activeSheet.Cells[189, 4].Text = listds.First(o => o.LC == 3).QM1.ToString();
                        activeSheet.Cells[190, 4].Text = listds.First(o => o.LC == 8).QM1.ToString();
                        activeSheet.Cells[191, 4].Text = listds.First(o => o.LC == 12).QM1.ToString();
                        activeSheet.Cells[192, 4].Text = listds.First(o => o.LC == 13).QM1.ToString();
                        activeSheet.Cells[193, 4].Text = listds.First(o => o.LC == 14).QM1.ToString();
                        activeSheet.Cells[194, 4].Text = listds.First(o => o.LC == 22).QM1.ToString();
                        activeSheet.Cells[183, 6].Text = listds.First(o => o.LC == 3).YLJ2.ToString();
                        activeSheet.Cells[184, 6].Text = listds.First(o => o.LC == 4).YLJ2.ToString();
                        activeSheet.Cells[185, 6].Text = listds.First(o => o.LC == 7).YLJ2.ToString();
                        activeSheet.Cells[186, 6].Text = listds.First(o => o.LC == 12).YLJ2.ToString();
                        activeSheet.Cells[187, 6].Text = listds.First(o => o.LC == 15).YLJ2.ToString();
                        activeSheet.Cells[188, 6].Text = listds.First(o => o.LC == 20).YLJ2.ToString();
                        activeSheet.Cells[189, 6].Text = listds.First(o => o.LC == 3).QM2.ToString();
                        activeSheet.Cells[190, 6].Text = listds.First(o => o.LC == 8).QM2.ToString();
                        activeSheet.Cells[191, 6].Text = listds.First(o => o.LC == 12).QM2.ToString();
                        activeSheet.Cells[192, 6].Text = listds.First(o => o.LC == 13).QM2.ToString();
                        activeSheet.Cells[193, 6].Text = listds.First(o => o.LC == 14).QM2.ToString();
                        activeSheet.Cells[194, 6].Text = listds.First(o => o.LC == 22).QM2.ToString();

                    }
                    else
                    {
                        MessageEx.ShowInfoMsg("“2017年 季度重点税源企业财务信息（季报）表”没有保存，请先保存报表");
                    }
                }
            }
            #endregion
            #region 重点税源2017上半年企业财务信息提取2017年度企业财务信息
            // The same mapping is used for form 807, shifted down one row, from 184 to 195.
            if ((int)activeSheet.Tag ==807 && IFCZ(804) == "Y")
            {
                // Uses the same month test, source form and message as the 802 branch.
                if (GetZDSYNowMonthjb())
                {
                    viSQ = OD_SB_Date.SeasonString;
                    OD_BB_BSY bsyds = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 804, viSQ);
                    if (bsyds != null)
                    {
                        IList<OD_ZDSY_ZDSYQYCWXXB> listds = BLLInstance.CreateOD_ZDSY_ZDSYQYCWXXB().GetModelList("BXH=" + bsyds.BXH);

                        activeSheet.Cells[184, 4].Text = listds.First(o => o.LC == 3).YLJ1.ToString();
                        activeSheet.Cells[185, 4].Text = listds.First(o => o.LC == 4).YLJ1.ToString();
                        activeSheet.Cells[186, 4].Text = listds.First(o => o.LC == 7).YLJ1.ToString();
                        activeSheet.Cells[187, 4].Text = listds.First(o => o.LC == 12).YLJ1.ToString();
                        activeSheet.Cells[188, 4].Text = listds.First(o => o.LC == 15).YLJ1.ToString();
                        activeSheet.Cells[189, 4].Text = listds.First(o => o.LC == 20).YLJ1.ToString();
                        activeSheet.Cells[190, 4].Text = listds.First(o => o.LC == 3).QM1.ToString();
                        activeSheet.Cells[191, 4].Text = listds.First(o => o.LC == 8).QM1.ToString();
                        activeSheet.Cells[192, 4].Text = listds.First(o => o.LC == 12).QM1.ToString();
                        activeSheet.Cells[193, 4].Text = listds.First(o => o.LC == 13).QM1.ToString();
                        activeSheet.Cells[194, 4].Text = listds.First(o => o.LC == 14).QM1.ToString();
                        activeSheet.Cells[195, 4].Text = listds.First(o => o.LC == 22).QM1.ToString();
                        activeSheet.Cells[184, 6].Text = listds.First(o => o.LC == 3).YLJ2.ToString();
                        activeSheet.Cells[185, 6].Text = listds.First(o => o.LC == 4).YLJ2.ToString();
                        activeSheet.Cells[186, 6].Text = listds.First(o => o.LC == 7).YLJ2.ToString();
                        activeSheet.Cells[187, 6].Text = listds.First(o => o.LC == 12).YLJ2.ToString();
                        activeSheet.Cells[188, 6].Text = listds.First(o => o.LC == 15).YLJ2.ToString();
                        activeSheet.Cells[189, 6].Text = listds.First(o => o.LC == 20).YLJ2.ToString();
                        activeSheet.Cells[190, 6].Text = listds.First(o => o.LC == 3).QM2.ToString();
                        activeSheet.Cells[191, 6].Text = listds.First(o => o.LC == 8).QM2.ToString();
                        activeSheet.Cells[192, 6].Text = listds.First(o => o.LC == 12).QM2.ToString();
                        activeSheet.Cells[193, 6].Text = listds.First(o => o.LC == 13).QM2.ToString();
                        activeSheet.Cells[194, 6].Text = listds.First(o => o.LC == 14).QM2.ToString();
                        activeSheet.Cells[195, 6].Text = listds.First(o => o.LC == 22).QM2.ToString();

                    }
                    else
                    {
                        MessageEx.ShowInfoMsg("“2017年 季度重点税源企业财务信息（季报）表”没有保存，请先保存报表");
                    }
                }
            }
            #endregion


        }
        #endregion



        private void fpSpread1_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void fpSpread1_ComboCloseUp(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
                // The combo choice is committed before the active sheet is read.
                fpSpread1.StopCellEditing();
                SheetView sv = fpSpread1.ActiveSheet;
                if ((int)fpSpread1.ActiveSheet.Tag == 803 )
				{
                    setCpmcdm(sv);
				}

            
        }
        private void LockCell(FarPoint.Win.Spread.SheetView sv, int row_begin, int row_end, int colum_begin, int colum_end)
        {
            // The end row and column are exclusive.
            for (int i = row_begin; i < row_end; i++)
            {
                for (int j = colum_begin; j < colum_end; j++)
                {
                    // Each cell is locked and shaded light grey. For example, LockCell(sv, 7, 9,
                    // 0, 2) covers rows 7 and 8 in columns 0 and 1.
                    sv.Cells[i, j].Locked = true;
                    sv.Cells[i, j].BackColor = System.Drawing.Color.FromArgb(0xEE, 0xEE, 0xEE);
                }
            }
        }
        public void changeEventTrigger(int row, int col)
        {
            // A synthetic change event lets the total logic in fpSpread1_Change run for a chosen
            // row and column.
            FarPoint.Win.Spread.ChangeEventArgs args = new ChangeEventArgs(null, row, col);
            this.fpSpread1_Change(null, args);
        }
        private bool BijiaoTime(string kssj, string jssj)
        {
            try
            {
                bool result = true;
                if (!string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    // Blank start and end, or a blank start only, count as in order. A blank end
                    // with a start given leaves result true too. Parse errors also return true.
                    DateTime kssjDateTime = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(kssj));
                    DateTime jssjDateTime = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(jssj));
                    // Equal dates count as in order, and only a start strictly after the end gives
                    // false.
                    if (kssjDateTime > jssjDateTime)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                }
                else if (string.IsNullOrEmpty(kssj) && string.IsNullOrEmpty(jssj))
                {
                    result = true;

                }
                else if (string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    result = true;
                }



                return result;
            }
            catch (Exception ex)
            {
                Log.Error("比较时间" + ex);
                return true;
            }
        }
        
    }

}
