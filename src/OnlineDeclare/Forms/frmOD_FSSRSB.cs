/*
 * Runs the non-tax revenue declaration window, a FarPoint spread whose sheets are tagged 1601,
 * 1602 and 1603 and built from XML templates listed in pubXMLFileLst. When the window is first
 * shown, it checks eligibility through a SOAP call, builds the report list and the sheets, and
 * forces activation of the current sheet. Each sheet's stored rows are read once, on its first
 * activation, through Load_SB_Data. Edits set a per-sheet editing flag, and the Change handler
 * recomputes total rows while formula checking is on. Save validates the active sheet before
 * replacing its header and detail records for the season period, and Declare requires that no
 * edits are unsaved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.IO;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Microsoft.VisualBasic;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Http4J;
using System.Xml;
using System.Xml.Linq;
using Pelbevio.eTax.TaxService.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_FSSRSB : Form, Pelbevio.eTax.Common.Interface.IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Holds one entry per report of this tax type, built by LoadOD_XMLFileInfo. Its IsVisible,
        /// IsLoadXML and IsLoadData flags are the state shared by the sheet loaders, Load_SB_Data
        /// and the FpSOperater helpers, which also receive this list. tsbSelectSheet_Click replaces
        /// the whole list object, so no other code should keep a reference to an old one.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        /// <summary>
        /// Starts false and is set to true by tsbExtract_Click whenever the extract button passes
        /// its edit-permission check.
        /// </summary>
        private bool tq_tag = false;

        /// <summary>
        /// Only the designer controls are created here. Sheets, the report list and stored data are
        /// loaded later, in the Load and Shown handlers, once the window exists.
        /// </summary>
        public frmOD_FSSRSB()
        {
            InitializeComponent();
        }

        //非实时单位申报状态表
        private List<OD_SB_ZDSY_SBSHResult> _ZDSY_SBSHResult;
        /// <summary>
        /// Plain get and set over _ZDSY_SBSHResult with no checks. A caller that assigns a list
        /// shares that same list instance with this form.
        /// </summary>
        public List<OD_SB_ZDSY_SBSHResult> ZDSY_SBSHResult { get { return _ZDSY_SBSHResult; } set { _ZDSY_SBSHResult = value; } }
        /// <summary>
        /// First day of the previous month. Run in January 2024 it gives 2023-12-01, and in May it
        /// gives April 1st.
        /// </summary>
        private static DateTime GetMonthNow()
        {
            // January has no earlier month in the same year, so it is handled on its own: the year
            // is reduced by one and the month is fixed at 12.
            if (DateTime.Now.Month == 1)
            {
                return DateTime.Parse(string.Format("{0}-{1}-{2}", (DateTime.Now.Year - 1), 12, 1));
            }
            else
            {

                // For months 2 to 12 the month is simply reduced by one, so March gives day 1 of
                // February in the same year. The date is built as text and parsed back with
                // DateTime.Parse.
                return DateTime.Parse(string.Format("{0}-{1}-{2}", DateTime.Now.Year, DateTime.Now.Month - 1, 1));
            }

        }

        //判断季度末月格式;     4表示计算的是上年第四季度（例如3月），
        //1表示计算的是第一季度（例如4月），
        //2表示计算的是第二季度（例如7月），
        //3表示计算的是第三季度（例如10月），
        private static int GetSeasonNowSeason()
        {
            // Quarter just ended: January to March gives 4 (of last year), April to June gives 1,
            // and so on.
            if (DateTime.Now.Month <= 3) { return 4; }
            else if (DateTime.Now.Month >= 4 && DateTime.Now.Month <= 6) return 1;
            else if (DateTime.Now.Month >= 7 && DateTime.Now.Month <= 9) return 2;
            else return 3;
        }



        /// <summary>
        /// This works together with GetSeasonNowSeason, and both read the clock at call time. In
        /// February the pair gives quarter 4 of the previous year, and in August it gives quarter 2
        /// of the current year.
        /// </summary>
        private static int GetSeasonNowYear()
        {
            // Year of the quarter just ended, so January to March gives the previous year.
            if (DateTime.Now.Month <= 3) { return DateTime.Now.Year - 1; }
            else return DateTime.Now.Year;

        }

        /// <summary>
        /// Only reading OD_SB_Date.SeasonString is inside the try. If that read throws, a warning
        /// shows the exception message, and the month string is returned instead of the quarter
        /// string.
        /// </summary>
        string GetSq2()
        {
            try
            {
                // In the first month of a quarter the period is the quarter string. In every other
                // month it is the month string.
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
        /// All three forms are loaded and saved under the season string returned here. The loaders
        /// and the save methods therefore find the same header record only when both call this
        /// getter for the same quarter.
        /// </summary>
        string GetSq()
        {
            return OD_SB_Date.SeasonString;
        }
        /// <summary>
        /// This previous-period variant is the one LoadZdsySQSJ_DB picks for each of the three
        /// sheet tags.
        /// </summary>
        string GetSqL()
        {
            return OD_SB_Date.SeasonStringL;
        }
        string GetSqP()
        {
            return OD_SB_Date.SeasonStringP;
        }
        string GetSqLast()
        {
            return OD_SB_Date.SeasonStringLast;
        }
        /// <summary>
        /// Returns the same span text that the petroleum and oil-price loaders write straight into
        /// cell (3,0) of their sheets.
        /// </summary>
        string GetSpanString()
        {
            return OD_SB_Date.SeasonSpanString_Feikuan;
        }
        #region 判断重点税源取数时间是否符合设置以及汇总业务类是否方法是否存在
        /// <summary>
        /// DateTime.Now.Month is always between 1 and 12, so the catch here and in the month checks
        /// below only logs and answers false as a fallback.
        /// </summary>
        private bool GetZDSYNowMonth()
        {
            try
            {
                // True in the second month of each quarter.
                if (DateTime.Now.Month == 2 || DateTime.Now.Month == 5 || DateTime.Now.Month == 8 || DateTime.Now.Month == 11)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// tsbExtract_Click depends on this check. Figures are copied from the quarterly form only
        /// in January, April, July or October, and in any other month the click does nothing after
        /// setting tq_tag.
        /// </summary>
        private bool GetZDSYNowMonthjb()
        {

            try
            {
                // True in the first month of each quarter.
                if (DateTime.Now.Month == 1 || DateTime.Now.Month == 4 || DateTime.Now.Month == 7 || DateTime.Now.Month == 10)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// The three quarter-end checks differ only in which months they accept. This one accepts
        /// March, June, September and December, YF258 drops December, and YF11 accepts December
        /// alone.
        /// </summary>
        private bool GetZDSYNowMonthYF()
        {

            try
            {
                // True in the last month of each quarter.
                if (DateTime.Now.Month == 3 || DateTime.Now.Month == 6 || DateTime.Now.Month == 9 || DateTime.Now.Month == 12)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
        private bool GetZDSYNowMonthYF258()
        {

            try
            {
                // Same as the quarter-end months, but without December.
                if (DateTime.Now.Month == 3 || DateTime.Now.Month == 6 || DateTime.Now.Month == 9)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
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
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }


        /// <summary>
        /// Like every month check here, this one reads the clock on each call. A window left open
        /// past the end of a month therefore gives a different answer on the next call.
        /// </summary>
        private bool GetZDSYNowMonth6and9()
        {

            try
            {
                if (DateTime.Now.Month == 6 || DateTime.Now.Month == 9)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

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
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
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
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
        private bool GetZDSYSSSQ1Month()
        {

            try
            {
                // Looks at the fifth character of the month string, limited to a length of 6. A
                // string shorter than 5 throws, and the catch returns false.
                if (OD_SB_Date.MonthString.Substring(4, 1) == "1" && OD_SB_Date.MonthString.Length <= 6)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// Accepts February and March only. January and all later months answer false.
        /// </summary>
        private bool GetZDSYNowMonth2and3()
        {

            try
            {
                if (DateTime.Now.Month == 2 || DateTime.Now.Month == 3)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
        #endregion

        #region 加载各表报表信息
        /// <summary>
        /// Rebuilds pubXMLFileLst from the report definitions of the FSSRSBB tax type. It then
        /// marks as visible the reports this taxpayer already chose for the current season period.
        /// Mandatory reports start visible and optional ones stay hidden until they are selected.
        /// The template and data flags start false, so each sheet loads its template and its stored
        /// data later, on demand.
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Clearing first keeps repeated calls from duplicating entries. tsbSelectSheet_Click
            // assigns a new list before it calls this, so the old list object it keeps for a
            // cancel stays unchanged.
            pubXMLFileLst.Clear();
            //加载全部报表信息
            List<OD_BB_BXX> lstReport = BLLInstance.CreateOD_BB_BXX().GetModelList(
                (int)EnumOD_SB_SZLB.FSSRSBB);
            // After sorting by OrderNo, the entries are in the order that LoadSpreadSheetEx later
            // receives them. The save and export loops index this list by sheet position.
            lstReport = lstReport.OrderBy(r => r.OrderNo).ToList();

            for (int i = 0; i < lstReport.Count; i++)
            {
                // Each template path is the OnlineDeclare\BBBY folder under the application folder
                // joined with the report's XmlPath. The path is only built here, and whether the
                // file exists is not checked.
                OD_XMLFileInfoEx xmlFileInfo = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = lstReport[i],
                    PathAbsolute = Path.Combine(Application.StartupPath
                        + @"\OnlineDeclare\BBBY", lstReport[i].XmlPath),
                    IsMust = ((lstReport[i].IsMust == 1)),
                    IsVisible = ((lstReport[i].IsMust == 1)),
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(xmlFileInfo);
            }

            //加载当前申报的报表信息
            List<OD_BB_BXXSel> lstReportSel = BLLInstance.CreateOD_BB_BXXSel().GetModelList(
                Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                (int)EnumOD_SB_SZLB.FSSRSBB,
                GetSq());
            // Forms already selected for this period by this taxpayer are also made visible. Each
            // selection matches one form number at most.
            for (int i = 0; i < lstReportSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (lstReportSel[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 读取未申报报表列表中的数据
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // The sheet is matched by its Tag, which holds the form number (1601, 1602 or 1603).
            // If no sheet matches, the cells below are written to a detached SheetView that is
            // never shown.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // When several sheets carry the same Tag, the last one wins. The cast requires
                // every sheet Tag to be a boxed int, and any other Tag value throws here.
                if ((int)(fpSpread1.Sheets[i].Tag) == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            
            // A sheet can only be filled after its XML template is loaded, because the fill code
            // addresses fixed row and column positions in that template.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                // A form number with no entry in the list passes this check without an error. Only
                // an existing entry whose template flag is still false stops the load with an
                // exception.
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    {
                        throw (new Exception("没有有加载XML"));
                    }
                }
            }


            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // Formula switching is applied on every activation, before the IsLoadData
                    // check, so the toolbar toggle always matches the sheet being shown.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    //判断是否需要加载数据
                    if (pubXMLFileLst[i].IsLoadData == true)
                    {

                        // Stored data is read once per sheet. Later activations keep whatever the
                        // user has typed since then.
                        return;
                    }

                    //设置标志为已加载数据
                    pubXMLFileLst[i].IsLoadData = true;
                    // The flag is set before the per-form loader runs. If that loader then throws,
                    // the sheet still counts as loaded and is not read again on a later
                    // activation.
                    break;
                }
            }

            //申报数据
            if (inBDH == 1601)
            {
                // Each loader writes to the sheet found above, but it also uses tsbFormula and the
                // add-line helpers, which act on fpSpread1.ActiveSheet. The matching sheet
                // therefore has to be the active one when this runs, as it is in every path shown
                // here.
                LoadOD_FSSRSB_FSSRTYSBB(sv);
            }
            if (inBDH == 1602)
            {
                LoadOD_FSSRSB_SYTBSYJSBB(sv);
            }
            if (inBDH == 1603)
            {
                LoadOD_FSSRSB_YJTKFXZBJSBB(sv);
            }
        }

        //非税收入-非税收入通用申报表
        private void LoadOD_FSSRSB_FSSRTYSBB(SheetView sv)
        {
            // The season period read here is the same key that SaveOD_FSSRSB_FSSRTYSBB uses. Data
            // saved in one quarter is therefore not found once the next quarter starts.
            string sq = GetSq();
            // The company name and identifier go into rows 2 and 3 before any stored data is
            // looked up, so they appear even on a sheet that has never been saved.
            sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // The header record keyed by taxpayer, form number 1601 and period decides the branch.
            // If it is found, the stored detail rows are copied in. If not, the sheet keeps its
            // template values and checking is switched on.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,1601,sq);

            if (model != null)
            {
                // SFGSJY brings back the formula-check state saved with the header: 1 turns
                // checking on and any other value turns it off. Calling the handler right away
                // writes that state into the report entry and enables or disables the sheet
                // formulas to match.
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //赋值
                IList<OD_FSSRSB_FSSRTYSBB> ls = BLLInstance.CreateOD_FSSRSB_FSSRTYSBB().GetModelList("BXH=" + model.BXH);
                    // An empty detail list leaves the template as it is, including its blank data
                    // rows. The name and identifier cells written above stay filled.
                    if (ls.Count > 0)
                    {
                        // The template has two data rows. Only the extra rows are added, for
                        // example 5 stored rows add 3.
                        for (int i = 0; i < ls.Count - 2; i++)
                        {
                            tsbAddLineOD_FSSRSB_FSSRTYSBB();
                        }
                        // Header and footer values are kept once per form but repeated on every
                        // stored row, so they are read back from the first row only.
                        sv.Cells[4, 1].Text = ls[0].JFRMC;
                        sv.Cells[4, 12].Text = ls[0].JFRSBH;
                        // Footer positions are counted from the bottom because added rows push the
                        // footer down. The authority row is RowCount-5 and the signer row is
                        // RowCount-2.
                        sv.Cells[sv.RowCount - 5, 2].Text = ls[0].ZGDWMC;
                        sv.Cells[sv.RowCount - 5, 7].Text = ls[0].ZGDWSBH;
                        sv.Cells[sv.RowCount - 5, 12].Text = ls[0].BZ;
                        sv.Cells[sv.RowCount - 2, 3].Text = ls[0].JBRQZ;
                        sv.Cells[sv.RowCount - 2, 9].Text = ls[0].JBRSFZH;
                        sv.Cells[sv.RowCount - 2, 14].Text = ls[0].DLJGQZ;

                        for (int i = 0; i < ls.Count; i++)
                        {
                            // A cell whose template text contains "--" is a fixed placeholder, so
                            // stored values never overwrite it. Data rows start at row 7 on this
                            // form.
                            if (!sv.Cells[i + 7, 0].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 0].Text = ls[i].ZSXMMC;
                            }

                            if (!sv.Cells[i + 7, 1].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 1].Text = ls[i].ZSPMMC;
                            }
                            if (!sv.Cells[i + 7, 2].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 2].Text = ls[i].ZSZMMC;
                            }
                            if (!sv.Cells[i + 7, 3].Text.Trim().Contains("--"))
                            {
                                // The period start and end are written with ToString. On save,
                                // GetDatetimeFromCellText2 parses the same cells back, so the text
                                // has to stay parseable by that helper.
                                sv.Cells[i + 7, 3].Text = ls[i].FKSSQQ1.ToString();
                            }
                            if (!sv.Cells[i + 7, 4].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 4].Text = ls[i].FKSSQZ1.ToString();
                            }
                            if (!sv.Cells[i + 7, 5].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 5].Text = ls[i].YJFJS.ToString();
                            }
                            if (!sv.Cells[i + 7, 6].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 6].Text = ls[i].YJFJSJCE.ToString();
                            }
                            if (!sv.Cells[i + 7, 7].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 7].Text = ls[i].JFYJ.ToString();
                            }
                            if (!sv.Cells[i + 7, 8].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 8].Text = ls[i].ZSBZ.ToString();
                            }
                            if (!sv.Cells[i + 7, 9].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 9].Text = ls[i].KCS.ToString();
                            }
                            if (!sv.Cells[i + 7, 10].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 10].Text = ls[i].ZSBL.ToString();
                            }
                            if (!sv.Cells[i + 7, 11].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 11].Text = ls[i].BQYNFE.ToString();
                            }
                            if (!sv.Cells[i + 7, 12].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 12].Text = ls[i].JMFE.ToString();
                            }
                            if (!sv.Cells[i + 7, 13].Text.Trim().Contains("--"))
                            {
                                // The reduction nature is stored as the full picker text, and the
                                // save method derives the code from the part before the first
                                // space. Writing the name back here is therefore enough to restore
                                // both values on the next save.
                                sv.Cells[i + 7, 13].Text = ls[i].JMXZMC;
                            }
                            if (!sv.Cells[i + 7, 14].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 14].Text = ls[i].BQYJFE.ToString();
                            }
                            if (!sv.Cells[i + 7, 15].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 15].Text = ls[i].BQYBTFE.ToString();
                            }
                        }
                    }
            }
            else
            {
                // With no header for this period, formula checking is switched on by default
                // before LoadSQSJ runs. The stored toggle takes over once a header exists.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }
        //非税收入-石油特别收益金申报表
        private void LoadOD_FSSRSB_SYTBSYJSBB(SheetView sv)
        {
            string sq = GetSq();
            // Row 3 shows the season span text. Unlike the general form, this sheet does not have
            // the company name and identifier filled in from the logged-in company.
            sv.Cells[3, 0].Text = OD_SB_Date.SeasonSpanString_Feikuan;

            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 1602, sq);

            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //赋值
                IList<OD_FSSRSB_SYTBSYJSBB> ls = BLLInstance.CreateOD_FSSRSB_SYTBSYJSBB().GetModelList("BXH=" + model.BXH);
                    if (ls.Count > 0)
                    {
                        // Same rule as the general form: two template data rows, and only the
                        // surplus rows are added.
                        for (int i = 0; i < ls.Count - 2; i++)
                        {
                            tsbAddLineOD_FSSRSB_SYTBSYJSBB();
                        }
                        // The header cells differ from the general form. The identifier is in
                        // column 9, and this form has no authority or remarks row, only the signer
                        // row at RowCount-2, which the save method also reads.
                        sv.Cells[4, 1].Text = ls[0].JFRMC;
                        sv.Cells[4, 9].Text = ls[0].JFRSBH;
                        sv.Cells[sv.RowCount - 2, 3].Text = ls[0].JBRQZ;
                        sv.Cells[sv.RowCount - 2, 7].Text = ls[0].JBRSFZH;
                        sv.Cells[sv.RowCount - 2, 11].Text = ls[0].DLJGQZ;

                        // Data rows on this form also start at row 7.
                        for (int i = 0; i < ls.Count; i++)
                        {
                            if (!sv.Cells[i + 7, 0].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 0].Text = ls[i].BKJHXSQYMC;
                            }

                            if (!sv.Cells[i + 7, 1].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 1].Text = ls[i].BKJHXSQYSBM;
                            }
                            if (!sv.Cells[i + 7, 2].Text.Trim().Contains("--"))
                            {
                                // The month value stays a plain string both here and on save, so
                                // this column has no date conversion.
                                sv.Cells[i + 7, 2].Text = ls[i].YF1;
                            }
                            if (!sv.Cells[i + 7, 3].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 3].Text = ls[i].DYJQPJXSJG.ToString();
                            }
                            if (!sv.Cells[i + 7, 4].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 4].Text = ls[i].ZSBZ.ToString();
                            }
                            if (!sv.Cells[i + 7, 5].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 5].Text = ls[i].SSKCS.ToString();
                            }
                            if (!sv.Cells[i + 7, 6].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 6].Text = ls[i].XSSL.ToString();
                            }
                            if (!sv.Cells[i + 7, 7].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 7].Text = ls[i].YPJMYHL.ToString();
                            }
                            if (!sv.Cells[i + 7, 8].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 8].Text = ls[i].BQYNFE.ToString();
                            }
                            if (!sv.Cells[i + 7, 9].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 9].Text = ls[i].JMFE.ToString();
                            }
                            if (!sv.Cells[i + 7, 10].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 10].Text = ls[i].JMXZMC.ToString();
                            }
                            if (!sv.Cells[i + 7, 11].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 11].Text = ls[i].BQYJFE.ToString();
                            }
                            if (!sv.Cells[i + 7, 12].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 7, 12].Text = ls[i].BQYBTFE.ToString();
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
        }
        //非税收入-油价调控风险准备金申报表
        private void LoadOD_FSSRSB_YJTKFXZBJSBB(SheetView sv)
        {
            string sq = GetSq();
            sv.Cells[3, 0].Text = OD_SB_Date.SeasonSpanString_Feikuan;

            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 1603, sq);

            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //赋值
                IList<OD_FSSRSB_YJTKFXZBJSBB> ls = BLLInstance.CreateOD_FSSRSB_YJTKFXZBJSBB().GetModelList("BXH=" + model.BXH);
                    if (ls.Count > 0)
                    {
                        // Two template data rows here as well, and only the surplus rows are
                        // added.
                        for (int i = 0; i < ls.Count - 2; i++)
                        {
                            tsbAddLineOD_FSSRSB_YJTKFXZBJSBB();
                        }
                        // The payer name is in column 2 on this form, not column 1, and the signer
                        // is read from column 1 of the RowCount-2 row. Check_Data and
                        // SaveOD_FSSRSB_YJTKFXZBJSBB use these same positions, so a template
                        // change must update all three.
                        sv.Cells[4, 2].Text = ls[0].JFRMC;
                        sv.Cells[4, 9].Text = ls[0].JFRSBH;
                        sv.Cells[sv.RowCount - 2, 1].Text = ls[0].JBRQZ;
                        sv.Cells[sv.RowCount - 2, 7].Text = ls[0].JBRSFZH;
                        sv.Cells[sv.RowCount - 2, 11].Text = ls[0].DLJGQZ;

                        // This form has one more header row, so its data rows start at row 8, not
                        // 7.
                        for (int i = 0; i < ls.Count; i++)
                        {
                            if (!sv.Cells[i + 8, 0].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 8, 0].Text = ls[i].SSCPYSCJYQYMC;
                            }

                            if (!sv.Cells[i + 8, 1].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 8, 1].Text = ls[i].SSCPYSCJYQYSBH;
                            }
                            if (!sv.Cells[i + 8, 2].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 8, 2].Text = ls[i].ZSPMMC;
                            }
                            if (!sv.Cells[i + 8, 3].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 8, 3].Text = ls[i].ZSZMMC;
                            }
                            if (!sv.Cells[i + 8, 4].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 8, 4].Text = ls[i].TJCKQQ1.ToString();
                            }
                            if (!sv.Cells[i + 8, 5].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 8, 5].Text = ls[i].TJCKQZ1.ToString();
                            }
                            if (!sv.Cells[i + 8, 6].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 8, 6].Text = ls[i].SSDS.ToString();
                            }
                            if (!sv.Cells[i + 8, 7].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 8, 7].Text = ls[i].ZSBZ.ToString();
                            }
                            if (!sv.Cells[i + 8, 8].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 8, 8].Text = ls[i].BQYNFE.ToString();
                            }
                            if (!sv.Cells[i + 8, 9].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 8, 9].Text = ls[i].JMFE.ToString();
                            }
                            if (!sv.Cells[i + 8, 10].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 8, 10].Text = ls[i].JMXZMC.ToString();
                            }
                            if (!sv.Cells[i + 8, 11].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 8, 11].Text = ls[i].BQYJFE.ToString();
                            }
                            if (!sv.Cells[i + 8, 12].Text.Trim().Contains("--"))
                            {
                                sv.Cells[i + 8, 12].Text = ls[i].BQYBTFE.ToString();
                            }
                        }
                    }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                //加载申报表数据
                LoadSQSJ();
            }
        }

       
        #region 数据检查-本表填报，计算关系检查

        /// <summary>
        /// Always passes. It only commits the cell being edited, so later reads see the typed
        /// value.
        /// </summary>
        bool Check_DataBJandSQ(SheetView sv)
        {
            fpSpread1.StopCellEditing();
            return true;
        }
        /// <summary>
        /// Runs the required-field and format checks for whichever of the three forms sv holds. It
        /// shows a warning and returns false at the first failure, and the save then stops. A sheet
        /// whose Tag matches none of the three forms is passed without checks. The row ranges
        /// follow each form's layout: rows 7 to RowCount-7 on the general form, 7 to RowCount-6 on
        /// the petroleum form and 8 to RowCount-6 on the oil-price form.
        /// </summary>
        bool Check_Data(SheetView sv)
        {
            // Ends the current edit first, so a value still in the editor is included in the
            // checks.
            fpSpread1.StopCellEditing();
            try
            {

                #region 非税通用

                // The enum value is compared as an int with sv.Tag, so the Tag must be a boxed int
                // equal to the form number, or the cast throws.
                if ((int)sv.Tag == (int)Pelbevio.eTax.OnlineDeclare.BLLFactory.EnumOD_BB_BDH.FSSRSB_FSSRTYSBB)
                {
                    //非税-非税收入通用申报表
                    //校验必填项
                    if (string.IsNullOrEmpty(sv.Cells[4, 1].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("“缴费人名称”不能为空,保存失败");
                        return false;
                    }
                    //后加校验规则
                    if (string.IsNullOrEmpty(sv.Cells[4, 12].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("“缴费人识别号（统一社会信用代码）”不能为空,保存失败");
                        return false;
                    }

                    // The identifier must be 15, 18 or 20 characters, digits and upper-case
                    // letters only, as the message states.
                    if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, 4, 12, 1))
                    {
                        MessageEx.ShowWarnMsg("“缴费人识别号（统一社会信用代码）”不符合验证规则,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }

                    //行
                    for (int i = 7; i <= sv.RowCount - 7; i++)
                    {
                        if (string.IsNullOrEmpty(sv.Cells[i, 0].Text.Trim()))
                        {
                            // The message shows a 1-based row number (i + 1) to match what the
                            // user sees.
                            MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“征收项目”不能为空,保存失败");
                            return false;
                        }
                        if (string.IsNullOrEmpty(sv.Cells[i, 1].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“征收品目”不能为空,保存失败");
                            return false;
                        }
                        if (string.IsNullOrEmpty(sv.Cells[i,3].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“费款所属期起”不能为空,保存失败");
                            return false;
                        }
                        if (string.IsNullOrEmpty(sv.Cells[i,4].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“费款所属期止”不能为空,保存失败");
                            return false;
                        }
                        // Validation goes through rows 7 to RowCount-7, so on a 16-row sheet rows
                        // 7, 8 and 9 are checked. The general-form branch of the Change handler
                        // totals over this same range.
                        decimal gs1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                        // A reduction amount above zero needs a reduction nature. Zero or an empty
                        // amount needs none.
                        if (gs1 > 0 && string.IsNullOrEmpty(sv.Cells[i, 13].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“减免费额>0时”，对应“减免性质”不能为空,保存失败");
                            return false;
                        }
                    }
                }
                #endregion


                #region 石油特别收益金
                // The petroleum form keeps its identifier in column 9, and its data rows end one
                // row lower than on the general form, at RowCount-6.
                if ((int)sv.Tag == (int)Pelbevio.eTax.OnlineDeclare.BLLFactory.EnumOD_BB_BDH.SYTBSYJS)
                {
                    //校验必填项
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

                    if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, 4, 9, 1))
                    {
                        MessageEx.ShowWarnMsg("“缴费人识别号（统一社会信用代码）”不符合验证规则,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }

                    //行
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
                        decimal gs2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                        // On this form the reduction amount is column 9 and the reduction nature
                        // is column 10. Column 10 is also the column where the click handler opens
                        // the picker.
                        if (gs2 > 0 && string.IsNullOrEmpty(sv.Cells[i, 10].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“减免费额>0时”，对应“减免性质”不能为空,保存失败");
                            return false;
                        }
                    }
                }
                #endregion

                #region 油价风险收益金
                // Data rows on the oil-price form start at row 8 because it has one more header
                // row. Besides the two enterprise fields, the product item and both window dates
                // are required here, but the sub-item in column 3 is not.
                if ((int)sv.Tag == (int)Pelbevio.eTax.OnlineDeclare.BLLFactory.EnumOD_BB_BDH.YJTKFXZBJS)
                {
                    //校验必填项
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

                    if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, 4, 9, 1))
                    {
                        MessageEx.ShowWarnMsg("“缴费人识别号（统一社会信用代码）”不符合验证规则,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }

                    //行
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
                        decimal gs3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                        if (gs3 > 0 && string.IsNullOrEmpty(sv.Cells[i, 10].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“减免费额>0时”，对应“减免性质”不能为空,保存失败");
                            return false;
                        }
                    }
                }
                #endregion
                
               

            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" resets the stack trace to this line, so logs point
                // here rather than at the failing cell read.
                throw ex;
            }

            // Reached when every check of the matching form has passed, or when the sheet Tag
            // matches none of the three forms.
            return true;
        }
        #endregion

        #region 数据操作

        /// <summary>
        /// Activates each sheet in turn so that its stored data is loaded, and then validates every
        /// sheet whose data is loaded. If all checks pass, it clears each sheet's editing flag and
        /// reports success. The first validation failure shows the failing sheet and ends the
        /// method before any flag is cleared.
        /// </summary>
        private void Save_SB_All()
        {
            //加载进度条
            frmProgress pro = new frmProgress();
            try
            {
                //提示正在保存
                pro = new frmProgress()
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };

                #region 直接对FpSpread1循环，解决MAC上不能保存的问题
                //循环保存打开的报表
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Percentage of sheets done. Integer division, so with 3 sheets the bar shows
                    // 0, 33, 66.
                    pro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The label uses pubXMLFileLst[i], so it assumes the list order matches the
                    // sheet order.
                    pro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Setting the click flag and activating each sheet forces Load_SB_Data to
                        // run for it. Sheets that were never opened then have their stored data
                        // before validation.
                        fpSpread1_SheetTabClick(null, null);
                        // Setting ActiveSheet moves the user's view as a side effect, so the last
                        // sheet is left active when this loop finishes.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                pro.Close();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Only sheets whose data has been loaded are validated. FirstOrDefault returns
                    // null if a sheet Tag has no entry in the list.
                    var pp = pubXMLFileLst.FirstOrDefault(temp => temp.OD_BB_BXX.BDH == Convert.ToInt32(fpSpread1.Sheets[i].Tag));
                    if (!pp.IsLoadData) continue;
                    //校对数据
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        // On the first sheet that fails, that sheet is shown and saving stops.
                        // Sheets after it are not checked.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                pro = new frmProgress()
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };
                pro.Show();
                //循环保存打开的报表
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress again uses integer division. In this pass the label comes from the
                    // sheet's own SheetName, not from the report list.
                    pro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    pro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    // This pass only clears the editing flags. The save methods for the individual
                    // forms are not called from here.
                    FpSOperater.Write_IsEditing(pubXMLFileLst,
                        Convert.ToInt32(fpSpread1.Sheets[i].Tag), false);
                }
                pro.Close();
                // Activate brings this window back to the front after the progress window closes,
                // before the success message is shown.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
                #endregion
            }
            catch (Exception ex)
            {
                // Closes whichever progress window pro refers to when the exception happens,
                // either the first one or the one created for the flag pass.
                pro.Close();
                Pelbevio.eTax.Common.Utility.Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // The log entry is written even when saving failed or stopped at a validation error.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-全部保存数据");
        }

        #region 非税收入

        /// <summary>
        /// 保存-非税收入通用申报表
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_FSSRSB_FSSRTYSBB(SheetView sv)
        {
            // The form number comes from the enum and must equal the 1601 that the loader uses, or
            // the loader and this method look for different header records.
            int bdh = (int)EnumOD_BB_BDH.FSSRSB_FSSRTYSBB;
            string sq = GetSq();
            // There is one header record per taxpayer, form number and period. Its BXH key links
            // the detail rows.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            if (null == model)
            {
                // A new header starts with empty JZSJ and QSSJ text and the current formula state.
                // The values are set again below, so a new header and an existing one end up the
                // same.
                model = new OD_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    JZSJ = String.Empty,
                    QSSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(model);
                // The header is fetched again after Add to get the BXH assigned on insert. The
                // object passed to Add is not relied on for it.
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                    bdh, sq);
            }
            // If the header still cannot be found after Add, no detail rows are written, but the
            // operation log entry at the end is still added.
            if (null != model)
            {
                // Entry time and formula state are refreshed on every save, whether the header is
                // new or already existed.
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                //单位信息，按bxh删除，再新增
                List<OD_FSSRSB_FSSRTYSBB> item = new List<OD_FSSRSB_FSSRTYSBB>();
                // LC numbers the rows from 1, and row LC sits at sheet row LC+6. With the minimum
                // of 14 rows, LC runs 1 to 2, which are rows 7 and 8.
                for (int i = 1; i <= sv.RowCount - 12; i++)
                {
                    OD_FSSRSB_FSSRTYSBB fs = new OD_FSSRSB_FSSRTYSBB();
                    fs.BXH = model.BXH;
                    fs.LC = i;
                    // The payer name and identifier are copied onto every detail row as well. The
                    // loader reads them back from the first row of the list.
                    fs.JFRMC = sv.Cells[4,1].Text.Trim();
                    fs.JFRSBH=sv.Cells[4,12].Text.Trim();
                    // A cell holding a "--" placeholder is skipped, so the matching property keeps
                    // its default value on the new detail object.
                    if (!sv.Cells[i + 6, 0].Text.Trim().Contains("--"))
                    {
                        fs.ZSXMMC = sv.Cells[i + 6, 0].Text.Trim();
                        if (!string.IsNullOrEmpty(sv.Cells[i + 6, 0].Text.Trim()))
                        {
                            // The chosen text is "code name". The part before the first space is
                            // stored as the code, and the full text as the name.
                            string[] str = sv.Cells[i + 6, 0].Text.Trim().Split(' ');
                            // For example, the text "A01 Sample" stores "A01" as the code and the
                            // whole text as the name. Text with no space stores the same text as
                            // both code and name.
                            fs.ZSXMDM = str[0];
                        }
                        else
                        {
                            // An empty cell stores an empty code, not null.
                            fs.ZSXMDM = "";
                        }
                    }
                    if (!sv.Cells[i + 6, 1].Text.Trim().Contains("--"))
                    {
                        fs.ZSPMMC = sv.Cells[i + 6, 1].Text.Trim();
                        if (!string.IsNullOrEmpty(sv.Cells[i + 6, 1].Text.Trim()))
                        {
                            string[] str = sv.Cells[i + 6, 1].Text.Trim().Split(' ');
                            fs.ZSPMDM = str[0];
                        }
                        else
                        {
                            fs.ZSPMDM = "";
                        }
                    }
                    if (!sv.Cells[i + 6, 2].Text.Trim().Contains("--"))
                    {
                        fs.ZSZMMC = sv.Cells[i + 6, 2].Text.Trim();
                        if (!string.IsNullOrEmpty(sv.Cells[i + 6, 2].Text.Trim()))
                        {
                            string[] str = sv.Cells[i + 6, 2].Text.Trim().Split(' ');
                            fs.ZSZMDM = str[0];
                        }
                        else
                        {
                            fs.ZSZMDM = "";
                        }
                    }
                    if (!sv.Cells[i + 6, 3].Text.Trim().Contains("--"))
                    {
                        // GetDatetimeFromCellText2 turns the period start text into the stored
                        // value. The loader writes that value back with ToString on the next load.
                        fs.FKSSQQ1 = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 6, 3].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 4].Text.Trim().Contains("--"))
                    {
                        fs.FKSSQZ1 = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 6, 4].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 5].Text.Trim().Contains("--"))
                    {
                        fs.YJFJS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 6].Text.Trim().Contains("--"))
                    {
                        fs.YJFJSJCE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 7].Text.Trim().Contains("--"))
                    {
                        fs.JFYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 7].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 8].Text.Trim().Contains("--"))
                    {
                        fs.ZSBZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 8].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 9].Text.Trim().Contains("--"))
                    {
                        fs.KCS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 9].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 10].Text.Trim().Contains("--"))
                    {
                        fs.ZSBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 10].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 11].Text.Trim().Contains("--"))
                    {
                        fs.BQYNFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 11].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 12].Text.Trim().Contains("--"))
                    {
                        fs.JMFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 12].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 13].Text.Trim().Contains("--"))
                    {
                        // The reduction nature uses the same split as the picker columns above:
                        // the code is the part before the first space.
                        fs.JMXZMC = sv.Cells[i + 6, 13].Text.Trim();
                        if (!string.IsNullOrEmpty(sv.Cells[i + 6, 13].Text.Trim()))
                        {
                            string[] str = sv.Cells[i + 6, 13].Text.Trim().Split(' ');
                            fs.JMXZDM = str[0];
                        }
                        else
                        {
                            fs.JMXZDM = "";
                        }
                    }
                    if (!sv.Cells[i + 6, 14].Text.Trim().Contains("--"))
                    {
                        fs.BQYJFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 14].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 15].Text.Trim().Contains("--"))
                    {
                        fs.BQYBTFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 15].Text.Trim());
                    }

                    // Footer fields are copied onto every detail row, which is why the loader
                    // reads them back from the first row only.
                    fs.ZGDWMC = sv.Cells[sv.RowCount - 5, 2].Text.Trim();
                    fs.ZGDWSBH = sv.Cells[sv.RowCount - 5, 7].Text.Trim();
                    fs.BZ = sv.Cells[sv.RowCount - 5, 12].Text.Trim();
                    fs.JBRQZ = sv.Cells[sv.RowCount - 2, 3].Text.Trim();
                    fs.JBRSFZH = sv.Cells[sv.RowCount - 2, 9].Text.Trim();
                    fs.DLJGQZ = sv.Cells[sv.RowCount - 2, 14].Text.Trim();
                    item.Add(fs);
                }
                // Any cell still being edited is committed before the replace.
                fpSpread1.StopCellEditing();
                // Deletes all detail rows for this BXH and inserts the new list, so rows the user
                // has removed are not kept.
                BLLInstance.CreateOD_FSSRSB_FSSRTYSBB().DeleteAddTran(model.BXH, item);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("非税收入申报-非税收入通用申报表-保存数据");
        }
        
        /// <summary>
        /// 保存-石油特别收益金申报表
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_FSSRSB_SYTBSYJSBB(SheetView sv)
        {
            // Follows the same sequence as the general form: find or create the header, refresh
            // it, then replace all its detail rows. It is keyed by the SYTBSYJS form number and
            // the season period, and only the columns and the row count differ.
            int bdh = (int)EnumOD_BB_BDH.SYTBSYJS;
            string sq = GetSq();
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            if (null == model)
            {
                model = new OD_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    JZSJ = String.Empty,
                    QSSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(model);
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                    bdh, sq);
            }
            if (null != model)
            {
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                //单位信息，按bxh删除，再新增
                List<OD_FSSRSB_SYTBSYJSBB> item = new List<OD_FSSRSB_SYTBSYJSBB>();
                // With the minimum of 13 rows, LC runs 1 to 2, which are rows 7 and 8.
                for (int i = 1; i <= sv.RowCount - 11; i++)
                {
                    OD_FSSRSB_SYTBSYJSBB fs = new OD_FSSRSB_SYTBSYJSBB();
                    fs.BXH = model.BXH;
                    fs.LC = i;
                    fs.JFRMC = sv.Cells[4, 1].Text.Trim();
                    fs.JFRSBH = sv.Cells[4, 9].Text.Trim();
                    if (!sv.Cells[i + 6, 0].Text.Trim().Contains("--"))
                    {
                        // The enterprise name, the identifier and the month are stored as plain
                        // text, with no code split.
                        fs.BKJHXSQYMC = sv.Cells[i + 6, 0].Text.Trim();
                    }
                    if (!sv.Cells[i + 6, 1].Text.Trim().Contains("--"))
                    {
                        fs.BKJHXSQYSBM = sv.Cells[i + 6, 1].Text.Trim();
                    }
                    if (!sv.Cells[i + 6, 2].Text.Trim().Contains("--"))
                    {
                        fs.YF1 = sv.Cells[i + 6, 2].Text.Trim();
                    }
                    if (!sv.Cells[i + 6, 3].Text.Trim().Contains("--"))
                    {
                        fs.DYJQPJXSJG = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 3].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 4].Text.Trim().Contains("--"))
                    {
                        fs.ZSBZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 4].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 5].Text.Trim().Contains("--"))
                    {
                        fs.SSKCS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 6].Text.Trim().Contains("--"))
                    {
                        fs.XSSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 7].Text.Trim().Contains("--"))
                    {
                        fs.YPJMYHL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 7].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 8].Text.Trim().Contains("--"))
                    {
                        fs.BQYNFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 8].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 9].Text.Trim().Contains("--"))
                    {
                        fs.JMFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 9].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 10].Text.Trim().Contains("--"))
                    {
                        fs.JMXZMC = sv.Cells[i + 6, 10].Text.Trim();
                        if (!string.IsNullOrEmpty(sv.Cells[i + 6, 10].Text.Trim()))
                        {
                            string[] str = sv.Cells[i + 6, 10].Text.Trim().Split(' ');
                            fs.JMXZDM = str[0];
                        }
                        else
                        {
                            fs.JMXZDM = "";
                        }
                    }
                    if (!sv.Cells[i + 6, 11].Text.Trim().Contains("--"))
                    {
                        fs.BQYJFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 11].Text.Trim());
                    }
                    if (!sv.Cells[i + 6, 12].Text.Trim().Contains("--"))
                    {
                        fs.BQYBTFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6,12].Text.Trim());
                    }
                    fs.JBRQZ = sv.Cells[sv.RowCount - 2, 3].Text.Trim();
                    fs.JBRSFZH = sv.Cells[sv.RowCount - 2, 7].Text.Trim();
                    fs.DLJGQZ = sv.Cells[sv.RowCount - 2, 11].Text.Trim();
                    item.Add(fs);
                }
                fpSpread1.StopCellEditing();
                BLLInstance.CreateOD_FSSRSB_SYTBSYJSBB().DeleteAddTran(model.BXH, item);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("非税收入申报-石油特别收益金申报表-保存数据");
        }

        /// <summary>
        /// 保存-油价调控风险准备金申报表
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_FSSRSB_YJTKFXZBJSBB(SheetView sv)
        {
            // Same sequence of header first, then detail replacement, as the other two save
            // methods, keyed by form number YJTKFXZBJS and the season period.
            int bdh = (int)EnumOD_BB_BDH.YJTKFXZBJS;
            string sq = GetSq();
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            if (null == model)
            {
                model = new OD_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    JZSJ = String.Empty,
                    QSSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(model);
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                    bdh, sq);
            }
            if (null != model)
            {
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                //单位信息，按bxh删除，再新增
                List<OD_FSSRSB_YJTKFXZBJSBB> item = new List<OD_FSSRSB_YJTKFXZBJSBB>();
                // Data rows here start one row lower: LC 1 is row 8. With the minimum of 14 rows,
                // LC runs 1 to 2, which are rows 8 and 9.
                for (int i = 1; i <= sv.RowCount - 12; i++)
                {
                    OD_FSSRSB_YJTKFXZBJSBB fs = new OD_FSSRSB_YJTKFXZBJSBB();
                    fs.BXH = model.BXH;
                    fs.LC = i;
                    fs.JFRMC = sv.Cells[4, 2].Text.Trim();
                    fs.JFRSBH = sv.Cells[4, 9].Text.Trim();
                    if (!sv.Cells[i+7, 0].Text.Trim().Contains("--"))
                    {
                        fs.SSCPYSCJYQYMC = sv.Cells[i+7, 0].Text.Trim();
                    }
                    if (!sv.Cells[i+7, 1].Text.Trim().Contains("--"))
                    {
                        fs.SSCPYSCJYQYSBH = sv.Cells[i+7, 1].Text.Trim();
                    }
                    if (!sv.Cells[i+7, 2].Text.Trim().Contains("--"))
                    {
                        fs.ZSPMMC = sv.Cells[i + 7, 2].Text.Trim();
                        if (!string.IsNullOrEmpty(sv.Cells[i + 7, 2].Text.Trim()))
                        {
                            string[] str = sv.Cells[i + 7, 2].Text.Trim().Split(' ');
                            fs.ZSPMDM = str[0];
                        }
                        else
                        {
                            fs.ZSPMDM = "";
                        }
                    }
                    if (!sv.Cells[i+7, 3].Text.Trim().Contains("--"))
                    {
                        fs.ZSZMMC = sv.Cells[i + 7, 3].Text.Trim();
                        if (!string.IsNullOrEmpty(sv.Cells[i + 7, 3].Text.Trim()))
                        {
                            string[] str = sv.Cells[i + 7, 3].Text.Trim().Split(' ');
                            fs.ZSZMDM = str[0];
                        }
                        else
                        {
                            fs.ZSZMDM = "";
                        }
                    }
                    if (!sv.Cells[i+7, 4].Text.Trim().Contains("--"))
                    {
                        fs.TJCKQQ1 = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i+7, 4].Text.Trim());
                    }
                    if (!sv.Cells[i+7, 5].Text.Trim().Contains("--"))
                    {
                        fs.TJCKQZ1 = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i+7, 5].Text.Trim());
                    }
                    if (!sv.Cells[i + 7, 6].Text.Trim().Contains("--"))
                    {
                        fs.SSDS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+7, 6].Text.Trim());
                    }
                    if (!sv.Cells[i + 7, 7].Text.Trim().Contains("--"))
                    {
                        fs.ZSBZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 7].Text.Trim());
                    }
                    if (!sv.Cells[i + 7, 8].Text.Trim().Contains("--"))
                    {
                        fs.BQYNFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 8].Text.Trim());
                    }
                    if (!sv.Cells[i+7, 9].Text.Trim().Contains("--"))
                    {
                        fs.JMFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 9].Text.Trim());
                    }
                    if (!sv.Cells[i+7, 10].Text.Trim().Contains("--"))
                    {
                        fs.JMXZMC = sv.Cells[i + 7, 10].Text.Trim();
                        if (!string.IsNullOrEmpty(sv.Cells[i + 7, 10].Text.Trim()))
                        {
                            string[] str = sv.Cells[i + 7, 10].Text.Trim().Split(' ');
                            fs.JMXZDM = str[0];
                        }
                        else
                        {
                            fs.JMXZDM = "";
                        }
                    }
                    if (!sv.Cells[i + 7, 11].Text.Trim().Contains("--"))
                    {
                        fs.BQYJFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 11].Text.Trim());
                    }
                    if (!sv.Cells[i + 7, 12].Text.Trim().Contains("--"))
                    {
                        fs.BQYBTFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7,12].Text.Trim());
                    }
                    fs.JBRQZ = sv.Cells[sv.RowCount - 2, 1].Text.Trim();
                    fs.JBRSFZH = sv.Cells[sv.RowCount - 2, 7].Text.Trim();
                    fs.DLJGQZ = sv.Cells[sv.RowCount - 2, 11].Text.Trim();
                    item.Add(fs);
                }
                fpSpread1.StopCellEditing();
                BLLInstance.CreateOD_FSSRSB_YJTKFXZBJSBB().DeleteAddTran(model.BXH, item);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("非税收入申报-油价调控风险准备金申报表-保存数据");
        }
        #endregion

        #endregion

        #region Form和FarPoint事件
        /// <summary>
        /// 加载事件
        /// </summary>
        private void frmOD_FSSRSB_Load(object sender, EventArgs e)
        {
            // Sets only the caption and the toolbar state. The report list, the sheets and the
            // data are loaded in the Shown handler.
            this.Text="非税收入申报";
            tsbExtrSvr.Visible = true;

            // The reduction-code picker button and its help button are hidden for these forms.
            tsbJmXZDMXZ.Visible = false;
            tsbJmHelp.Visible = false;
            //绑定DataGridView
            dgvBXX.AutoGenerateColumns = false;
            // The grid columns are defined in the designer, so automatic column generation is
            // turned off for both grids before any data is bound.
            dgvSHJG.AutoGenerateColumns = false;

                // These lines run after the earlier Visible = true, so tsbExtrSvr always ends up
                // hidden.
                tsbFeedback.Visible = false;
                tsbExtrSvr.Visible = false;

            //默认不显示填报说明栏
            scTBSM.Panel2Collapsed = true;
            // Integer arithmetic: with a height of 413 this gives 413/3*2 = 274.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
        }

        private void frmOD_FSSRSB_Shown(object sender, EventArgs e)
        {
            // Runs first. If the eligibility call fails, the form closes before any sheets are
            // built.
            sfzdsy();
            // The report list has to exist before LoadSpreadSheetEx builds the sheets from it. The
            // true argument here differs from the false passed after a re-selection.
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            
            // The flag lets the forced activation below go through. ActiveSheetChanged ignores
            // calls when it is false.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            // The null event arguments skip every total recalculation except the oil-price form,
            // which has no null check.
            fpSpread1_Change(null, null);
        }

        /// <summary>
        /// Gate shared by the tab-click, save, export, select-sheet and Shown paths and the
        /// ActiveSheetChanged handler. It is set just before a reload is wanted and cleared inside
        /// the handler, so any new code that switches sheets must set it first to get a reload.
        /// </summary>
        public bool bIsClickSheet = false;

        /// <summary>
        /// FarPoint单击单元格事件
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // Every click is refused when the tax type is not editable (for example after
            // declaration), and the helper shows the message.
            if (!OD_SB_Declare.FxIfCanEditMsg(Convert.ToInt32(EnumOD_SB_SZLB.FSSRSBB))) { return; }
            SheetView sv = fpSpread1.ActiveSheet;
            try
            {

                #region 非税收入-非税收入通用申报表
                // The sheet Tag decides which form's picker column applies. When the handler is
                // called directly, e is null and no picker opens.
                if ((int)fpSpread1.ActiveSheet.Tag == 1601)
                {
                    if (e != null)
                    {
                        // Only column 13 in the data rows opens the reduction-nature picker, which
                        // writes the value back into that cell.
                        if (e.Column == 13 && e.Row >= 7 && e.Row <= sv.RowCount - 7)//减免性质
                        {
                            // The picker receives the spread and the clicked cell so that it can
                            // write the chosen value into that cell. ShowDialog blocks until the
                            // picker closes.
                            frmOD_BB_ComLst comLst = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                            comLst.Owner = this;
                            comLst.ShowDialog();
                        }
                    }
                }
                #endregion

                #region 非税收入-石油特别收益金申报表
                if ((int)fpSpread1.ActiveSheet.Tag == 1602)
                {
                    if (e != null)
                    {
                        // On the petroleum form the picker column is 10, and the data rows end at
                        // RowCount-6.
                        if (e.Column == 10 && e.Row >= 7 && e.Row <= sv.RowCount - 6)//减免性质
                        {
                            frmOD_BB_ComLst comLst = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                            comLst.Owner = this;
                            comLst.ShowDialog();
                        }
                    }
                }
                #endregion

                #region 非税收入-油价调控风险准备金申报表
                if ((int)fpSpread1.ActiveSheet.Tag == 1603)
                {
                    if (e != null)
                    {
                        // Oil-price data rows start at row 8, so a click on row 7 of column 10
                        // does not open the picker.
                        if (e.Column == 10 && e.Row >= 8 && e.Row <= sv.RowCount - 6)//减免性质
                        {
                            frmOD_BB_ComLst comLst = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                            comLst.Owner = this;
                            comLst.ShowDialog();
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" resets the stack trace to this line.
                throw ex;
            }
           
        }


        void setCpmcdm(SheetView sv)
        {
        }

        /// <summary>
        /// 单元格内容改变事件，重算合计行
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // Each branch writes totals only while tsbFormula is checked. With checking off, the
            // total cells keep whatever they held before.
            SheetView sv = fpSpread1.ActiveSheet;
            #region 非税收入-非税收入通用申报表
            if ((int)fpSpread1.ActiveSheet.Tag == 1601)
            {
                if (e != null)
                {
                    // Recalculates only when a money column (5 or higher) in a data row changed.
                    // The totals go into row RowCount-6, directly under the data rows.
                    if (e.Column >= 5 && e.Row >= 7 && e.Row <= sv.RowCount - 7)
                    {
                        if (tsbFormula.Checked)
                        {
                            // Columns 7, 11, 12, 14 and 15 are summed over every data row. With
                            // two rows holding 100 and 50 in column 11, the total cell in that
                            // column gets 150.
                            decimal value_HJ11 = 0, value_HJ15 = 0,
                                value_HJ16 = 0, value_HJ18 = 0, value_HJ19 = 0;
                            for (int i = 7; i <= sv.RowCount - 7; i++)
                            {
                                value_HJ11 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                                value_HJ15 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                                value_HJ16 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                                value_HJ18 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                                value_HJ19 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 15].Text);
                            }
                            // Totals are written with decimal ToString, so the number of decimals
                            // follows the summed values. For example, 1.50 plus 2.5 is written as
                            // 4.00.
                            sv.Cells[sv.RowCount - 6, 7].Text = value_HJ11.ToString();
                            sv.Cells[sv.RowCount - 6, 11].Text = value_HJ15.ToString();
                            sv.Cells[sv.RowCount - 6, 12].Text = value_HJ16.ToString();
                            sv.Cells[sv.RowCount - 6, 14].Text = value_HJ18.ToString();
                            sv.Cells[sv.RowCount - 6, 15].Text = value_HJ19.ToString();
                        }
                    }
                }
            }
            #endregion

            #region 非税收入-石油特别收益金申报表
            if ((int)fpSpread1.ActiveSheet.Tag == 1602)
            {
                if (e != null)
                {
                    // The totals for this form are in row RowCount-5, directly under its data
                    // rows, which end at RowCount-6.
                    if (e.Column >= 8 && e.Row >= 7 && e.Row <= sv.RowCount - 6)
                    {
                        if (tsbFormula.Checked)
                        {
                            decimal value_HJ12 = 0, value_HJ13 = 0,
                                value_HJ15 = 0, value_HJ16 = 0;
                            // Columns 8, 9, 11 and 12 of the petroleum data rows are summed. These
                            // are the columns at or after the guard's first money column.
                            for (int i = 7; i <= sv.RowCount - 6; i++)
                            {
                                value_HJ12 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                                value_HJ13 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                                value_HJ15 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                                value_HJ16 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                            }
                            sv.Cells[sv.RowCount - 5, 8].Text = value_HJ12.ToString();
                            sv.Cells[sv.RowCount - 5, 9].Text = value_HJ13.ToString();
                            sv.Cells[sv.RowCount - 5, 11].Text = value_HJ15.ToString();
                            sv.Cells[sv.RowCount - 5, 12].Text = value_HJ16.ToString();
                        }
                    }
                }
            }
            #endregion

            #region 非税收入-油价调控风险准备金申报表
            // Unlike the other two forms, the change arguments are not checked here, so any change
            // on this sheet recalculates its totals.
            if ((int)fpSpread1.ActiveSheet.Tag == 1603)
            {
                // The try only logs failures, so an error while totalling the oil-price sheet
                // never reaches whoever raised the change.
                try
                {
                    if (tsbFormula.Checked)
                    {
                        decimal value_HJ12 = 0, value_HJ13 = 0,
                            value_HJ15 = 0, value_HJ16 = 0;
                        for (int i = 8; i <= sv.RowCount - 6; i++)
                        {
                            value_HJ12 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                            value_HJ13 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                            value_HJ15 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                            value_HJ16 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                        }
                        sv.Cells[sv.RowCount - 5, 8].Text = value_HJ12.ToString();
                        sv.Cells[sv.RowCount - 5, 9].Text = value_HJ13.ToString();
                        sv.Cells[sv.RowCount - 5, 11].Text = value_HJ15.ToString();
                        sv.Cells[sv.RowCount - 5, 12].Text = value_HJ16.ToString();
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("非税收入计算和锁表：", ex);
                }
            }
            #endregion
        }

        /// <summary>
        /// 点击按钮
        /// </summary>
        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {

        }

        /// <summary>
        /// 请求更换窗体对象事件
        /// FarPoint存在多个SheetView时，每个SheetView切换时被调用
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Reloads the newly active sheet. Toolbar buttons are set from its Tag, the template
            // and stored data are loaded, and the help text is shown. The sheet is then locked if
            // the month's record for this collection code is already declared.
            SheetView sv = fpSpread1.ActiveSheet;
            if (fpSpread1.ActiveSheet == null)
                return;
            // Only a tab click or an explicit flag set allows the reload below. Programmatic sheet
            // changes are ignored otherwise.
            if (!bIsClickSheet)
                return;
                //判断是否可用导入按钮
                if ((int)(sv.Tag) == 109 || (int)sv.Tag == 118)
                {
                    // Import is offered only for sheet tags 109 and 118. The extract button below
                    // appears only for 802 and 807, which are the two tags tsbExtract_Click
                    // handles.
                    tsbPutin.Visible = true;

                }
                else
                {
                    tsbPutin.Visible = false;
                }
                //判断是否可用提取上期数按钮
                if ((int)(sv.Tag) == 802 || (int)sv.Tag == 807)
                {
                    tsbExtract.Visible=true;
                }
                else
                {
                    tsbExtract.Visible=false;
                }

                if ((int)sv.Tag == 118)
                {
                    toolStripButton1.Visible=true;
                }
                else
                {
                    toolStripButton1.Visible=false;
                }

                    // Adding and deleting lines is offered only on the three forms that have
                    // add-line helpers in this class.
                    if((int)sv.Tag == 1601 || (int)sv.Tag == 1602 || (int)sv.Tag == 1603)
                    {
                        tsbAddLine.Visible=true; 
                        tsbDeleteLine.Visible=true;   
                  
                    }
                    else
                    {
                        tsbAddLine.Visible=false;
                        tsbDeleteLine.Visible=false;
                    }
                    if ((int)sv.Tag == 70001 || (int)sv.Tag == 806)
                    {
                        tsbFormula.Visible = false;
                    }
                    else
                    {
                        tsbFormula.Visible = true;
                    }

            // The flag is cleared before loading, so sheet changes made during loading do not run
            // this handler again.
            bIsClickSheet = false;
            // LoadSpreadSheetActiveEx runs before Load_SB_Data, and Load_SB_Data throws unless the
            // entry's template flag is already set.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            //读取未申报报表列表中的数据
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            //加载填报说明
            OD_BB_TBSM.LoadTBSM(txtTBSM, Convert.ToInt32(fpSpread1.ActiveSheet.Tag));

            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            // Locking is based on the month period, while the form data itself is stored under the
            // season period from GetSq.
            string sq = OD_SB_Date.MonthString;
            // Values are quoted through EscapeSql, because the filter is built as SQL text.
            var cwsbl = BLLInstance.CreateOD_SB_SBXX().GetModelList("SBBZ= 1 and NSRSBH='" + EscapeSql(sys_Comp.NSRSBH) + "' and  SSSQ='" + EscapeSql(sq) + "'");
            // A match locks the sheet that is active at this moment. Each further match only locks
            // it again.
            for (int i = 0; i < cwsbl.Count; i++)
            {
                // If any declared record for this period has this collection code, the active
                // sheet is locked.
                if (cwsbl[i].ZSXM_DM == "BDA0610165")
                {
                    FxSbztToLock(fpSpread1, 1);
                }
            }
        }

        /// <summary>
        /// 拼接查询条件时转义单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so that the value stays inside its quoted literal. A null
            // value stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 进入单元格编辑状态事件
        /// </summary>
        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {

        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Only sets the flag. ActiveSheetChanged does the work when the tab switch follows.
            bIsClickSheet = true;
        }

        #region 快捷键点击工具栏

        private void frmOD_FSSRSB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e != null)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape and the toolbar button both go through FullUnFull with the same
                    // tsbFullScreen button, so the two stay in step.
                    tsbFullScreen_Click(null, null);
                }
            }
        }
        #endregion

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        #endregion

        #region 工具栏按钮事件

        /// <summary>
        /// Lets the user change which reports are open. A fresh list is built for the selection
        /// dialog, and the old list is kept for a cancel. On OK, the dialog's list replaces
        /// pubXMLFileLst, the sheets are rebuilt, and the active sheet is reloaded.
        /// </summary>
        private void tsbSelectSheet_Click(object sender, EventArgs e)
        {
            string sq = GetSq();
            //判断可编辑状态
            if (!OD_SB_Declare.FxIfCanEditMsg(Convert.ToInt32(EnumOD_SB_SZLB.FSSRSBB))) { return; }
            //记录选择报表之前的报表
            List<OD_XMLFileInfoEx> pubXMLFileInfoLstChange = new List<OD_XMLFileInfoEx>();
            //弹出表示报表选择的页面
            frmOD_BB_SelEx frmbbsel = new frmOD_BB_SelEx(GetSq());
            // Keeping the old reference lets Cancel restore the previous list with its loaded-data
            // and editing flags exactly as they were.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            frmbbsel.pubXMLFileInfoLst = pubXMLFileLst;
            frmbbsel.pubOD_SB_UISZDM =
                EnumOD_SB_UISZDM.FSSRSB;
            if (frmbbsel.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> pubXMLFileInfoLstNew = frmbbsel.pubXMLFileInfoLst;//新选择的报表
                #region 循环比对，记录新增的报表
                for (int i = 0; i < pubXMLFileInfoLstNew.Count; i++)
                {
                    if (!pubXMLFileInfoLstNew[i].IsVisible)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == pubXMLFileInfoLstNew[i].OD_BB_BXX.BJC)
                        {
                            // This reads pubXMLFileLst[i] with the index of the new list, not the
                            // matched entry j.
                            if (pubXMLFileLst[i].IsVisible == false)
                            {
                                pubXMLFileInfoLstChange.Add(pubXMLFileInfoLstNew[i]);
                                break;//如果已打开，就不进行比对了
                            }
                        }
                    }
                }
                #endregion

                //把选择的报表放入pubXMLFileLst
                pubXMLFileLst = pubXMLFileInfoLstNew;
                // The sheets are rebuilt from the new list. Flags in the new list start as
                // LoadOD_XMLFileInfo set them, so each sheet reads its stored data again on
                // activation.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);

                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }
        /// <summary>
        /// Stores the toggle for the active sheet's report entry and then applies it to the sheet
        /// formulas. The loaders call this with null arguments right after setting Checked, and the
        /// colour shows the state: red when checking is on.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            //保存校验状态到表的属性
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag,tsbFormula.Checked);
            //更改校验状态属性
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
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
        /// Saves only the active sheet. It checks edit permission, commits the edit, validates the
        /// sheet, calls the matching save method and then clears that sheet's editing flag. Other
        /// sheets keep their own editing flags.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            string sq = GetSq();
            if (!OD_SB_Declare.FxIfCanEditMsg(Convert.ToInt32(EnumOD_SB_SZLB.FSSRSBB))) { return; }
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;

            //数据校对
            if (!Check_DataBJandSQ(sv))
            {
                return;
            }
            // Validates only the active sheet, and only that sheet is saved below.
            if (!Check_Data(sv))
                return;
            fpSpread1.StopCellEditing();

            #region 非税收入

            #region 非税收入通用申报表
            if ((int)sv.Tag == (int)Pelbevio.eTax.OnlineDeclare.BLLFactory.EnumOD_BB_BDH.FSSRSB_FSSRTYSBB)
            {
                SaveOD_FSSRSB_FSSRTYSBB(sv);
            }
            #endregion

            #region 石油特别收益金申报表
            if ((int)sv.Tag == (int)Pelbevio.eTax.OnlineDeclare.BLLFactory.EnumOD_BB_BDH.SYTBSYJS)
            {
                SaveOD_FSSRSB_SYTBSYJSBB(sv);
            }
            #endregion

            #region 油价调控风险准备金申报表
            if ((int)sv.Tag == (int)Pelbevio.eTax.OnlineDeclare.BLLFactory.EnumOD_BB_BDH.YJTKFXZBJS)
            {
                SaveOD_FSSRSB_YJTKFXZBJSBB(sv);
            }
            #endregion
            #endregion

            MessageEx.ShowOkMsg("保存成功！");

            // The editing flag is cleared after the save, so Declare no longer reports unsaved
            // data for this sheet.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)sv.Tag, false);
        }

        /// <summary>
        /// 判断窗体是否需要保存
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Part of the form-state interface. The answer comes from the per-entry editing flags,
            // the same flags that Declare checks before it opens.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// Any editor change marks the active sheet as edited. tsbFormula_Click calls this too, so
        /// toggling checking counts as an unsaved change.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            FpSOperater.Write_IsEditing(pubXMLFileLst, Convert.ToInt32(sv.Tag), true);
        }
        public void UpdateSBState()
        {
            // Uses the FSSRSBB tax-type key with the month period, the same key used after
            // declaring.
            FpSOperater.DeclareLocked(fpSpread1, EnumOD_SB_SZLB.FSSRSBB.ToString(), OD_SB_Date.MonthString);
        }
        #endregion

        //保存上期取数数据
        private void SaveSQLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;
        }
        //保存上期取数数据
        private void SaveSQSJ()
        {
            // Commits the current edit and clears the active sheet's editing flag, so IsEditing no
            // longer reports that sheet.
            SheetView sv = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            FpSOperater.Write_IsEditing(pubXMLFileLst, Convert.ToInt32(sv.Tag), false);
        }

        //加载上期取数数据
        private void LoadSQSJ()
        {
            LoadZdsySQSJ_DB();
        }

        #region 增值税一般纳税人删除方法
        private void LoadZdsySQSJ_DB()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            string sq;
            if ((int)sv.Tag == 1601)
            {
                sq = GetSqL();
            }
            if ((int)sv.Tag == 1602)
            {
                sq = GetSqL();
            }
            if ((int)sv.Tag == 1603)
            {
                sq = GetSqL();
            }
        }
        #endregion

        #region FarPoint被锁定时禁用某些功能
        private void fpSpread1_LeaveCell(object sender, FarPoint.Win.Spread.LeaveCellEventArgs e)
        {
        }
        #endregion

        #region 导出事件
        /// <summary>
        /// Activates every sheet in the same way as Save_SB_All, so that each one has its stored
        /// data before export. A failure for one sheet is only logged, while a failure outside that
        /// per-sheet step shows an error and skips the export.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {

            //加载进度条
            frmProgress pro = new frmProgress()
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };
            try
            {
                pro.Show();
                
                //循环保存打开的报表
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    pro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    pro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // The flag is set again for each sheet because ActiveSheetChanged clears
                        // it every time it runs.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                pro.Close();
            }
            catch (Exception ex)
            {
                pro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }

            // The spread is exported together with the window caption that the Load handler set.
            FpSOperater.ExportToExcel(fpSpread1, Text);
        }
        #endregion

        #region 公式校验按钮事件
        /// <summary>
        /// Flips the check state by hand after committing the edit, then marks the active sheet as
        /// edited so the change needs a save.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }
        #endregion

        #region 打印按钮事件
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(this.fpSpread1);
        }
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string sq = String.Empty;
            if (!OD_SB_Declare.FxIfCanEditMsg(Convert.ToInt32(EnumOD_SB_SZLB.FSSRSBB))) { return; }
            // Only an OK answer clears the sheet. Any other answer leaves it unchanged.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == System.Windows.Forms.DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // After the generic clear, column 10 of each data row is emptied. The row range
                // follows the same per-form rule as validation.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);

                SheetView sv = fpSpread1.ActiveSheet;

                #region 非税
                //非税-非税收入通用申报表
                if ((int)sv.Tag == 1601)
                {
                    for (int i = 7; i <= sv.RowCount - 7; i++)
                    {
                        sv.Cells[i, 10].Text = "";
                    }
                }
                //非税-石油特别收益金申报表
                if ((int)sv.Tag == 1602)
                {
                    for (int i = 7; i <= sv.RowCount - 6; i++)
                    {
                        sv.Cells[i, 10].Text = "";
                    }
                }
                //非税-油价调控风险准备金申报表
                if ((int)sv.Tag == 1603)
                {
                    for (int i = 8; i <= sv.RowCount - 6; i++)
                    {
                        sv.Cells[i, 10].Text = "";
                    }
                }
                #endregion
                LoadSQSJ();
            }
        }

        /// <summary>
        /// Works on the active sheet only and visits every cell, whatever the form.
        /// </summary>
        private void ClearData()
        {
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        // Only cells tagged "1", which hold template defaults, are cleared. Other
                        // cells keep their text.
                        if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")//为报表填入默认值的单元格加一个Tag属性值为1
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }
            // Moving the active cell away and back makes the grid refresh. It throws if the active
            // cell is in the last row or column.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }
        #endregion

        #region 填报说明显示
        /// <summary>
        /// The button and the help panel stay in step: checked shows the panel and unchecked
        /// collapses it.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;

            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        #endregion

        #region 鼠标悬停文本自动切换至“√”或“×”
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                // Each bound item is expected to be an OD_SB_SBReport. The name cell combines its
                // BJC and BSM, so BJC "A" with BSM "B" shows as "A(B)".
                OD_SB_SBReport model = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value
                    = string.Format("{0}({1})", model.OD_BB_BXX.BJC, model.OD_BB_BXX.BSM);
                if (model.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (model.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    // Only unsaved rows get red text. Saved rows keep the column's default colour.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }
        #endregion
        #region 来自重点税源2014版

        bool IsAsc(string str)
        {
            // True only if every character is 0-9 or A-Z. Lower case and punctuation fail. An
            // empty string returns true, because 0 matches equal a length of 0.
            int len = str.Length;
            int count = 0;
            for (int i = 0; i < len; i++)
            {
                if ((Strings.Asc(str[i]) >= 48 && Strings.Asc(str[i]) <= 57) ||
                    (Strings.Asc(str[i]) >= 65 && Strings.Asc(str[i]) <= 90))
                {
                    count = count + 1;
                }
            }
            // For example, "ABC123" has six matching characters out of six and returns true, while
            // "abc" has no matches and returns false.
            if (count == len) return true;
            else return false;
        }
        //检查表B列中纳税人识别号数位，如果有一值不符合输入要求，则将该单元格设为活动单元格。
        bool IsFitRule(SheetView sv, int rowStart, int colIndex, int rowEnd, int rowAll)
        {
            // With rowStart 7, rowEnd 6 and 20 rows, rows 7 to 13 are checked, which is seven
            // rows, so rowAll must be 13 for all of them to pass.
            int count = 0;//验证符合规则的次数
            // Checks rows rowStart up to RowCount-rowEnd (exclusive). Each failing cell becomes
            // the active cell, so the last failure is left selected.
            for (int i = rowStart; i < sv.RowCount - rowEnd; i++)
            {
                string nsrsbh = sv.Cells[i, colIndex].Text;
                if ((nsrsbh.Length == 15 || nsrsbh.Length == 18 || nsrsbh.Length == 20) && IsAsc(nsrsbh))
                {
                    count++;
                }
                else
                {
                    sv.SetActiveCell(i, colIndex);
                }
            }
            // Passes only if the number of matches equals RowCount-rowAll, so rowAll has to agree
            // with rowStart and rowEnd.
            if (count == sv.RowCount - rowAll) return true;
            else return false;
        }
        #endregion

        #region 增加行和删除行的方法
        /// <summary>
        /// Commits any edit and then adds one row to whichever of the three forms is active. Unlike
        /// deleting, adding does not recalculate the totals here.
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            if (fpSpread1.ActiveSheet == null)
                return;

            #region 非税
            //非税-非税收入通用申报表
            if ((int)sv.Tag == 1601)
            {
                tsbAddLineOD_FSSRSB_FSSRTYSBB();
            }
            //非税-石油特别收益金申报表
            if ((int)sv.Tag == 1602)
            {
                tsbAddLineOD_FSSRSB_SYTBSYJSBB();
            }
            //非税-油价调控风险准备金申报表
            if ((int)sv.Tag == 1603)
            {
                tsbAddLineOD_FSSRSB_YJTKFXZBJSBB();
            }
            #endregion
            
            // Nothing happens here, because the handler body is empty.
            fpSpread1_EditModeOn(null, null);
        }

        /// <summary>
        /// 添加行-非税收入-非税收入通用申报表
        /// </summary>
        private void tsbAddLineOD_FSSRSB_FSSRTYSBB()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 1601)
            {
                //addlinesun 为小计行，表内必须存在小计行
                sv.AddRows(sv.RowCount - 7, 1);
                sv.CopyRange(sv.RowCount - 7, 0, sv.RowCount - 8, 0, 1, sv.ColumnCount, false);
                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    sv.Cells[sv.RowCount - 7, i].Text = "";
                }
            }
        }

        /// <summary>
        /// 添加行-非税收入-石油特别收益金申报表
        /// </summary>
        private void tsbAddLineOD_FSSRSB_SYTBSYJSBB()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 1602)
            {
                //addlinesun 为小计行，表内必须存在小计行
                sv.AddRows(sv.RowCount - 6, 1);
                sv.CopyRange(sv.RowCount - 6, 0, sv.RowCount - 7, 0, 1, sv.ColumnCount, false);
                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    sv.Cells[sv.RowCount - 6, i].Text = "";
                }
            }
        }

        /// <summary>
        /// 添加行-非税收入-油价调控风险准备金申报表
        /// </summary>
        private void tsbAddLineOD_FSSRSB_YJTKFXZBJSBB()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 1603)
            {
                //addlinesun 为小计行，表内必须存在小计行
                sv.AddRows(sv.RowCount - 6, 1);
                sv.CopyRange(sv.RowCount - 6, 0, sv.RowCount - 7, 0, 1, sv.ColumnCount, false);
                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    sv.Cells[sv.RowCount - 6, i].Text = "";
                }
            }
        }

        /// <summary>
        /// 点击删除行按钮事件
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            string sq = OD_SB_Date.MonthString;
            if (!OD_SB_Declare.FxIfCanEditMsg(Convert.ToInt32(EnumOD_SB_SZLB.FSSRSBB))) { return; }
            SheetView sv = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
                return;
            #region 非税收入
            //非税收入-非税收入通用申报表
            if ((int)sv.Tag == 1601)
            {
                sv = fpSpread1.ActiveSheet;
                // 14 rows is the template with one data row left, so the last data row is never
                // removed. The row removed is RowCount-8, the last data row above the totals.
                if (sv.RowCount > 14)
                {
                    sv.RemoveRows(sv.RowCount - 8, 1);
                }
                else
                {
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
            }
            //非税收入-石油特别收益金申报表
            if ((int)sv.Tag == 1602)
            {
                sv = fpSpread1.ActiveSheet;
                // 13 rows is this template with one data row left.
                if (sv.RowCount > 13)
                {
                    sv.RemoveRows(sv.RowCount - 7, 1);
                }
                else
                {
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
            }
            //非税收入-油价调控风险准备金申报表
            if ((int)sv.Tag == 1603)
            {
                sv = fpSpread1.ActiveSheet;
                // 14 rows is this template with one data row left. It has one more header row than
                // the petroleum form.
                if (sv.RowCount > 14)
                {
                    sv.RemoveRows(sv.RowCount - 7, 1);
                }
                else
                {
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
            }
            #endregion
            

            // After a row is removed, the totals are recalculated through a synthetic change whose
            // row and column pass the recalculation guards.
            AddlineandDeleteLineJisuan();
        }
        private void AddLineBY()
        {
        }
        private void AddLineLJ()
        {
        }

        /// <summary>
        /// Acts only on a sheet tagged 70003. It writes per-row formulas into columns 4, 7, 8, 17,
        /// 28, 31, 37 and 40 and SUM totals into the last row. With checking on, it then caches the
        /// sheet formulas on every report entry with that form number.
        /// </summary>
        private void AddFormula()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 70003)
            {
                int rowcount = sv.RowCount;
                // index comes from the marker-row search. With the default of 6, index + 2 is row
                // 8, the row 9 in A1 terms that the fixed formulas below refer to.
                int index = GetindexOD_SSQYDC_HWLWFWB1();//获得该操作表行数变动会变化的那个起算值即  仅限于左列“计量单位”栏有计量单位的货物、劳务填写
                #region 加公式
                // A RowCount of 10 means a single data row in A1 row 9 (index 8), so fixed
                // references are used. Otherwise each row gets formulas for its own 1-based row
                // number, and the last row sums E9 down to the row above it.
                if (sv.RowCount == 10)
                {
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        if (i == 4)
                        {
                            sv.Cells[index + 2, i].Formula = "F9+G9";
                            sv.Cells[sv.RowCount - 1, i].Formula = "E9";
                        }
                        else if (i == 7)
                        {
                            sv.Cells[index + 2, i].Formula = "C9+D9-E9";
                            sv.Cells[sv.RowCount - 1, i].Formula = "H9";
                        }
                        else if (i == 8)
                        {
                            // IFERROR turns a division by zero in AM into 0, not an error value.
                            sv.Cells[index + 2, i].Formula = "IFERROR(ROUND(E9/AM9,5),0)";
                            sv.Cells[sv.RowCount - 1, i].Formula = "I9";
                        }
                        else if (i == 17)
                        {
                            sv.Cells[index + 2, i].Formula = "S9+T9+U9+V9";
                            sv.Cells[sv.RowCount - 1, i].Formula = "R9";
                        }
                        else if (i == 28)
                        {
                            sv.Cells[index + 2, i].Formula = "ROUND(X9*AB9+F9*AA9,5)";
                            sv.Cells[sv.RowCount - 1, i].Formula = "AC9";
                        }
                        else if (i == 31)
                        {
                            sv.Cells[index + 2, i].Formula = "AC9-AD9-AE9";
                            sv.Cells[sv.RowCount - 1, i].Formula = "AF9";
                        }
                        else if (i == 37)
                        {
                            sv.Cells[index + 2, i].Formula = "ROUND((E9*AH9+AG9*AI9),5)-AJ9";
                            sv.Cells[sv.RowCount - 1, i].Formula = "AL9";
                        }
                        else if (i == 40)
                        {
                            sv.Cells[index + 2, i].Formula = "AM9-AN9";
                            sv.Cells[sv.RowCount - 1, i].Formula = "AO9";
                        }
                    }
                }
                else
                {
                    // Formulas go on rows 8 to RowCount-2. The last row holds the SUM totals,
                    // which are rewritten on each pass of the loop.
                    for (int i = 8; i < sv.RowCount - 1; i++)
                    {
                        // A1 row numbers are one more than the zero-based index, so sheet row 8
                        // gets "F9+G9". On a 12-row sheet, the totals row 11 gets SUM(E9:E11).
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
                   
                        sv.Cells[i, 31].Formula = "AC" + (i + 1) + "-AD" + (i + 1) + "-AE" + (i + 1);
                        sv.Cells[sv.RowCount - 1, 31].Formula = "SUM(AF9:AF" + (sv.RowCount - 1) + ")";
                  
                        sv.Cells[i, 37].Formula = "ROUND((E" + (i + 1) + "*AH" + (i + 1) + "+AG" + (i + 1) + "*" + "AI" + (i + 1) + "),5)-AJ" + (i + 1);
                        sv.Cells[sv.RowCount - 1, 37].Formula = "SUM(AL9:AL" + (sv.RowCount - 1) + ")";
                   
                        sv.Cells[i, 40].Formula = "AM" + (i + 1) + "-AN" + (i + 1);
                        sv.Cells[sv.RowCount - 1, 40].Formula = "SUM(AO9:AO" + (sv.RowCount - 1) + ")";
                    }
                }
                #endregion
                #region 校验公式
                if (tsbFormula.Checked)
                {
                    // Every entry whose BDH matches the sheet Tag gets this sheet's formulas
                    // cached.
                    foreach (OD_XMLFileInfoEx temp in pubXMLFileLst)
                    {
                        if (temp.OD_BB_BXX.BDH == Convert.ToInt32(sv.Tag))
                        {
                            if (tsbFormula.Checked)
                            {
                                FpSOperater.CacheFPSFormula(sv, temp);
                            }
                        }
                    }
                }
                #endregion
            }
        }

        private int GetindexOD_SSQYDC_HWLWFWB1()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 70003)
            {
                for (int i = 0; i < sv.RowCount; i++)
                {
                    // Compares the whole trimmed text of column 2 and returns the first row that
                    // matches.
                    if (sv.Cells[i, 2].Text.Trim() == "仅限于左列“计量单位”栏有计量单位的货物、劳务填写")
                        return i;
                }
                // 6 is returned when the marker text is not found. Form numbers other than 70003
                // return 0.
                return 6;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region 采用回车换格的方式
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Enter is turned into a Tab keystroke with SendWait, so focus moves to the next cell
            // instead of starting a new line.
            if (e.KeyData == Keys.Enter)
            {
                //添加如下代码后，FarPoint、TextBox等中回车换行就不可能了，所以要把确定的功能移到button中去
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }
        #endregion

        #region 增加行删除行后对行其计算重算
        private void AddlineandDeleteLineJisuan()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            //非税收入-非税收入通用申报表
            if ((int)sv.Tag == 1601) 
            {
                if (tsbFormula.Checked) 
                {
                    // Row 7 and column 5 fall inside the recalculation guard for this form (column
                    // 5 or higher, row 7 or lower).
                    changeEventTrigger(7, 5);
                }
            }
            //非税收入-石油特别收益金申报表
            if ((int)sv.Tag == 1602)
            {
                if (tsbFormula.Checked)
                {
                    // Column 8 is the first money column checked by this form's guard.
                    changeEventTrigger(7, 8);
                }
            }
            //非税收入-油价调控风险准备金申报表
            if ((int)sv.Tag == 1603)
            {
                if (tsbFormula.Checked)
                {
                // This form's handler has no guard, so any row and column values trigger the
                // recalculation.
                changeEventTrigger(8, 6);
                }
            }
        }
        private string IFCZ(int bdh)
        {
            string r = "N";
            // Returns "Y" if any entry with this form number is visible, and "N" if there are
            // none.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible)
                    {
                        r = "Y";
                    }
                }
            }
            return r;
        }


        private string MinData(decimal s1, decimal s2)
        {
            // Returns the smaller value rounded to 6 decimals. On a tie s2 is used, which has the
            // same value.
            if (s1 >= s2)
            {
                return Math.Round(s2, 6).ToString();
            }
            else
            {
                // For s1 = 2.1234567 and s2 = 3, this branch returns "2.123457". Math.Round by
                // default rounds an exact midpoint to the even digit.
                return Math.Round(s1, 6).ToString();
            }
        }
        #endregion

        #region 税种申报
        /// <summary>
        /// 点击申报按钮事件
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any sheet has unsaved edits, so the uploaded data matches
            // what was stored.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            //加载申报表选择的报表列表
            OD_SB_ExtractCheck.getXMLlist(pubXMLFileLst);
            frmOD_SB_Declare frmSB = new frmOD_SB_Declare()
            {
                EnumOD_SB_SZ = EnumOD_SB_SZLB.FSSRSBB,
            };
            // ShowDialog blocks until the declare window closes. The lock refresh below runs
            // whatever result the window returns.
            frmSB.ShowDialog();

            //申报后，修改申报状态
            FpSOperater.DeclareLocked(fpSpread1, EnumOD_SB_SZLB.FSSRSBB.ToString(), OD_SB_Date.MonthString);
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            string sq = OD_SB_Date.MonthString;
            // Runs the same declared-record query as ActiveSheetChanged. A match locks the active
            // sheet straight away, without waiting for a sheet switch.
            var cwsbl = BLLInstance.CreateOD_SB_SBXX().GetModelList("SBBZ= 1 and NSRSBH='" + EscapeSql(sys_Comp.NSRSBH) + "' and  SSSQ='" + EscapeSql(sq) + "'");
            for (int i = 0; i < cwsbl.Count; i++)
            {
                if (cwsbl[i].ZSXM_DM == "BDA0610165")
                {
                    FxSbztToLock(fpSpread1, 1);
                }
            }
        }

        /// <summary>
        /// 获取申报状态
        /// </summary>
        /// <param name="inSZLB">数据包SZLB表示税种设置代码</param>
        /// <returns></returns>
        public static int FxGetSbzt(int inSZLB)
        {
            // Reads the cached FxObjTemp.pubFxSbqcxx list instead of calling a service, so the
            // status is only as current as that cache. The cache has to be filled before this is
            // called.
            int r = 0;
            List<FxSbqcxx> ls = FxObjTemp.pubFxSbqcxx;
            if (Convert.ToInt32(inSZLB) == (int)EnumOD_SB_SZLB.FSSRSBB)
            {
                // Status 1 only when the cached entry for this collection code reports success.
                // Other tax types return 0.
                FxSbqcxx inModel = ls.FirstOrDefault(o => o.YzpzzlDm == "BDA0610165");
                if (inModel != null && inModel.SbResult == "申报成功")
                    r = 1;
            }
            return r;
        }

        /// <summary>
        /// 锁表
        /// </summary>
        /// <param name="inFp"></param>
        /// <param name="inSbzt"></param>
        private static void FxSbztToLock(FarPoint.Win.Spread.FpSpread inFp, int inSbzt)
        {
            //0:未申报；1:申报成功；2:已报未到；3:连接申报异常
            if (inSbzt == 1 || inSbzt == 3)
            {
                
                //申报成功，全表锁死
                for (int i = 0; i < inFp.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < inFp.ActiveSheet.ColumnCount; j++)
                    {
                        inFp.StopCellEditing();
                        // The active cell is moved to (0,0) on each iteration. Only the active
                        // sheet is affected.
                        inFp.ActiveSheet.SetActiveCell(0, 0);
                        // Cells are locked by removing focus and shown in red. The Locked property
                        // is not used here.
                        inFp.ActiveSheet.Cells[i, j].CanFocus = false;
                        inFp.ActiveSheet.Cells[i, j].ForeColor = Color.Red;
                    }
                }
            }
            else
            {
                //非申报成功，解除锁定
                for (int i = 0; i < inFp.ActiveSheet.RowCount; i++)
                {
                    // Status 0, status 2 and any other value take this branch. Every cell of the
                    // active sheet gets focus back and black text, including cells that were red
                    // for another reason.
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
        /// 父窗体已经加载完成后加载
        /// </summary>
        private void sfzdsy()
        {
            // Reads the request template OnlineDeclare\SBMBG3\sfzdsy.xml under the application
            // folder, fills in the registration number and sends the request through FxSoap as
            // service PD_Zdsy. The "bz" node of the reply then decides whether Declare stays
            // enabled.
            try
            {
                Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
                //获取重点税源企业字串
                XmlDocument xmldoc = new XmlDocument();
                // A null resolver keeps external entities and DTDs from being fetched while the
                // XML loads.
                xmldoc.XmlResolver = null;
                xmldoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\sfzdsy.xml"));
                // InnerXml gives the whole template as text, so the placeholder can be replaced by
                // a plain string substitution.
                string inputXML = xmldoc.InnerXml.ToString();
                // The registration number replaces the "---djxh---" placeholder in the request
                // template.
                inputXML = inputXML.Replace("---djxh---", sys_Comp.FxDjxh);
                // The call is made with the month option. A false Flag means Value holds a
                // message, which is shown as a warning while the window stays open and Declare
                // stays enabled.
                FxResult result = new FxSoap().RunSbNew(FxServiceID.PD_Zdsy,
                    inputXML, EnumMonthSeasonYear.Month);

                if (result.Flag)
                {
                    XmlDocument xmlResult = new XmlDocument();
                    xmlResult.XmlResolver = null;
                    xmlResult.InnerXml = result.Value;
                    XmlNode xnl1 = XmlOpr.GetNodeByPath(xmlResult, "taxML/bz");
                    // A "bz" value of "N" disables Declare. Any other value leaves it as it was. A
                    // missing node throws, and the catch below then closes the form.
                    if (xnl1.InnerXml == "N")
                    {
                        // Only the Declare button is disabled. Editing and saving stay available.
                        tsbDeclare.Enabled = false;
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg(result.Value);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("加载发生了异常，窗体将自动关闭");
                // Any failure here closes the form, because nothing can be filled without the
                // eligibility result.
                this.Close();
            }
        }

        /// <summary>
        /// Maps a product code to its unit of measure in groups, such as tonnes, cubic metres,
        /// boxes, sets, vehicles, kilovolt-ampere hours, ten-thousand kilowatt-hours and square
        /// metres. For example, "0705" gives 立方米, and a code not listed gives an empty string.
        /// </summary>
        private string setJldw(string cpdm)
        {
            string r = "";
            // Maps a product code to its unit. Unknown codes give an empty string.
            switch (cpdm)
            {
                case "0601":
                    r = "吨";
                    break;
                case "0602":
                    r = "吨";
                    break;
                case "0603":
                    r = "吨";
                    break;
                case "0604":
                    r = "吨";
                    break;
                case "0705":
                    r = "立方米";
                    break;
                case "0706":
                    r = "立方米";
                    break;
                case "1607":
                    r = "箱";
                    break;
                case "1608":
                    r = "箱";
                    break;
                case "1609":
                    r = "箱";
                    break;
                case "1649":
                    r = "吨";
                    break;
                case "2510":
                    r = "吨";
                    break;
                case "2511":
                    r = "吨";
                    break;
                case "2512":
                    r = "吨";
                    break;
                case "2513":
                    r = "吨";
                    break;
                case "3114":
                    r = "吨";
                    break;
                case "3115":
                    r = "吨";
                    break;
                case "3216":
                    r = "吨";
                    break;
                case "3217":
                    r = "吨";
                    break;
                case "3218":
                    r = "吨";
                    break;
                case "3219":
                    r = "吨";
                    break;
                case "3420":
                    r = "台";
                    break;
                case "3421":
                    r = "台";
                    break;
                case "3522":
                    r = "台(套)";
                    break;
                case "3523":
                    r = "台(套)";
                    break;
                case "3524":
                    r = "台(套)";
                    break;
                case "3525":
                    r = "台(套)";
                    break;
                case "3526":
                    r = "台";
                    break;
                case "3527":
                    r = "台";
                    break;
                case "3628":
                    r = "辆";
                    break;
                case "3629":
                    r = "辆";
                    break;
                case "3630":
                    r = "辆";
                    break;
                case "3631":
                    r = "辆";
                    break;
                case "3732":
                    r = "辆";
                    break;
                case "3733":
                    r = "辆";
                    break;
                case "3734":
                    r = "辆";
                    break;
                case "3835":
                    r = "千伏安时";
                    break;
                case "3836":
                    r = "千伏安时";
                    break;
                case "3937":
                    r = "台";
                    break;
                case "3938":
                    r = "台";
                    break;
                case "3939":
                    r = "台";
                    break;
                case "3940":
                    r = "万块";
                    break;
                case "3941":
                    r = "万部";
                    break;
                case "4442":
                    r = "万千瓦时";
                    break;
                case "4443":
                    r = "万千瓦时";
                    break;
                case "4444":
                    r = "万千瓦时";
                    break;
                case "4445":
                    r = "万千瓦时";
                    break;
                case "4446":
                    r = "万千瓦时";
                    break;
                case "7047":
                    r = "平方米";
                    break;
                case "7048":
                    r = "平方米";
                    break;
                default:
                    r = "";
                    break;
            }
            return r;
        }
        /// <summary>
        /// 取上期数的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExtrSvr_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region 提取上期数按钮事件
        /// <summary>
        /// Copies figures from the saved quarterly form 804 into sheet 802, starting at row 183, or
        /// into sheet 807, starting at row 184. This happens only when report 804 is visible in the
        /// list and the current month is the first month of a quarter.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            string sq = OD_SB_Date.MonthString;
            if (!OD_SB_Declare.FxIfCanEditMsg(Convert.ToInt32(EnumOD_SB_SZLB.FSSRSBB)))
            { return; }
            tq_tag = true;
            SheetView sv = fpSpread1.ActiveSheet;

            #region 重点税源企业
            //从季度重点税源企业财务信息表取数
            if ((int)sv.Tag == 802 && IFCZ(804) == "Y")
            {
                if (GetZDSYNowMonthjb())
                {
                    ExtractOD_ZDSY_ZDSYQYCWXXB(sv, 183);
                }
            }
            if ((int)sv.Tag == 807 && IFCZ(804) == "Y")
            {
                if (GetZDSYNowMonthjb())
                {
                    ExtractOD_ZDSY_ZDSYQYCWXXB(sv, 184);
                }
            }
            #endregion
        }

        /// <summary>
        /// 将季度重点税源企业财务信息表的数据填入当前表，startRow为起始行
        /// </summary>
        private void ExtractOD_ZDSY_ZDSYQYCWXXB(SheetView sv, int startRow)
        {
            // Uses the season period straight from OD_SB_Date, the same value that GetSq returns
            // for the forms in this window.
            string sq = OD_SB_Date.SeasonString;
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 804, sq);
            if (model == null)
            {
                MessageEx.ShowInfoMsg("“2017年 季度重点税源企业财务信息（季报）表”没有保存，请先保存报表");
                return;
            }
            // Detail rows of form 804 are matched by their LC value, not by list position, so the
            // order in which they were stored does not matter.
            IList<OD_ZDSY_ZDSYQYCWXXB> ls = BLLInstance.CreateOD_ZDSY_ZDSYQYCWXXB().GetModelList("BXH=" + model.BXH);
            // The first six target rows take the LC values in lcYLJ and the next six take lcQM.
            // With startRow 183, rows 183 to 188 come from LC 3, 4, 7, 12, 15, 20, and rows 189 to
            // 194 come from LC 3, 8, 12, 13, 14, 22.
            int[] lcYLJ = { 3, 4, 7, 12, 15, 20 };
            int[] lcQM = { 3, 8, 12, 13, 14, 22 };
            for (int i = 0; i < lcYLJ.Length; i++)
            {
                int lc = lcYLJ[i];
                // First throws when the stored form has no row with that LC.
                sv.Cells[startRow + i, 4].Text = ls.First(o => o.LC == lc).YLJ1.ToString();
            }
            for (int i = 0; i < lcQM.Length; i++)
            {
                int lc = lcQM[i];
                sv.Cells[startRow + lcYLJ.Length + i, 4].Text = ls.First(o => o.LC == lc).QM1.ToString();
            }
            // Column 4 gets the first value of each matched row and column 6 gets the second: YLJ1
            // and YLJ2 for the first six target rows, and QM1 and QM2 for the next six.
            for (int i = 0; i < lcYLJ.Length; i++)
            {
                int lc = lcYLJ[i];
                sv.Cells[startRow + i, 6].Text = ls.First(o => o.LC == lc).YLJ2.ToString();
            }
            for (int i = 0; i < lcQM.Length; i++)
            {
                int lc = lcQM[i];
                sv.Cells[startRow + lcYLJ.Length + i, 6].Text = ls.First(o => o.LC == lc).QM2.ToString();
            }
        }
        #endregion

        private void fpSpread1_MouseClick(object sender, MouseEventArgs e)
        {
        }

        #region 模板导入功能
        private void fpSpread1_ComboCloseUp(object sender, EditorNotifyEventArgs e)
        {
            // Commits the chosen item first. After that, only sheet 803 gets further handling.
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 803)
            {
                setCpmcdm(sv);
            }
        }
        #endregion

        /// <summary>
        /// 锁表方法
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="row_begin"></param>
        /// <param name="row_end"></param>
        /// <param name="colum_begin"></param>
        /// <param name="colum_end"></param>
        private void LockCell(SheetView sv, int row_begin, int row_end, int colum_begin, int colum_end)
        {
            // The row and column end indexes are exclusive.
            for (int i = row_begin; i < row_end; i++)
            {
                for (int j = colum_begin; j < colum_end; j++)
                {
                    // Locked cells get a light grey background, RGB 238, 238, 238. For example,
                    // LockCell(sv, 7, 9, 0, 3) locks rows 7 and 8 in columns 0 to 2.
                    sv.Cells[i, j].Locked = true;
                    sv.Cells[i, j].BackColor = Color.FromArgb(238, 238, 238);
                }
            }
        }
        #region 触发change事件的方法
        /// <summary>
        /// Builds ChangeEventArgs with a null view and the given cell, then passes them straight to
        /// fpSpread1_Change. The active sheet's totals are recomputed without any real edit,
        /// provided the row and column pass that sheet's guard.
        /// </summary>
        public void changeEventTrigger(int row, int col)
        {
            //手动触发change事件
            ChangeEventArgs Ce = new ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, Ce);
        }
        #endregion

        /// <summary>
        /// 比较开始时间与结束时间
        /// </summary>
        /// <param name="kssj"></param>
        /// <param name="jssj"></param>
        /// <returns></returns>
        private bool BijiaoTime(string kssj, string jssj)
        {
            try
            {
                bool flag = true; //当减免报表中的开始时间大于结束时间或为空做的相应判断
                // Returns false only when both dates are given and the start is later than the
                // end. A missing date passes, and so does a parse error.
                if (!string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    DateTime starttime = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(kssj));
                    DateTime endtime = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(jssj));
                    if (starttime > endtime)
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
            catch (Exception ex)
            {
                Log.Error("比较时间" + ex);
                return true;
            }
        }
    }
}
