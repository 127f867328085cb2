/*
 * Works out the filing period for one tax or report type, chosen by its Chinese name, inside the
 * filing form. GetSQ returns a period string and, in most branches, also writes the period's start
 * and end into DsParm.sqq and DsParm.sqz as yyyy-MM-dd text. The period comes from one of several
 * sources, depending on the branch: TS_SB_Date properties, the radio buttons on the form, the
 * form's CJS_ and Yhs_ fields, or rows looked up through BLLInstance by the company's G3_djxh.
 * Branches that leave DsParm alone keep whatever an earlier call wrote there. Callers must handle
 * a null return.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SB_Declare : Form
    {
        #region 公式、期限选择
        /// <summary>获取申报起止日期公式</summary>
        private string GetSQ(string SZ)
        {
            // The match is on exact text, so a label with different spacing or half-width
            // parentheses will fall through to default and return null.
            switch (SZ)
            {
                case "营业税":
                    // Only a period string comes back here, and DsParm is not touched, so sqq and
                    // sqz keep the values from the last branch that set them.
                    return TS_SB_Date.MonthString;
                case "附加税费":
                    try
                    {
                        // CJS_sqq is read as compact yyyyMMdd text, so 20240301 becomes
                        // 2024-03-01. If it is null, Substring throws a NullReferenceException. If
                        // it is shorter than eight characters, it throws an
                        // ArgumentOutOfRangeException. Either way the catch leaves an empty sqq.
                        DsParm.sqq = CJS_sqq.Substring(0, 4) + "-" + CJS_sqq.Substring(4, 2) + "-" + CJS_sqq.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqq = "";
                    }
                    try
                    {
                        DsParm.sqz = CJS_sqz.Substring(0, 4) + "-" + CJS_sqz.Substring(4, 2) + "-" + CJS_sqz.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqz = "";
                    }
                    // The raw compact fields are joined as they stand. When both are empty, the
                    // result is just "-".
                    return CJS_sqq + "-" + CJS_sqz;
                case "资源税":
                    // Each lookup branch builds its own business-layer object from BLLInstance and
                    // filters the pending-filing rows by the company's G3_djxh, one item code and
                    // ZSDLFSDM.
                    ITS_YSBXX itYSBXX_0 = BLLInstance.CreateTS_YSBXX();
                    // Year and month come from the system clock, not from the nd and ys fields
                    // used by 土地使用税 and 土地增值税. So a return prepared near a month boundary picks up
                    // the pending-filing rows of the month the clock shows. Only the first
                    // matching row is used. With no row, this branch and the like ones below return
                    // TS_SB_Date's filing month, as 车船税代收代缴 does and the forms save under then.
                    IList<TS_YSBXX> YHSList_0 = itYSBXX_0.GetModelList("DJXH='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM ='10107' and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' and ZSDLFSDM = '0' ");
                    // When the query finds nothing, YHSList_0[0] throws and the catch clears sqq.
                    // The same happens for sqz below, so an empty result leaves both DsParm dates
                    // as "".
                    try
                    {
                        DsParm.sqq = YHSList_0[0].SKSSQQ.Substring(0, 4) + "-" + YHSList_0[0].SKSSQQ.Substring(4, 2) + "-" + YHSList_0[0].SKSSQQ.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqq = "";
                    }
                    try
                    {
                        DsParm.sqz = YHSList_0[0].SKSSQZ.Substring(0, 4) + "-" + YHSList_0[0].SKSSQZ.Substring(4, 2) + "-" + YHSList_0[0].SKSSQZ.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqz = "";
                    }
                    // The returned period keeps the row's compact form, for example
                    // 20240101-20240331, while DsParm holds the hyphenated 2024-01-01 and
                    // 2024-03-31. The Count test guards only this line; the index errors above are
                    // handled by the catch blocks.
                    return YHSList_0.Count > 0 ? YHSList_0[0].SKSSQQ.ToString() + "-" + YHSList_0[0].SKSSQZ.ToString() : TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1;
                case "房产税":
                    ITS_YSBXX itYSBXX_1 = BLLInstance.CreateTS_YSBXX();
                    // This is the same clock-based lookup as 资源税 with a different item code. Any
                    // change to one of these copies needs the same change in the others.
                    IList<TS_YSBXX> YHSList_1 = itYSBXX_1.GetModelList("DJXH='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM ='10110' and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' and ZSDLFSDM = '0' ");
                    try
                    {
                        DsParm.sqq = YHSList_1[0].SKSSQQ.Substring(0, 4) + "-" + YHSList_1[0].SKSSQQ.Substring(4, 2) + "-" + YHSList_1[0].SKSSQQ.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqq = "";
                    }
                    try
                    {
                        DsParm.sqz = YHSList_1[0].SKSSQZ.Substring(0, 4) + "-" + YHSList_1[0].SKSSQZ.Substring(4, 2) + "-" + YHSList_1[0].SKSSQZ.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqz = "";
                    }
                    return YHSList_1.Count > 0 ? YHSList_1[0].SKSSQQ.ToString() + "-" + YHSList_1[0].SKSSQZ.ToString() : TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1;
                case "印花税":
                    try
                    {
                        // The Yhs_sqq and Yhs_sqz fields are also read by the 环保税 B form branch,
                        // so anything that sets them affects both.
                        DsParm.sqq = Yhs_sqq.Substring(0, 4) + "-" + Yhs_sqq.Substring(4, 2) + "-" + Yhs_sqq.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqq = "";
                    }
                    try
                    {
                        DsParm.sqz = Yhs_sqz.Substring(0, 4) + "-" + Yhs_sqz.Substring(4, 2) + "-" + Yhs_sqz.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqz = "";
                    }
                    return Yhs_sqq + "-" + Yhs_sqz;
                case "土地使用税":
                    ITS_YSBXX itYSBXX_2 = BLLInstance.CreateTS_YSBXX();
                    // Here the year and month come from the nd and ys fields. ys is put into the
                    // filter without padding, so it must match the stored month text exactly,
                    // while the clock-based branches pad the month to two digits.
                    IList<TS_YSBXX> YHSList_2 = itYSBXX_2.GetModelList("djxh = '" + PublicInfo.Sys_Comp.G3_djxh + "' and nd = '" + nd + "' and yf = '" + ys + "' and zsxm_dm = '10112' and ZSDLFSDM = '0' ");
                    try
                    {
                        DsParm.sqq = YHSList_2[0].SKSSQQ.Substring(0, 4) + "-" + YHSList_2[0].SKSSQQ.Substring(4, 2) + "-" + YHSList_2[0].SKSSQQ.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqq = "";
                    }
                    try
                    {
                        DsParm.sqz = YHSList_2[0].SKSSQZ.Substring(0, 4) + "-" + YHSList_2[0].SKSSQZ.Substring(4, 2) + "-" + YHSList_2[0].SKSSQZ.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqz = "";
                    }
                    return YHSList_2.Count > 0 ? YHSList_2[0].SKSSQQ.ToString() + "-" + YHSList_2[0].SKSSQZ.ToString() : TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1;
                case "土地增值税":
                    ITS_YSBXX itYSBXX_3 = BLLInstance.CreateTS_YSBXX();
                    // The extra LIKE filter keeps only rows whose zspm_dm begins with the given
                    // prefix, on top of the item-code match.
                    IList<TS_YSBXX> YHSList_3 = itYSBXX_3.GetModelList("djxh = '" + PublicInfo.Sys_Comp.G3_djxh + "' and nd = '" + nd + "' and yf = '" + ys + "' and zsxm_dm = '10113' and zspm_dm like '1011305%' and ZSDLFSDM = '0'  ");
                    try
                    {
                        DsParm.sqq = YHSList_3[0].SKSSQQ.Substring(0, 4) + "-" + YHSList_3[0].SKSSQQ.Substring(4, 2) + "-" + YHSList_3[0].SKSSQQ.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqq = "";
                    }
                    try
                    {
                        DsParm.sqz = YHSList_3[0].SKSSQZ.Substring(0, 4) + "-" + YHSList_3[0].SKSSQZ.Substring(4, 2) + "-" + YHSList_3[0].SKSSQZ.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqz = "";
                    }
                    return YHSList_3.Count > 0 ? YHSList_3[0].SKSSQQ.ToString() + "-" + YHSList_3[0].SKSSQZ.ToString() : TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1;
                case "烟叶税":
                    ITS_YSBXX itYSBXX = BLLInstance.CreateTS_YSBXX();
                    // This branch filters by the clock's year and month, like 资源税, and takes only
                    // the first row.
                    IList<TS_YSBXX> YHSList = itYSBXX.GetModelList("DJXH='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM ='10120' and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' and ZSDLFSDM = '0' ");
                    try
                    {
                        DsParm.sqq = YHSList[0].SKSSQQ.Substring(0, 4) + "-" + YHSList[0].SKSSQQ.Substring(4, 2) + "-" + YHSList[0].SKSSQQ.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqq = "";
                    }
                    try
                    {
                        DsParm.sqz = YHSList[0].SKSSQZ.Substring(0, 4) + "-" + YHSList[0].SKSSQZ.Substring(4, 2) + "-" + YHSList[0].SKSSQZ.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqz = "";
                    }
                    return YHSList.Count > 0 ? YHSList[0].SKSSQQ.ToString() + "-" + YHSList[0].SKSSQZ.ToString() : TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1;
                case "车船税":
                    ITS_YSBXX qySBXX = BLLInstance.CreateTS_YSBXX();
                    // This branch and 车船税代收代缴 query the same item code. They differ only in
                    // ZSDLFSDM, '0' here against '1' or '2' there, so each reads its own set of
                    // rows.
                    IList<TS_YSBXX> QYList = qySBXX.GetModelList("DJXH='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM ='10114' and ZSDLFSDM = '0' and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' ");
                    try
                    {
                        DsParm.sqq = QYList[0].SKSSQQ.Substring(0, 4) + "-" + QYList[0].SKSSQQ.Substring(4, 2) + "-" + QYList[0].SKSSQQ.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqq = "";
                    }
                    try
                    {
                        DsParm.sqz = QYList[0].SKSSQZ.Substring(0, 4) + "-" + QYList[0].SKSSQZ.Substring(4, 2) + "-" + QYList[0].SKSSQZ.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqz = "";
                    }
                    return QYList.Count > 0 ? QYList[0].SKSSQQ.ToString() + "-" + QYList[0].SKSSQZ.ToString() : TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1;
                case "车船税代收代缴":
                    string SKSSQQ = "";
                    string SKSSQZ0 = "";
                    string SSQ = "";

                    ITS_YSBXX qySBXX1 = BLLInstance.CreateTS_YSBXX();
                    IList<TS_YSBXX> QYList1 = qySBXX1.GetModelList("DJXH='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM ='10114' and ZSDLFSDM in ('1','2') and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "'");
                    // The count is tested before indexing, so the catch blocks below fire only for
                    // malformed date text and never for an empty result.
                    if (QYList1.Count > 0)
                    {
                        SKSSQQ = QYList1[0].SKSSQQ.ToString();
                        SKSSQZ0 = QYList1[0].SKSSQZ.ToString();
                        SSQ = SKSSQQ + "-" + SKSSQZ0;
                    }
                    else
                    {
                        // The first six characters of MonthEndString1 are kept and 01 is appended.
                        // A month end of 20240229 therefore gives a start of 20240201, and the
                        // period is that whole month.
                        SKSSQQ = TS_SB_Date.MonthEndString1.Substring(0, 6) + "01";
                        SKSSQZ0 = TS_SB_Date.MonthEndString1;
                        SSQ = SKSSQQ + "-" + SKSSQZ0;
                    }
                    try
                    {
                        DsParm.sqq = SKSSQQ.Substring(0, 4) + "-" + SKSSQQ.Substring(4, 2) + "-" + SKSSQQ.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqq = "";
                    }
                    try
                    {
                        DsParm.sqz = SKSSQZ0.Substring(0, 4) + "-" + SKSSQZ0.Substring(4, 2) + "-" + SKSSQZ0.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqz = "";
                    }
                    return SSQ;
                case "耕地占用税":

                    ITS_YSBXX itYSBXX1 = BLLInstance.CreateTS_YSBXX();
                    // This branch follows the clock-based pattern again, with its own item code
                    // and ZSDLFSDM '0'.
                    IList<TS_YSBXX> YHSList1 = itYSBXX1.GetModelList("DJXH='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM ='10118' and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' and ZSDLFSDM ='0'");
                    try
                    {
                        DsParm.sqq = YHSList1[0].SKSSQQ.Substring(0, 4) + "-" + YHSList1[0].SKSSQQ.Substring(4, 2) + "-" + YHSList1[0].SKSSQQ.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqq = "";
                    }
                    try
                    {
                        DsParm.sqz = YHSList1[0].SKSSQZ.Substring(0, 4) + "-" + YHSList1[0].SKSSQZ.Substring(4, 2) + "-" + YHSList1[0].SKSSQZ.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqz = "";
                    }
                    return YHSList1.Count > 0 ? YHSList1[0].SKSSQQ.ToString() + "-" + YHSList1[0].SKSSQZ.ToString() : TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1;
                case "代扣代缴":
                    // As in the other fixed-period branches, the TS_SB_Date properties without a
                    // trailing 1 feed DsParm, and the ones ending in 1 build the returned string.
                    DsParm.sqq = TS_SB_Date.MonthStartString;
                    DsParm.sqz = TS_SB_Date.MonthEndString;
                    return TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1;
                case "契税":
                    // Like 营业税, this branch returns only a period string and leaves DsParm
                    // unchanged. 文化事业建设费 below does the same.
                    return TS_SB_Date.MonthString;
                case "文化事业建设费":
                    return TS_SB_Date.MonthString;
                case "政府基金（费）-其他":
                    ITS_YSBXX itYSBXX2 = BLLInstance.CreateTS_YSBXX();
                    // Two item codes are accepted here. Ordering by ZSXM_DM ascending means that,
                    // when rows exist for both, the row for the lower code ('30299') comes first
                    // and is the one used.
                    IList<TS_YSBXX> YHSList2 = itYSBXX2.GetModelList("djxh = '" + PublicInfo.Sys_Comp.G3_djxh.ToString() + "' and ZSXM_DM  in ('30299','39900') and  ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' and ZSDLFSDM ='0' order by ZSXM_DM");
                    try
                    {
                        DsParm.sqq = YHSList2[0].SKSSQQ.Substring(0, 4) + "-" + YHSList2[0].SKSSQQ.Substring(4, 2) + "-" + YHSList2[0].SKSSQQ.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqq = "";
                    }
                    try
                    {
                        DsParm.sqz = YHSList2[0].SKSSQZ.Substring(0, 4) + "-" + YHSList2[0].SKSSQZ.Substring(4, 2) + "-" + YHSList2[0].SKSSQZ.Substring(6, 2);
                    }
                    catch
                    {
                        DsParm.sqz = "";
                    }
                    return YHSList2.Count > 0 ? YHSList2[0].SKSSQQ.ToString() + "-" + YHSList2[0].SKSSQZ.ToString() : TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1;
                case "政府基金（费）-残疾人就业保障金":
                    ITS_YSBXX itYSBXX3 = BLLInstance.CreateTS_YSBXX();
                    IList<TS_YSBXX> YHSList3 = itYSBXX3.GetModelList("djxh = '" + PublicInfo.Sys_Comp.G3_djxh.ToString() + "' and ZSXM_DM  in ('30218') and  ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' and ZSDLFSDM ='0' order by ZSXM_DM");
                    // When a pending-filing row exists, its dates are used just as in the other
                    // lookup branches. Otherwise the period is derived from the identification
                    // table below.
                    if (YHSList3.Count > 0)
                    {
                        try
                        {
                            DsParm.sqq = YHSList3[0].SKSSQQ.Substring(0, 4) + "-" + YHSList3[0].SKSSQQ.Substring(4, 2) + "-" + YHSList3[0].SKSSQQ.Substring(6, 2);
                        }
                        catch
                        {
                            DsParm.sqq = "";
                        }
                        try
                        {
                            DsParm.sqz = YHSList3[0].SKSSQZ.Substring(0, 4) + "-" + YHSList3[0].SKSSQZ.Substring(4, 2) + "-" + YHSList3[0].SKSSQZ.Substring(6, 2);
                        }
                        catch
                        {
                            DsParm.sqz = "";
                        }
                        return YHSList3[0].SKSSQQ.ToString() + "-" + YHSList3[0].SKSSQZ.ToString();
                    }
                    else
                    {
                        string NSQXKSRQ = "";
                        string NSQXJSRQ = "";
                        ITS_SFZRDXXB itSFZRDB = BLLInstance.CreateTS_SFZRDXXB();
                        // The identification rows must be flagged valid and have an effective
                        // range that contains today. The dates are compared as yyyy-MM-dd text,
                        // which orders correctly because the width is fixed.
                        IList<TS_SFZRDXXB> SFZRDList2 = itSFZRDB.GetModelList("DJXH ='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM = '30218' and NSQX_DM in ( '11','99' ) AND ZSDLFS_DM = '0' AND YXBZ = 'Y' AND RDYXQQ <= '" + DateTime.Now.ToString("yyyy-MM-dd") + "' AND RDYXQZ >= '" + DateTime.Now.ToString("yyyy-MM-dd") + "' order by ZSPM_DM");
                        if (SFZRDList2.Count > 0)
                        {
                            // If the identification starts before 1 January of TS_SB_Date's year,
                            // the period starts at the year start. For example, RDYXQQ 2019-05-10
                            // against year 2024 gives the year start. A start of 2024-04-15 is
                            // used as is.
                            if (String.Compare(SFZRDList2[0].RDYXQQ, TS_SB_Date.YearString + "-01-01") < 0)
                            {
                                DsParm.sqq = TS_SB_Date.YearStartString;
                                NSQXKSRQ = TS_SB_Date.YearStartString1;
                            }
                            else
                            {
                                // Dropping the hyphens at positions 4 and 7 turns 2024-04-15 into
                                // 20240415 for the returned string. DsParm.sqq keeps the
                                // hyphenated original.
                                NSQXKSRQ = SFZRDList2[0].RDYXQQ.Substring(0, 4) + SFZRDList2[0].RDYXQQ.Substring(5, 2) + SFZRDList2[0].RDYXQQ.Substring(8, 2);
                                DsParm.sqq = SFZRDList2[0].RDYXQQ;
                            }

                            // The period always ends at the year end, whichever start was chosen.
                            NSQXJSRQ = TS_SB_Date.YearEndString1;
                            DsParm.sqz = TS_SB_Date.YearEndString;
                        }
                        // With no identification row, both parts stay empty, so the method returns
                        // "-" and leaves DsParm as it was.
                        return NSQXKSRQ + "-" + NSQXJSRQ;
                    }
                case "委托代征":
                    // The period string is built entirely by TS_SB_Date, and DsParm is not set.
                    return TS_SB_Date.TS_SB_WTDZSKMonth();
                case "所得税":
                    {
                        // The radio buttons are checked in order: month first, then quarter. If
                        // neither is checked, the period falls through to the year.
                        if (rbMonth.Checked)
                        {
                            DsParm.sqq = TS_SB_Date.MonthStartString;
                            DsParm.sqz = TS_SB_Date.MonthEndString;
                            return TS_SB_Date.MonthString;
                        }
                        else if (rbSeason.Checked)
                        {
                            DsParm.sqq = TS_SB_Date.SeasonStartString;
                            DsParm.sqz = TS_SB_Date.SeasonEndString;
                            return TS_SB_Date.SeasonString;
                        }
                        else
                        {
                            DsParm.sqq = TS_SB_Date.YearStartString;
                            DsParm.sqz = TS_SB_Date.YearEndString;
                            return TS_SB_Date.YearString;
                        }
                    }
                case "财务报表":
                    {
                        // The note-report option is tested first. It yields a year period only for
                        // the QYDM value 23 and null for every other company.
                        if (radioXqyfzReport.Checked)
                        {
                            if (PublicInfo.Sys_Comp.QYDM == 23)
                            {
                                DsParm.sqq = TS_SB_Date.YearStartString;
                                DsParm.sqz = TS_SB_Date.YearEndString;
                                return TS_SB_Date.YearString;
                            }
                            else
                            {
                                // Returning null here leaves DsParm as it was, so the caller has
                                // to treat null as no period.
                                return null;
                            }
                        }
                        else
                        {
                            // A CW_YJNBZ of 1 gives a month period and 2 gives a quarter. Any
                            // other value, including 0, gives a year.
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                DsParm.sqq = TS_SB_Date.MonthStartString;
                                DsParm.sqz = TS_SB_Date.MonthEndString;
                                return TS_SB_Date.MonthString;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                DsParm.sqq = TS_SB_Date.SeasonStartString;
                                DsParm.sqz = TS_SB_Date.SeasonEndString;
                                return TS_SB_Date.SeasonString;
                            }
                            else
                            {
                                DsParm.sqq = TS_SB_Date.YearStartString;
                                DsParm.sqz = TS_SB_Date.YearEndString;
                                return TS_SB_Date.YearString;
                            }
                        }
                    }
                case "财务报表小企业附注":
                    {
                        // This uses the same CW_YJNBZ choice as 财务报表, but only the period string
                        // is returned and DsParm is not written.
                        if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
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
                    }
                case "非税收入通用申报":
                    {
                        string SKSSQZ1 = "";
                        ITS_YSBXX YHSB = BLLInstance.CreateTS_YSBXX();
                        // Four item codes are queried, ordered by ZSPM_DM, and DsParm is not set
                        // in this branch.
                        IList<TS_YSBXX> ysbxxlsit = YHSB.GetModelList("DJXH ='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM in('30149','30150','30168','39907') and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' AND ZSDLFSDM = '0' order by ZSPM_DM");
                        if (ysbxxlsit.Count > 0)
                        {
                            SKSSQZ1 = ysbxxlsit[0].SKSSQQ.ToString() + "-" + ysbxxlsit[0].SKSSQZ.ToString();
                            // Either way the returned value is the previous calendar month. On
                            // 2024-03-15, AddMonths(-1) gives 2024-02-15, which becomes 2024-02-01
                            // and so 20240201.
                            DateTime date1 = DateTime.Now;
                            date1 = date1.AddMonths(-1);
                            date1 = Convert.ToDateTime(date1.ToString("yyyy-MM-01"));
                            string startDate = date1.ToString("yyyyMMdd");
                            string a = "-";
                            DateTime date2 = DateTime.Now;
                            date2 = date2.AddMonths(0);
                            date2 = Convert.ToDateTime(date2.ToString("yyyy-MM-01"));
                            // Taking the first of the current month and stepping back one day
                            // gives the previous month's last day. On 2024-03-15 this is 20240229,
                            // so the result is 20240201-20240229.
                            date2 = date2.AddDays(-1);
                            SKSSQZ1 = startDate + a + date2.ToString("yyyyMMdd");
                        }
                        else
                        {
                            DateTime date1 = DateTime.Now;
                            date1 = date1.AddMonths(-1);
                            date1 = Convert.ToDateTime(date1.ToString("yyyy-MM-01"));
                            string startDate = date1.ToString("yyyyMMdd");
                            string a = "-";
                            DateTime date2 = DateTime.Now;
                            date2 = date2.AddMonths(0);
                            date2 = Convert.ToDateTime(date2.ToString("yyyy-MM-01"));
                            date2 = date2.AddDays(-1);
                            SKSSQZ1 = startDate + a + date2.ToString("yyyyMMdd");
                        }

                        // The result always has the form yyyyMMdd-yyyyMMdd and uses the clock's
                        // month, not TS_SB_Date.
                        return SKSSQZ1;
                    }
                case "石油特别收益金申报":
                    {
                        string SKSSQZ2 = "";
                        ITS_YSBXX YHSB = BLLInstance.CreateTS_YSBXX();
                        // A row found for this item code supplies the period directly. DsParm is
                        // not set in this branch.
                        IList<TS_YSBXX> ysbxxlsit = YHSB.GetModelList("DJXH ='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM = '30710' and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' AND ZSDLFSDM = '0' order by ZSPM_DM");
                        if (ysbxxlsit.Count > 0)
                        {
                            SKSSQZ2 = ysbxxlsit[0].SKSSQQ.ToString() + "-" + ysbxxlsit[0].SKSSQZ.ToString();
                        }
                        else
                        {
                            DateTime date1 = DateTime.Now;
                            // Without a row, the period covers the three months before the current
                            // one. On 2024-03-15, AddMonths(-3) gives 2023-12-15, so the start is
                            // 20231201 and the end is 20240229.
                            date1 = date1.AddMonths(-3);
                            date1 = Convert.ToDateTime(date1.ToString("yyyy-MM-01"));
                            string startDate = date1.ToString("yyyyMMdd");
                            string a = "-";
                            DateTime date2 = DateTime.Now;
                            date2 = date2.AddMonths(0);
                            date2 = Convert.ToDateTime(date2.ToString("yyyy-MM-01"));
                            date2 = date2.AddDays(-1);
                            SKSSQZ2 = startDate + a + date2.ToString("yyyyMMdd");
                        }
                        return SKSSQZ2;

                    }
                case "环保税申报表（A表）":
                    {
                        string KSS = "";
                        string JSS = "";
                        string SKSSQZ = "";
                        ITS_YSBXX YHSB = BLLInstance.CreateTS_YSBXX();
                        // Unlike most lookups, this query has no ZSDLFSDM filter, so a row with
                        // any value of that column counts.
                        IList<TS_YSBXX> ysbxxlsit = YHSB.GetModelList("DJXH='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM ='10121'and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "'");
                        if (ysbxxlsit.Count > 0)
                        {
                            KSS = ysbxxlsit[0].SKSSQQ.ToString();
                            JSS = ysbxxlsit[0].SKSSQZ.ToString();
                            SKSSQZ = KSS + "-" + JSS;
                        }
                        // With no row, an empty string is returned. This branch never writes
                        // DsParm, so sqq and sqz keep earlier values.
                        return SKSSQZ;

                    }
                   
                case "环保税申报表（B表）":
                    {                        
                        string yhsqzz="";
                        // The B form first tries the Yhs_ fields shared with 印花税. When they are
                        // empty, the catches here leave both DsParm dates as "".
                        try
                        {
                            DsParm.sqq = Yhs_sqq.Substring(0, 4) + "-" + Yhs_sqq.Substring(4, 2) + "-" + Yhs_sqq.Substring(6, 2);
                        }
                        catch
                        {
                            DsParm.sqq = "";
                        }
                        try
                        {
                            DsParm.sqz = Yhs_sqz.Substring(0, 4) + "-" + Yhs_sqz.Substring(4, 2) + "-" + Yhs_sqz.Substring(6, 2);
                        }
                        catch
                        {
                            DsParm.sqz = "";
                        }
                        yhsqzz = Yhs_sqq + "-" + Yhs_sqz;
                        // The string is "-" only when Yhs_sqq and Yhs_sqz are both null or empty,
                        // because concatenation treats null as an empty string.
                        if (yhsqzz == "-")
                        {
                            string KSS = "";
                            string JSS = "";
                            string SKSSQZ = "";
                            ITS_YSBXX YHSB = BLLInstance.CreateTS_YSBXX();
                            // This is the same lookup as the A form. A row found here sets only
                            // the returned string, not DsParm.
                            IList<TS_YSBXX> ysbxxlsit = YHSB.GetModelList("DJXH='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM ='10121'and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "'");
                            if (ysbxxlsit.Count > 0)
                            {
                                KSS = ysbxxlsit[0].SKSSQQ.ToString();
                                JSS = ysbxxlsit[0].SKSSQZ.ToString();
                                SKSSQZ = KSS + "-" + JSS;
                            }
                            else
                            {
                                // When no row exists either, the period is today to today, for
                                // example 20240315-20240315.
                                KSS = DateTime.Now.ToString("yyyyMMdd");
                                JSS = DateTime.Now.ToString("yyyyMMdd");
                                SKSSQZ = KSS + "-" + JSS;
                            }
                            yhsqzz = SKSSQZ;
                        }
                        return yhsqzz;
                    }
                // Any name not listed returns null without touching DsParm.
                default:
                    return null;
            }
        }
        #endregion
    }
}
