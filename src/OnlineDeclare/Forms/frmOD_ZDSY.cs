/*
 * Decides which report sheets this partial form shows and fills them with saved figures.
 * LoadOD_XMLFileInfo rebuilds pubXMLFileLst, one descriptor per sheet number (BDH) holding its XML
 * layout path and its mandatory, visible and load flags. It picks one of two sets of sheet numbers
 * by comparing the current time with a fixed cutoff, then prunes and flags sheets by calendar
 * month. Load_SB_Data takes one BDH, needs that sheet's XML layout already loaded, reloads
 * formulas, and only on its first call for that BDH runs a per-sheet loader that writes headers
 * and stored values into the matching FarPoint sheet. Each loader looks up the saved record for
 * the taxpayer, the sheet and OD_SB_Date.MonthString, sets the tsbFormula toggle from it, and
 * calls LoadSQSJ when no record exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using System.IO;
using System.Linq;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZDSY : Form, IFormState, IOD_SB_DeclareState
    {
        #region 与重点税源月（季、年）报有关，但与KJ15202-重点税源月（季、年）报配置（试用）无关

        /// <summary>
        /// Gets the P period string: OD_SB_Date.SeasonStringP when config OD_SB_1003 is "30"
        /// (quarterly), otherwise MonthStringP. Any other config value, including an empty one,
        /// gives the monthly form.
        /// </summary>
        private string GetSqP()
        {
            string sqp = string.Empty;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.OD_SB_1003) == "30")//生产季报
            {
                sqp = OD_SB_Date.SeasonStringP;
            }
            else//生产月报
            {
                sqp = OD_SB_Date.MonthStringP;
            }
            return sqp;
        }

        /// <summary>
        /// Same "30" test as GetSqP, choosing between SeasonStringLast and MonthStringLast.
        /// </summary>
        private string GetSqLast()
        {
            string sqLast = string.Empty;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.OD_SB_1003) == "30")//生产季报
            {
                sqLast = OD_SB_Date.SeasonStringLast;
            }
            else//生产月报
            {
                sqLast = OD_SB_Date.MonthStringLast;
            }
            return sqLast;
        }

        /// <summary>
        /// Same "30" test, choosing between the seasonal and monthly span strings of OD_SB_Date.
        /// </summary>
        private string GetSpanString()
        {
            string spanString = string.Empty;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.OD_SB_1003) == "30")//生产季报
            {
                spanString = OD_SB_Date.SeasonSpanString;
            }
            else//生产月报
            {
                spanString = OD_SB_Date.MonthSpanString;
            }
            return spanString;
        }

        /// <summary>
        /// True in February, May, August and November. For example, it gives true in May and false
        /// in June. Any exception is logged through Log.Error and comes back as false, so callers
        /// cannot tell it apart from a non-matching month.
        /// </summary>
        private bool GetZDSYNowMonth25811()
        {
            try
            {
                if (DateTime.Now.Month == 2
                    || DateTime.Now.Month == 5
                    || DateTime.Now.Month == 8
                    || DateTime.Now.Month == 11)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// True in January, April, July and October. LoadOD_XMLFileInfo uses it twice: outside
        /// these months it drops sheet 804 or 818, and inside them it marks that sheet mandatory.
        /// </summary>
        private bool GetZDSYNowMonthjb()
        {
            try
            {
                if (DateTime.Now.Month == 1
                    || DateTime.Now.Month == 4
                    || DateTime.Now.Month == 7
                    || DateTime.Now.Month == 10)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// True in March, June, September and December, the same set as GetZDSYNowMonth36912.
        /// LoadOD_XMLFileInfo keeps sheet 805 or 819 only in these months.
        /// </summary>
        private bool GetZDSYNowMonthSQ25811()
        {
            try
            {
                if (DateTime.Now.Month == 3
                    || DateTime.Now.Month == 6
                    || DateTime.Now.Month == 9
                    || DateTime.Now.Month == 12)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// True in March, June and September only; December gives false, unlike
        /// GetZDSYNowMonthSQ25811.
        /// </summary>
        private bool GetZDSYNowMonthSQ258()
        {
            try
            {
                if (DateTime.Now.Month == 3
                    || DateTime.Now.Month == 6
                    || DateTime.Now.Month == 9)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// True in February, March and April.
        /// </summary>
        private bool GetZDSYSQ123()
        {
            try
            {
                if (DateTime.Now.Month == 2
                    || DateTime.Now.Month == 3
                    || DateTime.Now.Month == 4)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// True only when the current month is December.
        /// </summary>
        private bool GetZDSYNowMonthSQ11()
        {
            try
            {
                if (DateTime.Now.Month == 12)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// True in June and September only.
        /// </summary>
        private bool GetZDSYNowMonth6and9()
        {
            try
            {
                if (DateTime.Now.Month == 6
                    || DateTime.Now.Month == 9)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// True only in January.
        /// </summary>
        private bool GetZDSYNowMonth1()
        {
            try
            {
                if (DateTime.Now.Month == 1)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// True only in February.
        /// </summary>
        private bool GetZDSYNowMonth2()
        {
            try
            {
                if (DateTime.Now.Month == 2)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Tests the period string, not the clock. It returns true when the character at index 4 of
        /// OD_SB_Date.MonthString is "1" and the string is at most six characters long. So "xxxx12"
        /// gives true and "xxxx09" gives false. A string shorter than five characters makes
        /// Substring throw, and that is logged and returned as false.
        /// </summary>
        private bool GetZDSYSSSQ1Month()
        {
            try
            {
                if (OD_SB_Date.MonthString.Substring(4, 1) == "1" && OD_SB_Date.MonthString.Length <= 6)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// True in February and March only.
        /// </summary>
        private bool GetZDSYNowMonth2and3()
        {
            try
            {
                if (DateTime.Now.Month == 2
                    || DateTime.Now.Month == 3)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Static. True in the eight months that do not end a quarter (1, 2, 4, 5, 7, 8, 10, 11).
        /// This is exactly the complement of GetZDSYNowMonth36912.
        /// </summary>
        private static bool GetZDSYNowMonth1to11()
        {
            try
            {
                if (DateTime.Now.Month == 1
                    || DateTime.Now.Month == 2
                    || DateTime.Now.Month == 4
                    || DateTime.Now.Month == 5
                    || DateTime.Now.Month == 7
                    || DateTime.Now.Month == 8
                    || DateTime.Now.Month == 10
                    || DateTime.Now.Month == 11)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Static. True in March, June, September and December.
        /// </summary>
        private static bool GetZDSYNowMonth36912()
        {
            try
            {
                if (DateTime.Now.Month == 3
                    || DateTime.Now.Month == 6
                    || DateTime.Now.Month == 9
                    || DateTime.Now.Month == 12)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// 加载xml列表
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Cleared first so that a repeated call rebuilds the descriptors instead of appending
            // duplicates.
            pubXMLFileLst.Clear();

            // Sheet definitions for 8001, sorted by OrderNo. The filters below only remove
            // entries, so the kept sheets stay in this order in pubXMLFileLst.
            List<OD_BB_BXX> lst = BLLInstance.CreateOD_BB_BXX().GetModelList(8001).OrderBy(r => r.OrderNo).ToList();

            #region 重点税源表（中央驻鲁驻青与地方分开申报）

            //申报日 在20190120之前
            if (DateTime.Now <= OD_DataConvert.GetDatetimeFromCellText2("2019-01-20"))
            {
                // The inclusive comparison means the cutoff moment itself still uses this older
                // set. Only BDH 801, 803, 804, 805, 806 and 807 are copied across, and their
                // relative order is kept.
                List<OD_BB_BXX> ls = new List<OD_BB_BXX>();
                for (var i = 0; i < lst.Count; i++)
                {
                    if (lst[i].BDH == 801 || lst[i].BDH == 807 || lst[i].BDH == 803 || lst[i].BDH == 804 || lst[i].BDH == 805 || lst[i].BDH == 806)
                    {
                        ls.Add(lst[i]);
                    }
                }
                lst = ls;

                #region 如果不是1|4|7|10月，不显示重点税源企业财务信息表
                if (!GetZDSYNowMonthjb())
                {
                    // Walks backwards so that List.Remove does not shift entries the loop has yet
                    // to visit; the loop stops at index 1.
                    for (var i = lst.Count - 1; i > 0; i--)
                    {
                        if (lst[i].BDH == 804)
                        {
                            lst.Remove(lst[i]);
                        }
                    }
                }
                #endregion
                #region 如果不是3|6|9|12月，不显示重点税源企业季度财务简表
                if (!GetZDSYNowMonthSQ25811())
                {
                    // Same backward removal, for sheet 805.
                    for (var i = lst.Count - 1; i > 0; i--)
                    {
                        if (lst[i].BDH == 805)
                        {
                            lst.Remove(lst[i]);
                        }
                    }
                }

                // Sets IsMust to 1 on the fetched 804 model. The descriptor loop below turns that
                // into both IsMust and IsVisible being true.
                if (GetZDSYNowMonthjb())
                {
                    for (var i = lst.Count - 1; i > 0; i--)
                    {
                        if (lst[i].BDH == 804)
                        {
                            lst[i].IsMust = 1;
                        }
                        else
                        {
                        }
                    }
                }
                #endregion
            }
            //申报日 在20190120之后
            else
            {
                // After the cutoff, the newer set 815 to 819 plus 821 is used instead. The same
                // month rules follow, with 818 taking the place of 804 and 819 the place of 805.
                List<OD_BB_BXX> ls = new List<OD_BB_BXX>();
                for (var i = 0; i < lst.Count; i++)
                {
                    if (lst[i].BDH == 815 || lst[i].BDH == 816 || lst[i].BDH == 817 || lst[i].BDH == 818 || lst[i].BDH == 819 || lst[i].BDH == 821)
                    {
                        ls.Add(lst[i]);
                    }
                }
                lst = ls;

                #region 如果不是1|4|7|10月，不显示重点税源企业财务信息表
                if (!GetZDSYNowMonthjb())
                {
                    // Backward removal of sheet 818 outside January, April, July and October.
                    for (var i = lst.Count - 1; i > 0; i--)
                    {
                        if (lst[i].BDH == 818)
                        {
                            lst.Remove(lst[i]);
                        }
                    }
                }
                #endregion
                #region 如果不是3|6|9|12月，不显示重点税源企业季度财务简表
                if (!GetZDSYNowMonthSQ25811())
                {
                    // Backward removal of sheet 819 outside quarter-end months.
                    for (var i = lst.Count - 1; i > 0; i--)
                    {
                        if (lst[i].BDH == 819)
                        {
                            lst.Remove(lst[i]);
                        }
                    }
                }

                if (GetZDSYNowMonthjb())
                {
                    // In quarter-start months, sheet 818 becomes mandatory, as 804 does in the
                    // older set.
                    for (var i = lst.Count - 1; i > 0; i--)
                    {
                        if (lst[i].BDH == 818)
                        {
                            lst[i].IsMust = 1;
                        }
                        else
                        {
                        }
                    }
                }
                #endregion
            }
            #endregion

            // Builds one descriptor per kept sheet. Both load flags start false; Load_SB_Data
            // rejects a sheet until IsLoadXML has been set elsewhere.
            for (Int32 j = 0; j < lst.Count; j++)
            {
                // PathAbsolute joins the startup folder's OnlineDeclare\BBBY directory with
                // XmlPath; if XmlPath is rooted, Path.Combine returns it unchanged. A sheet starts
                // visible only if it is mandatory.
                OD_XMLFileInfoEx xmlFileInfo = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = lst[j],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", lst[j].XmlPath),
                    IsMust = lst[j].IsMust == 1 ? true : false,
                    IsVisible = lst[j].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(xmlFileInfo);
            }
            // Sheets recorded for this taxpayer (NSRSBH), for 8001 and for the period returned by
            // GetSq(). These can make optional sheets visible below.
            List<OD_BB_BXXSel> sel = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH,
                                                                                   8001, GetSq());
            #region 重点税源表（中央驻鲁驻青与地方分开申报）
            //申报日 在20190120之前
            if (DateTime.Now <= OD_DataConvert.GetDatetimeFromCellText2("2019-01-20"))
            {
                // Before the cutoff, selections carrying the newer numbers are removed. The index
                // advances after each Remove.
                for (var i = 0; i < sel.Count; i++)
                {
                    if (sel[i].BDH == 815 || sel[i].BDH == 816 || sel[i].BDH == 817 || sel[i].BDH == 818 || sel[i].BDH == 819 || sel[i].BDH == 821)
                    {
                        sel.Remove(sel[i]);
                    }
                }
            }
            else
            {
                // After the cutoff, selections carrying the older numbers 801 to 806 are removed
                // in the same way.
                for (var i = 0; i < sel.Count; i++)
                {
                    if (sel[i].BDH == 801 || sel[i].BDH == 802 || sel[i].BDH == 803 || sel[i].BDH == 804 || sel[i].BDH == 805 || sel[i].BDH == 806)
                    {
                        sel.Remove(sel[i]);
                    }
                }
            }
            #endregion
            // Each remaining selection makes the descriptor with the same BDH visible, and the
            // inner loop stops at the first match. For example, a non-mandatory 816 found in sel
            // turns visible. A BDH with no descriptor changes nothing, and mandatory sheets are
            // already visible.
            for (var i = 0; i < sel.Count; i++)
            {
                for (var j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (sel[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the sheet for one BDH, once per descriptor until LoadOD_XMLFileInfo rebuilds the
        /// list.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // Used as a placeholder if no sheet's Tag matches. Writes then go to a SheetView that
            // is not part of fpSpread1.
            SheetView sv = new SheetView();
            // Every sheet's Tag must hold a boxed int, or the cast throws. If several sheets
            // match, the last one wins.
            for (Int32 i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            // Throws if the sheet's XML layout has not been loaded. An inBDH that is not in
            // pubXMLFileLst passes this check.
            for (Int32 j = 0; j < pubXMLFileLst.Count; j++)
            {
                if (pubXMLFileLst[j].OD_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[j].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            // For a known inBDH, formulas are loaded on every call, but the data loader runs only
            // on the first one. IsLoadData is set before the dispatch below, so it stays true even
            // if the loader throws.
            for (Int32 j = 0; j < pubXMLFileLst.Count; j++)
            {
                if (pubXMLFileLst[j].OD_BB_BXX.BDH == inBDH)
                {
                    // Loads formulas for inBDH before the IsLoadData check, so this step repeats
                    // on every call.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[j].IsLoadData)
                    {
                        return;
                    }
                    pubXMLFileLst[j].IsLoadData = true;
                    break;
                }
            }
            #region 中央驻鲁驻青与地方分开申报

            #region 重点税源企业基本信息表
            // At most one of the following branches matches inBDH. Some sheets hide their row
            // header before loading and the rest keep it.
            if (inBDH == 801)
            {
                sv.RowHeader.Visible = false;
                Load_SB_OD_ZDSYQY_JBXXB(sv);
            }
            #endregion
            #region 重点税源企业税收信息表
            if (inBDH == 802)
            {
                sv.RowHeader.Visible = false;
                Load_SB_OD_ZDSYQY_SSXXB(sv);
            }
            #endregion
            #region 重点税源企业主要产品与税收信息表
            if (inBDH == 803)
            {
                Load_SB_OD_ZDSYQY_ZYCPYSSXXB(sv);
            }
            #endregion
            #region 2018重点税源企业税收信息表
            if (inBDH == 807)
            {
                sv.RowHeader.Visible = false;
                Load_SB_OD_ZDSY_2018ZDSYQYSSXXB(sv);
            }
            #endregion
            #region 重点税源企业财务信息表
            if (inBDH == 804)
            {
                sv.RowHeader.Visible = false;
                Load_SB_OD_ZDSYQY_CWXXB(sv);
            }
            #endregion
            #region 重点税源企业季度财务简表
            if (inBDH == 805)
            {
                Load_SB_OD_ZDSYQY_JQDCWJB(sv);
            }
            #endregion
            #region 税源监测企业报表审核结果
            if (inBDH == 806)
            {
                Load_SB_OD_ZDSYQY_SBSHResult(sv);
            }
            #endregion
            #endregion

            #region 表(非中央驻鲁驻青与地方分开申报)

            #region 重点税源企业基本信息表
            // The newer sheet numbers, the set LoadOD_XMLFileInfo chooses after the cutoff.
            if (inBDH == 815)
            {
                sv.RowHeader.Visible = false;
                Load_SB_OD_ZDSYQY_2019JBXXB(sv);
            }
            #endregion
            #region 重点税源企业税收信息表
            if (inBDH == 816)
            {
                sv.RowHeader.Visible = false;
                Load_SB_OD_ZDSYQY_2019SSXXB(sv);
            }
            #endregion
            #region 重点税源企业主要产品与税收信息表
            if (inBDH == 817)
            {
                Load_SB_OD_ZDSYQY_2019ZYCPYSSXXB(sv);
            }
            #endregion
            #region 重点税源企业财务信息表
            if (inBDH == 818)
            {
                sv.RowHeader.Visible = false;
                Load_SB_OD_ZDSYQY_2019CWXXB(sv);
            }
            #endregion
            #region 重点税源企业季度财务简表
            if (inBDH == 819)
            {
                Load_SB_OD_ZDSYQY_2019JQDCWJB(sv);
            }
            #endregion
            #region 税源监测企业报表审核结果
            if (inBDH == 821)
            {
                Load_SB_OD_ZDSYQY_2019SBSHResult(sv);
            }
            #endregion
            #endregion
        }

        #region 月报

        #region 重点税源企业基本信息表
        /// <summary>
        /// Loads sheet 801. The title carries the current calendar year, the identity cells come
        /// from PublicInfo.Sys_Comp, and stored values are placed in column 2.
        /// </summary>
        private void Load_SB_OD_ZDSYQY_JBXXB(SheetView sv)
        {
            // The saved record is looked up by this period string, not by GetSqP or GetSqLast.
            String val_sqlast_m = OD_SB_Date.MonthString;
            try
            {
                sv.Cells[0, 0].Text = $"{DateTime.Now.Year}年重点税源企业基本信息表";
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Written through fpSpread1.ActiveSheet, not sv, so it lands on whichever sheet is
            // active at the time.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "统一社会信用代码：" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            sv.Cells[3, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            sv.Cells[4, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            sv.Cells[5, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Looks up the industry by HYDM. It shows "name|code" when found, or only the label
            // when not found.
            OD_BB_DM_HYDMMX hy = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
            if (hy != null)
            {
                sv.Cells[6, 2].Text = $"所属行业：{hy.MC}|{hy.DM}";
            }
            else
            {
                sv.Cells[6, 2].Text = $"所属行业：{String.Empty}";
            }

            #region 加载各行数据
            // Looks up the saved header for taxpayer, sheet 801 and MonthString. Its BXH then
            // selects the detail rows.
            OD_BB_BSY BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 801, val_sqlast_m);
            if (BSY != null)
            {
                // SFGSJY equal to 1 turns the formula toggle on and any other value turns it off.
                // The handler is called directly with null arguments, so its effect applies
                // whether or not Checked changed.
                if (BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows come back keyed by BXH; their list position, not LC, decides which
                // switch case applies.
                IList<OD_ZDSY_QYJBXXB> lst = BLLInstance.CreateOD_ZDSY_QYJBXXB().GetModelList("BXH=" + BSY.BXH);
                // Starts at index 4, so the first four entries are never shown. Indexes 7, 15 and
                // 21 show only the text before the first space, in fixed rows 10, 18 and 24; for
                // example, "A B" shows "A", and an empty value leaves the cell as it was. Every
                // other index, 19 included, goes to row LC+2, so an entry with LC 5 fills row 7.
                for (Int32 i = 4; i < lst.Count; i++)
                {
                    switch (i)
                    {
                        case 7:  //经济类型
                            if (lst[i].JBXX.ToString() != "")
                            {
                                string[] parts = lst[i].JBXX.ToString().Split(' ');
                                sv.Cells[10, 2].Text = parts[0];
                            }
                            break;
                        case 15://单位隶属关系
                            if (lst[i].JBXX.ToString() != "")
                            {
                                string[] parts = lst[i].JBXX.ToString().Split(' ');
                                sv.Cells[18, 2].Text = parts[0];
                            }
                            break;
                        case 19://成立（开业）时间
                            sv.Cells[lst[i].LC + 2, 2].Text = lst[i].JBXX.ToString();
                            break;
                        case 21://纳税人状态
                            if (lst[i].JBXX.ToString() != "")
                            {
                                string[] parts = lst[i].JBXX.ToString().Split(' ');
                                sv.Cells[24, 2].Text = parts[0];
                            }
                            break;

                        default:
                            sv.Cells[lst[i].LC + 2, 2].Text = lst[i].JBXX.ToString();
                            break;
                    }
                }
            }
            else
            {
                // With no saved record, formulas are switched on and LoadSQSJ is called instead of
                // filling rows.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
            #endregion
        }
        #endregion

        #region 重点税源企业税收信息表
        /// <summary>
        /// Loads sheet 802. The title names the month before now. In January it shows December of
        /// the previous year; otherwise it shows the current year and the current month minus one,
        /// so in March it shows month 2.
        /// </summary>
        private void Load_SB_OD_ZDSYQY_SSXXB(SheetView sv)
        {
            // The saved record is keyed by this period string.
            String val_sqlast_m = OD_SB_Date.MonthString;
            try
            {
                if (DateTime.Now.Month == 1)
                {
                    sv.Cells[0, 0].Text = $"{DateTime.Now.Year - 1}年{"12"}月重点税源企业税收信息(月报)表";
                }
                else
                {
                    sv.Cells[0, 0].Text = $"{DateTime.Now.Year}年{DateTime.Now.Month - 1}月重点税源企业税收信息(月报)表";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            sv.Cells[2, 0].Text = $"企业名称：{PublicInfo.Sys_Comp.NSRMC}";
            sv.Cells[2, 2].Text = $"企业主代码：{PublicInfo.Sys_Comp.NSRSBH}";
            // The column labels follow the same rule as the title. From February they show this
            // year and last year. In January they shift back one year, so they match the year of
            // the reported December.
            if (DateTime.Now.Month >= 2)
            {
                sv.Cells[3, 3].Text = $"{DateTime.Now.Year}年";
                sv.Cells[3, 5].Text = $"{DateTime.Now.Year - 1}年";
            }
            else
            {
                sv.Cells[3, 3].Text = $"{DateTime.Now.Year - 1}年";
                sv.Cells[3, 5].Text = $"{DateTime.Now.Year - 2}年";
            }
            #region 加载各行数据
            // Same lookup and formula-toggle logic as sheet 801, with 802 as the sheet number.
            OD_BB_BSY BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 802, val_sqlast_m);
            if (BSY != null)
            {
                if (BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows for the found header's BXH.
                IList<OD_ZDSY_ZDSYQYSSXXB> lst = BLLInstance.CreateOD_ZDSY_ZDSYQYSSXXB().GetModelList("BXH=" + BSY.BXH);
                // Values are placed by list position: entry i fills row i+5, with BQ1, LJ1, BQ2
                // and LJ2 in columns 3 to 6. The first entry therefore fills row 5.
                for (Int32 i = 0; i < lst.Count; i++)
                {
                    sv.Cells[i + 5, 3].Text = lst[i].BQ1.ToString();
                    sv.Cells[i + 5, 4].Text = lst[i].LJ1.ToString();
                    sv.Cells[i + 5, 5].Text = lst[i].BQ2.ToString();
                    sv.Cells[i + 5, 6].Text = lst[i].LJ2.ToString();
                }
            }
            else
            {
                // No saved record: formulas on, then LoadSQSJ.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
            #endregion
        }
        #endregion

        #region 2018重点税源企业税收信息表
        /// <summary>
        /// Loads sheet 807. It uses the same previous-month title as 802, but the identity line is
        /// on row 3 and the data starts at row 6.
        /// </summary>
        private void Load_SB_OD_ZDSY_2018ZDSYQYSSXXB(SheetView sv)
        {
            String val_sqlast_m = OD_SB_Date.MonthString;
            try
            {
                if (DateTime.Now.Month == 1)
                {
                    sv.Cells[0, 0].Text = $"{DateTime.Now.Year - 1}年{"12"}月重点税源企业税收信息(月报)表";
                }
                else
                {
                    sv.Cells[0, 0].Text = $"{DateTime.Now.Year}年{DateTime.Now.Month - 1}月重点税源企业税收信息(月报)表";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The identity line is one row lower than on sheet 802.
            sv.Cells[3, 0].Text = $"企业名称：{PublicInfo.Sys_Comp.NSRMC}";
            sv.Cells[3, 2].Text = $"企业主代码：{PublicInfo.Sys_Comp.NSRSBH}";
            #region 加载各行数据
            // Saved record for sheet 807 and the MonthString period.
            OD_BB_BSY BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 807, val_sqlast_m);
            if (BSY != null)
            {
                if (BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZDSY_2018ZDSYQYSSXXB> lst = BLLInstance.CreateOD_ZDSY_2018ZDSYQYSSXXB().GetModelList("BXH=" + BSY.BXH);
                // Entry i fills row i+6; the columns are the same as on sheet 802.
                for (Int32 i = 0; i < lst.Count; i++)
                {
                    sv.Cells[i + 6, 3].Text = lst[i].BQ1.ToString();
                    sv.Cells[i + 6, 4].Text = lst[i].LJ1.ToString();
                    sv.Cells[i + 6, 5].Text = lst[i].BQ2.ToString();
                    sv.Cells[i + 6, 6].Text = lst[i].LJ2.ToString();
                }
            }
            else
            {
                // No saved record: formulas on, then LoadSQSJ.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
            #endregion
        }
        #endregion

        #region 重点税源企业主要产品与税收信息表
        /// <summary>
        /// Loads sheet 803, which has two variable-length sections. BY rows start at row 7. LJ rows
        /// start four rows below the position returned by GetZycpyssxxbLJRowStartLJ. Both sections
        /// fill the same 20 columns, 0 to 19.
        /// </summary>
        private void Load_SB_OD_ZDSYQY_ZYCPYSSXXB(SheetView sv)
        {
            String val_sqlast_m = OD_SB_Date.MonthString;
            try
            {
                if (DateTime.Now.Month == 1)
                {
                    sv.Cells[0, 0].Text = $"{DateTime.Now.Year - 1}年{"12"}月重点税源企业主要产品与税收信息(月报)表";
                }
                else
                {
                    sv.Cells[0, 0].Text = $"{DateTime.Now.Year}年{DateTime.Now.Month - 1}月重点税源企业主要产品与税收信息(月报)表";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            sv.Cells[2, 0].Text = $"企业名称：{PublicInfo.Sys_Comp.NSRMC}";
            sv.Cells[2, 6].Text = $"企业主代码：{PublicInfo.Sys_Comp.NSRSBH}";

            #region 加载各行数据
            // Saved record for sheet 803. Its BXH keys both the BY and the LJ lists.
            OD_BB_BSY BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 803, val_sqlast_m);
            if (BSY != null)
            {
                if (BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // The BY and LJ lists are read separately and can differ in length.
                IList<OD_ZDSY_ZDSYQYZYCPYSSXXB_BY> lstBY = BLLInstance.CreateOD_ZDSY_ZDSYQYZYCPYSSXXB_BY().GetModelList("BXH=" + BSY.BXH);
                IList<OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ> lstLJ = BLLInstance.CreateOD_ZDSY_ZDSYQYZYCPYSSXXB_LJ().GetModelList("BXH=" + BSY.BXH);
                // The row count and LJ start are read before any lines are added.
                Int32 rowCount = sv.RowCount;
                Int32 zycpyssxxbLJRow = GetZycpyssxxbLJRowStartLJ();
                // The first BY record uses the existing row 7. Each further record calls AddLineBY
                // first and then fills row i+7, so three records fill rows 7, 8 and 9 after two
                // added lines.
                for (Int32 i = 0; i < lstBY.Count; i++)
                {

                    if (i > 0)
                    {
                        AddLineBY();
                    }
                    sv.Cells[i + 7, 0].Text = lstBY[i].CPMCDM.ToString();
                    sv.Cells[i + 7, 1].Text = lstBY[i].JLDW;
                    sv.Cells[i + 7, 2].Text = lstBY[i].QCCPKCLBN.ToString();
                    sv.Cells[i + 7, 3].Text = lstBY[i].QCCPKCLSN.ToString();
                    sv.Cells[i + 7, 4].Text = lstBY[i].BQCPCLBN.ToString();
                    sv.Cells[i + 7, 5].Text = lstBY[i].BQCPCLSN.ToString();
                    sv.Cells[i + 7, 6].Text = lstBY[i].BQCPXLBN.ToString();
                    sv.Cells[i + 7, 7].Text = lstBY[i].BQCPXLSN.ToString();
                    sv.Cells[i + 7, 8].Text = lstBY[i].CPXSJGBN.ToString();
                    sv.Cells[i + 7, 9].Text = lstBY[i].CPXSJGSN.ToString();
                    sv.Cells[i + 7, 10].Text = lstBY[i].XSSRBN.ToString();
                    sv.Cells[i + 7, 11].Text = lstBY[i].XSSRSN.ToString();
                    sv.Cells[i + 7, 12].Text = lstBY[i].CKXSSRBN.ToString();
                    sv.Cells[i + 7, 13].Text = lstBY[i].CKXSSRSN.ToString();
                    sv.Cells[i + 7, 14].Text = lstBY[i].MSXSSRBN.ToString();
                    sv.Cells[i + 7, 15].Text = lstBY[i].MSXSSRSN.ToString();
                    sv.Cells[i + 7, 16].Text = lstBY[i].YNSSSRBN.ToString();
                    sv.Cells[i + 7, 17].Text = lstBY[i].YNSSSRSN.ToString();
                    sv.Cells[i + 7, 18].Text = lstBY[i].QMCPKCLBN.ToString();
                    sv.Cells[i + 7, 19].Text = lstBY[i].QMCPKCLSN.ToString();
                }
                // Filled after the BY section, so its start position reflects any lines AddLineBY
                // inserted.
                for (Int32 i = 0; i < lstLJ.Count; i++)
                {
                    if (i > 0)
                    {
                        AddLineLJ();
                    }
                    // Re-read on every pass so the target row follows any lines AddLineLJ has
                    // inserted. Record i goes to that start plus i plus 4.
                    zycpyssxxbLJRow = GetZycpyssxxbLJRowStartLJ();
                    sv.Cells[i + zycpyssxxbLJRow + 4, 0].Text = lstLJ[i].CPMCDM.ToString();
                    sv.Cells[i + zycpyssxxbLJRow + 4, 1].Text = lstLJ[i].JLDW;
                    sv.Cells[i + zycpyssxxbLJRow + 4, 2].Text = lstLJ[i].QCCPKCLBN.ToString();
                    sv.Cells[i + zycpyssxxbLJRow + 4, 3].Text = lstLJ[i].QCCPKCLSN.ToString();
                    sv.Cells[i + zycpyssxxbLJRow + 4, 4].Text = lstLJ[i].BQCPCLBN.ToString();
                    sv.Cells[i + zycpyssxxbLJRow + 4, 5].Text = lstLJ[i].BQCPCLSN.ToString();
                    sv.Cells[i + zycpyssxxbLJRow + 4, 6].Text = lstLJ[i].BQCPXLBN.ToString();
                    sv.Cells[i + zycpyssxxbLJRow + 4, 7].Text = lstLJ[i].BQCPXLSN.ToString();
                    sv.Cells[i + zycpyssxxbLJRow + 4, 8].Text = lstLJ[i].CPXSJGBN.ToString();
                    sv.Cells[i + zycpyssxxbLJRow + 4, 9].Text = lstLJ[i].CPXSJGSN.ToString();
                    sv.Cells[i + zycpyssxxbLJRow + 4, 10].Text = lstLJ[i].XSSRBN.ToString();
                    sv.Cells[i + zycpyssxxbLJRow + 4, 11].Text = lstLJ[i].XSSRSN.ToString();
                    sv.Cells[i + zycpyssxxbLJRow + 4, 12].Text = lstLJ[i].CKXSSRBN.ToString();
                    sv.Cells[i + zycpyssxxbLJRow + 4, 13].Text = lstLJ[i].CKXSSRSN.ToString();
                    sv.Cells[i + zycpyssxxbLJRow + 4, 14].Text = lstLJ[i].MSXSSRBN.ToString();
                    sv.Cells[i + zycpyssxxbLJRow + 4, 15].Text = lstLJ[i].MSXSSRSN.ToString();
                    sv.Cells[i + zycpyssxxbLJRow + 4, 16].Text = lstLJ[i].YNSSSRBN.ToString();
                    sv.Cells[i + zycpyssxxbLJRow + 4, 17].Text = lstLJ[i].YNSSSRSN.ToString();
                    sv.Cells[i + zycpyssxxbLJRow + 4, 18].Text = lstLJ[i].QMCPKCLBN.ToString();
                    sv.Cells[i + zycpyssxxbLJRow + 4, 19].Text = lstLJ[i].QMCPKCLSN.ToString();
                }
                // Called once, after both sections are filled, and only when a saved record was
                // found.
                AddLineFormula();
            }
            else
            {
                // No saved record: formulas on, then LoadSQSJ. No BY or LJ lines are added.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
            #endregion
        }
        #endregion

        #endregion

        #endregion
    }
}
