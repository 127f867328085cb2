/*
 * Builds the list of declaration report templates for the taxpayer and period, then fills and
 * locks one spreadsheet sheet at a time, chosen by report number (BDH). LoadOD_XMLFileInfo
 * rebuilds the shared pubXMLFileLst from stored report definitions and the reports selected for
 * the current period. Load_SB_Data must run after that list exists and after the report's XML
 * template has been loaded into fpSpread1. It locates the sheet whose Tag equals the report number
 * and applies formulas. On the first call only, it hands the sheet to a per-report loader. The
 * loaders write header text, saved cell values and the formula toggle tsbFormula, then lock cells
 * according to PublicInfo.Sys_Comp settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.IO;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using FarPoint.Win.Spread.CellType;
using System.Data;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YBYQ
    {
        /// <summary>
        /// 属于所期起
        /// </summary>
        public string SSSQStr
        {
            // Returns the stored period-start string as is; GetSpanString and Load_SB_1ZB later
            // slice it by fixed character positions.
            get { return dxl; }
            set { dxl = value; }
        }

        /// <summary>
        /// 属于所期止
        /// </summary>
        public string SSSZStr
        {
            // Returns the stored period-end string as is; it is sliced by the same fixed positions
            // as the start string.
            get { return dxm; }
            set { dxm = value; }
        }

        #region 属期
        /// <summary>
        /// 获取属期
        /// </summary>
        /// <returns></returns>
        private string GetSq()
        {
            // The period key used for all database lookups in this file. It is the season-based
            // string when the configured value is exactly "30", and the month-based string for any
            // other value, including a missing one.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SBZQ300900200020000) == "30")
            {
                return OD_SB_Date.SeasonString;
            }
            else
            {
                return OD_SB_Date.MonthString;
            }
        }

        /// <summary>
        /// 获取属期
        /// </summary>
        /// <returns></returns>
        private string GetSqL()
        {
            // Same configuration test as GetSq, choosing between the "L" variants of the season
            // and month strings.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SBZQ300900200020000) == "30")
            {
                return OD_SB_Date.SeasonStringL;
            }
            else
            {
                return OD_SB_Date.MonthStringL;
            }
        }
        /// <summary>
        /// 获取属期
        /// </summary>
        /// <returns></returns>
        private string GetSqP()
        {
            // Same configuration test as GetSq, choosing between the "P" variants of the season
            // and month strings.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SBZQ300900200020000) == "30")
            {
                return OD_SB_Date.SeasonStringP;
            }
            else
            {
                return OD_SB_Date.MonthStringP;
            }
        }
        /// <summary>
        /// 获取属期
        /// </summary>
        /// <returns></returns>
        private string GetSqLast()
        {
            // Same configuration test as GetSq, choosing between the "Last" variants of the season
            // and month strings.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SBZQ300900200020000) == "30")
            {
                return OD_SB_Date.SeasonStringLast;
            }
            else
            {
                return OD_SB_Date.MonthStringLast;
            }
        }
       /// <summary>
        /// 返回税款属期
       /// </summary>
       /// <returns></returns>
        private string GetSpanString()
        {
            //税款所属期： 
            string spanString = "税款所属期： " + this.SSSQStr.Substring(0, 4).ToString() +
                                       "年" + this.SSSQStr.Substring(5, 2).ToString() + "月" +
                                       this.SSSQStr.Substring(8, 2).ToString() + "日 至" +
                    this.SSSZStr.Substring(0, 4).ToString() +
                                       "年" + this.SSSZStr.Substring(5, 2).ToString() + "月" +
                                       this.SSSZStr.Substring(8, 2).ToString() + "日";
            // Both period strings must be at least 10 characters, laid out like "yyyy-MM-dd".
            // Characters 0–3 become the year, 5–6 the month and 8–9 the day. A shorter string
            // makes Substring throw ArgumentOutOfRangeException.
            return spanString;
        }
        #endregion

        #region 报表文件配置

        /// <summary>
        /// 加载配置文件
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // The list is rebuilt from scratch, so every IsLoadXML and IsLoadData flag starts
            // false again after this call.
            pubXMLFileLst.Clear();
            // Definitions are fetched with the argument 10 and then ordered by OrderNo, which
            // fixes the order of entries in pubXMLFileLst.
            List<OD_BB_BXX> _news = BLLInstance.CreateOD_BB_BXX().GetModelList(10);
            _news = _news.OrderBy(r => r.OrderNo).ToList<OD_BB_BXX>();
            // When the region code is 23, reports 106, 112 and 107 are dropped. If one is absent,
            // Find returns null and Remove simply returns false, so nothing fails.
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                _news.Remove(_news.Find(P => P.BDH == 106));
                _news.Remove(_news.Find(P => P.BDH == 112));
                _news.Remove(_news.Find(P => P.BDH == 107));
            }
            for (int i = 0; i < _news.Count; i++)
            {
                // Report 117 has its IsMust value overwritten from configuration before the entry
                // is built. "Y" makes it mandatory; any other value makes it optional.
                if (_news[i].BDH == 117) //如果是续报的话，费用分析表列入必报报表
                {
                    // The configuration is read anew on each loop pass that reaches report 117.
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.XBBZ3006101) == "Y")
                    {
                        _news[i].IsMust = 1;
                    }
                    else
                    {
                        _news[i].IsMust = 0;
                    }
                }
                // A mandatory report starts visible, and an optional one starts hidden. The
                // template path is the BBBY folder under the application's OnlineDeclare
                // directory, combined with the definition's XmlPath.
                OD_XMLFileInfoEx _OD_XMLFileInfoEx = new OD_XMLFileInfoEx()
                                                         {
                                                             OD_BB_BXX = _news[i],
                                                             PathAbsolute =
                                                                 Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", _news[i].XmlPath),
                                                             IsMust = (_news[i].IsMust == 1),
                                                             IsVisible = (_news[i].IsMust == 1),
                                                             IsLoadXML = false,
                                                             IsLoadData = false
                                                         };
                // Entries keep the OrderNo order established above.
                pubXMLFileLst.Add(_OD_XMLFileInfoEx);
            }
            // Reports the taxpayer has selected for the current period (GetSq) are made visible.
            // Visibility therefore ends up as mandatory OR selected; nothing here hides an entry.
            List<OD_BB_BXXSel> lst = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 10, GetSq());
            for (int i = 0; i < lst.Count; i++)
            {
                // Matching is by report number. The inner loop stops at the first entry with that
                // number, and a selected report with no matching definition is ignored.
                for (int ii = 0; ii < pubXMLFileLst.Count; ii++)
                {
                    if (lst[i].BDH == pubXMLFileLst[ii].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[ii].IsVisible = true;
                        // Only the first entry with a matching BDH is made visible for each
                        // selected report.
                        break;
                    }
                }
            }
        }

        
        /// <summary>
        /// 现在可以有很多套报表，所以将报表数据的录入按有张的变化而变化
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            // If no sheet carries this report number, the loaders below receive this new empty
            // sheet. Every sheet's Tag must hold a boxed int, or the cast throws.
            SheetView sv = new SheetView();

            #region 加载表样
            // The loop does not stop on a match, so if several sheets share the number, the last
            // one wins.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // Precondition: the XML template for this report must already be loaded. A report
            // number that is not in pubXMLFileLst skips this check entirely.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            // Formulas are reapplied on every call, but data is loaded only once per entry. Later
            // calls for the same report return right after the formula step.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    FpSOperater.Load_FormulaEn(pubXMLFileLst,tsbFormula, fpSpread1, inBDH);
                    // An already loaded report returns here, so saved values are never rewritten
                    // over what the user has since typed.
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    else
                    {
                        // The flag is set before the loader runs. A loader that fails part way,
                        // such as Load_SB_1ZB, which catches its own errors, is therefore not
                        // retried on a later call.
                        pubXMLFileLst[i].IsLoadData = true;
                    }
                    break;
                }
            }
            #endregion

            #region 加载表样数据按BDH区分
            // The report number picks the loader through independent if tests. A number with no
            // case below does nothing further after the formula step.
            if (inBDH == 100)
            {
                Load_SB_1ZB(sv);
            }
            if (inBDH == 101)
            {
                // Reports 101 and 103 call SetZZSshuilvweizi before their loader runs.
                SetZZSshuilvweizi();
                Load_SB_2FLZL1(sv);
            }
            if (inBDH == 102)
            {
                Load_SB_3FLZL2(sv);   
            }
            if (inBDH == 103)
            {
                SetZZSshuilvweizi();
                Load_SB_4FLZL3(sv);  
            }
            if (inBDH == 104)
            {
                Load_SB_5FLZL4(sv);  
            }
            if (inBDH == 110)
            {
                Load_SB_FLZL5(sv);  
            }
            if (inBDH == 124)
            {
                Load_SB_FLZL6(sv);
            }
            if (inBDH == 107)
            {
                Load_SB_7ZCFZB(sv);  
            }
            if (inBDH == 106)
            {
                Load_SB_8SYB(sv);  
            }
            if (inBDH == 108)
            {
                Load_SB_9CPYGXCMX(sv);  
            }
            if (inBDH == 109)
            {
                Load_SB_10YSFP(sv);  
            }
            if (inBDH == 112)
            {
                Load_SB_11DKSEJSB(sv);  
            }
            if (inBDH == 113)
            {
                Load_SB_Cpxstj(sv);  
            }
            if (inBDH == 114)
            {
                Load_SB_Jmxmb(sv);  
            }
            if (inBDH == 115)
            {
                Load_FLZL5Ygz(sv);
            }
            if (inBDH == 117)
            {
                Load_YgzSffx(sv);
            }
            if (inBDH == 7004)
            {
                Load_SB_DX1(sv);

            }
            if (inBDH == 118)
            {
                OD_ZZ_Hznsqyfpb(sv);

            }
            // Some report numbers, such as 7003, 7005, 7006, 7007 and 7008, fill one sheet with
            // several loaders in the listed order.
            if (inBDH == 7003)
            {
                Load_SB_DL1(sv);
                Load_SB_DL2(sv);
                Load_SB_DL3(sv);
                Load_SB_DL4(sv);
            }
            if (inBDH == 7005)
            {
                Load_SB_HK1(sv);
                Load_SB_HK2(sv);
            }
            if (inBDH == 7007)
            {
                Load_SB_TL1(sv);
                Load_SB_TL2(sv);
            }
            if (inBDH == 7008)
            {
                Load_SB_YZ1(sv);
                Load_SB_YZ2(sv);
            }
            if (inBDH == 7006)
            {
                Load_SB_HZ1(sv);
                Load_SB_HZ2(sv);
                Load_SB_HZ3(sv);
            }
            if (inBDH == 125)
            {
                Load_SB_Hdkcsbbfj1(sv);
            }
            if (inBDH == 126)
            {
                Load_SB_Hdkcsbbfj2(sv);
            }
            if (inBDH == 127)
            {
                Load_SB_Hdkcsbbfj3(sv);
            }
            if (inBDH == 128)
            {
                Load_SB_Hdkcsbbfj4(sv);
            }
            if (inBDH == 129)
            {
                Load_SB_Hdkcsbbfj5(sv);
            }
            if (inBDH == 119)
            {
                LoadOD_ZZ_YB_Com_Fjsfb(sv);
            } 
            #endregion
        }
        #region 主表 BDH == 100
        /// <summary>
        /// 主表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_1ZB(SheetView sv)
        {
            try
            {
                // Any exception in this loader is shown to the user and logged, not rethrown.
                // Load_SB_Data has already marked the report as loaded by then.
                string sq = GetSq();
                // The fill date is first set to today, and then set again below once the saved
                // record is known.
                sv.Cells[3, 2].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

                // The saved header record for report 100 in the current period. Null means nothing
                // has been saved yet.
                OD_BB_BSY _OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, sq);

                // Builds the same period text as GetSpanString, with the same 10-character
                // requirement on both period strings.
                string strTSkssq = "税款所属期： " + this.SSSQStr.Substring(0, 4).ToString() +
                                       "年" + this.SSSQStr.Substring(5, 2).ToString() + "月" +
                                       this.SSSQStr.Substring(8, 2).ToString() + "日 至" +
                    this.SSSZStr.Substring(0, 4).ToString() +
                                       "年" + this.SSSZStr.Substring(5, 2).ToString() + "月" +
                                       this.SSSZStr.Substring(8, 2).ToString() + "日";
                sv.Cells[3, 0].Text = strTSkssq;
                if (_OD_BB_BSY == null)
                {
                    sv.Cells[3, 2].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
                }
                else
                {
                    // With a saved record, the fill date shown is the saved entry time (LRSJ)
                    // rather than today.
                    sv.Cells[3, 2].Text = string.Format("填表日期：{0}", Convert.ToDateTime(_OD_BB_BSY.LRSJ).ToString("yyyy年MM月dd日"));
                }
                sv.Cells[4, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
                OD_BB_DM_HYDMMX _OD_BB_DM_HYDMMX = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);                
                if (_OD_BB_DM_HYDMMX != null)
                {
                    sv.Cells[4, 2].Text = string.Format("所属行业：{0}", _OD_BB_DM_HYDMMX.MC);
                }
                else
                {
                    sv.Cells[4, 2].Text = string.Format("所属行业：{0}", string.Empty);
                }
                sv.Cells[5, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[5, 2].Text = string.Format("法定代表人姓名：{0}", PublicInfo.Sys_Comp.FxFddbrhfzrhyzxm);
                sv.Cells[5, 3].Text = string.Format("注册地址：{0}", PublicInfo.Sys_Comp.ZCDZ);
                sv.Cells[5, 5].Text = string.Format("营业地址：{0}", PublicInfo.Sys_Comp.YYDZ);
                string inBank = PublicInfo.Sys_Comp.KHZH;
                // Account numbers longer than 8 characters are masked, keeping the first 4 and
                // last 4 characters. For example, 12 characters give 4 visible, 4 asterisks and 4
                // visible. Shorter, empty or null values are written unmasked, and null prints as
                // empty text.
                if (!string.IsNullOrEmpty(inBank) && inBank.Length > 8)
                {
                    sv.Cells[6, 0].Text = string.Format("开户银行及账号：{0} {1}", PublicInfo.Sys_Comp.KHYH, inBank.Substring(0, 4) + string.Empty.PadRight(inBank.Length - 8, '*') + inBank.Substring(inBank.Length - 4, 4));
                }
                else
                {
                    sv.Cells[6, 0].Text = string.Format("开户银行及账号：{0} {1}", PublicInfo.Sys_Comp.KHYH, inBank);
                }
                
                sv.Cells[6, 3].Text = string.Format("登记注册类型：{0}", OD_BB_CodeToText.OD_ZZ_DJLXMC(PublicInfo.Sys_Comp.DJLX));
                sv.Cells[6, 5].Text = string.Format("电话号码：{0}", PublicInfo.Sys_Comp.DHHM);

                // Rows 4 to 6 grow to fit their text but never drop below a height of 20.
                sv.Rows[4].Height = sv.Rows[4].GetPreferredHeight() < 20 ? 20 : sv.Rows[4].GetPreferredHeight();
                sv.Rows[5].Height = sv.Rows[5].GetPreferredHeight() < 20 ? 20 : sv.Rows[5].GetPreferredHeight();
                sv.Rows[6].Height = sv.Rows[6].GetPreferredHeight() < 20 ? 20 : sv.Rows[6].GetPreferredHeight();

                //获取保存的主表数据
                if (_OD_BB_BSY != null)
                {
                    // Restores the saved formula-check setting. The change handler is called
                    // directly with null sender and args, so it must not depend on them.
                    if (_OD_BB_BSY.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    IList<OD_ZZ_ZB> list = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH = " + _OD_BB_BSY.BXH);
                    for (int ii = 0; ii < list.Count; ii++)
                    {
                        if (!sv.Cells[list[ii].LC + 8, 3].Text.Contains("--"))
                        {
                            sv.Cells[list[ii].LC + 8, 3].Text = list[ii].YBBYS.ToString();
                        }
                        if (!sv.Cells[list[ii].LC + 8, 4].Text.Contains("--"))
                        {
                            sv.Cells[list[ii].LC + 8, 4].Text = list[ii].YBBNLJ.ToString();
                        }
                        if (!sv.Cells[list[ii].LC + 8, 5].Text.Contains("--"))
                        {
                            sv.Cells[list[ii].LC + 8, 5].Text = list[ii].JZJTBYS.ToString();
                        }
                        if (!sv.Cells[list[ii].LC + 8, 6].Text.Contains("--"))
                        {
                            sv.Cells[list[ii].LC + 8, 6].Text = list[ii].JZJTBNLJ.ToString();
                        }
                    }
                }
                else//如果没有数据 带出税款期限数据。
                {
                    // With no saved record, values come from LoadSQSJ instead.
                    LoadSQSJ();
                }
                //范围控制
                if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 0)
                {
                    // Business-scope value 0 locks columns 5–6 for rows 9–46, then reopens cell
                    // [31,3].
                    for (int row = 9; row <= 46; row++)
                    {
                        for (int column = 5; column <= 6; column++)
                        {
                            sv.Cells[row, column].Locked = true;
                        }
                    }
                    // This unlock must come after the loop above for it to take effect.
                    sv.Cells[31, 3].Locked = false;
                }
                else if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 1)
                {
                    // Business-scope value 1 locks columns 3–4 for rows 9–46. This also leaves
                    // [31,3] locked. Any other scope value only reopens [31,3] and locks nothing.
                    for (int row = 9; row <= 46; row++)
                    {
                        for (int column = 3; column <= 4; column++)
                        {
                            sv.Cells[row, column].Locked = true;
                        }
                    }
                }
                else
                {
                    sv.Cells[31, 3].Locked = false;
                }
                if ((int)sv.Tag == 100)
                {
                    // When the ZZ_QXSQLD flag is 1 and this really is sheet 100, cell [21,3] is
                    // unlocked. This runs after the range locks, so it overrides them.
                    if (PublicInfo.Sys_Comp.ZZ_QXSQLD == 1)
                    {
                        sv.Cells[21, 3].Locked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error message is shown first, and then the exception is logged.
                MessageEx.ShowErrorMsg("加载主表出错。\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        #endregion
        #region 附列资料1 BDH == 101
        /// <summary>
        /// 附列资料1
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_2FLZL1(SheetView sv)
        {
            string sq = GetSq();
            string strYZL = null;
            // The rate setting is read only when the sheet's Tag is 101. For an empty sheet handed
            // in by Load_SB_Data, it stays null and the rate labels are left as in the template.
            if ((int)sv.Tag == 101)
            {
                strYZL = new OD_SB_Config().GetValue(EnumOD_SB_Config.PZSHUILVTAG);
            }
            if (!string.IsNullOrEmpty(strYZL))
            {
                // The configured rate must parse as a decimal, or this throws. The value 0.03
                // becomes 0.03 × 100 = 3.00, shown as "预征率3.00%".
                sv.Cells[21, 2].Text = string.Format("预征率{0}%", Convert.ToDecimal(strYZL) * Convert.ToDecimal(100));
                sv.Cells[22, 2].Text = string.Format("预征率{0}%", Convert.ToDecimal(strYZL) * Convert.ToDecimal(100));
            }
            sv.Cells[2, 0].Text = GetSpanString();
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            //获取保存的主表数据
            OD_BB_BSY _OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, sq);
            // The same saved-header lookup as the main table, using report number 101 and the
            // current period.
            if (_OD_BB_BSY != null)
            {
                if (_OD_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_FLZL1> list = BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH = " + _OD_BB_BSY.BXH);
                // Lines numbered above 23 are skipped. Line LC maps to sheet row LC + 6, and saved
                // fields go to columns 4–17 in a fixed order. Cells containing "--" are kept as in
                // the template.
                int addRow = 6;
                for (int row = 0; row < list.Count; row++)
                {
                    if (list[row].LC > 23) 
                    {
                        continue;
                    }
                    addRow = 6;
                    if (!sv.Cells[list[row].LC + addRow, 4].Text.Contains("--"))
                    {
                        sv.Cells[list[row].LC + addRow, 4].Text = list[row].KJSKZZSZYFP_XSE.ToString();
                    }
                    if (!sv.Cells[list[row].LC + addRow, 5].Text.Contains("--"))
                    {
                        sv.Cells[list[row].LC + addRow, 5].Text = list[row].KJSKZZSZYFP_YNSE.ToString();
                    }
                    if (!sv.Cells[list[row].LC + addRow, 6].Text.Contains("--"))
                    {
                        sv.Cells[list[row].LC + addRow, 6].Text = list[row].KJQTFP_XSE.ToString();
                    }
                    if (!sv.Cells[list[row].LC + addRow, 7].Text.Contains("--"))
                    {
                        sv.Cells[list[row].LC + addRow, 7].Text = list[row].KJQTFP_YNSE.ToString();
                    }
                    if (!sv.Cells[list[row].LC + addRow, 8].Text.Contains("--"))
                    {
                        sv.Cells[list[row].LC + addRow, 8].Text = list[row].WKJFP_XSE.ToString();
                    }
                    if (!sv.Cells[list[row].LC + addRow, 9].Text.Contains("--"))
                    {
                        sv.Cells[list[row].LC + addRow, 9].Text = list[row].WKJFP_YNSE.ToString();
                    }
                    if (!sv.Cells[list[row].LC + addRow, 10].Text.Contains("--"))
                    {
                        sv.Cells[list[row].LC + addRow, 10].Text = list[row].NSJCTZ_XSE.ToString();
                    }
                    if (!sv.Cells[list[row].LC + addRow, 11].Text.Contains("--"))
                    {
                        sv.Cells[list[row].LC + addRow, 11].Text = list[row].NSJCTZ_YNSE.ToString();
                    }
                    if (!sv.Cells[list[row].LC + addRow, 12].Text.Contains("--"))
                    {
                        sv.Cells[list[row].LC + addRow, 12].Text = list[row].HJ_XSE.ToString();
                    }
                    if (!sv.Cells[list[row].LC + addRow, 13].Text.Contains("--"))
                    {
                        sv.Cells[list[row].LC + addRow, 13].Text = list[row].HJ_YNSE.ToString();
                    }
                    if (!sv.Cells[list[row].LC + addRow, 14].Text.Contains("--"))
                    {
                        sv.Cells[list[row].LC + addRow, 14].Text = list[row].JSHJ.ToString();
                    }
                    if (!sv.Cells[list[row].LC + addRow, 15].Text.Contains("--"))
                    {
                        sv.Cells[list[row].LC + addRow, 15].Text = list[row].YSFWKCXMBJSJKCJE.ToString();
                    }
                    if (!sv.Cells[list[row].LC + addRow, 16].Text.Contains("--"))
                    {
                        sv.Cells[list[row].LC + addRow, 16].Text = list[row].KCH_XSE.ToString();
                    }
                    if (!sv.Cells[list[row].LC + addRow, 17].Text.Contains("--"))
                    {
                        sv.Cells[list[row].LC + addRow, 17].Text = list[row].KCH_YNSE.ToString();
                    }
                }

            }
            else//如果没有数据 带出税款期限数据。
            {
                // With no saved record, the formula toggle is forced on before LoadSQSJ fills
                // default values.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }

            //根据配置存储区域
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                // In region 23, the per-taxpayer setting decides which rows of this annex stay
                // editable. If the setting record exists, locking happens only when its value is
                // 1. If the record is missing, the same locking runs unconditionally.
                OD_SB_Confg _conf = BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.QHCL300900200010000.ToString());  
                if (_conf != null)
                {
                    int qhcl300900200010000 = OD_DataConvert.GetInt32FromCellText(_conf.Value);
                    if (qhcl300900200010000 == 1)
                    {
                        int set2 = 1;
                        // The list file holds one taxpayer ID per line. A line must equal the ID
                        // exactly, with no trimming, to switch to the second layout.
                        if (File.Exists(Application.StartupPath + @"\OnlineDeclare\zzsfb1kz.txt"))
                        {
                            string[] listedNsrsbh = File.ReadAllLines(Path.Combine(Application.StartupPath, @"OnlineDeclare\zzsfb1kz.txt"));
                            foreach (var item in listedNsrsbh)
                            {
                                if (PublicInfo.Sys_Comp.NSRSBH == item)
                                {
                                    set2 = 2;
                                }
                            }
                        }
                        // Layout 1 locks rows 22 and 23 over columns 4–17. Layout 2 locks rows 21
                        // and 23, leaving row 22 open instead.
                        if (set2 == 1)
                        {
                            FpSOperater.LockBlock(sv, 22, 22, 4, 17);
                            FpSOperater.LockBlock(sv, 23, 23, 4, 17);
                        }
                        else if (set2 == 2)
                        {
                            FpSOperater.LockBlock(sv, 21, 21, 4, 17);
                            FpSOperater.LockBlock(sv, 23, 23, 4, 17);
                        }
                    }
                }
                else
                {
                    // Same file check and locking as above, applied when no setting record exists.
                    int set2 = 1;
                    if (File.Exists(Application.StartupPath + @"\OnlineDeclare\zzsfb1kz.txt"))
                    {
                        string[] listedNsrsbh = File.ReadAllLines(Path.Combine(Application.StartupPath, @"OnlineDeclare\zzsfb1kz.txt"));
                        foreach (var item in listedNsrsbh)
                        {
                            if (PublicInfo.Sys_Comp.NSRSBH == item)
                            {
                                set2 = 2;
                            }
                        }
                    }
                    if (set2 == 1)
                    {
                        FpSOperater.LockBlock(sv, 22, 22, 4, 17);
                        FpSOperater.LockBlock(sv, 23, 23, 4, 17);
                    }
                    else if (set2 == 2)
                    {
                        FpSOperater.LockBlock(sv, 21, 21, 4, 17);
                        FpSOperater.LockBlock(sv, 23, 23, 4, 17);
                    }
                }
            }
            //计算方式问题
            for (int ii = 0; ii < 23; ii++)
            {
                // Columns 12, 13, 14 and 16 are locked on sheet rows 7–29. The loop skips offsets
                // 6, 7 and 14–18, which leaves rows 13, 14 and 21–25 open. For example, offset 0
                // gives row 7, and offset 6 would give row 13, which is skipped.
                if (ii == 6 || ii == 7 || ii == 14 || ii == 15 || ii == 16 || ii == 17 || ii == 18)
                {
                    continue;
                }
                sv.Cells[ii + 7, 12].Locked = true;
                sv.Cells[ii + 7, 13].Locked = true;
                sv.Cells[ii + 7, 14].Locked = true;
                sv.Cells[ii + 7, 16].Locked = true;
            }
            if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 0)
            {
                // For business-scope value 0, rows 13, 14, 24 and 25 are locked from column 4 to
                // the last column.
                for (int column = 4; column < sv.ColumnCount; column++)
                {
                    //免抵退税
                    sv.Cells[13, column].Locked = true;
                    sv.Cells[14, column].Locked = true;
                    //免抵退稅
                    sv.Cells[24, column].Locked = true;
                    sv.Cells[25, column].Locked = true;
                }
            }
            // Column 17 is reopened on rows 9, 11, 12, 17 and 20. This runs after the earlier
            // locks, so it overrides any of them.
            sv.Cells[9, 17].Locked = false;
            sv.Cells[11, 17].Locked = false;
            sv.Cells[12, 17].Locked = false;
            sv.Cells[17, 17].Locked = false;
            sv.Cells[20, 17].Locked = false;
            // Row 15 is locked from column 4 to the last column for every business scope.
            for (int column = 4; column < sv.ColumnCount; column++)
            {
                sv.Cells[15, column].Locked = true;
            }
            // This runs last, so cell [9,17] ends up locked despite the unlock above.
            sv.Cells[9, 17].Locked = true;
        }
        #endregion

        #endregion
    }
}
