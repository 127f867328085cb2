/*
 * Part of the declaration form: it stores filing records and maps a tax-kind name, passed as a
 * Chinese string, to the codes, periods and pack-file names the form uses. WriteSBGL builds one
 * filing record, fills its code fields for the given tax kind and, when the company's OD_SB_SBFS
 * setting is 2, deletes stored records with the same taxpayer id, code and period before adding
 * it. The remaining methods only read state: tax-kind names, PublicInfo.Sys_Comp settings and
 * radio buttons on the form, so their results change with the current selection. Every lookup
 * matches names by exact string equality. An unrecognised name gives null or an empty string
 * rather than an exception, except that HQDM throws for an unknown document name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Http4J;
using System.IO;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using System.Data.SqlClient;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Microsoft.VisualBasic;
using System.Linq;
using System.Xml;
using Microsoft.VisualBasic.FileIO;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.Forms;
using Ionic.Zip;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_DeclareEx : Form
    {
        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted literal of the filter
        /// strings built in WriteSBGL; for example O'Neil becomes O''Neil. A null value passes
        /// through as null, and string.Format then inserts nothing between the quotes.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds and stores one filing record for tax kind SZ and period sssq. The record starts
        /// with zero amounts and empty codes. The single branch whose name equals SZ then fills
        /// SZLB from an OD_BB_BXX lookup with a fixed key and chooses PZZL_DM before saving. If SZ
        /// matches no branch, nothing is written, though the sequence lookup below still runs when
        /// qjlsh is "1".
        /// </summary>
        private void WriteSBGL(string SZ, string qjlsh, string sssq)
        {
            string cldycm = "0";
            // A qjlsh of "1" marks the record with CLYCDM "1" and replaces the sequence number
            // with one past the highest QJLSH already stored. If the list comes back null or
            // empty, it stays "1". Example: stored values "9" and "10" give "11".
            if (qjlsh == "1")
            {
                cldycm = "1";
                IList<OD_SB_SBXX> t = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList("");
                if (t != null && t.Count > 0)
                {
                    // QJLSH is ordered by its numeric value, so the last element is the numeric
                    // maximum even when lengths differ.
                    // Convert.ToInt64 throws on any non-numeric value.
                    t = t.OrderBy(o => Convert.ToInt64(o.QJLSH)).ToList();
                    // Adds one to the numeric maximum and stores it back as text, so the new QJLSH
                    // has no leading zeros even if stored ones did; a maximum of "007" gives "8".
                    qjlsh = (Convert.ToInt64(t[t.Count - 1].QJLSH) + 1).ToString();
                }
            }
            // The period starts at OD_SB_Date.MonthDate and ends on the last day of that same
            // month, taken from DaysInMonth; a 30-day month puts ZZSQ on day 30, and February of a
            // leap year gives day 29. Only SBRQ takes the current clock time, while LRRQ, XGRQ and
            // CLTIMESTAMP reuse MonthDate.
            OD_SB_SBXX model = new OD_SB_SBXX
            {
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                PZZL_DM = "",
                ZSXM_DM = "",
                SSSQ = sssq,
                QJLSH = qjlsh,
                SBBZ = 3,
                JZPath = "",
                SBRQ = DateTime.Now,
                QSSQ = OD_SB_Date.MonthDate,
                ZZSQ = new DateTime(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt, DateTime.DaysInMonth(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt)),
                MSXSE = 0,
                CKMSXSE = 0,
                CKMDTXSE = 0,
                QMLDS = 0,
                QBXSSR = 0,
                YSXSSR = 0,
                YNSE = 0,
                YJSE = 0,
                YBTSE = 0,
                JMSR = 0,
                JMSE = 0,
                DJZCLX_DM = "",
                HY_DM = "",
                SBFS_DM = "34",
                YXBZ = "",
                KKBZ = "",
                CSBZ = "",
                FKBZ = "",
                FKNOTE = "",
                ZGSWRY_DM = "",
                SWJG_DM = "",
                LRRQ = OD_SB_Date.MonthDate,
                XGRQ = OD_SB_Date.MonthDate,
                KKJE = 0,
                CLTIMESTAMP = OD_SB_Date.MonthDate,
                CLYCDM = cldycm,
                YZPZXH = 0,
                QZSB = "",
                YHMC = "",
                KKZH = "",
                KKJG = "",
                PBBD_BZ = "",
                PBBD_NR = "",
                PBBD_MS = "",
                SZLB = 0,
                BDNR = string.Empty,
                BDQK = string.Empty,
                CSQK = string.Empty,
                FKSJ = string.Empty,
                JMZT = string.Empty
            };
            // The tax-kind branches are separate if statements rather than else-if, but their
            // names are all distinct, so at most one runs. Here PZZL_DM depends only on NSRLB: 1
            // gives 106, and any other value gives 280.
            if (SZ == "增值税")
            {
                model.SZLB = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(100).SZLB;
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    model.PZZL_DM = 106.ToString();
                }
                else
                {
                    model.PZZL_DM = 280.ToString();
                }
                // PZZL_DM must already be chosen here because it is part of the filter. With
                // OD_SB_SBFS equal to 2, each stored record with the same taxpayer id, PZZL_DM and
                // SSSQ is deleted by its BXH before the new record is added, so the new one
                // replaces them. With any other setting, Add runs alone and earlier records for
                // the same period stay.
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    IList<OD_SB_SBXX> t = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(model.PZZL_DM), EscapeSql(model.SSSQ)));
                    foreach (var item in t)
                    {
                        var modelt = item;
                        BLLFactory.BLLInstance.CreateOD_SB_SBXX().Delete(modelt.BXH);
                    }
                }
                BLLFactory.BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            if (SZ == "所得税")
            {
                model.SZLB = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(5312).SZLB;
                // The annual or prepayment choice rests on rbYear alone. When it is checked,
                // QYSDSNLB "A" gives 324 and anything else gives 305. When it is unchecked,
                // QYSDSYJLB "A" gives 262 and anything else gives 264.
                if (rbYear.Checked)
                {
                    if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
                    {
                        model.PZZL_DM = 324.ToString();
                    }
                    else
                    {
                        model.PZZL_DM = 305.ToString();
                    }
                }
                else
                {
                    if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                    {
                        model.PZZL_DM = 262.ToString();
                    }
                    else
                    {
                        model.PZZL_DM = 264.ToString();
                    }
                }
                // The same replace-on-resubmit step as in the first branch; every branch below
                // repeats it with its own PZZL_DM.
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    IList<OD_SB_SBXX> t = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(model.PZZL_DM), EscapeSql(model.SSSQ)));
                    foreach (var item in t)
                    {
                        var modelt = item;
                        BLLFactory.BLLInstance.CreateOD_SB_SBXX().Delete(modelt.BXH);
                    }
                }
                BLLFactory.BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            // This branch and the following ones, up to the financial-report branch, use a fixed
            // OD_BB_BXX key and a fixed PZZL_DM. They depend on no company setting apart from
            // OD_SB_SBFS.
            if (SZ == "固定资产加速折旧")
            {
                model.SZLB = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(514).SZLB;
                model.PZZL_DM = 405.ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    IList<OD_SB_SBXX> t = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(model.PZZL_DM), EscapeSql(model.SSSQ)));
                    foreach (var item in t)
                    {
                        var modelt = item;
                        BLLFactory.BLLInstance.CreateOD_SB_SBXX().Delete(modelt.BXH);
                    }
                }
                BLLFactory.BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            if (SZ == "分支机构年报")
            {
                model.SZLB = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(543).SZLB;
                model.PZZL_DM = 402.ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    IList<OD_SB_SBXX> t = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(model.PZZL_DM), EscapeSql(model.SSSQ)));
                    foreach (var item in t)
                    {
                        var modelt = item;
                        BLLFactory.BLLInstance.CreateOD_SB_SBXX().Delete(modelt.BXH);
                    }
                }
                BLLFactory.BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            if (SZ == "消费税")
            {
                model.SZLB = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(214).SZLB;
                model.PZZL_DM = 294.ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    IList<OD_SB_SBXX> t = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(model.PZZL_DM), EscapeSql(model.SSSQ)));
                    foreach (var item in t)
                    {
                        var modelt = item;
                        BLLFactory.BLLInstance.CreateOD_SB_SBXX().Delete(modelt.BXH);
                    }
                }
                BLLFactory.BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            if (SZ == "文化事业")
            {
                model.SZLB = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(310).SZLB;
                model.PZZL_DM = 396.ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    IList<OD_SB_SBXX> t = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(model.PZZL_DM), EscapeSql(model.SSSQ)));
                    foreach (var item in t)
                    {
                        var modelt = item;
                        BLLFactory.BLLInstance.CreateOD_SB_SBXX().Delete(modelt.BXH);
                    }
                }
                BLLFactory.BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            if (SZ == "文化扣缴")
            {
                model.SZLB = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(320).SZLB;
                model.PZZL_DM = 397.ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    IList<OD_SB_SBXX> t = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(model.PZZL_DM), EscapeSql(model.SSSQ)));
                    foreach (var item in t)
                    {
                        var modelt = item;
                        BLLFactory.BLLInstance.CreateOD_SB_SBXX().Delete(modelt.BXH);
                    }
                }
                BLLFactory.BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            if (SZ == "废弃电子")
            {
                model.SZLB = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(410).SZLB;
                model.PZZL_DM = 394.ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    IList<OD_SB_SBXX> t = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(model.PZZL_DM), EscapeSql(model.SSSQ)));
                    foreach (var item in t)
                    {
                        var modelt = item;
                        BLLFactory.BLLInstance.CreateOD_SB_SBXX().Delete(modelt.BXH);
                    }
                }
                BLLFactory.BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            // SZLB comes from key 941 unless CW_LB is 7 and rbxqyfz is checked, in which case key
            // 991 replaces it. The first lookup runs either way.
            if (SZ == "财务报表")
            {
                int szlb = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(941).SZLB;
                if (PublicInfo.Sys_Comp.CW_LB == 7 && rbxqyfz.Checked)//个人独资合作企业合并报表
                {
                    szlb = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(991).SZLB;
                }
                model.SZLB = szlb;
                // PZZL_DM is picked by CW_LB through independent if statements. CW_LB 2, or any
                // value outside 0 to 8, matches none of them, so PZZL_DM stays empty and the
                // delete filter below is built with PZZL_DM=''. CW_LB 7 always gives 912 here,
                // regardless of the radio buttons.
                if (PublicInfo.Sys_Comp.CW_LB == 0)
                {
                    model.PZZL_DM = 913.ToString();
                }
                if (PublicInfo.Sys_Comp.CW_LB == 1)
                {
                    model.PZZL_DM = 911.ToString();
                }
                if (PublicInfo.Sys_Comp.CW_LB == 3)
                {
                    model.PZZL_DM = 914.ToString();
                }
                if (PublicInfo.Sys_Comp.CW_LB == 4)
                {
                    model.PZZL_DM = 915.ToString();
                }
                if (PublicInfo.Sys_Comp.CW_LB == 5)
                {
                    model.PZZL_DM = 917.ToString();
                }
                if (PublicInfo.Sys_Comp.CW_LB == 6)
                {
                    model.PZZL_DM = 916.ToString();
                }
                if (PublicInfo.Sys_Comp.CW_LB == 7)
                {
                    model.PZZL_DM = 912.ToString();
                }
                if (PublicInfo.Sys_Comp.CW_LB == 8)
                {
                    model.PZZL_DM = 918.ToString();
                }
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    IList<OD_SB_SBXX> t = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(model.PZZL_DM), EscapeSql(model.SSSQ)));
                    foreach (var item in t)
                    {
                        var modelt = item;
                        BLLFactory.BLLInstance.CreateOD_SB_SBXX().Delete(modelt.BXH);
                    }
                }
                BLLFactory.BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
        }
        /// <summary>
        /// 重置控件
        /// </summary>
        private void ResetTab()
        {
            //如果重复加载TabPage则无效
            if (tabControl1.Contains(tabPage2))
                tabControl1.TabPages.Remove(tabPage2);
            // Each page is removed only if it is currently in the collection, so repeated calls
            // still leave both pages out before LoadRA runs.
            if (tabControl1.Contains(tabPage1))
                tabControl1.TabPages.Remove(tabPage1);
            //重新加载申报报表

            LoadRA();
        }

        /// <summary>
        /// 根据税种获取期间
        /// </summary>
        private string GetSQ(string SZ)
        {
            // Returns one of OD_SB_Date's month, season or year strings. For 增值税 the period
            // follows NSRLB. NSRLB 1 is monthly. NSRLB 2 is monthly when ZZ_XGMLX is 20 and
            // seasonal when it is 30. Every other combination returns an empty string.
            if (SZ == "增值税")
            {
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    return OD_SB_Date.MonthString;
                }
                else if (PublicInfo.Sys_Comp.NSRLB == 2)
                {
                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                    {
                        return OD_SB_Date.MonthString;
                    }
                    else if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                    {
                        return OD_SB_Date.SeasonString;
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            else if (SZ == "所得税")
            {
                // rbYear is never read here. Any state other than month or season being checked
                // yields the year string, including no button checked.
                if (rbMonth.Checked) { return OD_SB_Date.MonthString; }
                else if (rbSeason.Checked) { return OD_SB_Date.SeasonString; }
                else { return OD_SB_Date.YearString; }
            }
            else if (SZ == "固定资产加速折旧")
            {
                // Only month or season is possible, so a checked year button gives the season
                // string.
                if (rbMonth.Checked) { return OD_SB_Date.MonthString; }
                else { return OD_SB_Date.SeasonString; }
            }
            else if (SZ == "消费税")
            {
                return OD_SB_Date.MonthString;
            }
            else if (SZ == "废弃电子")
            {
                return OD_SB_Date.SeasonString;
            }
            else if (SZ == "文化事业")
            {
                return OD_SB_Date.MonthString;
            }
            else if (SZ == "文化扣缴")
            {
                return OD_SB_Date.MonthString;
            }
            else if (SZ == "财务报表")
            {
                // With rbxqyfz checked, only QYDM 23 and 22 return a value. QYDM 23 is always
                // yearly, and QYDM 22 follows CW_YJNBZ as in the unchecked case. Any other QYDM
                // falls out of this chain and reaches the final return null.
                if (rbxqyfz.Checked)
                {
                    if (PublicInfo.Sys_Comp.QYDM == 23)
                    {
                        return OD_SB_Date.YearString;
                    }
                    else if (PublicInfo.Sys_Comp.QYDM == 22)
                    {
                        if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                        {
                            return OD_SB_Date.MonthString;
                        }
                        else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                        {
                            return OD_SB_Date.SeasonString;
                        }
                        else
                        {
                            return OD_SB_Date.YearString;
                        }
                    }
                }
                else
                {
                    // CW_YJNBZ 1 is monthly and 2 is seasonal. Every other value, 0 or 3 included,
                    // is yearly.
                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                    {
                        return OD_SB_Date.MonthString;
                    }
                    else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                    {
                        return OD_SB_Date.SeasonString;
                    }
                    else
                    {
                        return OD_SB_Date.YearString;
                    }
                }
            }
            else if (SZ == "财务报表小企业附注")
            {
                // Same CW_YJNBZ rule as above, with no radio-button or QYDM check.
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    return OD_SB_Date.MonthString;
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    return OD_SB_Date.SeasonString;
                }
                else
                {
                    return OD_SB_Date.YearString;
                }
            }
            else if (SZ == "分支机构年报")
            {
                return OD_SB_Date.YearString;
            }

            // Reached for an unrecognised tax kind and for the rbxqyfz case with QYDM other than
            // 22 or 23. Callers get null, not an empty string.
            return null;
        }

        /// <summary>
        /// 生成打包文件名
        /// </summary>
        private string GetPackFileName(string SZ)
        {
            // Starts empty so that unmatched cases return string.Empty rather than null, unlike
            // GetSQ and GetSZ.
            string PackFileName = string.Empty;
            string NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
            // The date part is the local date as eight digits. A taxpayer id X123 filing 消费税 gives
            // SB_XFS_X123_ followed by that date, so two packs for the same tax kind on one day
            // get identical names.
            string dt = DateTime.Now.ToString("yyyyMMdd");
            if (SZ == "增值税")
            {
                // Two independent ifs: NSRLB 1 gives the YGZ prefix, 2 gives the XGM prefix, and
                // any other value leaves the name empty.
                if (PublicInfo.Sys_Comp.NSRLB == 1) PackFileName = "SB_YGZ_NSRSBH_DATETIME".Replace("NSRSBH", NSRSBH).Replace("DATETIME", dt);
                if (PublicInfo.Sys_Comp.NSRLB == 2) PackFileName = "SB_XGM_NSRSBH_DATETIME".Replace("NSRSBH", NSRSBH).Replace("DATETIME", dt);
            }
            else if (SZ == "消费税")
            {
                PackFileName = "SB_XFS_NSRSBH_DATETIME".Replace("NSRSBH", NSRSBH).Replace("DATETIME", dt);
            }
            else if (SZ == "财务报表")
            {
                PackFileName = "SB_CWB_NSRSBH_DATETIME".Replace("NSRSBH", NSRSBH).Replace("DATETIME", dt);
            }
            else if (SZ == "所得税")
            {
                // Unlike GetSQ, which reads the radio buttons, this choice rests on the form's
                // EnumMonthSeasonYear value. ANNUAL gives SNB and any other value gives SJB.
                if (EnumMonthSeasonYear == EnumMonthSeasonYear.ANNUAL)
                    PackFileName = "SB_SNB_NSRSBH_DATETIME".Replace("NSRSBH", NSRSBH).Replace("DATETIME", dt);
                else
                    PackFileName = "SB_SJB_NSRSBH_DATETIME".Replace("NSRSBH", NSRSBH).Replace("DATETIME", dt);
            }
            else if (SZ == "固定资产加速折旧")
            {
                PackFileName = "SB_SDG_NSRSBH_DATETIME".Replace("NSRSBH", NSRSBH).Replace("DATETIME", dt);
            }
            else if (SZ == "文化事业")
            {
                PackFileName = "SB_WHS_NSRSBH_DATETIME".Replace("NSRSBH", NSRSBH).Replace("DATETIME", dt);
            }
            else if (SZ == "文化扣缴")
            {
                PackFileName = "SB_WHK_NSRSBH_DATETIME".Replace("NSRSBH", NSRSBH).Replace("DATETIME", dt);
            }
            else if (SZ == "废弃电子")
            {
                PackFileName = "SB_FQD_NSRSBH_DATETIME".Replace("NSRSBH", NSRSBH).Replace("DATETIME", dt);
            }
            else if (SZ == "分支机构年报")
            {
                PackFileName = "SB_FZJ_NSRSBH_DATETIME".Replace("NSRSBH", NSRSBH).Replace("DATETIME", dt);
            }
            return PackFileName;
        }

        /// <summary>
        /// 获取税种代码
        /// </summary>
        private string GetSZ(string SZ,string SSSQ)
        {
            // Returns the tax-kind code as text. Numeric literals are converted with ToString, so
            // those codes never carry a leading zero.
            if (SZ == "增值税")
            {
                return (10).ToString();//增值税
            }
            if (SZ == "所得税")
            {
                // A period string of exactly four characters selects 41, and any other length
                // selects 40. SSSQ must not be null, since Length is read directly.
                if (SSSQ.Length == 4)
                {
                    return (41).ToString();//居民企业所得税
                }
                else
                {
                    return (40).ToString();//企业所得税
                }
            }
            if (SZ == "分支机构年报")
            {
                // QYDM 22 and 23 select different codes. Any other QYDM returns an empty string,
                // not null; the two 文化 branches below follow the same rule.
                if (PublicInfo.Sys_Comp.QYDM == 22)
                {
                    return (47).ToString();
                }
                else if (PublicInfo.Sys_Comp.QYDM == 23)
                {
                    return (42).ToString();
                }
                return "";
            }

            if (SZ == "消费税")
            {
                return (30).ToString();//消费税
            }
            if (SZ == "文化事业")
            {
                if (PublicInfo.Sys_Comp.QYDM == 22)
                {
                    return (65).ToString();
                }
                else if (PublicInfo.Sys_Comp.QYDM == 23)
                {
                    return (60).ToString();
                }
                return "";
            }
            if (SZ == "文化扣缴")
            {
                if (PublicInfo.Sys_Comp.QYDM == 22)
                {
                    return (66).ToString();
                }
                else if (PublicInfo.Sys_Comp.QYDM == 23)
                {
                    return (62).ToString();
                }
                return "";
            }
            if (SZ == "废弃电子")
            {
                return (61).ToString();
            }
            if (SZ == "财务报表")
            {
                // These are written as string literals so that the leading zero of 09 and 04
                // survives; (9).ToString() would give 9.
                return "09";
            }
            if (SZ == "固定资产加速折旧")
            {
                return "04";
            }

            // Unknown tax kinds return null, and that includes 财务报表小企业附注, which GetSQ accepts.
            return null;
        }
        /// <summary>
        /// 获取证件类型代码
        /// </summary>
        private string HQDM(string lx, string mc)
        {
            // Only the 证件 category is mapped. Any other lx returns an empty string without reading
            // mc.
            if (lx == "证件")
            {
                // mc is trimmed before matching, so surrounding spaces are ignored, but a null mc
                // throws on Trim.
                switch (mc.Trim())
                {
                    case "身份证":
                        return "10";
                    case "护照":
                        return "20";
                    case "军官证":
                        return "30";
                    case "组织机构代码证":
                        return "40";
                    case "其他证件":
                        return "90";
                    default:
                        // An unmatched name throws instead of returning a default. The message
                        // carries mc as passed in, before trimming.
                        throw new Exception("找不到对应的代码:" + mc);
                }
            }
            return "";
        }

        private string GetXFS_MCDM(string mc, string type)
        {
            // The list file is resolved against the application's startup folder. If it is
            // missing, the method returns string.Empty without error.
            string MCLstDB = System.IO.Path.Combine(Application.StartupPath, @"OnlineDeclare\XMLDB\XML_OD_BB_ComLst.xml");
            if (System.IO.File.Exists(MCLstDB))
            {
                XmlDocument Doc = new XmlDocument();
                // Setting XmlResolver to null keeps Load from fetching any external DTD or entity
                // the file refers to.
                Doc.XmlResolver = null;
                Doc.Load(MCLstDB);
                // ChildNodes[1] is the document's second top-level node, which is the root element
                // only when exactly one node, such as the XML declaration, comes before it. Each
                // entry there needs Type, Name and Code attributes, since a missing attribute is
                // null and reading its Value throws.
                foreach (XmlNode item in Doc.ChildNodes[1].ChildNodes)
                {
                    // Type and Name are compared after trimming both sides, case-sensitively. The
                    // first entry matching both wins, and later duplicates are never reached.
                    if (item.Attributes["Type"].Value.Trim() == type.Trim())
                    {
                        if (item.Attributes["Name"].Value.Trim() == mc.Trim())
                        {
                            return item.Attributes["Code"].Value.Trim();
                        }
                    }
                }
            }
            return string.Empty;

        }

        /// <summary>
        /// 获取类型税种
        /// </summary>
        private string GetLXSZ(string SZ, string SSSQ)
        {
            // For 增值税, NSRLB 1 gives "1" and every other value gives "2". GetPackFileName, by
            // contrast, leaves the name empty for values other than 1 or 2.
            if (SZ == "增值税")
            {
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    return "1";
                }
                else
                {
                    return "2";
                }
            }
            else if (SZ == "所得税")
            {
                // Uses the same four-character test as GetSZ. The company's annual or prepayment
                // category string is returned exactly as stored.
                if (SSSQ.Length == 4)
                {
                    return PublicInfo.Sys_Comp.QYSDSNLB;
                }
                else
                {
                    return PublicInfo.Sys_Comp.QYSDSYJLB;
                }
            }
            else if (SZ == "分支机构年报")
            {
                return "A";
            }
            else if (SZ == "固定资产加速折旧")
            {
                return "405";
            }
            else if (SZ == "消费税")
            {
                // Each XF_LB value maps to its own digit, except that 5 shares "3" with XF_LB 3. A
                // value of 6, or any value below 0 or above 8, matches nothing and falls through
                // to the final return null.
                if (PublicInfo.Sys_Comp.XF_LB == 0)
                {
                    return "0";
                }
                else
                {
                    if (PublicInfo.Sys_Comp.XF_LB == 1)
                    {
                        return "1";
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 2)
                    {
                        return "2";
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 3)
                    {
                        return "3";
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 4)
                    {
                        return "4";
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 5)
                    {
                        return "3";
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 7)
                    {
                        return "7";
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 8)
                    {
                        return "8";
                    }
                }
            }
            else if (SZ == "文化事业")
            {
                return "10";
            }
            else if (SZ == "文化扣缴")
            {
                return "12";
            }
            else if (SZ == "废弃电子")
            {
                return "11";
            }
            else if (SZ == "财务报表")
            {
                // These codes match what WriteSBGL stores in PZZL_DM for the same CW_LB, except
                // for CW_LB 7. Here CW_LB 7 depends on the radio buttons: rbxqy gives 911, rbxqyfz
                // gives 912, and neither gives null. CW_LB 2 also returns null.
                if (PublicInfo.Sys_Comp.CW_LB == 0)
                {
                    return "913";
                }
                else
                {
                    if (PublicInfo.Sys_Comp.CW_LB == 1)
                    {
                        return "911";
                    }
                    else if (PublicInfo.Sys_Comp.CW_LB == 3)
                    {
                        return "914";
                    }
                    else if (PublicInfo.Sys_Comp.CW_LB == 4)
                    {
                        return "915";
                    }
                    else if (PublicInfo.Sys_Comp.CW_LB == 5)
                    {
                        return "917";
                    }
                    else if (PublicInfo.Sys_Comp.CW_LB == 6)
                    {
                        return "916";
                    }
                    else if (PublicInfo.Sys_Comp.CW_LB == 8)
                    {
                        return "918";
                    }
                    else if (PublicInfo.Sys_Comp.CW_LB == 7)
                    {
                        if (rbxqy.Checked)
                        {
                            return "911";
                        }
                        else if (rbxqyfz.Checked)
                        {
                            return "912";
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            // Reached for unknown tax kinds, 财务报表小企业附注 included, and for the unmatched XF_LB
            // values above.
            return null;
        }

        /// <summary>
        /// frmOD_SB_DeclareEx的load方法
        /// </summary>
        private void frmOD_SB_DeclareEx_Load(object sender, EventArgs e)
        {
            this.Text = "纳税申报";
            // Turning off AutoGenerateColumns keeps both grids to their designer-defined columns
            // when a data source is bound later.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            // Both option panels start hidden, and the status text and progress bar are cleared.
            pnlMonthSeasonYear.Visible = false;
            pnlcwbbxqy.Visible = false;
            tsslInfo.Text = string.Empty;
            tspbInfo.Value = 0;
            // DoEvents processes pending window messages, so the new title, hidden panels and
            // cleared status are painted before Load returns.
            Application.DoEvents();
        }
    }
}
