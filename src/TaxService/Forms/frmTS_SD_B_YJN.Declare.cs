/*
 * Runs the checks that gate a filing and then opens the filing dialog. The click handler stops if
 * the sheet has unsaved edits and picks one period key from MonthSeasonYear and TS_SB_Date. For a
 * month or quarter ending on or before 2018-05-31, or a year of 2017 or earlier, it checks the
 * saved rows of report 580 against the small low-profit rules, choosing the rules by the payment
 * mode in PublicInfo.Sys_Comp. It then requires saved rows for report 581, or for report 582 when
 * the year is 2018. A failed check shows a message and returns, so the dialog opens only when
 * every check that applies has passed. After the modal dialog closes, missing required reports and
 * the review results are shown in the notes panel, and the sheet is locked for the period.
 */
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxService.Forms
{


    public partial class frmTS_SD_B_YJN : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// 申报事件
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring works from saved rows, so any edit still in progress on the sheet stops
            // the filing here before anything is checked or sent.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                // Returning here skips every check, the dialog and the lock. The user has to save
                // and then click again.
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            // DJXH holds the same taxpayer key that the report 580 lookups read straight from
            // PublicInfo.Sys_Comp. Only the report 581 and 582 lookups further down use this local
            // copy.
            string DJXH = PublicInfo.Sys_Comp.G3_djxh;

            // This is only a reminder. Filing goes on after the warning, and nothing checks
            // whether the monthly or quarterly returns were actually filed.
            if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                MessageEx.ShowWarnMsg("在年度所得税报表申报之前，请确认 月季 报表已经申报！");
            }

            // The switch below assigns this in every case, default included, so its initial value
            // is never read.
            string month_season_year = string.Empty;
            // The period key picked here is used for every lookup below. An unknown period value
            // falls back to the month key, matching the final declare branch.
            switch (MonthSeasonYear)
            {
                case EnumMonthSeasonYear.Month:
                    month_season_year = TS_SB_Date.MonthString;
                    break;
                case EnumMonthSeasonYear.Season:
                    month_season_year = TS_SB_Date.SeasonString;
                    break;
                case EnumMonthSeasonYear.Year:
                    month_season_year = TS_SB_Date.YearString;
                    break;
                default:
                    month_season_year = TS_SB_Date.MonthString;
                    break;
            }
            decimal youhuilv = TS_SD_Xiaowei.Get2030YouHuiLv(month_season_year);
            decimal jianbanlv = TS_SD_Xiaowei.Get2030JianBanLv(month_season_year);
            // The comparisons run in month, season, year order. If two of these period strings
            // were ever the same text, the earlier branch would decide the end date.
            string DataBefore = "";
            if (month_season_year == TS_SB_Date.MonthString)
            {
                // For a monthly key, the cutoff test below compares this month end with
                // 2018-05-31. A month ending 2018-05-31 is checked, and a month ending 2018-06-30
                // is not.
                DataBefore = TS_SB_Date.MonthEndString;
            }
            else if (month_season_year == TS_SB_Date.SeasonString)
            {
                // A quarter ending 2018-03-31 falls inside the checks. A quarter ending 2018-06-30
                // is past the cutoff and skipped, even though its first two months come before it.
                DataBefore = TS_SB_Date.SeasonEndString;
            }
            else if (month_season_year == TS_SB_Date.YearString)
            {
                // For annual periods only the year of this date is used. A year end in 2017 runs
                // the checks, and one in 2018 does not.
                DataBefore = TS_SB_Date.YearEndString;
            }


            #region 小微判断
            // The small low-profit checks run only for old periods: a month or quarter ending on
            // or before 2018-05-31, or a year of 2017 or earlier. Later periods skip straight to
            // the main-report check below.
            if (MonthSeasonYear == EnumMonthSeasonYear.Month || MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                // An empty end date skips the checks instead of parsing, so a period that matched
                // none of the keys is not validated here.
                if (!string.IsNullOrEmpty(DataBefore) && TS_DataConvert.GetDatetimeFromCellText2(DataBefore) <= TS_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                {
                    // The two payment-mode branches load the same rows and apply the same rules.
                    // The only difference is that mode 1 accepts a difference of up to 0.5 between
                    // the computed and entered amounts, while mode 2 requires an exact match.
                    if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 1)
                    {
                        // Report 580 must already be saved for this taxpayer and period; without
                        // it filing stops.
                        var mod = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 580, month_season_year);
                        // A null header means no report 580 exists for this taxpayer and period
                        // key. Without it there is no BXH to load the detail rows with.
                        if (mod == null)
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }

                        // The filter string ties the detail rows to this header's BXH. Only the
                        // number of rows and the LJJE amounts of a few line numbers are used from
                        // them.
                        List<TS_SD_HDZS> sdhdzs = BLLInstance.CreateTS_SD_HDZS().GetModelList("BXH = " + mod.BXH);
                        // At least 22 detail rows are required before rows 11, 14, 16, 17, 18 and
                        // 22 are read by line number below.
                        if (sdhdzs.Count < 22)
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }

                        // List.Find returns the first row whose LC equals the given line number,
                        // or null when no row has it. The LJJE of each found row is the amount
                        // compared below.
                        var CBEhdzs = sdhdzs.Find(o => o.LC == 14);
                        var LREhdzs = sdhdzs.Find(o => o.LC == 16);
                        // Decimal equality ignores trailing zeros, so a row 22 flag stored as 1,
                        // 1.0 or 1.00 passes the 1.00M test below.
                        var SFXWLYSHdzs = sdhdzs.Find(o => o.LC == 22);
                        var YJNSDEhdzs = sdhdzs.Find(o => o.LC == 17);
                        var SImpleYJNSDEhdzs = sdhdzs.Find(o => o.LC == 18);
                        var YJNSDSRHZshdzs = sdhdzs.Find(o => o.LC == 11);

                        // Row 22 acts as the small low-profit flag: 1 runs the amount checks and 0
                        // requires rows 17 and 18 to be zero. Any other value, or a flag of 1 with
                        // row 16 at zero or below, passes with no check.
                        if (SFXWLYSHdzs.LJJE == 1.00M && LREhdzs.LJJE > 0.00M)
                        {
                            // Rows 17 and 18 are checked against the computed amount only up to
                            // 125000 in row 16. Above that, both rows must be zero.
                            if (LREhdzs.LJJE > 0 && LREhdzs.LJJE <= 125000)
                            {
                                // temp1 holds the amount expected in row 17 and temp2 the amount
                                // expected in row 18. Both are overwritten before they are
                                // compared.
                                decimal temp1 = 0.00M;
                                decimal temp2 = 0.00M;

                                // Worked example: row 11 = 100000 and row 14 = 0 give 15000.00.
                                // The sum is rounded half away from zero to cents, so 0.005
                                // becomes 0.01.
                                temp1 = Math.Round(YJNSDSRHZshdzs.LJJE * 0.15M + CBEhdzs.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
                                // temp2 uses the same formula as temp1, so rows 17 and 18 are held
                                // to the same expected amount. Row 11 = 80000 and row 14 = 20000
                                // give 12000 + 3000 = 15000.00 for both.
                                temp2 = Math.Round(YJNSDSRHZshdzs.LJJE * 0.15M + CBEhdzs.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);

                                temp1 = Math.Round(temp1, 2, MidpointRounding.AwayFromZero);
                                temp2 = Math.Round(temp2, 2, MidpointRounding.AwayFromZero);

                                // Differences of 0.5 or less are accepted in this mode. With the
                                // example above, a row 17 of 14999.60 passes here but would be
                                // rejected in mode 2.
                                if (Math.Abs(temp1 - YJNSDEhdzs.LJJE) > 0.5M)
                                {
                                    if (temp1 != YJNSDEhdzs.LJJE)
                                    {
                                        // The message shows temp1 minus row 17, so a positive
                                        // difference means row 17 is below the computed amount.
                                        // For example, 15000.00 against a row 17 of 14999.00 shows
                                        // 1.00.
                                        MessageEx.ShowWarnMsg("您是小型微利企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第17行。\r\n" +
                                            string.Format("差额：{0}", temp1 - YJNSDEhdzs.LJJE));
                                        // Returning here means the row 18 test is not run, so each
                                        // click reports only the first mismatch.
                                        return;
                                    }
                                }
                                // Row 18 gets the same 0.5 tolerance. A computed 15000.00 against
                                // a row 18 of 15000.50 differs by exactly 0.5, which is not
                                // greater than 0.5, so it passes. A row 18 of 15000.51 is
                                // rejected.
                                if (Math.Abs(temp2 - SImpleYJNSDEhdzs.LJJE) > 0.5M)
                                {
                                    if (temp2 != SImpleYJNSDEhdzs.LJJE)
                                    {
                                        MessageEx.ShowWarnMsg("您是小型微利企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第18行。\r\n" +
                                            string.Format("差额：{0}", temp2 - SImpleYJNSDEhdzs.LJJE));
                                        return;
                                    }
                                }
                            }
                            else if (LREhdzs.LJJE > 125000)
                            {
                                // Row 16 is above 125000 here, for example 125000.01. Any nonzero
                                // row 17 blocks filing, even though row 22 is 1.
                                if (YJNSDEhdzs.LJJE != 0.00M)
                                {
                                    // The difference shown is row 17 itself, that is, how far it
                                    // is from zero.
                                    MessageEx.ShowWarnMsg("您不是小型微利企业，不能享受小微优惠，第17行只能为0。\r\n" +
                                            string.Format("差额：{0}", YJNSDEhdzs.LJJE));
                                    return;
                                }
                                // Row 18 is tested only after row 17 has passed as zero.
                                if (SImpleYJNSDEhdzs.LJJE != 0.00M)
                                {
                                    MessageEx.ShowWarnMsg("您不是小型微利企业，不能享受小微优惠，第18行只能为0。\r\n" +
                                            string.Format("差额：{0}", SImpleYJNSDEhdzs.LJJE));
                                    return;
                                }
                            }

                        }
                        else if (SFXWLYSHdzs.LJJE == 0.00M)
                        {
                            // With the flag at 0, the profit in row 16 is not looked at. Rows 17
                            // and 18 must both be exactly zero, so a row 17 of 0.01 blocks filing.
                            if (YJNSDEhdzs.LJJE != 0.00M)
                            {
                                MessageEx.ShowWarnMsg("您不是小型微利企业，不能享受小微优惠，第17行只能为0。\r\n" +
                                            string.Format("差额：{0}", YJNSDEhdzs.LJJE));
                                return;
                            }
                            if (SImpleYJNSDEhdzs.LJJE != 0.00M)
                            {
                                MessageEx.ShowWarnMsg("您不是小型微利企业，不能享受小微优惠，第18行只能为0。\r\n" +
                                                string.Format("差额：{0}", SImpleYJNSDEhdzs.LJJE));
                                return;
                            }

                        }
                    }
                    else if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 2)
                    {
                        // Mode 2 applies the same header and row-count gates as mode 1, so a
                        // missing report 580 gives the same message in either mode.
                        var mod = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 580, month_season_year);
                        if (mod == null)
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }

                        List<TS_SD_HDZS> sdhdzs = BLLInstance.CreateTS_SD_HDZS().GetModelList("BXH = " + mod.BXH);
                        if (sdhdzs.Count < 22)
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }

                        // The rows are found by LC in a different order from mode 1. Each lookup
                        // stands alone, so the order does not change what is found.
                        var LREhdzs = sdhdzs.Find(o => o.LC == 16);
                        var YJNSDSRHZshdzs = sdhdzs.Find(o => o.LC == 11);
                        var CBEhdzs = sdhdzs.Find(o => o.LC == 14);
                        var SFXWLYSHdzs = sdhdzs.Find(o => o.LC == 22);
                        var YJNSDEhdzs = sdhdzs.Find(o => o.LC == 17);
                        var SImpleYJNSDEhdzs = sdhdzs.Find(o => o.LC == 18);

                        // The flag and profit gate is the same as in mode 1: row 22 must equal 1
                        // and row 16 must be positive before the amount checks run.
                        if (SFXWLYSHdzs.LJJE == 1.00M && LREhdzs.LJJE > 0.00M)
                        {
                            // The 125000 bound is inclusive. A row 16 of 125000 is checked against
                            // the computed amount, while 125000.01 goes to the branch that
                            // requires zeros.
                            if (LREhdzs.LJJE > 0 && LREhdzs.LJJE <= 125000)
                            {
                                decimal temp1 = 0.00M;
                                decimal temp2 = 0.00M;

                                // Worked example: row 11 = 33333.37 and row 14 = 0 give 5000.0055,
                                // which rounds to 5000.01. Rows 17 and 18 must then both be
                                // exactly 5000.01.
                                temp1 = Math.Round(YJNSDSRHZshdzs.LJJE * 0.15M + CBEhdzs.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
                                temp2 = Math.Round(YJNSDSRHZshdzs.LJJE * 0.15M + CBEhdzs.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);

                                temp1 = Math.Round(temp1, 2, MidpointRounding.AwayFromZero);
                                temp2 = Math.Round(temp2, 2, MidpointRounding.AwayFromZero);

                                // Mode 2 has no tolerance. Any difference of one cent or more
                                // blocks filing.
                                if (temp1 != YJNSDEhdzs.LJJE)
                                {
                                    MessageEx.ShowWarnMsg("您是小型微利企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第17行。\r\n" +
                                        string.Format("差额：{0}", temp1 - YJNSDEhdzs.LJJE));
                                    return;
                                }
                                // Row 18 is compared only after row 17 has matched, so a form that
                                // is wrong in both rows reports row 17 first.
                                if (temp2 != SImpleYJNSDEhdzs.LJJE)
                                {
                                    MessageEx.ShowWarnMsg("您是小型微利企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第18行。\r\n" +
                                        string.Format("差额：{0}", temp2 - SImpleYJNSDEhdzs.LJJE));
                                    return;
                                }
                            }
                            else if (LREhdzs.LJJE > 125000)
                            {
                                // Row 16 above 125000 with the flag at 1 requires rows 17 and 18
                                // to be zero, the same as in mode 1.
                                if (YJNSDEhdzs.LJJE != 0.00M)
                                {
                                    MessageEx.ShowWarnMsg("您不是小型微利企业，不能享受小微优惠，第17行只能为0。\r\n" +
                                            string.Format("差额：{0}", YJNSDEhdzs.LJJE));
                                    return;
                                }
                                if (SImpleYJNSDEhdzs.LJJE != 0.00M)
                                {
                                    MessageEx.ShowWarnMsg("您不是小型微利企业，不能享受小微优惠，第18行只能为0。\r\n" +
                                            string.Format("差额：{0}", SImpleYJNSDEhdzs.LJJE));
                                    return;
                                }
                            }

                        }
                        else if (SFXWLYSHdzs.LJJE == 0.00M)
                        {
                            // A flag of 0 requires zero in both rows. A flag of any other value,
                            // such as 2, passes with no checks.
                            if (YJNSDEhdzs.LJJE != 0.00M)
                            {
                                MessageEx.ShowWarnMsg("您不是小型微利企业，不能享受小微优惠，第17行只能为0。\r\n" +
                                            string.Format("差额：{0}", YJNSDEhdzs.LJJE));
                                return;
                            }
                            if (SImpleYJNSDEhdzs.LJJE != 0.00M)
                            {
                                MessageEx.ShowWarnMsg("您不是小型微利企业，不能享受小微优惠，第18行只能为0。\r\n" +
                                            string.Format("差额：{0}", SImpleYJNSDEhdzs.LJJE));
                                return;
                            }

                        }
                    }
                }

            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                // Annual periods use the calendar year of the period end rather than a full date
                // cutoff.
                if (!string.IsNullOrEmpty(DataBefore) && TS_DataConvert.GetDatetimeFromCellText2(DataBefore).Value.Year <= 2017)
                {
                    // Annual periods up to 2017 run the same two payment-mode branches as months
                    // and quarters. A payment mode other than 1 or 2 runs no small low-profit
                    // check at all.
                    if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 1)
                    {
                        // month_season_year holds the year key here. The report 580 header must
                        // therefore exist for the year, not for a month or quarter inside it.
                        var mod = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 580, month_season_year);
                        if (mod == null)
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }

                        List<TS_SD_HDZS> sdhdzs = BLLInstance.CreateTS_SD_HDZS().GetModelList("BXH = " + mod.BXH);
                        // The same 22-row minimum applies to the annual report before rows 11, 14,
                        // 16, 17, 18 and 22 are looked up.
                        if (sdhdzs.Count < 22)
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }

                        var CBEhdzs = sdhdzs.Find(o => o.LC == 14);
                        var LREhdzs = sdhdzs.Find(o => o.LC == 16);
                        var SFXWLYSHdzs = sdhdzs.Find(o => o.LC == 22);
                        var YJNSDEhdzs = sdhdzs.Find(o => o.LC == 17);
                        var SImpleYJNSDEhdzs = sdhdzs.Find(o => o.LC == 18);
                        var YJNSDSRHZshdzs = sdhdzs.Find(o => o.LC == 11);

                        // The flag and profit gates match the month and quarter branches. For
                        // example, a flag of 1 with row 16 = 90000 runs the 0.5-tolerance tests on
                        // rows 17 and 18.
                        if (SFXWLYSHdzs.LJJE == 1.00M && LREhdzs.LJJE > 0.00M)
                        {
                            if (LREhdzs.LJJE > 0 && LREhdzs.LJJE <= 125000)
                            {
                                decimal temp1 = 0.00M;
                                decimal temp2 = 0.00M;

                                temp1 = Math.Round(YJNSDSRHZshdzs.LJJE * 0.15M + CBEhdzs.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
                                temp2 = Math.Round(YJNSDSRHZshdzs.LJJE * 0.15M + CBEhdzs.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);

                                temp1 = Math.Round(temp1, 2, MidpointRounding.AwayFromZero);
                                temp2 = Math.Round(temp2, 2, MidpointRounding.AwayFromZero);

                                // Tolerance example in the annual branch: a computed 15000.00 with
                                // row 17 = 15000.40 passes, and with row 17 = 15000.51 it is
                                // rejected.
                                if (Math.Abs(temp1 - YJNSDEhdzs.LJJE) > 0.5M)
                                {
                                    if (temp1 != YJNSDEhdzs.LJJE)
                                    {
                                        MessageEx.ShowWarnMsg("您是小型微利企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第17行。\r\n" +
                                            string.Format("差额：{0}", temp1 - YJNSDEhdzs.LJJE));
                                        return;
                                    }
                                }
                                if (Math.Abs(temp2 - SImpleYJNSDEhdzs.LJJE) > 0.5M)
                                {
                                    if (temp2 != SImpleYJNSDEhdzs.LJJE)
                                    {
                                        MessageEx.ShowWarnMsg("您是小型微利企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第18行。\r\n" +
                                            string.Format("差额：{0}", temp2 - SImpleYJNSDEhdzs.LJJE));
                                        return;
                                    }
                                }
                            }
                            else if (LREhdzs.LJJE > 125000)
                            {
                                // For annual filings above 125000 in row 16, rows 17 and 18 must
                                // both be zero, the same rule as in the monthly branches.
                                if (YJNSDEhdzs.LJJE != 0.00M)
                                {
                                    MessageEx.ShowWarnMsg("您不是小型微利企业，不能享受小微优惠，第17行只能为0。\r\n" +
                                            string.Format("差额：{0}", YJNSDEhdzs.LJJE));
                                    return;
                                }
                                if (SImpleYJNSDEhdzs.LJJE != 0.00M)
                                {
                                    MessageEx.ShowWarnMsg("您不是小型微利企业，不能享受小微优惠，第18行只能为0。\r\n" +
                                            string.Format("差额：{0}", SImpleYJNSDEhdzs.LJJE));
                                    return;
                                }
                            }

                        }
                        else if (SFXWLYSHdzs.LJJE == 0.00M)
                        {
                            // Annual filings with the flag at 0 must also have zero in both rows
                            // before filing continues.
                            if (YJNSDEhdzs.LJJE != 0.00M)
                            {
                                MessageEx.ShowWarnMsg("您不是小型微利企业，不能享受小微优惠，第17行只能为0。\r\n" +
                                            string.Format("差额：{0}", YJNSDEhdzs.LJJE));
                                return;
                            }
                            if (SImpleYJNSDEhdzs.LJJE != 0.00M)
                            {
                                MessageEx.ShowWarnMsg("您不是小型微利企业，不能享受小微优惠，第18行只能为0。\r\n" +
                                                string.Format("差额：{0}", SImpleYJNSDEhdzs.LJJE));
                                return;
                            }

                        }
                    }
                    else if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 2)
                    {
                        // Mode 2 for annual periods requires exact equality, as the month and
                        // quarter mode 2 branch does.
                        var mod = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 580, month_season_year);
                        if (mod == null)
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }

                        List<TS_SD_HDZS> sdhdzs = BLLInstance.CreateTS_SD_HDZS().GetModelList("BXH = " + mod.BXH);
                        if (sdhdzs.Count < 22)
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }

                        var LREhdzs = sdhdzs.Find(o => o.LC == 16);
                        var YJNSDSRHZshdzs = sdhdzs.Find(o => o.LC == 11);
                        var CBEhdzs = sdhdzs.Find(o => o.LC == 14);
                        var SFXWLYSHdzs = sdhdzs.Find(o => o.LC == 22);
                        var YJNSDEhdzs = sdhdzs.Find(o => o.LC == 17);
                        var SImpleYJNSDEhdzs = sdhdzs.Find(o => o.LC == 18);

                        if (SFXWLYSHdzs.LJJE == 1.00M && LREhdzs.LJJE > 0.00M)
                        {
                            if (LREhdzs.LJJE > 0 && LREhdzs.LJJE <= 125000)
                            {
                                decimal temp1 = 0.00M;
                                decimal temp2 = 0.00M;

                                temp1 = Math.Round(YJNSDSRHZshdzs.LJJE * 0.15M + CBEhdzs.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
                                temp2 = Math.Round(YJNSDSRHZshdzs.LJJE * 0.15M + CBEhdzs.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);

                                temp1 = Math.Round(temp1, 2, MidpointRounding.AwayFromZero);
                                temp2 = Math.Round(temp2, 2, MidpointRounding.AwayFromZero);

                                // A one-cent difference blocks filing in this mode. For example, a
                                // computed 15000.00 with row 17 = 15000.01 is rejected.
                                if (temp1 != YJNSDEhdzs.LJJE)
                                {
                                    MessageEx.ShowWarnMsg("您是小型微利企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第17行。\r\n" +
                                        string.Format("差额：{0}", temp1 - YJNSDEhdzs.LJJE));
                                    return;
                                }
                                if (temp2 != SImpleYJNSDEhdzs.LJJE)
                                {
                                    MessageEx.ShowWarnMsg("您是小型微利企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第18行。\r\n" +
                                        string.Format("差额：{0}", temp2 - SImpleYJNSDEhdzs.LJJE));
                                    return;
                                }
                            }
                            else if (LREhdzs.LJJE > 125000)
                            {
                                // Rows 17 and 18 must be zero above 125000 in row 16, and row 17
                                // is tested first.
                                if (YJNSDEhdzs.LJJE != 0.00M)
                                {
                                    MessageEx.ShowWarnMsg("您不是小型微利企业，不能享受小微优惠，第17行只能为0。\r\n" +
                                            string.Format("差额：{0}", YJNSDEhdzs.LJJE));
                                    return;
                                }
                                if (SImpleYJNSDEhdzs.LJJE != 0.00M)
                                {
                                    MessageEx.ShowWarnMsg("您不是小型微利企业，不能享受小微优惠，第18行只能为0。\r\n" +
                                            string.Format("差额：{0}", SImpleYJNSDEhdzs.LJJE));
                                    return;
                                }
                            }

                        }
                        else if (SFXWLYSHdzs.LJJE == 0.00M)
                        {
                            // The flag-0 rule in annual mode 2 is the same as in every other
                            // branch: rows 17 and 18 must be zero.
                            if (YJNSDEhdzs.LJJE != 0.00M)
                            {
                                MessageEx.ShowWarnMsg("您不是小型微利企业，不能享受小微优惠，第17行只能为0。\r\n" +
                                            string.Format("差额：{0}", YJNSDEhdzs.LJJE));
                                return;
                            }
                            if (SImpleYJNSDEhdzs.LJJE != 0.00M)
                            {
                                MessageEx.ShowWarnMsg("您不是小型微利企业，不能享受小微优惠，第18行只能为0。\r\n" +
                                            string.Format("差额：{0}", SImpleYJNSDEhdzs.LJJE));
                                return;
                            }
                        }
                    }
                }
            }
            #endregion 小微判断

            #region 非查帐征收减免税判断

            // Whatever the earlier checks found, report 581 (or 582, see below) must have at least
            // one saved detail row before the filing dialog opens.
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                // Report 581 is looked up with the local DJXH and the month key. This gate applies
                // to every monthly filing, whatever its date, including months that skipped the
                // earlier checks.
                var mod = BLLInstance.CreateTS_BB_BSY().GetModel(DJXH, 581, month_season_year);
                if (mod == null)
                {
                    MessageEx.ShowWarnMsg("请填写主表！");
                    return;
                }
                // These detail rows come from a different table from report 580's. Only their
                // count is checked, not their amounts.
                List<TS_SD_YJNB_HDZS> sdhdzslist = BLLInstance.CreateTS_SD_YJNB_HDZS().GetModelList("BXH = " + mod.BXH);
                // Count is never negative, so this test means the list is empty. An empty report
                // stops filing with the same message as a missing header.
                if (sdhdzslist.Count <= 0)
                {
                    MessageEx.ShowWarnMsg("请填写主表！");
                    return;
                }
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                // Quarterly filings go through the same report 581 gate as monthly ones, keyed by
                // the quarter string.
                var mod = BLLInstance.CreateTS_BB_BSY().GetModel(DJXH, 581, month_season_year);
                if (mod == null)
                {
                    MessageEx.ShowWarnMsg("请填写主表！");
                    return;
                }
                List<TS_SD_YJNB_HDZS> sdhdzslist = BLLInstance.CreateTS_SD_YJNB_HDZS().GetModelList("BXH = " + mod.BXH);
                if (sdhdzslist.Count <= 0)
                {
                    MessageEx.ShowWarnMsg("请填写主表！");
                    return;
                }
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                // These follow the year being filed, as the sheet list does: before 2018 nothing
                // is checked, for 2018 report 582 is required, and for a later year report 581.
                if (TS_SB_Date.YearYearInt < 2018)
                {

                }
                else if (TS_SB_Date.YearYearInt == 2018)
                {
                    // For the year 2018, the header is looked up as report 582 under the year key.
                    // Its rows are read from the same detail table that report 581 uses.
                    var mod = BLLInstance.CreateTS_BB_BSY().GetModel(DJXH, 582, month_season_year);
                    if (mod == null)
                    {
                        MessageEx.ShowWarnMsg("请填写主表！");
                        return;
                    }
                    List<TS_SD_YJNB_HDZS> sdhdzslist = BLLInstance.CreateTS_SD_YJNB_HDZS().GetModelList("BXH = " + mod.BXH);
                    if (sdhdzslist.Count <= 0)
                    {
                        MessageEx.ShowWarnMsg("请填写主表！");
                        return;
                    }
                }
                else
                {
                    // Years after 2018 use report 581 again, the same number as the monthly and
                    // quarterly gate.
                    var mod = BLLInstance.CreateTS_BB_BSY().GetModel(DJXH, 581, month_season_year);
                    if (mod == null)
                    {
                        MessageEx.ShowWarnMsg("请填写主表！");
                        return;
                    }
                    List<TS_SD_YJNB_HDZS> sdhdzslist = BLLInstance.CreateTS_SD_YJNB_HDZS().GetModelList("BXH = " + mod.BXH);
                    if (sdhdzslist.Count <= 0)
                    {
                        MessageEx.ShowWarnMsg("请填写主表！");
                        return;
                    }
                }

            }


            #endregion 非查帐征收减免税判断

            // Each branch opens the same filing dialog and differs only in the period passed and
            // the lock arguments. The final else treats an unknown period as monthly.
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                // A new dialog instance is created on each click, so the lists read after it
                // closes come from this instance.
                frmTS_SB_Declare declareFrm = new frmTS_SB_Declare();
                declareFrm.EnumTS_SB_SZ = EnumTS_SB_SZLB.QYSDS;
                declareFrm.EnumTS_SB_SZ = EnumTS_SB_SZLB.QYSDS;
                // The period value set here matches the month string given to the lock call at the
                // end of this branch.
                declareFrm.EnumMonthSeasonYear = EnumMonthSeasonYear.Month;
                // The dialog is modal, so its report list and result list are read only after the
                // user closes it.
                declareFrm.ShowDialog();
                // Only required reports that are still unsaved are listed as missing.
                List<TS_SB_SBReport> tempList = declareFrm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
                if (tempList.Count > 0)
                {
                    // Binding replaces the grid's rows with the filtered list. When nothing is
                    // missing, the grid is not rebound and keeps any rows from an earlier attempt.
                    dgvBXX.DataSource = tempList;
                    tcInfo.SelectedTab = tpBXX;
                }
                // The review results tab is selected after the missing-reports tab. When both have
                // entries, the results tab is the one left showing.
                if (declareFrm.LstResult.Count > 0)
                {
                    // The results list is bound as it is, with no filtering. An empty list leaves
                    // the grid's earlier contents in place.
                    dgvSHJG.DataSource = declareFrm.LstResult;
                    tcInfo.SelectedTab = tpSHJG;
                }
                // The notes panel is expanded and its toolbar button is checked only when there is
                // something to show. Otherwise the panel stays as it was.
                if (tempList.Count > 0 || declareFrm.LstResult.Count > 0)
                {
                    // Expanding the panel and checking the toolbar button together keep the two in
                    // step. Nothing here collapses the panel when both lists are empty.
                    scTBSM.Panel2Collapsed = false;
                    tsbTBSM.Checked = true;
                }
                // The sheet is locked for this period whether or not the dialog reported missing
                // reports or review results.
                FpSOperater.DeclareLocked(this.fpSpread1, "2", TS_SB_Date.MonthString);
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                // The quarterly branch follows the same steps as the monthly one, with the quarter
                // period value and the quarter string.
                frmTS_SB_Declare declareFrm = new frmTS_SB_Declare();
                declareFrm.EnumTS_SB_SZ = EnumTS_SB_SZLB.QYSDS;
                declareFrm.EnumTS_SB_SZ = EnumTS_SB_SZLB.QYSDS;
                declareFrm.EnumMonthSeasonYear = EnumMonthSeasonYear.Season;
                declareFrm.ShowDialog();
                List<TS_SB_SBReport> tempList = declareFrm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
                if (tempList.Count > 0)
                {
                    dgvBXX.DataSource = tempList;
                    tcInfo.SelectedTab = tpBXX;
                }
                if (declareFrm.LstResult.Count > 0)
                {
                    dgvSHJG.DataSource = declareFrm.LstResult;
                    tcInfo.SelectedTab = tpSHJG;
                }
                if (tempList.Count > 0 || declareFrm.LstResult.Count > 0)
                {
                    scTBSM.Panel2Collapsed = false;
                    tsbTBSM.Checked = true;
                }
                // The quarterly lock passes "2" together with the quarter string for this period.
                FpSOperater.DeclareLocked(this.fpSpread1, "2", TS_SB_Date.SeasonString);
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                // The annual branch differs from the others only in its period value, the year
                // string and the lock argument.
                frmTS_SB_Declare declareFrm = new frmTS_SB_Declare();
                declareFrm.EnumTS_SB_SZ = EnumTS_SB_SZLB.QYSDS;
                declareFrm.EnumTS_SB_SZ = EnumTS_SB_SZLB.QYSDS;
                declareFrm.EnumMonthSeasonYear = EnumMonthSeasonYear.Year;
                declareFrm.ShowDialog();
                List<TS_SB_SBReport> tempList = declareFrm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
                if (tempList.Count > 0)
                {
                    dgvBXX.DataSource = tempList;
                    tcInfo.SelectedTab = tpBXX;
                }
                // As in the other branches, when there are review results, their tab is the one
                // left selected.
                if (declareFrm.LstResult.Count > 0)
                {
                    dgvSHJG.DataSource = declareFrm.LstResult;
                    tcInfo.SelectedTab = tpSHJG;
                }
                if (tempList.Count > 0 || declareFrm.LstResult.Count > 0)
                {
                    scTBSM.Panel2Collapsed = false;
                    tsbTBSM.Checked = true;
                }
                // The annual lock passes "22", while the month and quarter branches pass "2".
                FpSOperater.DeclareLocked(this.fpSpread1, "22", TS_SB_Date.YearString);
            }
            else
            {
                // The fallback for any other period value is handled exactly like the monthly
                // branch, including the month string for the lock.
                frmTS_SB_Declare declareFrm = new frmTS_SB_Declare();
                declareFrm.EnumTS_SB_SZ = EnumTS_SB_SZLB.QYSDS;
                declareFrm.EnumTS_SB_SZ = EnumTS_SB_SZLB.QYSDS;
                declareFrm.EnumMonthSeasonYear = EnumMonthSeasonYear.Month;
                declareFrm.ShowDialog();
                List<TS_SB_SBReport> tempList = declareFrm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
                if (tempList.Count > 0)
                {
                    dgvBXX.DataSource = tempList;
                    tcInfo.SelectedTab = tpBXX;
                }
                if (declareFrm.LstResult.Count > 0)
                {
                    dgvSHJG.DataSource = declareFrm.LstResult;
                    tcInfo.SelectedTab = tpSHJG;
                }
                if (tempList.Count > 0 || declareFrm.LstResult.Count > 0)
                {
                    scTBSM.Panel2Collapsed = false;
                    tsbTBSM.Checked = true;
                }
                // The fallback branch locks with "2" and the month string, matching the monthly
                // branch.
                FpSOperater.DeclareLocked(this.fpSpread1, "2", TS_SB_Date.MonthString);
            }

        }
    }
}
