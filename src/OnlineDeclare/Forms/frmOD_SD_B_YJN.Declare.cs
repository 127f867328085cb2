/*
 * Handles the declare button of this income tax form. It refuses to run while the spreadsheet has
 * unsaved edits, then turns the current period kind (month, season or year) into a period string
 * and a period end date. For older periods under QYSDSYJ_B_YJFS 1 or 2, it cross-checks stored
 * main-table rows 11, 14, 16, 17, 18 and 22. It then requires stored OD_SD_YJNB_HDZS rows under a
 * second BSY record before opening the shared declare dialog for the period. After the dialog
 * closes, its unsaved required reports and comparison results are bound to the info tabs, and the
 * sheet's declare lock is recalculated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Model;

using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.IBLL.ZB_InComTax;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.TaxService.BLLFactory;

using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.TaxService.ClassLib;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_B_YJN : Form, IFormState, IOD_SB_DeclareState
    {

        #region 主界面按钮

        #region 申报

        /// <summary>
        /// Runs every check in sequence and stops at the first failure with a message box. The
        /// declare dialog opens only after all checks pass, and nothing is written by this handler
        /// itself. The checks read stored records through the business layer rather than the sheet,
        /// which is why unsaved edits must be ruled out first.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            //检查是否有未保存数据，有则不能进行申报
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                // The checks below read saved records, not the cells being edited, so unsaved
                // edits would not be seen by them. The handler ends here before any lookup runs.
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            //检查是否已经申报过月(季)报表
            string strNSRSBH = PublicInfo.Sys_Comp.NSRSBH;
            // For a yearly filing this is only a reminder. After the user dismisses it, the flow
            // continues without checking whether month or season reports exist.
            if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                MessageEx.ShowWarnMsg("在年度所得税报表申报之前，请确认 月季 报表已经申报！");
            }


            //读取月(季)报表字段数据
            string strCYRQ = string.Empty;
            // The period string chosen here keys every record lookup below, and also the lock
            // recalculation at the end. An enum value outside the three cases falls back to the
            // month string.
            switch (MonthSeasonYear)
            {
                case EnumMonthSeasonYear.Month:
                    strCYRQ = OD_SB_Date.MonthString;
                    break;
                case EnumMonthSeasonYear.Season:
                    strCYRQ = OD_SB_Date.SeasonString;
                    break;
                case EnumMonthSeasonYear.Year:
                    strCYRQ = OD_SB_Date.YearString;
                    break;
                default:
                    strCYRQ = OD_SB_Date.MonthString;
                    break;
            }


            //获取小微优惠的区间值，有2个区间:0~50万(20%减半)，20~50万(减免50%)
            decimal dclYouHuiLv = OD_SD_Xiaowei.Get2030YouHuiLv(strCYRQ);

            // Both rates are fetched for the same period string. They are used only as arguments
            // to the warning messages in the middle-profit bands further down, and take no part in
            // any comparison.
            decimal dclJianBanLv = OD_SD_Xiaowei.Get2030JianBanLv(strCYRQ);


            //月(季)报日期
            string strYZRQ = "";
            // The end date is found by matching the resolved period string against the three
            // period strings in turn. If none matches, strYZRQ stays empty and the
            // small-enterprise check below is skipped.
            if (strCYRQ == OD_SB_Date.MonthString)
            {
                strYZRQ = OD_SB_Date.MonthEndString;
            }
            else if (strCYRQ == OD_SB_Date.SeasonString)
            {
                strYZRQ = OD_SB_Date.SeasonEndString;
            }
            else if (strCYRQ == OD_SB_Date.YearString)
            {
                strYZRQ = OD_SB_Date.YearEndString;
            }

            //旧所属期才检查小微优惠
            bool blnCheckXiaoWei = false;
            // Month and season periods get the small-enterprise check only when their end date is
            // on or before the fixed cutoff date in the code. An empty end date leaves the flag
            // false.
            if (MonthSeasonYear == EnumMonthSeasonYear.Month || MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                if (!string.IsNullOrEmpty(strYZRQ))
                {
                    blnCheckXiaoWei = OD_DataConvert.GetDatetimeFromCellText2(strYZRQ) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31");
                }
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                if (!string.IsNullOrEmpty(strYZRQ))
                {
                    // Yearly periods get the check only when the year of the period end date is at
                    // or below the fixed limit year.
                    blnCheckXiaoWei = OD_DataConvert.GetDatetimeFromCellText2(strYZRQ).Value.Year <= 2017;
                }
            }

            // The row checks apply only when the flag is set and QYSDSYJ_B_YJFS is 1 or 2. The two
            // branches differ mainly in how strictly rows 17 and 18 must match; any other value
            // goes straight on to the detail-record checks.
            if (blnCheckXiaoWei && (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 1 || PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 2))
            {
                //状态检查
                if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 1)
                {
                    //获取主表数据

                    OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(strNSRSBH, 580, strCYRQ);
                    // The main record is found by taxpayer id, the code 580 and the period string.
                    // With no record, the user is told to fill the main table and the handler
                    // ends.
                    if (model == null)
                    {
                        MessageEx.ShowWarnMsg("请填写主表！");
                        return;
                    }

                    // Detail rows are tied to the main record through its BXH. Fewer than 22 rows
                    // counts as an unfinished main table; the Find calls below look up rows by LC
                    // up to 22.
                    string strWhere = string.Format("BXH = {0}", model.BXH);
                    List<OD_SD_HDZS> mList = BLLInstance.CreateOD_SD_HDZS().GetModelList(strWhere);
                    if (mList.Count < 22)
                    {
                        MessageEx.ShowWarnMsg("请填写主表！");
                        return;
                    }

                    // Each row is picked by its LC line number, and every comparison below uses
                    // only its LJJE amount.
                    OD_SD_HDZS FieldModel11 = mList.Find(o => o.LC == 11);
                    OD_SD_HDZS FieldModel14 = mList.Find(o => o.LC == 14);
                    OD_SD_HDZS FieldModel16 = mList.Find(o => o.LC == 16);
                    OD_SD_HDZS FieldModel22 = mList.Find(o => o.LC == 22);

                    OD_SD_HDZS FieldModel17 = mList.Find(o => o.LC == 17);
                    OD_SD_HDZS FieldModel18 = mList.Find(o => o.LC == 18);


                    //小微的优惠，有2个区间:0~50万(20%减半)，20~50万(减免50计%)
                    if (FieldModel22.LJJE == 1.00m && FieldModel16.LJJE > 0.00m)
                    {
                        // Reached only when row 22 holds exactly 1 and row 16 is positive. Row 22
                        // of 0 takes the else branch; any other row 22 value skips all row checks.
                        // Row 16 then selects a band: up to 50,000, above 50,000 up to 125,000, or
                        // above 125,000.
                        if (FieldModel16.LJJE > 0 && FieldModel16.LJJE <= 50000)
                        {
                            decimal faX = 0.00m;
                            decimal fbX = 0.00m;
                            // The expected amount is 15% of row 11 plus 15% of row 14, rounded
                            // half away from zero to cents. For example, rows 11 = 10,000.00 and
                            // 14 = 2,000.00 give 1,500.00 + 300.00 = 1,800.00. The same expected
                            // value is then compared with both row 17 and row 18.
                            faX = Math.Round(FieldModel11.LJJE * 0.15m + FieldModel14.LJJE * 0.15m, 2, MidpointRounding.AwayFromZero);
                            fbX = Math.Round(FieldModel11.LJJE * 0.15m + FieldModel14.LJJE * 0.15m, 2, MidpointRounding.AwayFromZero);
                            faX = Math.Round(faX, 2);
                            fbX = Math.Round(fbX, 2);

                            // This mode allows a difference of up to 0.5. With an expected
                            // 1,800.00, a row 17 of 1,800.40 passes, while 1,800.60 fails and the
                            // message shows the difference as -0.60, expected minus entered.
                            if (Math.Abs(faX - FieldModel17.LJJE) > 0.5m)
                            {
                                if (faX != FieldModel17.LJJE)
                                {
                                    MessageEx.ShowWarnMsg("您是小微企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第17行。\r\n" + string.Format("差额：{0}", faX - FieldModel17.LJJE));
                                    return;
                                }
                            }

                            // Row 18 is checked against the same expected amount with the same 0.5
                            // allowance. It is reached only after row 17 has passed.
                            if (Math.Abs(fbX - FieldModel18.LJJE) > 0.5m)
                            {
                                if (fbX != FieldModel18.LJJE)
                                {
                                    MessageEx.ShowWarnMsg("您是小微企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第18行。\r\n" + string.Format("差额：{0}", fbX - FieldModel18.LJJE));
                                    return;
                                }
                            }
                        }
                        else if (FieldModel16.LJJE > 50000 && FieldModel16.LJJE <= 125000)
                        {
                            decimal faX = 0.00m;
                            decimal fbX = 0.00m;
                            // The middle band computes the same 15% sum as the lower band. For
                            // example, a row 16 of 80,000 lands here.
                            faX = Math.Round(FieldModel11.LJJE * 0.15m + FieldModel14.LJJE * 0.15m, 2, MidpointRounding.AwayFromZero);
                            fbX = Math.Round(FieldModel11.LJJE * 0.15m + FieldModel14.LJJE * 0.15m, 2, MidpointRounding.AwayFromZero);

                            // Formatting with "#0.00" and parsing the text back keeps exactly two
                            // decimal places before the comparison.
                            faX = Convert.ToDecimal(faX.ToString("#0.00"));
                            fbX = Convert.ToDecimal(fbX.ToString("#0.00"));


                            // The same 0.5 allowance as in the lower band applies to row 17 here,
                            // and then to row 18.
                            if (Math.Abs(faX - FieldModel17.LJJE) > 0.5m)
                            {
                                if (faX != FieldModel17.LJJE)
                                {
                                    MessageEx.ShowWarnMsg(string.Format("您是小微企业，主表实际利润大于20万且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第17行。\r\n", (dclYouHuiLv * 100.00m).ToString("#0.00")) + string.Format("差额：{0}", faX - FieldModel17.LJJE));
                                    return;
                                }
                            }
                            if (Math.Abs(fbX - FieldModel18.LJJE) > 0.5m)
                            {
                                if (fbX != FieldModel18.LJJE)
                                {
                                    MessageEx.ShowWarnMsg(string.Format("您是小微企业，主表实际利润大于20万且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第18行。\r\n", (dclJianBanLv * 100.00m).ToString("#0.00")) + string.Format("差额：{0}", fbX - FieldModel18.LJJE));
                                    return;
                                }
                            }
                        }
                        else if (FieldModel16.LJJE > 125000)
                        {
                            #region 判断17是否为0
                            // Above 125,000 in row 16, the relief rows must both be exactly zero
                            // with no allowance. The amount shown as the difference is the row
                            // value itself.
                            if (FieldModel17.LJJE != 0.00m)
                            {
                                MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第17行只能为0。\r\n" + string.Format("差额：{0}", FieldModel17.LJJE));
                                return;
                            }

                            #endregion
                            #region 判断18是否为0
                            if (FieldModel18.LJJE != 0.00m)
                            {
                                MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第18行只能为0。\r\n" + string.Format("差额：{0}", FieldModel18.LJJE));
                                return;
                            }
                            #endregion
                        }
                    }
                    else if (FieldModel22.LJJE == 0.00m)
                    {
                        // Row 22 of 0 requires rows 17 and 18 to be exactly zero, whatever row 16
                        // holds.
                        if (FieldModel17.LJJE != 0.00m)
                        {
                            MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第17行只能为0。\r\n" + string.Format("差额：{0}", FieldModel17.LJJE));
                            return;
                        }

                        if (FieldModel18.LJJE != 0.00m)
                        {
                            MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第18行只能为0。\r\n" + string.Format("差额：{0}", FieldModel18.LJJE));
                            return;
                        }
                    }
                }
                else if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 2)
                {
                    //获取主表数据

                    OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(strNSRSBH, 580, strCYRQ);
                    // Mode 2 repeats the mode 1 lookup of the main record with code 580, and the
                    // same minimum of 22 rows.
                    if (model == null)
                    {
                        MessageEx.ShowWarnMsg("请填写主表！");
                        return;
                    }

                    string strWhere = string.Format("BXH = {0}", model.BXH);
                    List<OD_SD_HDZS> mList = BLLInstance.CreateOD_SD_HDZS().GetModelList(strWhere);
                    if (mList.Count < 22)
                    {
                        MessageEx.ShowWarnMsg("请填写主表！");
                        return;
                    }

                    OD_SD_HDZS FieldModel16 = mList.Find(o => o.LC == 16);
                    OD_SD_HDZS FieldModel11 = mList.Find(o => o.LC == 11);
                    OD_SD_HDZS FieldModel14 = mList.Find(o => o.LC == 14);
                    OD_SD_HDZS FieldModel22 = mList.Find(o => o.LC == 22);

                    OD_SD_HDZS FieldModel17 = mList.Find(o => o.LC == 17);
                    OD_SD_HDZS FieldModel18 = mList.Find(o => o.LC == 18);

                    #region 小微 优惠

                    //小微的优惠，有2个区间:0~50万(20%减半)，20~50万(减免50%)
                    if (FieldModel22.LJJE == 1.00m && FieldModel16.LJJE > 0.00m)
                    {
                        if (FieldModel16.LJJE > 0 && FieldModel16.LJJE <= 50000)
                        {
                            decimal faX = 0.00m;
                            decimal fbX = 0.00m;
                            faX = Math.Round(FieldModel11.LJJE * 0.15m + FieldModel14.LJJE * 0.15m, 2, MidpointRounding.AwayFromZero);
                            fbX = Math.Round(FieldModel11.LJJE * 0.15m + FieldModel14.LJJE * 0.15m, 2, MidpointRounding.AwayFromZero);
                            faX = Math.Round(faX, 2);
                            fbX = Math.Round(fbX, 2);

                            // Unlike mode 1, mode 2 has no 0.5 allowance: any difference from the
                            // expected amount, even 0.01, stops the declaration.
                            if (faX != FieldModel17.LJJE)
                            {
                                MessageEx.ShowWarnMsg("您是小微企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第17行。\r\n" + string.Format("差额：{0}", faX - FieldModel17.LJJE));
                                return;
                            }

                            if (fbX != FieldModel18.LJJE)
                            {
                                MessageEx.ShowWarnMsg("您是小微企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第18行。\r\n" + string.Format("差额：{0}", fbX - FieldModel18.LJJE));
                                return;
                            }
                        }
                        else if (FieldModel16.LJJE > 50000 && FieldModel16.LJJE <= 125000)
                        {
                            decimal faX = 0.00m;
                            decimal fbX = 0.00m;
                            faX = Math.Round(FieldModel11.LJJE * 0.15m + FieldModel14.LJJE * 0.15m, 2, MidpointRounding.AwayFromZero);
                            fbX = Math.Round(FieldModel11.LJJE * 0.15m + FieldModel14.LJJE * 0.15m, 2, MidpointRounding.AwayFromZero);

                            faX = Convert.ToDecimal(faX.ToString("#0.00"));
                            fbX = Convert.ToDecimal(fbX.ToString("#0.00"));


                            // The middle band in mode 2 also requires exact equality for rows 17
                            // and 18 after the two-decimal round trip.
                            if (faX != FieldModel17.LJJE)
                            {
                                MessageEx.ShowWarnMsg(string.Format("您是小微企业，主表实际利润大于20万且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于主表第17行。\r\n", (dclYouHuiLv * 100.00m).ToString("#0.00")) + string.Format("差额：{0}", faX - FieldModel17.LJJE));
                                return;
                            }
                            if (fbX != FieldModel18.LJJE)
                            {
                                MessageEx.ShowWarnMsg(string.Format("您是小微企业，主表实际利润大于20万且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于主表第18行。\r\n", (dclJianBanLv * 100.00m).ToString("#0.00")) + string.Format("差额：{0}", fbX - FieldModel18.LJJE));
                                return;
                            }
                        }
                        else if (FieldModel16.LJJE > 125000)
                        {
                            #region 判断17是否为0
                            // Above 125,000 in row 16, mode 2 applies the same exact-zero rule to
                            // rows 17 and 18 as mode 1.
                            if (FieldModel17.LJJE != 0.00m)
                            {
                                MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第17行只能为0。\r\n" + string.Format("差额：{0}", FieldModel17.LJJE));
                                return;
                            }

                            #endregion
                            #region 判断18是否为0
                            if (FieldModel18.LJJE != 0.00m)
                            {
                                MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第18行只能为0。\r\n" + string.Format("差额：{0}", FieldModel18.LJJE));
                                return;
                            }
                            #endregion
                        }
                    }
                    else if (FieldModel22.LJJE == 0.00m)
                    {
                        // As in mode 1, row 22 of 0 requires rows 17 and 18 to be exactly zero.
                        if (FieldModel17.LJJE != 0.00m)
                        {
                            MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第17行只能为0。\r\n" + string.Format("差额：{0}", FieldModel17.LJJE));
                            return;
                        }

                        if (FieldModel18.LJJE != 0.00m)
                        {
                            MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第18行只能为0。\r\n" + string.Format("差额：{0}", FieldModel18.LJJE));
                            return;
                        }
                    }

                    #endregion
                }
            }

            #region 检查月申报时接受集团划分表数据
            // This check runs for month, season and year periods whether or not the row checks
            // ran. A month filing needs a BSY record under code 581 for the period, with at least
            // one OD_SD_YJNB_HDZS row.
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                OD_BB_BSY BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(strNSRSBH, 581, strCYRQ);
                if (BSYModel == null)
                {
                    MessageEx.ShowWarnMsg("请填写主表！");
                    return;
                }

                string strWhere = string.Format("BXH = {0}", BSYModel.BXH);
                List<OD_SD_YJNB_HDZS> fenlist = BLLInstance.CreateOD_SD_YJNB_HDZS().GetModelList(strWhere);
                // An empty row list gets the same message as a missing record, so the user sees no
                // difference between the two cases.
                if (!(fenlist.Count > 0))
                {
                    MessageEx.ShowWarnMsg("请填写主表！");
                    return;
                }
            }
            #endregion

            #region 检查季申报时接受集团划分表数据
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                // Season filings need the same code 581 record and at least one row, exactly as
                // month filings do.
                OD_BB_BSY BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(strNSRSBH, 581, strCYRQ);
                if (BSYModel == null)
                {
                    MessageEx.ShowWarnMsg("请填写主表！");
                    return;
                }

                string strWhere = string.Format("BXH = {0}", BSYModel.BXH);
                List<OD_SD_YJNB_HDZS> fenlist = BLLInstance.CreateOD_SD_YJNB_HDZS().GetModelList(strWhere);
                if (!(fenlist.Count > 0))
                {
                    MessageEx.ShowWarnMsg("请填写主表！");
                    return;
                }
            }
            #endregion

            #region 检查年申报时接受集团划分表数据
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                // For yearly filings, this check runs only when the current clock is past a fixed
                // start date. Inside a fixed later window, code 582 is looked up; at any other
                // time after the start, code 581 is used, as for month and season.
                if (!(DateTime.Now < OD_DataConvert.GetDatetimeFromCellText2("2018-01-01")))
                {
                    if (DateTime.Now > OD_DataConvert.GetDatetimeFromCellText2("2019-01-01") && DateTime.Now < OD_DataConvert.GetDatetimeFromCellText2("2019-06-01"))
                    {
                        OD_BB_BSY BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(strNSRSBH, 582, strCYRQ);
                        if (BSYModel == null)
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }

                        string strWhere = string.Format("BXH = {0}", BSYModel.BXH);
                        List<OD_SD_YJNB_HDZS> fenlist = BLLInstance.CreateOD_SD_YJNB_HDZS().GetModelList(strWhere);
                        if (!(fenlist.Count > 0))
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }
                    }
                    else
                    {
                        // Outside the window, the yearly check falls back to code 581 with the
                        // same non-empty row rule.
                        OD_BB_BSY BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(strNSRSBH, 581, strCYRQ);
                        if (BSYModel == null)
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }

                        string strWhere = string.Format("BXH = {0}", BSYModel.BXH);
                        List<OD_SD_YJNB_HDZS> fenlist = BLLInstance.CreateOD_SD_YJNB_HDZS().GetModelList(strWhere);
                        if (!(fenlist.Count > 0))
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }
                    }
                }
            }
            #endregion


            #region 申报流程
            //月申报
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                //自动申报
                frmOD_SB_Declare frmSD_Declare = new frmOD_SB_Declare();

                frmSD_Declare.EnumOD_SB_SZ = EnumOD_SB_SZLB.QYSDS;
                frmSD_Declare.EnumOD_SB_SZ = EnumOD_SB_SZLB.QYSDS;
                frmSD_Declare.EnumMonthSeasonYear = EnumMonthSeasonYear.Month;
                // ShowDialog blocks until the declare dialog closes. Its LstReport and LstResult
                // lists are read afterwards, so they must be filled by the time it closes.
                frmSD_Declare.ShowDialog();

                //给出提示信息
                List<OD_SB_SBReport> lstBXX = frmSD_Declare.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
                // Reports flagged IsMust but not IsSaved are bound to the dgvBXX grid, and that
                // tab is selected.
                if (lstBXX.Count > 0)
                {
                    this.dgvBXX.DataSource = lstBXX;
                    this.tcInfo.SelectedTab = this.tpBXX;
                }
                //加载比对结果
                if (frmSD_Declare.LstResult.Count > 0)
                {
                    // Comparison results are bound next. When both lists have entries, this tab is
                    // selected last, so it is the one left showing.
                    this.dgvSHJG.DataSource = frmSD_Declare.LstResult;
                    this.tcInfo.SelectedTab = this.tpSHJG;
                }

                if (lstBXX.Count > 0 || frmSD_Declare.LstResult.Count > 0)
                {
                    // The side panel is opened and its toolbar button checked whenever either list
                    // has entries. It is not collapsed here when both lists are empty.
                    this.scTBSM.Panel2Collapsed = false;
                    this.tsbTBSM.Checked = true;
                }
                //重新计算暂缓
                FpSOperater.DeclareLocked(fpSpread1, "2", OD_SB_Date.MonthString);
            }
                //季申报
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                //自动申报
                frmOD_SB_Declare frmSD_Declare = new frmOD_SB_Declare();

                // The season branch mirrors the month branch, passing Season to the dialog and the
                // season string to DeclareLocked.
                frmSD_Declare.EnumOD_SB_SZ = EnumOD_SB_SZLB.QYSDS;
                frmSD_Declare.EnumOD_SB_SZ = EnumOD_SB_SZLB.QYSDS;
                frmSD_Declare.EnumMonthSeasonYear = EnumMonthSeasonYear.Season;
                frmSD_Declare.ShowDialog();

                //给出提示信息
                List<OD_SB_SBReport> lstBXX = frmSD_Declare.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
                if (lstBXX.Count > 0)
                {
                    this.dgvBXX.DataSource = lstBXX;
                    this.tcInfo.SelectedTab = this.tpBXX;
                }
                //加载比对结果
                if (frmSD_Declare.LstResult.Count > 0)
                {
                    this.dgvSHJG.DataSource = frmSD_Declare.LstResult;
                    this.tcInfo.SelectedTab = this.tpSHJG;
                }

                if (lstBXX.Count > 0 || frmSD_Declare.LstResult.Count > 0)
                {
                    this.scTBSM.Panel2Collapsed = false;
                    this.tsbTBSM.Checked = true;
                }
                //重新计算暂缓
                FpSOperater.DeclareLocked(fpSpread1, "2", OD_SB_Date.SeasonString);
            }
                //年度申报
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                //自动申报
                frmOD_SB_Declare frmSD_Declare = new frmOD_SB_Declare();

                // The year branch passes the year kind to the dialog, and gives DeclareLocked "23"
                // instead of "2" along with the year string.
                frmSD_Declare.EnumOD_SB_SZ = EnumOD_SB_SZLB.QYSDS;
                frmSD_Declare.EnumOD_SB_SZ = EnumOD_SB_SZLB.QYSDS;
                frmSD_Declare.EnumMonthSeasonYear = EnumMonthSeasonYear.Year;
                frmSD_Declare.ShowDialog();

                //给出提示信息
                List<OD_SB_SBReport> lstBXX = frmSD_Declare.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
                if (lstBXX.Count > 0)
                {
                    this.dgvBXX.DataSource = lstBXX;
                    this.tcInfo.SelectedTab = this.tpBXX;
                }
                //加载比对结果
                if (frmSD_Declare.LstResult.Count > 0)
                {
                    this.dgvSHJG.DataSource = frmSD_Declare.LstResult;
                    this.tcInfo.SelectedTab = this.tpSHJG;
                }

                if (lstBXX.Count > 0 || frmSD_Declare.LstResult.Count > 0)
                {
                    this.scTBSM.Panel2Collapsed = false;
                    this.tsbTBSM.Checked = true;
                }
                //重新计算暂缓
                FpSOperater.DeclareLocked(fpSpread1, "23", OD_SB_Date.YearString);
            }
            else
            {
                //自动申报
                frmOD_SB_Declare frmSD_Declare = new frmOD_SB_Declare();

                // Any other period value is declared as a month filing with the month string. This
                // matches the month fallback used when the period string was chosen.
                frmSD_Declare.EnumOD_SB_SZ = EnumOD_SB_SZLB.QYSDS;
                frmSD_Declare.EnumOD_SB_SZ = EnumOD_SB_SZLB.QYSDS;
                frmSD_Declare.EnumMonthSeasonYear = EnumMonthSeasonYear.Month;
                frmSD_Declare.ShowDialog();

                //给出提示信息
                List<OD_SB_SBReport> lstBXX = frmSD_Declare.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
                if (lstBXX.Count > 0)
                {
                    this.dgvBXX.DataSource = lstBXX;
                    this.tcInfo.SelectedTab = this.tpBXX;
                }
                //加载比对结果
                if (frmSD_Declare.LstResult.Count > 0)
                {
                    this.dgvSHJG.DataSource = frmSD_Declare.LstResult;
                    this.tcInfo.SelectedTab = this.tpSHJG;
                }

                if (lstBXX.Count > 0 || frmSD_Declare.LstResult.Count > 0)
                {
                    this.scTBSM.Panel2Collapsed = false;
                    this.tsbTBSM.Checked = true;
                }
                //重新计算暂缓
                FpSOperater.DeclareLocked(fpSpread1, "2", OD_SB_Date.MonthString);
            }
            #endregion
        }

        #endregion
        #endregion
    }
}
