/*
 * Resets the saved declaration status of one tax type for its current period. The user picks a
 * type in the combo box, and the selection handler sets the month/season/year radio buttons, the
 * small-enterprise panel and the period label. GetSQ turns the type into a period string. It uses
 * the company settings in PublicInfo.Sys_Comp, stored config values, the radio buttons and, for
 * some types, TaxService queries. ModifyData uses that period to mark the OD_SB_SBXX record, or to
 * delete a TS_SB_SBXX row, and GetDSSQ supplies the TS-side periods. CleanData deletes saved
 * report headers and their detail rows. The radio buttons are shared state, so the period that
 * ModifyData and CleanData act on depends on what the selection handler left checked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using TS_SB_SBXX = Pelbevio.eTax.TaxService.Model.DeclarationInfo;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 修改申报状态 
    /// </summary>
    public partial class frmOD_SB_ResetState : Form
    {
        /// <summary>
        /// Builds only the designer controls. Panel visibility, radio states and the period label
        /// get their real values later, from the Load handler and the type-selection handler.
        /// </summary>
        public frmOD_SB_ResetState()
        {
            // Must run before any handler touches cmbShuizhong, the radio buttons or lblSQ,
            // because those fields are assigned only here.
            InitializeComponent();
        }

        #region 工具方法

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        static string SqlValue(string value)
        {
            // Doubles each single quote so that the value stays inside the quoted SQL literal it
            // is pasted into; for example a'b becomes a''b. A null input returns null, and C#
            // string concatenation treats that null as empty, so the literal becomes ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 根据税种获得税期
        /// </summary>
        /// <param name="inSZ"></param>
        /// <returns></returns>
        string GetSQ(string inSZ)
        {
            // Company settings are read once per call. NSRLB, ZZ_XGMLX and CW_YJNBZ decide the
            // period for several types below.
            Sys_Comp sys_comp = PublicInfo.Sys_Comp;
            // These locals serve only the 重点税源 and 印花税 branches. jobCodes starts empty on every
            // call.
            string nowDate; int month; IList<TS_SFZRDXXB> models2; List<string> jobCodes = new List<string>();
            // A new config reader is made on each call. GetValue returns stored option strings,
            // and several branches compare them against "30".
            OD_SB_Config config = new OD_SB_Config();

            IList<TS_YSBXX> _tsybxx;
            // Matches on the exact combo-box text. Each case returns a period string and never
            // falls through to the next case. Types with no case reach the final return null,
            // which callers still pass on as SQ.
            switch (inSZ)
            {
                // All eight consumption-tax entries share one rule. When the stored
                // OD_SB_XFSTimeType option equals "30" the period is the season string; any other
                // value, including empty, gives the month string.
                case "消费税成品油":
                case "消费税烟类":
                case "消费税卷烟批发":
                case "消费税小汽车":
                case "消费税涂料":
                case "消费税酒及酒精":
                case "消费税电池":                      
                case "消费税其他":
                    // Only the exact text "30" selects the season string. A stored value such as "
                    // 30" or 30.0 would give the month string.
                    if (config.GetValue(EnumOD_SB_Config.OD_SB_XFSTimeType) == "30")
                        return OD_SB_Date.SeasonString;
                    else
                        return OD_SB_Date.MonthString;
                // Always the month string, independent of company settings and radio state.
                case "扣缴储蓄存款利息所得个人所得税":
                    return OD_SB_Date.MonthString;
                // The period depends on company category. For NSRLB 1 the config flag decides
                // between season and month. For NSRLB 2, ZZ_XGMLX 20 gives month and 30 gives
                // season, and other values give an empty string. Any other NSRLB also gives an
                // empty string. Example: NSRLB 2 with ZZ_XGMLX 30 returns SeasonString, the same
                // combination for which the selection handler checks rbSeason.
                case "增值税":
                    if (sys_comp.NSRLB == 1)
                    {
                        if (config.GetValue(EnumOD_SB_Config.OD_SB_ZZSVYRDZheBingBZ) == "30")
                            return OD_SB_Date.SeasonString;
                        else
                            return OD_SB_Date.MonthString;
                    }
                    else if (sys_comp.NSRLB == 2)
                    {
                        if (sys_comp.ZZ_XGMLX == 20)
                        {
                            return OD_SB_Date.MonthString;
                        }
                        else if (sys_comp.ZZ_XGMLX == 30)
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
                // Returns the stored start date as it is. The label for this type reads the same
                // key as its start and reads OD_SB_ZZSYJDate2 as its end.
                case "增值税预缴税款":
                    return config.GetValue(EnumOD_SB_Config.OD_SB_ZZSYJDate);
                // The period follows whichever radio button is checked. The selection handler
                // decides, from QYSDSYJBZ, which of month and season can be checked. When neither
                // month nor season is checked, the year string is returned.
                case "所得税":
                    if (rbMonth.Checked)
                    {
                        return OD_SB_Date.MonthString;
                    }
                    else if(rbSeason.Checked)
                    {
                        return OD_SB_Date.SeasonString;
                    }
                    else
                    {
                        return OD_SB_Date.YearString;
                    }
                // The branch annual return and the two non-resident annual types below use the
                // year string. The two quarterly non-resident types use the season string.
                case "分支机构年报":
                    return OD_SB_Date.YearString;
                case "非居民企业（据实申报）季度申报":
                    return OD_SB_Date.SeasonString;
                case "非居民企业（核定征收）季度申报":
                    return OD_SB_Date.SeasonString;
                case "非居民企业（据实申报）年度申报":
                    return OD_SB_Date.YearString;
                case "非居民企业（核定征收）年度申报":
                    return OD_SB_Date.YearString;
                // Uses the same config rule as the eight individual consumption-tax entries above.
                case "消费税":
                    if (config.GetValue(EnumOD_SB_Config.OD_SB_XFSTimeType) == "30")
                        return OD_SB_Date.SeasonString;
                    else
                        return OD_SB_Date.MonthString;
                // Fixed to the season string. The selection handler also checks rbSeason for this
                // type, so the label agrees.
                case "废弃电子":
                    return OD_SB_Date.SeasonString;
                // Chooses season under the same two conditions that give season for 增值税: NSRLB 2
                // with ZZ_XGMLX 30, or NSRLB 1 with the flag "30". Every other combination gives
                // the month string rather than an empty one.
                case "文化事业":
                    if ((PublicInfo.Sys_Comp.NSRLB == 2 && PublicInfo.Sys_Comp.ZZ_XGMLX == 30) || (PublicInfo.Sys_Comp.NSRLB == 1 && config.GetValue(EnumOD_SB_Config.OD_SB_ZZSVYRDZheBingBZ) == "30"))
                    { return OD_SB_Date.SeasonString; }
                    else
                        return OD_SB_Date.MonthString;
                case "文化扣缴":
                    return OD_SB_Date.MonthString;
                // The notes option wins first and always gives the year string. Otherwise CW_YJNBZ
                // 1 gives month, 2 gives season, and any other value gives year.
                case "财务报表":
                    if (rbxqyfz.Checked)//小企业附注
                    { return OD_SB_Date.YearString; }
                    else if (sys_comp.CW_YJNBZ == 1)
                    {
                        return OD_SB_Date.MonthString;
                    }
                    else if (sys_comp.CW_YJNBZ == 2)
                    {
                        return OD_SB_Date.SeasonString;
                    }
                    else
                    {
                        return OD_SB_Date.YearString;
                    }
                // Only a checked month radio gives the month string; anything else gives season.
                // The selection handler hides rbYear for this type, so only month or season can be
                // checked.
                case "固定资产加速折旧":
                    if (rbMonth.Checked)//月
                    { return OD_SB_Date.MonthString; }
                    else
                    { return OD_SB_Date.SeasonString; }
                case "重点税源":
                    // The date is formatted as yyyy-MM-dd, so characters 5–6 hold the month. For
                    // example, "07" parses to 7.
                    nowDate = DateTime.Now.ToString("yyyy-MM-dd");
                    month = int.Parse(nowDate.Substring(5, 2));
                    // Months 1, 4, 7 and 10 and all other months end in the same MonthString, so
                    // the result does not vary with the current month.
                    switch (month)
                    {
                        case 1:
                        case 4:
                        case 7:
                        case 10:
                            return OD_SB_Date.MonthString;
                    }
                        return OD_SB_Date.MonthString;
                // Uses the OD-side delegated-collection month helper. The label for this type is
                // set separately from WTDZMonthSpanString.
                case "委托代征":
                    return OD_SB_Date.OD_SB_WTDZSKMonth();
                case "关联业务往来报告表":
                    return OD_SB_Date.YearString;
                // stSQ stays empty unless a code is resolved below. isCheck is a "0"/"1" string
                // flag meaning "not yet in jobCodes".
                case "印花税":
                    string stSQ = "";
                    string isCheck = "0";
                    // Reads the company's tax registration rows for ZSXM_DM 10111, limited by
                    // ZSDLFS_DM, YXBZ and NSQX_DM. Ordering by ZSPM_DM fixes the order in which
                    // codes enter jobCodes.
                    models2 = TaxService.BLLFactory.BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + SqlValue(PublicInfo.Sys_Comp.G3_djxh) + @"' " +
                       "AND ZSXM_DM = '10111' AND ZSDLFS_DM = '0' AND YXBZ = 'Y' AND NSQX_DM <> '10' order by ZSPM_DM");

                    jobCodes.Clear();
                    // Builds a list of distinct NSQX_DM values in first-seen order. Example: rows
                    // with codes 06, 08, 06 → the first 06 is added because the list is empty, 08
                    // differs from 06 and is added, and the second 06 matches and breaks with "0",
                    // giving [06, 08].
                    for (int i = 0; i < models2.Count; i++)
                    {
                        isCheck = "0";
                        if (jobCodes.Count == 0) { isCheck = "1"; }
                        else
                        {
                            // The flag is overwritten on every comparison until a match breaks
                            // out. A code is added only if it differed from every entry already in
                            // the list.
                            for (int j = 0; j < jobCodes.Count; j++)
                            {
                                if (models2[i].NSQX_DM == jobCodes[j].ToString())
                                {
                                    isCheck = "0"; break;
                                }
                                else
                                {
                                    isCheck = "1";
                                }
                            }
                        }
                        if (isCheck == "1")
                        {
                            jobCodes.Add(models2[i].NSQX_DM);
                        }
                    }
                    // With two or more distinct codes the user must choose. ShowDialog is modal,
                    // so GetSQ blocks until the chooser closes. This means ModifyData and
                    // CleanData can open this dialog for 印花税.
                    if (jobCodes.Count > 1)
                    {
                        frmTS_BB_ComLst_Xz itemName = new frmTS_BB_ComLst_Xz(jobCodes);
                        itemName.ShowDialog();
                        // A null CodeName after the dialog leaves stSQ empty, so the later lookups
                        // search for an empty period.
                        if (itemName.CodeName != null)
                        {
                            // Applies the same code-to-span mapping as the single-code branch
                            // below, this time to the code the user picked.
                            switch (itemName.CodeName.Code.ToString())
                            {
                                case "06":
                                    stSQ = TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1;
                                    break;
                                case "08":
                                    stSQ = TS_SB_Date.SeasonStartString1 + "-" + TS_SB_Date.SeasonEndString1;
                                    break;
                                case "11":
                                    stSQ = DateTime.Now.ToString("yyyyMMdd") + "-" + DateTime.Now.ToString("yyyyMMdd");
                                    break;
                                default:
                                    stSQ = DateTime.Now.ToString("yyyyMMdd") + "-" + DateTime.Now.ToString("yyyyMMdd");
                                    break;
                            }
                        }
                    }
                    else if (jobCodes.Count == 1)
                    {
                        // Reached when exactly one distinct code was found. 06 maps to the TS
                        // month span and 08 to the TS season span. Every other code, 11 included,
                        // gives a one-day span of today written as yyyyMMdd-yyyyMMdd.
                        switch (jobCodes[0].ToString())
                        {
                            case "06":
                                stSQ = TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1;
                                break;
                            case "08":
                                stSQ = TS_SB_Date.SeasonStartString1 + "-" + TS_SB_Date.SeasonEndString1;
                                break;
                            case "11":
                                stSQ = DateTime.Now.ToString("yyyyMMdd") + "-" + DateTime.Now.ToString("yyyyMMdd");
                                break;
                            default:
                                stSQ = DateTime.Now.ToString("yyyyMMdd") + "-" + DateTime.Now.ToString("yyyyMMdd");
                                break;
                        }
                    }
                    // Returns an empty string when no registration row matched (jobCodes empty) or
                    // when the chooser returned no CodeName.
                    return (stSQ);
                case "车船税代扣代缴":
                    // Looks up pre-declaration rows for ZSXM_DM 10114 in the current year and
                    // two-digit month. For example, month 3 is written as YF '03' by
                    // ToString("00").
                    _tsybxx = TaxService.BLLFactory.BLLInstance.CreateTS_YSBXX().GetModelList("DJXH='" + SqlValue(PublicInfo.Sys_Comp.G3_djxh)
                        + "' and ZSXM_DM ='10114' and ZSDLFSDM in ('1','2') and ND ='" + DateTime.Now.Year.ToString()
                        + "' and YF ='" + DateTime.Now.Month.ToString("00") + "'");
                    // With matches, the first row's SKSSQQ and SKSSQZ are joined by "-". With no
                    // match, the TaxService month start and end are used instead.
                    if (_tsybxx.Count > 0)
                    {
                        return _tsybxx[0].SKSSQQ.ToString() + "-" + _tsybxx[0].SKSSQZ.ToString();
                    }
                    else
                    {
                        return (TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1);
                    }
                case "环保税申报表（B表）":
                    // A one-day span, today to today, in yyyyMMdd-yyyyMMdd form.
                    return DateTime.Now.ToString("yyyyMMdd") + "-" + DateTime.Now.ToString("yyyyMMdd");
                case "委托代征|":
                    return TS_SB_Date.TS_SB_WTDZSKMonth();
                case "附加税费|":
                    // Same query and fallback as the 附加税费 case in GetDSSQ. Ordering by ZSPM_DM
                    // makes row [0] the lowest ZSPM_DM among the three ZSXM_DM codes.
                    _tsybxx = TaxService.BLLFactory.BLLInstance.CreateTS_YSBXX().GetModelList("DJXH='" + SqlValue(PublicInfo.Sys_Comp.G3_djxh)
                        + "' and ZSXM_DM in('10109','30203','30216') and ND ='" + DateTime.Now.Year.ToString()
                        + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' order by ZSPM_DM");
                    if (_tsybxx.Count > 0)
                    {
                        return _tsybxx[0].SKSSQQ.ToString() + "-" + _tsybxx[0].SKSSQZ.ToString();
                    }
                    else
                    {
                        return (TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1);
                    }
                default:
                    break;

            }
            // Unmatched types, and the default case, end here with null.
            return null;
        }

        /// <summary>
        /// Deletes the saved report data of one tax type for its period. For each report code it
        /// looks up the OD_BB_BSY header by taxpayer number, code and period. When found, it
        /// deletes the header by BXH and then the detail rows with the same BXH in the table for
        /// that report. A missing header skips only that code. Types with no case delete nothing.
        /// </summary>
        void CleanData(string inSZ)
        {
            Sys_Comp company = PublicInfo.Sys_Comp;
            // GetSQ runs for every type, even those without a case here. So the 印花税 chooser dialog
            // can still appear, and the period follows the current radio state.
            string SQ = GetSQ(inSZ);

            switch (inSZ)
            {
                // VAT covers codes 100 to 110 plus 120, 121, 122 and 124. Codes 100, 120, 121 and
                // 122 all clear the OD_ZZ_ZB detail table, and the other codes each clear their
                // own table.
                case "增值税":
                    OD_BB_BSY obb = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 100, SQ);
                    // obb is still held in memory after its header row is deleted, so its BXH can
                    // key the detail delete on the next line.
                    if (obb != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb.BXH);
                        BLLInstance.CreateOD_ZZ_ZB().Delete(obb.BXH);
                    }
                    // obb is reused for each code. Each GetModel replaces it, so a miss on one
                    // code does not affect the next.
                    obb = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 101, SQ);
                    if (obb != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb.BXH);
                        BLLInstance.CreateOD_ZZ_FLZL1().Delete(obb.BXH);
                    }
                    obb = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 102, SQ);
                    if (obb != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb.BXH);
                        BLLInstance.CreateOD_ZZ_FLZL2().Delete(obb.BXH);
                    }
                    obb = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 103, SQ);
                    if (obb != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb.BXH);
                        BLLInstance.CreateOD_ZZ_FLZL3().Delete(obb.BXH);
                    }
                    obb = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 104, SQ);
                    if (obb != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb.BXH);
                        BLLInstance.CreateOD_ZZ_FLZL4().Delete(obb.BXH);
                    }
                    obb = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 105, SQ);
                    if (obb != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb.BXH);
                        BLLInstance.CreateOD_ZZ_GDZCB().Delete(obb.BXH);
                    }
                    obb = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 107, SQ);
                    if (obb != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb.BXH);
                        BLLInstance.CreateOD_ZZ_ZCFZB().Delete(obb.BXH);
                    }
                    obb = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 106, SQ);
                    if (obb != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb.BXH);
                        BLLInstance.CreateOD_ZZ_SYB().Delete(obb.BXH);
                    }
                    obb = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 108, SQ);
                    if (obb != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb.BXH);
                        BLLInstance.CreateOD_ZZ_CPYGXCMX().Delete(obb.BXH);
                    }
                    obb = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 109, SQ);
                    if (obb != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb.BXH);
                        BLLInstance.CreateOD_ZZ_YSFP().Delete(obb.BXH);
                    }
                    obb = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 110, SQ);
                    if (obb != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb.BXH);
                        BLLInstance.CreateOD_ZZ_FLZL5().Delete(obb.BXH);
                    }
                    obb = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 124, SQ);
                    if (obb != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb.BXH);
                        BLLInstance.CreateOD_ZZ_FLZL6().Delete(obb.BXH);
                    }
                    obb = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 120, SQ);
                    if (obb != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb.BXH);
                        BLLInstance.CreateOD_ZZ_ZB().Delete(obb.BXH);
                    }
                    obb = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 121, SQ);
                    if (obb != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb.BXH);
                        BLLInstance.CreateOD_ZZ_ZB().Delete(obb.BXH);
                    }
                    obb = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 122, SQ);
                    if (obb != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb.BXH);
                        BLLInstance.CreateOD_ZZ_ZB().Delete(obb.BXH);
                    }
                    break;
                case "增值税预缴税款":
                    // The prepayment return has one header code, 131, and two detail tables, both
                    // cleared with the same BXH.
                    OD_BB_BSY obb1 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 131, SQ);
                    if (obb1 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb1.BXH);
                        BLLInstance.CreateOD_ZZ_YJ_0().Delete(obb1.BXH);
                        BLLInstance.CreateOD_ZZ_YJ_1().Delete(obb1.BXH);
                    }
                    break;
                // Each consumption-tax report code clears exactly one detail table. The codes run
                // in groups of 210s through 280s, and 240/241 cover the wholesale forms.
                case "消费税":
                    OD_BB_BSY obb2 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 220, SQ);
                    if (obb2 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb2.BXH);
                        BLLInstance.CreateOD_XF_XQC_NSSB().Delete(obb2.BXH);
                    }
                    OD_BB_BSY obb3 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 221, SQ);
                    if (obb3 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb3.BXH);
                        BLLInstance.CreateOD_XF_XQC_BQDSDJSEJSB().Delete(obb3.BXH);
                    }
                    OD_BB_BSY obb4 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 222, SQ);
                    if (obb4 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb4.BXH);
                        BLLInstance.CreateOD_XF_XQC_SCJYQKB().Delete(obb4.BXH);
                    }
                    OD_BB_BSY obb5 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 230, SQ);
                    if (obb5 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb5.BXH);
                        BLLInstance.CreateOD_XF_YL_NSSB().Delete(obb5.BXH);
                    }
                    OD_BB_BSY obb6 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 232, SQ);
                    if (obb6 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb6.BXH);
                        BLLInstance.CreateOD_XF_YL_BQZYKCSEJSB().Delete(obb6.BXH);
                    }
                    OD_BB_BSY obb7 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 231, SQ);
                    if (obb7 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb7.BXH);
                        BLLInstance.CreateOD_XF_YL_BQDSDJSEJSB().Delete(obb7.BXH);
                    }
                    OD_BB_BSY obb8 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 233, SQ);
                    if (obb8 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb8.BXH);
                        BLLInstance.CreateOD_XF_YL_XSMXB().Delete(obb8.BXH);
                    }
                    OD_BB_BSY obb9 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 280, SQ);
                    if (obb9 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb9.BXH);
                        BLLInstance.CreateOD_XF_QT_NSSB().Delete(obb9.BXH);
                    }
                    OD_BB_BSY obb10 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 282, SQ);
                    if (obb10 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb10.BXH);
                        BLLInstance.CreateOD_XF_QT_BQZYKCSEJSB().Delete(obb10.BXH);
                    }
                    OD_BB_BSY obb11 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 284, SQ);
                    if (obb11 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb11.BXH);
                        BLLInstance.CreateOD_XF_QT_ZYKCXFSPZMXB().Delete(obb11.BXH);
                    }
                    OD_BB_BSY obb12 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 281, SQ);
                    if (obb12 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb12.BXH);
                        BLLInstance.CreateOD_XF_QT_BQDSDJSEJSB().Delete(obb12.BXH);
                    }
                    OD_BB_BSY obb13 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 283, SQ);
                    if (obb13 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb13.BXH);
                        BLLInstance.CreateOD_XF_QT_SCJYQKB().Delete(obb13.BXH);
                    }
                    OD_BB_BSY obb14 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 210, SQ);
                    if (obb14 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb14.BXH);
                        BLLInstance.CreateOD_XF_CPY_NSBB().Delete(obb14.BXH);
                    }
                    OD_BB_BSY obb15 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 212, SQ);
                    if (obb15 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb15.BXH);
                        BLLInstance.CreateOD_XF_CPY_BQZYKCSEJSB().Delete(obb15.BXH);
                    }
                    OD_BB_BSY obb16 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 213, SQ);
                    if (obb16 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb16.BXH);
                        BLLInstance.CreateOD_XF_CPY_JMJSB().Delete(obb16.BXH);
                    }
                    OD_BB_BSY obb17 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 211, SQ);
                    if (obb17 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb17.BXH);
                        BLLInstance.CreateOD_XF_CPY_XSMXB().Delete(obb17.BXH);
                    }
                    OD_BB_BSY obb18 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 215, SQ);
                    if (obb18 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb18.BXH);
                        BLLInstance.CreateOD_XF_CPY_XFSKSPZMX().Delete(obb18.BXH);
                    }
                    OD_BB_BSY obb19 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 250, SQ);
                    if (obb19 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb19.BXH);
                        BLLInstance.CreateOD_XF_JJJJ_NSSB().Delete(obb19.BXH);
                    }
                    OD_BB_BSY obb20 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 252, SQ);
                    if (obb20 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb20.BXH);
                        BLLInstance.CreateOD_XF_JJJJ_BQZYDJSEJSB().Delete(obb20.BXH);
                    }
                    OD_BB_BSY obb21 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 251, SQ);
                    if (obb21 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb21.BXH);
                        BLLInstance.CreateOD_XF_JJJJ_BQDSDJSEJSB().Delete(obb21.BXH);
                    }
                    OD_BB_BSY obb22 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 253, SQ);
                    if (obb22 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb22.BXH);
                        BLLInstance.CreateOD_XF_JJJJ_SCJYQKB().Delete(obb22.BXH);
                    }
                    OD_BB_BSY obb23 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 240, SQ);
                    if (obb23 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb23.BXH);
                        BLLInstance.CreateOD_XF_JYPF_NSSBPF().Delete(obb23.BXH);
                    }
                    OD_BB_BSY obb24 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 241, SQ);
                    if (obb24 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb24.BXH);
                        BLLInstance.CreateOD_XF_JYPF_NSSBPFMXB().Delete(obb24.BXH);
                    }
                    break;
                case "所得税":
                    // Income tax clears headers 510–513, 580 and 530 first. It then clears the
                    // attachment codes 5311–5323 and 533–541, each paired with its own OD_SD_FLZL
                    // table.
                    OD_BB_BSY obb25 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 510, SQ);
                    if (obb25 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb25.BXH);
                        BLLInstance.CreateOD_SD_YJ_ZB_CZZS().Delete(obb25.BXH);
                    }
                    OD_BB_BSY obb31 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 513, SQ);
                    if (obb31 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb31.BXH);
                        BLLInstance.CreateOD_SD_FZJG_YJ_FPB().Delete(obb31.BXH);
                    }
                    OD_BB_BSY obb32 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 511, SQ);
                    if (obb32 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb32.BXH);
                        BLLInstance.CreateOD_SD_ZJG_YJ_FPB().Delete(obb32.BXH);
                    }
                    OD_BB_BSY obb33 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 512, SQ);
                    if (obb33 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb33.BXH);
                        BLLInstance.CreateOD_SD_KJBGB_CZZS().Delete(obb33.BXH);
                    }
                    OD_BB_BSY obb34 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 580, SQ);
                    if (obb34 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb34.BXH);
                        BLLInstance.CreateOD_SD_HDZS().Delete(obb34.BXH);
                    }
                    OD_BB_BSY obb26 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 530, SQ);
                    if (obb26 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb26.BXH);
                        BLLInstance.CreateOD_SD_ND_ZB_CZZS().Delete(obb26.BXH);
                    }
                    
                    // obb35 is reused for every following attachment code, in the same pattern as
                    // obb in the VAT branch.
                    OD_BB_BSY obb35 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 5311, SQ);//A类
                    if (obb35 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb35.BXH);
                        BLLInstance.CreateOD_SD_FLZL_01YB().Delete(obb35.BXH);
                    }
                    obb35 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 5312, SQ);
                    if (obb35 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb35.BXH);
                        BLLInstance.CreateOD_SD_FLZL_01JR().Delete(obb35.BXH);
                    }
                    obb35 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 5313, SQ);
                    if (obb35 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb35.BXH);
                        BLLInstance.CreateOD_SD_FLZL_01SY().Delete(obb35.BXH);
                    }
                    obb35 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 5321, SQ);//B类
                    if (obb35 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb35.BXH);
                        BLLInstance.CreateOD_SD_FLZL_02YB().Delete(obb35.BXH);
                    }
                    obb35 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 5322, SQ);
                    if (obb35 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb35.BXH);
                        BLLInstance.CreateOD_SD_FLZL_02JR().Delete(obb35.BXH);
                    }
                    obb35 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 5323, SQ);
                    if (obb35 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb35.BXH);
                        BLLInstance.CreateOD_SD_FLZL_02SY().Delete(obb35.BXH);
                    }
                    obb35 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 533, SQ);
                    if (obb35 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb35.BXH);
                        BLLInstance.CreateOD_SD_FLZL_03().Delete(obb35.BXH);
                    }
                    obb35 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 534, SQ);
                    if (obb35 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb35.BXH);
                        BLLInstance.CreateOD_SD_FLZL_04().Delete(obb35.BXH);
                    }
                    obb35 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 535, SQ);
                    if (obb35 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb35.BXH);
                        BLLInstance.CreateOD_SD_FLZL_05().Delete(obb35.BXH);
                    }
                    obb35 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 536, SQ);
                    if (obb35 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb35.BXH);
                        BLLInstance.CreateOD_SD_FLZL_06().Delete(obb35.BXH);
                    }
                    obb35 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 537, SQ);
                    if (obb35 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb35.BXH);
                        BLLInstance.CreateOD_SD_FLZL_07().Delete(obb35.BXH);
                    }
                    obb35 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 538, SQ);
                    if (obb35 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb35.BXH);
                        BLLInstance.CreateOD_SD_FLZL_08().Delete(obb35.BXH);
                    }
                    obb35 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 539, SQ);
                    if (obb35 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb35.BXH);
                        BLLInstance.CreateOD_SD_FLZL_09().Delete(obb35.BXH);
                    }
                    obb35 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 540, SQ);
                    if (obb35 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb35.BXH);
                        BLLInstance.CreateOD_SD_FLZL_10().Delete(obb35.BXH);
                    }
                    obb35 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 541, SQ);
                    if (obb35 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb35.BXH);
                        BLLInstance.CreateOD_SD_FLZL_11().Delete(obb35.BXH);
                    }
                    obb35 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 511, SQ);
                    if (obb35 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb35.BXH);
                        BLLInstance.CreateOD_SD_FLZL_11().Delete(obb35.BXH);
                    }
                    break;
                case "分支机构年报":
                    // The branch annual return has two header codes, 543 and 544. Both clear the
                    // OD_SD_YJ_ZB_CZZS detail table.
                    OD_BB_BSY obb37 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 543, SQ);
                    if (obb37 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb37.BXH);
                        BLLInstance.CreateOD_SD_YJ_ZB_CZZS().Delete(obb37.BXH);
                    }
                    OD_BB_BSY obb38 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 544, SQ);
                    if (obb38 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb38.BXH);
                        BLLInstance.CreateOD_SD_YJ_ZB_CZZS().Delete(obb38.BXH);
                    }
                    break;
                case "财务报表":
                    // Financial statements clear every layout family the company might use, with
                    // one header code per statement. The bank, securities, 96x, 92x, 91x and 99x
                    // codes are all tried regardless of CW_LB, and absent headers are simply
                    // skipped.
                    OD_BB_BSY obb39 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 941, SQ);//利润表
                    if (obb39 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb39.BXH);
                        BLLInstance.CreateOD_CW_BX_Lrb().Delete(obb39.BXH);
                    }
                    OD_BB_BSY obb40 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 944, SQ);//资产负债
                    if (obb40 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb40.BXH);
                        BLLInstance.CreateOD_CW_BX_Zcfzb().Delete(obb40.BXH);
                    }
                    OD_BB_BSY obb41 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 943, SQ);//现金流量表
                    if (obb41 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb41.BXH);
                        BLLInstance.CreateOD_CW_BX_Xjllb().Delete(obb41.BXH);
                    }
                    OD_BB_BSY obb42 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 942, SQ);//所有者权益
                    if (obb42 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb42.BXH);
                        BLLInstance.CreateOD_CW_BX_Syzqybdb().Delete(obb42.BXH);
                    }
                    OD_BB_BSY obb43 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 961, SQ);
                    if (obb43 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb43.BXH);
                        BLLInstance.CreateOD_CW_DB_Lrb().Delete(obb43.BXH);
                    }
                    OD_BB_BSY obb44 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 963, SQ);
                    if (obb44 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb44.BXH);
                        BLLInstance.CreateOD_CW_DB_Zcfzb().Delete(obb44.BXH);
                    }
                    OD_BB_BSY obb45 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 962, SQ);
                    if (obb45 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb45.BXH);
                        BLLInstance.CreateOD_CW_DB_Syzqybdb().Delete(obb45.BXH);
                    }

                    OD_BB_BSY obb46 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 931, SQ);//银行利润表
                    if (obb46 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb46.BXH);
                        BLLInstance.CreateOD_CW_YH_Lrb().Delete(obb46.BXH);
                    }
                    OD_BB_BSY obb47 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 934, SQ);//银行资产负债
                    if (obb47 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb47.BXH);
                        BLLInstance.CreateOD_CW_YH_Zcfzb().Delete(obb47.BXH);
                    }
                    OD_BB_BSY obb48 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 933, SQ);//银行现金流量表
                    if (obb48 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb48.BXH);
                        BLLInstance.CreateOD_CW_YH_Xjllb().Delete(obb48.BXH);
                    }
                    OD_BB_BSY obb49 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 932, SQ);//银行所有者权益
                    if (obb49 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb49.BXH);
                        BLLInstance.CreateOD_CW_YH_Syzqybdb().Delete(obb49.BXH);
                    }
                    OD_BB_BSY obb50 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 951, SQ);//证券利润表
                    if (obb50 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb50.BXH);
                        BLLInstance.CreateOD_CW_ZQ_Lrb().Delete(obb50.BXH);
                    }
                    OD_BB_BSY obb51 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 954, SQ);//证券资产负债
                    if (obb51 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb51.BXH);
                        BLLInstance.CreateOD_CW_ZQ_Zcfzb().Delete(obb51.BXH);
                    }
                    OD_BB_BSY obb52 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 953, SQ);//证券现金流量表
                    if (obb52 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb52.BXH);
                        BLLInstance.CreateOD_CW_ZQ_Xjllb().Delete(obb52.BXH);
                    }
                    OD_BB_BSY obb53 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 952, SQ);//证券所有者权益
                    if (obb53 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb53.BXH);
                        BLLInstance.CreateOD_CW_ZQ_Syzqybdb().Delete(obb53.BXH);
                    }
                    OD_BB_BSY obb54 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 921, SQ);
                    if (obb54 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb54.BXH);
                        BLLInstance.CreateOD_CW_YBQY_Lrb().Delete(obb54.BXH);
                    }
                    OD_BB_BSY obb55 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 924, SQ);
                    if (obb55 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb55.BXH);
                        BLLInstance.CreateOD_CW_YBQY_Zcfzb().Delete(obb55.BXH);
                    }
                    OD_BB_BSY obb56 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 923, SQ);
                    if (obb56 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb56.BXH);
                        BLLInstance.CreateOD_CW_YBQY_Xjllb().Delete(obb56.BXH);
                    }
                    OD_BB_BSY obb57 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 922, SQ);
                    if (obb57 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb57.BXH);
                        BLLInstance.CreateOD_CW_YBQY_Xjllb().Delete(obb57.BXH);
                    }
                    OD_BB_BSY obb58 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 911, SQ);
                    if (obb58 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb58.BXH);
                        BLLInstance.CreateOD_CW_XQY_Lrb().Delete(obb58.BXH);
                    }
                    OD_BB_BSY obb59 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 912, SQ);
                    if (obb59 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb59.BXH);
                        BLLInstance.CreateOD_CW_XQY_Xjllb().Delete(obb59.BXH);
                    }
                    OD_BB_BSY obb60 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 913, SQ);
                    if (obb60 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb60.BXH);
                        BLLInstance.CreateOD_CW_XQY_Xjllb().Delete(obb60.BXH);
                    }
                    OD_BB_BSY obb61 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 991, SQ);
                    if (obb61 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb61.BXH);
                        BLLInstance.CreateOD_CW_XQY_Xjllb().Delete(obb61.BXH);
                    }
                    OD_BB_BSY obb62 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 992, SQ);
                    if (obb62 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb62.BXH);
                        BLLInstance.CreateOD_CW_XQY_Xjllb().Delete(obb62.BXH);
                    }
                    OD_BB_BSY obb63 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 993, SQ);
                    if (obb63 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb63.BXH);
                        BLLInstance.CreateOD_CW_XQY_Xjllb().Delete(obb63.BXH);
                    }
                    OD_BB_BSY obb64 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 994, SQ);
                    if (obb64 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb64.BXH);
                        BLLInstance.CreateOD_CW_XQY_Xjllb().Delete(obb64.BXH);
                    }
                      OD_BB_BSY obb65 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 995, SQ);
                    if (obb65 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb65.BXH);
                        BLLInstance.CreateOD_CW_XQY_Xjllb().Delete(obb65.BXH);
                    }
                      OD_BB_BSY obb66 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 996, SQ);
                    if (obb66 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb66.BXH);
                        BLLInstance.CreateOD_CW_XQY_Xjllb().Delete(obb66.BXH);
                    }
                      OD_BB_BSY obb67 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 997, SQ);
                    if (obb67 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb67.BXH);
                        BLLInstance.CreateOD_CW_XQY_Xjllb().Delete(obb67.BXH);
                    }
                   
                    break;
                case "废弃电子":
                    // A single header code, 410, and one detail table.
                    OD_BB_BSY obb68 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 410, SQ);
                    if (obb68 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb68.BXH);
                        BLLInstance.CreateOD_FQ_CLJJSBB().Delete(obb68.BXH);
                    }
                    break;
                case "文化扣缴":
                    // A single header code, 320, and one detail table.
                    OD_BB_BSY obb69 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 320, SQ);
                    if (obb69 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb69.BXH);
                        BLLInstance.CreateOD_WHKJ_DKDJBGB().Delete(obb69.BXH);
                    }
                    break;
                case "文化事业":
                    // The main report and its attachment have separate header codes, 310 and 311.
                    // Each is removed with its own detail table.
                    OD_BB_BSY obb70 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 310, SQ);//文化事业报表
                    if (obb70 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb70.BXH);
                        BLLInstance.CreateOD_WH_ZB().Delete(obb70.BXH);
                    }
                    OD_BB_BSY obb71 = BLLInstance.CreateOD_BB_BSY().GetModel(company.NSRSBH, 311, SQ);//文化事业附表
                    if (obb71 != null)
                    {
                        BLLInstance.CreateOD_BB_BSY().Delete(obb71.BXH);
                        BLLInstance.CreateOD_WH_FB().Delete(obb71.BXH);
                    }
                    break;
            }
        }

        void ModifyData(string strSZ)
        {
            // Flags the local declaration record for the chosen type and period so the return can
            // be edited again. The OD-side record is found by taxpayer number, the SZLB of a
            // report definition and the period from GetSQ. The TS-side types instead delete the
            // first matching TS_SB_SBXX row for the period from GetDSSQ, or from GetSQ for 印花税.
            // Types with no case change nothing.
            Sys_Comp company = PublicInfo.Sys_Comp;
            // The period is derived once, before the switch. For 印花税 this can open the code
            // chooser. Types whose cases use GetDSSQ ignore this value.
            string SQ = GetSQ(strSZ);
            // item collects the OD-side record, if any, for the shared update at the end. tslist
            // holds TaxService rows and is used only by the delete branches.
            OD_SB_SBXX item = null;
            IList<TS_SB_SBXX> tslist = null;

            switch (strSZ)
            {
                case "增值税":
                    // The report definition for code 100 supplies its SZLB, which is turned into a
                    // string to find the company's declaration record for the period.
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(100).SZLB.ToString(), SQ);
                    break;
                case "增值税预缴税款":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(131).SZLB.ToString(), SQ);
                    break;
                case "消费税成品油":
                    // Each consumption-tax entry uses its own report definition code, so only the
                    // chosen sub-type's record is flagged.
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(214).SZLB.ToString(), SQ);
                    break;
                case "消费税烟类":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(230).SZLB.ToString(), SQ);
                    break;
                case "消费税卷烟批发":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(240).SZLB.ToString(), SQ);
                    break;
                case "消费税小汽车":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(220).SZLB.ToString(), SQ);
                    break;
                case "消费税涂料":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(270).SZLB.ToString(), SQ);
                    break;
                case "消费税酒及酒精":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(250).SZLB.ToString(), SQ);
                    break;
                case "消费税电池":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(260).SZLB.ToString(), SQ);
                    break;
                case "消费税其他":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(280).SZLB.ToString(), SQ);
                    break;
                case "所得税":
                    // Uses definition 530 for every income-tax period. The period string itself
                    // still comes from the radio state through GetSQ.
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(530).SZLB.ToString(), SQ);
                    break;
                case "分支机构年报":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(543).SZLB.ToString(), SQ);
                    break;
                case "财务报表":
                    // Companies with CW_LB other than 7 always use definition 941. With CW_LB 7
                    // the small-enterprise radio picks 941 and the notes radio picks 991; if
                    // neither is checked, item stays null and nothing is updated.
                    if (company.CW_LB != 7)
                    {
                        item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(941).SZLB.ToString(), SQ);
                    }
                    else
                    {
                        if (rbxqy.Checked)//小企业
                        {

                            item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(941).SZLB.ToString(), SQ);
                        }
                        else if (rbxqyfz.Checked)
                        {
                            item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(991).SZLB.ToString(), SQ);
                        }
                    }
                    break;
                case "财务报表小企业附注":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(991).SZLB.ToString(), SQ);
                    break;
                case "废弃电子":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(410).SZLB.ToString(), SQ);
                    break;
                case "文化扣缴":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(320).SZLB.ToString(), SQ);
                    break;
                case "文化事业":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(310).SZLB.ToString(), SQ);
                    // The attachment record 311 is flagged here right away. The main record 310 is
                    // flagged by the shared update at the end.
                    OD_SB_SBXX item1=  BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(311).SZLB.ToString(), SQ);
                    if (item1 != null)
                    {
                        item1.SBBZ = 2;
                        BLLInstance.CreateOD_SB_SBXX().Update(item1);
                    }
                    break;
                case "固定资产加速折旧":
                    // Passes the SZLB "21" directly, instead of reading it from a report
                    // definition as the other cases do.
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, (21).ToString(), SQ);
                    break;
                case "重点税源":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(801).SZLB.ToString(), SQ);
                    break;
                case "委托代征":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(1501).SZLB.ToString(), SQ);
                    break;
                case "关联业务往来报告表":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(8002).SZLB.ToString(), SQ);
                    break;
                case "非居民企业（据实申报）季度申报":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(20001).SZLB.ToString(), SQ);
                    break;
                case "非居民企业（核定征收）季度申报":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(40001).SZLB.ToString(), SQ);
                    break;
                case "非居民企业（据实申报）年度申报":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(30001).SZLB.ToString(), SQ);
                    break;
                case "非居民企业（核定征收）年度申报":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(50001).SZLB.ToString(), SQ);
                    break;
                case "中华人民共和国企业清算所得税":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(6001).SZLB.ToString(), SQ);
                    break;
                case "附加税费":
                    // Builds the TaxService period from GetDSSQ and matches SZLB 10109. Only the
                    // first matching row, tslist[0], is deleted, so further matches stay.
                    tslist = TaxService.BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModelList("djxh = '" + SqlValue(PublicInfo.Sys_Comp.G3_djxh) + @"' and SSSQ = '" + SqlValue(GetDSSQ(strSZ)) + @"' and szlb = 10109  ");
                    if (tslist.Count > 0)
                    {
                        TaxService.BLLFactory.BLLInstance.CreateTS_SB_SBXX().Delete(tslist[0].BXH);//删除申报记录
                    }
                    break;
                case "印花税":
                    // Unlike the other TaxService cases, this one uses SQ from GetSQ. That period
                    // may be the one the user picked in the chooser.
                    tslist = TaxService.BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModelList("djxh = '" + SqlValue(PublicInfo.Sys_Comp.G3_djxh) + @"' and SSSQ = '" + SqlValue(SQ) + @"' and szlb = 10111  ");
                    if (tslist.Count > 0)
                    {
                        TaxService.BLLFactory.BLLInstance.CreateTS_SB_SBXX().Delete(tslist[0].BXH);//删除申报记录
                    }
                    break;
                case "车船税代扣代缴":
                    tslist = TaxService.BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModelList("djxh = '" + SqlValue(PublicInfo.Sys_Comp.G3_djxh) + @"' and SSSQ = '" + SqlValue(GetDSSQ(strSZ)) + @"' and szlb = 10115  ");
                    if (tslist.Count > 0)
                    {
                        TaxService.BLLFactory.BLLInstance.CreateTS_SB_SBXX().Delete(tslist[0].BXH);//删除申报记录
                    }
                    break;
                case "环保税B类":
                    // GetDSSQ gives today-to-today for this type, so only a row whose SSSQ equals
                    // today's one-day span is found.
                    tslist = TaxService.BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModelList("djxh = '" + SqlValue(PublicInfo.Sys_Comp.G3_djxh) + @"' and SSSQ = '" + SqlValue(GetDSSQ(strSZ)) + @"' and szlb = 101211  ");
                    if (tslist.Count > 0)
                    {
                        TaxService.BLLFactory.BLLInstance.CreateTS_SB_SBXX().Delete(tslist[0].BXH);//删除申报记录
                    }
                    break;
                case "委托代征|":
                    // Also requires SBBZ '1', so rows in any other status are left untouched.
                    tslist = TaxService.BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModelList("djxh = '" + SqlValue(PublicInfo.Sys_Comp.G3_djxh) + @"' and SSSQ = '" + SqlValue(GetDSSQ(strSZ)) + @"'  and SZLB='150'and SBBZ='1'");
                    if (tslist.Count > 0)
                    {
                        TaxService.BLLFactory.BLLInstance.CreateTS_SB_SBXX().Delete(tslist[0].BXH);//删除申报记录
                    }
                    break;
                case "扣缴储蓄存款利息所得个人所得税":
                    item = BLLInstance.CreateOD_SB_SBXX().GetModel(company.NSRSBH, BLLInstance.CreateOD_BB_BXX().GetModel(181).SZLB.ToString(), SQ);
                    break;
            }
            // Only the OD-side cases set item. The TaxService cases leave it null and skip this
            // update. The value 2 is the status this form writes for a reset record.
            if (item != null)
            {
                item.SBBZ = 2;
                BLLInstance.CreateOD_SB_SBXX().Update(item);
            }
        }
        #endregion

        #region 事件方法

        /// <summary>
        /// 窗体载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_SB_ResetState_Load(object sender, EventArgs e)
        {
            // Replaces the designer caption with the form's visible title.
            this.Text = "重置申报状态";
            // Changing the selection from none to the first item raises SelectedIndexChanged. That
            // sets the radio buttons and the label before the panels are hidden below.
            cmbShuizhong.SelectedIndex = 0;

            // Runs after the selection handler, so both panels start hidden whatever the handler
            // did for the first item.
            pnlMonthSeasonYear.Visible = false;
            pnlcwbbxqy.Visible = false;
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Closes without changing any data.
            this.Close();
        }

        /// <summary>
        /// 清除本地数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbClean_Click(object sender, EventArgs e)
        {
            // Proceeds only when the dialog returns OK. Any other answer leaves all data as it
            // was.
            if (MessageEx.ShowAskMsg("撤销本地状态后需网站端同步撤销才可继续上传,您将要清除所选税种的所指定税期的申报数据,该操作将无法恢复,您确定要清除么？")
                == DialogResult.OK)
            {
                // Deletes the report rows first and then updates the status record. Each call
                // derives its own period from the current combo text and radio state.
                CleanData(this.cmbShuizhong.Text);
                ModifyData(this.cmbShuizhong.Text);
                MessageEx.ShowOkMsg("数据清除成功!");
            }
        }

        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbModify_Click(object sender, EventArgs e)
        {
            // Same confirmation pattern as the clean action. Only DialogResult.OK continues.
            if (MessageEx.ShowAskMsg("撤销本地状态后需网站端同步撤销才可继续上传,您将要修改所选税种的所指定税期的申报数据,您确定要修改么？")
               == DialogResult.OK)
            {
                // Only the status change runs here. The saved report rows are left in place so the
                // return can be edited.
                ModifyData(this.cmbShuizhong.Text);
                MessageEx.ShowOkMsg("申报修改完成!您可以修改申报表了");
                // Rebuilds the list on the welcome form and then refreshes the list screen when
                // FxObjTemp.FrmQingce is open and implements IFxRfsQingce (as the declaring forms do).
                new frmODWelcome().ConstructFxQingce();
                IFxRfsQingce qc = FxObjTemp.FrmQingce as IFxRfsQingce;
                if (qc != null) qc.RefreshQc();
            }
        }

        /// <summary>
        /// 税种选择改变 改变税期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbShuizhong_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets the period controls for the newly chosen type so that GetSQ and the label read
            // consistent radio states.
            Sys_Comp company = PublicInfo.Sys_Comp;
            // Each selection starts with the period panel hidden and enabled. Branches below show
            // it only for 所得税 and 固定资产加速折旧, or disable it for types whose period is fixed.
            pnlMonthSeasonYear.Visible = false;
            pnlMonthSeasonYear.Enabled = true;
            if (this.cmbShuizhong.Text.ToString() == "增值税")
            {
                // Selects season for NSRLB 2 with ZZ_XGMLX 30, the same case in which GetSQ
                // returns the season string. The panel stays hidden, so the user cannot change it.
                if (company.NSRLB == 2 && company.ZZ_XGMLX == 30)
                {
                    this.rbSeason.Checked = true;
                }
                else
                {
                    this.rbMonth.Enabled = true;
                }
            }
            else if (this.cmbShuizhong.Text.ToString() == "所得税")
            {
                this.pnlMonthSeasonYear.Visible = true;
                // With QYSDSYJBZ 2 the month option is disabled and hidden, and season and year
                // move left to close the gap. Otherwise season is disabled and hidden, and year
                // moves into season's old place.
                if (company.QYSDSYJBZ == 2)
                {
                    rbMonth.Enabled = false;
                    rbSeason.Enabled = true;

                    rbMonth.Visible = false;

                    rbSeason.Location = new Point(3, 2);
                    rbYear.Location = new Point(57, 2);

                }
                else
                {
                    rbMonth.Enabled = true;
                    rbSeason.Enabled = false;
                    rbSeason.Visible = false;
                    rbYear.Location = new Point(57, 2);
                }
                this.pnlMonthSeasonYear.Visible = true;
                // Exactly one of month and season is enabled after the branch above, so exactly
                // one of these two lines checks a radio button.
                if (rbMonth.Enabled) this.rbMonth.Checked = true;
                if (rbSeason.Enabled) this.rbSeason.Checked = true;

            }
            else if (this.cmbShuizhong.Text.ToString() == "固定资产加速折旧")
            {
                this.pnlMonthSeasonYear.Visible = true;
                rbMonth.Enabled = true;
                rbSeason.Enabled = true;
                // QYSDSYJBZ 1 preselects month; any other value preselects season. Year is hidden
                // in both cases because GetSQ treats this type as month or season only.
                if (company.QYSDSYJBZ == 1)//月报
                {
                    this.rbMonth.Checked = true;
                    this.rbSeason.Checked = false;
                    this.rbYear.Visible = false;
                }
                else//季报
                {
                    this.rbMonth.Checked = false;
                    this.rbSeason.Checked = true;
                    this.rbYear.Visible = false;
                }
            }
            else if (this.cmbShuizhong.Text.ToString() == "财务报表")
            {
                // The panel is disabled, not hidden. The radios still carry the CW_YJNBZ period: 2
                // gives season, 3 gives year, and any other value gives month.
                this.pnlMonthSeasonYear.Enabled = false;
                if (company.CW_YJNBZ == 2)
                {
                    this.rbSeason.Checked = true;
                }
                else if (company.CW_YJNBZ == 3)
                {
                    this.rbYear.Checked = true;
                }
                else
                {
                    this.rbMonth.Checked = true;
                }
                // With CW_LB 7 the small-enterprise choice appears over the period panel's
                // position, on the type row.
                if (company.CW_LB == 7)
                {
                    pnlcwbbxqy.Visible = true;
                    pnlcwbbxqy.Location = this.pnlMonthSeasonYear.Location;
                }
                // With CW_LB 1 the choice is shown but the notes option is disabled, so only the
                // small-enterprise option can be used.
                if (company.CW_LB == 1)
                {
                    pnlcwbbxqy.Visible = true;
                    pnlcwbbxqy.Location = this.pnlMonthSeasonYear.Location;
                    rbxqyfz.Enabled = false;
                }
            }
            else if (this.cmbShuizhong.Text.ToString() == "废弃电子")
            {
                // Fixed to season, in line with GetSQ's SeasonString for this type.
                this.pnlMonthSeasonYear.Enabled = false;
                this.rbSeason.Checked = true;
            }
            else
            {
                // Every other type uses a disabled panel with month checked. The label then shows
                // the month span unless it is overridden below.
                this.pnlMonthSeasonYear.Enabled = false;
                this.rbMonth.Checked = true;
            }

            // Setting Checked to a value it already has raises no CheckedChanged. This direct call
            // makes sure the label always reflects the current radio state.
            rbMonthSeasonYear_CheckedChanged(null, null);

            // These overrides run after the refresh above, so they replace the span it wrote.
            if (this.cmbShuizhong.Text.ToString() == "委托代征")
            {
                this.lblSQ.Text = OD_SB_Date.WTDZMonthSpanString;
            }
            if (this.cmbShuizhong.Text.ToString() == "增值税预缴税款")
            {
                // Reads the start and end from the two stored keys. The label is left as written
                // above when either is empty.
                string St1 = new OD_SB_Config().GetValue(EnumOD_SB_Config.OD_SB_ZZSYJDate);
                string St2 = new OD_SB_Config().GetValue(EnumOD_SB_Config.OD_SB_ZZSYJDate2);
                // Takes characters 0–3, 5–6 and 8–9 as year, month and day, so each value must be
                // at least 10 characters long and shaped like yyyy-MM-dd.
                if (St1 != "" && St2 != "")
                    this.lblSQ.Text = "税款所属期： " + St1.Substring(0, 4).ToString() + "年" + St1.Substring(5, 2).ToString() + "月" + St1.Substring(8, 2).ToString() + "日" + "至" + St2.Substring(0, 4).ToString() + "年" + St2.Substring(5, 2).ToString() + "月" + St2.Substring(8, 2).ToString() + "日";
            }
            else if (this.cmbShuizhong.Text.ToString() == "分支机构年报")
            {
                // The branch annual return always shows the year span, whatever radio the fallback
                // checked.
                this.lblSQ.Text = OD_SB_Date.YearSpanString;
            }
        }

        /// <summary>
        /// 月季年类型翻转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbMonthSeasonYear_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all three period radios. When the selection moves, it runs for both the
            // unchecked and the newly checked button, and each run writes the span of whichever
            // button is checked.
            if (this.rbMonth.Checked)
            {
                this.lblSQ.Text = OD_SB_Date.MonthSpanString;
            }
            if (this.rbSeason.Checked)
            {
                this.lblSQ.Text = OD_SB_Date.SeasonSpanString;
            }
            if (this.rbYear.Checked)
            {
                this.lblSQ.Text = OD_SB_Date.YearSpanString;
            }
        }

        /// <summary>
        /// 小企业，小企业附注切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbxqy_fz_CheckedChanged(object sender, EventArgs e)
        {
            // The notes option always shows the year span, matching GetSQ's YearString for it.
            // Otherwise the label follows the period radios.
            if (rbxqyfz.Checked)
            {
                lblSQ.Text = OD_SB_Date.YearSpanString;
            }
            else
            {
                if (this.rbMonth.Checked)
                {
                    this.lblSQ.Text = OD_SB_Date.MonthSpanString;
                }
                if (this.rbSeason.Checked)
                {
                    this.lblSQ.Text = OD_SB_Date.SeasonSpanString;
                }
                if (this.rbYear.Checked)
                {
                    this.lblSQ.Text = OD_SB_Date.YearSpanString;
                }
            }
        }

        /// <summary>
        /// Builds TaxService-side period strings, mostly as start-end spans. ModifyData uses it for
        /// 附加税费, 车船税代扣代缴 and 环保税B类. Unmatched types return null.
        /// </summary>
        private string GetDSSQ(string strSZ)
        {
            IList<TS_YSBXX> _tsybxx;
            string stSQ = "";
            switch (strSZ)
            {
                case "附加税费":
                    // Reads pre-declaration rows for three ZSXM_DM codes in the current year and
                    // two-digit month. The first row's own start and end are used, or the
                    // TaxService month span when there is none.
                    _tsybxx = TaxService.BLLFactory.BLLInstance.CreateTS_YSBXX().GetModelList("DJXH='" + SqlValue(PublicInfo.Sys_Comp.G3_djxh)
                        + "' and ZSXM_DM in('10109','30203','30216') and ND ='" + DateTime.Now.Year.ToString()
                        + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' order by ZSPM_DM");
                    if (_tsybxx.Count > 0)
                    {
                        return _tsybxx[0].SKSSQQ.ToString() + "-" + _tsybxx[0].SKSSQZ.ToString();
                    }
                    else
                    {
                        return (TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1);
                    }
                // Builds the same distinct NSQX_DM list as GetSQ. It resolves a span only through
                // the single-code path and never opens the chooser, so with several codes it
                // returns an empty string.
                case "印花税":
                    string isCheck = "0";
                    IList<TS_SFZRDXXB> models2 = TaxService.BLLFactory.BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + SqlValue(PublicInfo.Sys_Comp.G3_djxh) + @"' " +
                       "AND ZSXM_DM = '10111' AND ZSDLFS_DM = '0' AND YXBZ = 'Y' AND NSQX_DM <> '10' order by ZSPM_DM");

                    List<string> jobCodes = new List<string>();
                    for (int i = 0; i < models2.Count; i++)
                    {
                        isCheck = "0";
                        if (jobCodes.Count == 0)
                        {
                            isCheck = "1";
                        }
                        else
                        {
                            for (int j = 0; j < jobCodes.Count; j++)
                            {
                                if (models2[i].NSQX_DM == jobCodes[j])
                                {
                                    isCheck = "0"; break;
                                }
                                else
                                {
                                    isCheck = "1";
                                }
                            }
                        }
                        if (isCheck == "1")
                        {
                            jobCodes.Add(models2[i].NSQX_DM);
                        }
                    }
                    if (jobCodes.Count <= 1)
                    {
                        // Uses the same code-to-span mapping as GetSQ. For example, a lone 08
                        // gives the TaxService season start and end joined by "-".
                        switch (jobCodes[0].ToString())
                        {
                            case "06":
                                stSQ = TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1;
                                break;
                            case "08":
                                stSQ = TS_SB_Date.SeasonStartString1 + "-" + TS_SB_Date.SeasonEndString1;
                                break;
                            case "11":
                                stSQ = DateTime.Now.ToString("yyyyMMdd") + "-" + DateTime.Now.ToString("yyyyMMdd");
                                break;
                            default:
                                stSQ = DateTime.Now.ToString("yyyyMMdd") + "-" + DateTime.Now.ToString("yyyyMMdd");
                                break;
                        }
                    }
                    return stSQ;
                case "环保税B类":
                // Both spellings give a one-day span of today, in yyyyMMdd-yyyyMMdd form.
                case "环保税申报表（B表）":
                    string st = "";
                    st = DateTime.Now.ToString("yyyyMMdd") + "-" + DateTime.Now.ToString("yyyyMMdd");
                    return (st);
                case "车船税代扣代缴":
                    // Same query and fallback as GetSQ's 车船税代扣代缴 case, so both methods give the
                    // same span for this type.
                    _tsybxx = TaxService.BLLFactory.BLLInstance.CreateTS_YSBXX().GetModelList("DJXH='" + SqlValue(PublicInfo.Sys_Comp.G3_djxh)
                        + "' and ZSXM_DM ='10114' and ZSDLFSDM in ('1','2') and ND ='" + DateTime.Now.Year.ToString()
                        + "' and YF ='" + DateTime.Now.Month.ToString("00") + "'");
                    if (_tsybxx.Count > 0)
                    {
                        return _tsybxx[0].SKSSQQ.ToString() + "-" + _tsybxx[0].SKSSQZ.ToString();
                    }
                    else
                    {
                        return (TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1);
                    }
                // These types use the plain TaxService month string rather than a start-end span.
                case "耕地占用税":
                    return TS_SB_Date.MonthString;
                case "契税":
                    return TS_SB_Date.MonthString;
                case "文化事业建设费":
                    return TS_SB_Date.MonthString;
                case "通用申报":
                    // Builds the full current month from its first and last day. For example, in a
                    // 30-day month the result is yyyyMM01-yyyyMM30, with yyyyMM taken from the
                    // current date.
                    string nowMonth = DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00");
                    string days = Convert.ToString(System.DateTime.DaysInMonth(System.DateTime.Now.Year, System.DateTime.Now.Month));
                    string monthSpan = nowMonth + "01" + "-" + nowMonth + days;

                    return monthSpan;
                case "代扣代缴":
                    return TS_SB_Date.MonthString;
                case "委托代征|":
                    return TS_SB_Date.TS_SB_WTDZSKMonth();
                case "财务报表":
                    // Mirrors GetSQ's 财务报表 rule (notes means year, then CW_YJNBZ 1 month and 2
                    // season, otherwise year), but returns the TaxService date strings.
                    if (rbxqyfz.Checked)
                    {//小企业附注
                        return TS_SB_Date.YearString;
                    }
                    else if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                    {
                        return TS_SB_Date.MonthString;
                    }
                    else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                    {
                        return TS_SB_Date.SeasonString;
                    }
                    else
                    {
                        return TS_SB_Date.YearString;
                    }
                default:
                    break;

            }
            // Reached for types without a case and for the default case.
            return null;
        }

        #endregion



    }
}
