/*
 * Recomputes dependent cells of the corporate income tax B declaration sheets whenever a cell in
 * the FarPoint spreadsheet changes, and picks the block to run from the integer held in the active
 * sheet's Tag. The 2010 group sheet works out a tax amount, a reduction and a remaining amount in
 * column 9 for one company code, with rules chosen by the form's MonthSeasonYear period. The 2018
 * and 2019 sheets lock or unlock input ranges when the assessment mode in cell (3,1) changes, then
 * recompute column 4 in a fixed order. Later steps read cells that earlier steps wrote, so the
 * order of steps inside each block carries the arithmetic. Each block catches its own exceptions,
 * so a failed step leaves earlier writes in place.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 月，季，年度申报表界面
    /// </summary>
    public partial class frmTS_SD_B_YJN : Form, IFormState, ITS_SB_DeclareState
    {
        #region 集团公司所得税B申报表->FpSpread控件Change事件

        /// <summary>
        /// 集团公司所得税B申报表->FpSpread控件Change事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // Ends any active cell edit first so that the edited value is in the cell before the
            // reads below.
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            #region 集团所得税B申报表
            // The Tag must hold an int or an int-based enum value: this unboxing cast, like the
            // later Tag checks, sits outside every try block. Each Tag test is a separate if, so a
            // block runs only when its table type matches.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumTableType.TaxType_2010_A_Jitua)
            {
                // Only company code 23 gets these formulas; for any other code no cell on this
                // sheet is recomputed.
                if (PublicInfo.Sys_Comp.QYDM == 23)
                {
                    try
                    {
                        // Row 21 of column 9 is 25% of the sum of rows 16 and 19, rounded to two
                        // places away from zero; a sum of zero or below writes 0 instead of a
                        // negative figure. Example: 1000 and 200 give 250 + 50 = 300.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[16, 9].Text) * 0.25M + TS_DataConvert.GetDecimalFromCellText(sv.Cells[19, 9].Text) * 0.25M > 0)
                        {
                            sv.Cells[21, 9].Text = Math.Round(TS_DataConvert.GetDecimalFromCellText(sv.Cells[16, 9].Text) * 0.25M + TS_DataConvert.GetDecimalFromCellText(sv.Cells[19, 9].Text) * 0.25M, 2, MidpointRounding.AwayFromZero).ToString();
                        }
                        else
                        {
                            sv.Cells[21, 9].Text = "0";
                        }
                        string strMonthSeasonYear = string.Empty;
                        switch (MonthSeasonYear)
                        {
                            case EnumMonthSeasonYear.Month:
                                strMonthSeasonYear = TS_SB_Date.MonthString;
                                break;
                            case EnumMonthSeasonYear.Jidu:
                                strMonthSeasonYear = TS_SB_Date.SeasonString;
                                break;
                            case EnumMonthSeasonYear.Year:
                                strMonthSeasonYear = TS_SB_Date.YearString;
                                break;
                            default:
                                strMonthSeasonYear = TS_SB_Date.MonthString;
                                break;
                        }
                        decimal cs = TS_SD_Xiaowei.Get2030YouHuiLv(strMonthSeasonYear);
                        decimal cr = TS_SD_Xiaowei.Get2030JianBanLv(strMonthSeasonYear);
                        // For monthly and quarterly periods the reduction in rows 22 and 23
                        // depends on the flag in cell (28,5) and on the row 21 amount just
                        // written, which is read back from its text.
                        if (MonthSeasonYear == EnumMonthSeasonYear.Month ||
                            MonthSeasonYear == EnumMonthSeasonYear.Jidu)
                        {
                            decimal dec76 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[21, 9].Text);
                            // Convert.ToInt32 on a null Value returns 0, so an empty flag cell
                            // counts as not 1 and takes the zeroing else branch; a Value that
                            // cannot be converted throws and ends up in the catch below.
                            int zhuzhai12 = Convert.ToInt32(sv.Cells[28, 5].Value);
                            if (zhuzhai12 == 1)
                            {
                                // The reduction is 15% of the same two inputs that row 21 took 25%
                                // of, so before rounding it equals 60% of row 21. Example: rows 16
                                // and 19 of 400000 and 100000 give row 21 = 125000, still inside
                                // the limit, so rows 22 and 23 both become 75000. When row 21 is
                                // 0, neither branch matches and rows 22 and 23 keep what they
                                // held.
                                if (dec76 > 0 && dec76 <= 125000M)
                                {
                                    decimal dec861 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[16, 9].Text);
                                    decimal dec862 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[19, 9].Text);
                                    sv.Cells[22, 9].Text = Math.Round(dec861*0.15M + dec862*0.15M, 2, MidpointRounding.AwayFromZero).ToString();
                                    sv.Cells[23, 9].Text = sv.Cells[22, 9].Text;
                                }
                                else if (dec76 > 125000M)
                                {
                                    // Above the 125000 limit the reduction is cleared and the flag
                                    // cell's text is set to 否.
                                    sv.Cells[22, 9].Text = "0";
                                    sv.Cells[23, 9].Text = "0";
                                    sv.Cells[28, 5].Text = "否";
                                }
                            }
                            else
                            {
                                // With the flag not 1, this period gets no reduction.
                                sv.Cells[22, 9].Text = "0";
                                sv.Cells[23, 9].Text = "0";
                            }
                        }
                        else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                        {
                            // Yearly periods ignore the row 28 flag. They test the industry text
                            // in (29,4), the count in (29,9), the amount in (30,4) and the
                            // indicator in (30,9), which is read from its Value rather than its
                            // Text.
                            string zhuye14 = sv.Cells[29, 4].Text.Trim();
                            int INairyuan141611 = TS_DataConvert.GetInt32FromCellText(sv.Cells[29, 9].Text.Trim());
                            decimal DecZiChanZhuiTan13 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[30, 4].Text.Trim());
                            int INzca131616 = TS_DataConvert.GetInt32FromCellText(Convert.ToString(sv.Cells[30, 9].Value));
                            decimal dec76 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[21, 9].Text);
                            // The row qualifies when row 21 is in (0, 125000] and either the
                            // industry is 工业 with a count of at most 100 and an amount of at most
                            // 3000, or 其他 with at most 80 and 1000; in both cases (30,9) must be
                            // 0. Example: 工业, 90, 2500, 0 with row 21 = 50000 qualifies; the same
                            // figures under 其他 fail on the count.
                            if (dec76 > 0 && dec76 <= 125000M && ((zhuye14.Trim() == "工业" && INairyuan141611 <= 100 && DecZiChanZhuiTan13 <= 3000M && INzca131616 == 0) || (zhuye14.Trim() == "其他" && INairyuan141611 <= 80 && DecZiChanZhuiTan13 <= 1000M && INzca131616 == 0)))
                            {
                                decimal dec861 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[16, 9].Text);
                                decimal dec862 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[19, 9].Text);
                                sv.Cells[22, 9].Text = Math.Round(dec861 * 0.15M + dec862 * 0.15M, 2, MidpointRounding.AwayFromZero).ToString();
                                sv.Cells[23, 9].Text = sv.Cells[22, 9].Text;
                            }
                            else
                            {
                                // Any failed test, including a zero row 21 or an industry text
                                // other than the two listed, clears the reduction and sets the
                                // flag cell to 否. Unlike the monthly path, no case here leaves
                                // rows 22 and 23 untouched.
                                sv.Cells[22, 9].Text = "0";
                                sv.Cells[23, 9].Text = "0";
                                sv.Cells[28, 5].Text = "否";
                            }
                        }
                        // Runs after both period branches, so a value of 1 in row 30 col 9 always
                        // zeroes the reduction whatever was computed above. This cell's Value may
                        // be null here; it is then read as empty text.
                        if (TS_DataConvert.GetInt32FromCellText(Convert.ToString(sv.Cells[30, 9].Value)) == 1)
                        {
                            sv.Cells[22, 9].Text = "0.00";
                            sv.Cells[23, 9].Text = "0.00";
                        }
                        // Row 25 is row 21 less rows 22 and 24. It reads the cells just written,
                        // so it must stay after the reduction and the override above. Example: 300
                        // - 45 - 100 = 155.
                        if (MonthSeasonYear == EnumMonthSeasonYear.Month || MonthSeasonYear == EnumMonthSeasonYear.Jidu)
                        {
                            decimal dec76 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[21, 9].Text);
                            decimal speHuiXianDeineBaiFenZhiGui1238 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[22, 9].Text);
                            decimal speJiGuanQIeJiTuanBeiRenRmShuiE1820 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[24, 9].Text);
                            decimal speErShouYingYeEQi1521 = dec76 - speHuiXianDeineBaiFenZhiGui1238 - speJiGuanQIeJiTuanBeiRenRmShuiE1820;
                            // Monthly and quarterly results are floored at zero and written as
                            // 0.00; the yearly branch below writes the raw difference, which can
                            // be negative.
                            if (speErShouYingYeEQi1521 < 0)
                            {
                                speErShouYingYeEQi1521 = 0;
                                sv.Cells[25, 9].Text = "0.00";
                            }
                            else
                            {
                                sv.Cells[25, 9].Text = speErShouYingYeEQi1521.ToString();
                            }

                        }
                        else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                        {
                            decimal dec76 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[21, 9].Text);
                            decimal speHuiXianDeineBaiFenZhiGui1238 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[22, 9].Text);
                            decimal speJiGuanQIeJiTuanBeiRenRmShuiE1820 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[24, 9].Text);
                            decimal speErShouYingYeEQi1521 = dec76 - speHuiXianDeineBaiFenZhiGui1238 - speJiGuanQIeJiTuanBeiRenRmShuiE1820;

                            // Yearly: the difference is written without a floor.
                            sv.Cells[25, 9].Text = speErShouYingYeEQi1521.ToString();
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any parse or conversion failure in this block shows a warning with the
                        // exception text and logs it; cells written before the failure keep their
                        // new values.
                        MessageEx.ShowWarnMsg("表内公式出错，请检查输入！" + "\r\n" + ex.Message);
                        Log.Error("fpSpread1_Change", ex);
                    }
                }
            }
            #endregion

            #region 所得税B申报表->FpSpread控件Change事件
            // 2018 sheet: column 4 holds the calculation and cell (3,1) holds the assessment mode
            // (0, 1 or 2; null or -1 skips the mode logic). Unlike the 2010 block, no company code
            // check applies here.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumTableType.TaxType_2018_B_Jitua)
            {
                try
                {
                    // Locking changes only when the edit was to the mode cell itself; edits
                    // elsewhere keep the current lock state. Every step in this block checks e, so
                    // a call with a null argument runs none of the cell formulas.
                    if (e != null &&
                        (e.Row == 3 && e.Column == 1))
                    {
                        object hdfs = sv.Cells[3, 1].Value;
                        // The mode's text must parse as an int; anything else throws, is only
                        // logged by the catch below, and skips every later step of this block.
                        if (hdfs != null && Convert.ToInt32(hdfs.ToString()) != -1)
                        {
                            /***************核定方式0***********/
                            if (Convert.ToInt32(hdfs.ToString()) == 0)
                            {
                                // The mode tests are separate ifs but exclusive. Mode 0 only
                                // unlocks and modes 1 and 2 only lock, so switching back to mode 0
                                // is what reopens input, and only as far as these three unlock
                                // ranges reach.
                                FpSOperater.UnLockBlock(sv, 5, 6, 4, 4);
                                FpSOperater.UnLockBlock(sv, 8, 16, 4, 4);
                                FpSOperater.UnLockBlock(sv, 19, 20, 4, 4);
                            }
                            /***************核定方式1***********/
                            if (Convert.ToInt32(hdfs.ToString()) == 1)
                            {
                                FpSOperater.LockBlock(sv, 5, 13, 4, 4);
                                FpSOperater.LockBlock(sv, 15, 21, 4, 4);
                            }
                            /***************核定方式2***********/
                            if (Convert.ToInt32(hdfs.ToString()) == 2)
                            {
                                FpSOperater.LockBlock(sv, 5, 20, 4, 4);
                            }
                            // Every valid mode also resets cell (17,4) to 0.25, overwriting
                            // anything typed there.
                            sv.Cells[17, 4].Text = "0.25";
                        }
                    }

                    string strMonthSeasonYear = string.Empty;
                    switch (MonthSeasonYear)
                    {
                        case EnumMonthSeasonYear.Month:
                            strMonthSeasonYear = TS_SB_Date.MonthString;
                            break;
                        case EnumMonthSeasonYear.Jidu:
                            strMonthSeasonYear = TS_SB_Date.SeasonString;
                            break;
                        case EnumMonthSeasonYear.Year:
                            strMonthSeasonYear = TS_SB_Date.YearString;
                            break;
                        default:
                            strMonthSeasonYear = TS_SB_Date.MonthString;
                            break;
                    }
                    decimal cs = TS_SD_Xiaowei.Get2030YouHuiLv(strMonthSeasonYear);
                    decimal cr = TS_SD_Xiaowei.Get2030JianBanLv(strMonthSeasonYear);

                    if (e != null)
                    {
                        decimal SPEDQYS1 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[8, 4].Text);
                        decimal SPEDKFS2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[9, 4].Text);
                        decimal SPEDXJ4 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[12, 4].Text);
                        decimal SPEDQT5 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[13, 4].Text);
                        decimal SPEDSDE6 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[16, 4].Text);
                        decimal spezhengshoubaifenbi = TS_DataConvert.GetDecimalFromCellText(sv.Cells[17, 4].Text);
                        // Row 7 is the sum of rows 8, 9, 12 and 13. It is refreshed on every
                        // change before the income steps, which read row 7 as an input. Example:
                        // 10 + 20 + 5 + 1 = 36.
                        sv.Cells[7, 4].Text = (SPEDQYS1 + SPEDKFS2 + SPEDXJ4 + SPEDQT5).ToString();
                    }
                    #region 所得额计算--->begin

                    // First income pass, run only for edits in column 4 between rows 4 and 21. All
                    // inputs are read before any write, so row 21 here uses rows 18 and 19 as they
                    // stood before their refresh further down; the second pass corrects that.
                    if (e != null && (e.Row >= 4 && e.Row <= 21 && e.Column == 4))
                    {
                        //核定方式
                        object hdfs = sv.Cells[3, 1].Value;

                        decimal SPEZZCZJ7 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[5, 4].Text);
                        decimal SPEFZZJ8 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[6, 4].Text);
                        decimal SPESYZQYZJ9 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[7, 4].Text);

                        decimal SPEGJZY12 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[14, 4].Text);
                        decimal SPEZSL13 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[15, 4].Text);
                        decimal SPEZCEDBLAC18 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[18, 4].Text);
                        decimal SPEYFYJJ14 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[19, 4].Text);
                        decimal SPEYYJS15 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[20, 4].Text);

                        //核定方式判断
                        if (hdfs != null && Convert.ToInt32(hdfs.ToString()) != -1)
                        {
                            /***************核定方式0***********/
                            if (Convert.ToInt32(hdfs.ToString()) == 0)
                            {
                                // Mode 0: row 14 is row 5 less rows 6 and 7, floored at zero, and
                                // row 16 multiplies that figure by the row 15 value read above.
                                // Example: 1000 - 300 - 200 = 500; with row 15 at 0.1, row 16
                                // becomes 50.
                                sv.Cells[14, 4].Text = (SPEZZCZJ7 - SPEFZZJ8 - SPESYZQYZJ9 > 0 ? SPEZZCZJ7 - SPEFZZJ8 - SPESYZQYZJ9 : 0).ToString();

                                decimal spedshishier = SPEZZCZJ7 - SPEFZZJ8 - SPESYZQYZJ9 > 0 ? SPEZZCZJ7 - SPEFZZJ8 - SPESYZQYZJ9 : 0;
                                sv.Cells[16, 4].Text = Math.Round(spedshishier * SPEZSL13, 2, MidpointRounding.AwayFromZero).ToString();

                                // This uses the rows 18 and 19 values from before their refresh,
                                // floored at zero.
                                sv.Cells[21, 4].Text = (SPEZCEDBLAC18 - SPEYFYJJ14 - SPEYYJS15 > 0 ? SPEZCEDBLAC18 - SPEYFYJJ14 - SPEYYJS15 : 0).ToString();
                            }

                            /***************核定方式1***********/
                            if (Convert.ToInt32(hdfs.ToString()) == 1)
                            {
                                // Mode 1 works backwards from row 14: row 16 = row 14 / (1 - row
                                // 15) x row 15, rounded to two places. Example: row 14 = 900 and
                                // row 15 = 0.1 give 900 / 0.9 x 0.1 = 100.
                                decimal speErShiFaGuiRjBuNeDKCE11 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[14, 4].Text);
                                decimal speErShiFaGuiRjBuDKBI12 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[15, 4].Text);
                                // The guard and the divisor both come from cell (15,4), read
                                // twice. A value of exactly 1 would divide by zero, so row 16 is
                                // written as 0.00 instead.
                                if ((1 - speErShiFaGuiRjBuDKBI12) != 0)
                                {
                                    sv.Cells[16, 4].Text = Math.Round(((speErShiFaGuiRjBuNeDKCE11 / (1 - SPEZSL13)) * SPEZSL13), 2, MidpointRounding.AwayFromZero).ToString();
                                }
                                else
                                {
                                    sv.Cells[16, 4].Text = "0.00";
                                }
                                decimal SPEZCEDBLAC1819 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[18, 4].Text);
                                decimal SPEYFYJJ1419 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[19, 4].Text);
                                decimal SPEYYJS1520 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[20, 4].Text);
                                // In mode 1 this first row 21 result has no floor; the later
                                // passes bring a negative value back to zero.
                                sv.Cells[21, 4].Text = (SPEZCEDBLAC1819 - SPEYFYJJ1419 - SPEYYJS1520).ToString();
                            }
                            /***************核定方式2***********/
                            if (Convert.ToInt32(hdfs.ToString()) == 2)
                            {
                            }
                        }
                    }
                    #endregion //--->end <所得额计算>

                    if (e != null)
                    {
                        decimal SPEDQYS1 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[8, 4].Text);
                        decimal SPEDKFS2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[9, 4].Text);
                        decimal SPEDXJ4 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[12, 4].Text);
                        decimal SPEDQT5 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[13, 4].Text);
                        decimal SPEDSDE6 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[16, 4].Text);
                        decimal spezhengshoubaifenbi = TS_DataConvert.GetDecimalFromCellText(sv.Cells[17, 4].Text);
                        // Row 18 is 25% of row 16 as just recomputed, so this step must follow the
                        // income pass. Example: row 16 = 400 gives row 18 = 100.
                        sv.Cells[18, 4].Text =
                            Math.Round(SPEDSDE6 * 0.25M, 2, MidpointRounding.AwayFromZero).ToString();
                    }

                    #region 所得税B申报表--->(九) 实际利润额能准确核算，但不能准确称出其中不应计入利润总额的收入或者不应从本期利润总额中扣除的支出 计算表格
                    if (e != null)
                    {
                        decimal SPEDSDE6 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[16, 4].Text);

                        // Row 19 is 15% of row 16 up to and including 1000000, and 0.00 above
                        // that. There is no lower bound, so a negative row 16 gives a negative row
                        // 19. Example: 400 gives 60, 1000000 gives 150000, and 1000001 gives 0.
                        if (SPEDSDE6 <= 1000000M)
                        {
                            sv.Cells[19, 4].Text = Math.Round(SPEDSDE6 * 0.15M, 2, MidpointRounding.AwayFromZero).ToString();
                        }
                        else
                        {
                            sv.Cells[19, 4].Text = "0.00";
                        }
                    }
                    #endregion //<--end 九-->

                    #region 所得额计算->显示(已经计算(九) 实际利润额能准确核算，但不能准确称出其中不应计入利润总额的收入或者不应从本期利润总额中扣除的支出)--->begin
                    // Second pass for the same edits. It rereads rows 18 and 19 after their
                    // refresh and rewrites row 21 as row 18 less rows 19 and 20, floored at zero,
                    // for modes 0 and 1 alike. Example: 100 - 60 - 10 = 30.
                    if (e != null && (e.Row >= 4 && e.Row <= 21 && e.Column == 4))
                    {
                        //核定方式
                        object hdfs = sv.Cells[3, 1].Value;
                        decimal SPEZZCZJ7 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[5, 4].Text);
                        decimal SPEFZZJ8 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[6, 4].Text);
                        decimal SPESYZQYZJ9 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[7, 4].Text);

                        decimal SPEGJZY12 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[14, 4].Text);
                        decimal SPEZSL13 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[15, 4].Text);
                        decimal SPEZCEDBLAC18 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[18, 4].Text);
                        decimal SPEYFYJJ14 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[19, 4].Text);
                        decimal SPEYYJS15 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[20, 4].Text);

                        //核定方式判断
                        if (hdfs != null && Convert.ToInt32(hdfs.ToString()) != -1)
                        {
                            /***************核定方式0***********/
                            if (Convert.ToInt32(hdfs.ToString()) == 0)
                                sv.Cells[21, 4].Text = (SPEZCEDBLAC18 - SPEYFYJJ14 - SPEYYJS15 > 0 ? SPEZCEDBLAC18 - SPEYFYJJ14 - SPEYYJS15 : 0).ToString();

                            /***************核定方式1***********/
                            if (Convert.ToInt32(hdfs.ToString()) == 1)
                                sv.Cells[21, 4].Text = (SPEZCEDBLAC18 - SPEYFYJJ14 - SPEYYJS15 > 0 ? SPEZCEDBLAC18 - SPEYFYJJ14 - SPEYYJS15 : 0).ToString();

                            /***************核定方式2***********/
                            if (Convert.ToInt32(hdfs.ToString()) == 2)
                            {
                            }
                        }
                    }
                    #endregion //<--end 所得额计算-->

                    // The condition covers the three named periods, so any other MonthSeasonYear
                    // value skips this step. It clamps a negative row 21 to 0.00 on every non-null
                    // change, including edits outside the rows the income passes react to.
                    if (MonthSeasonYear == EnumMonthSeasonYear.Month ||
                        MonthSeasonYear == EnumMonthSeasonYear.Jidu ||
                        MonthSeasonYear == EnumMonthSeasonYear.Year)
                    {
                        if (e != null)
                        {
                            decimal zhuangpeide20 = Convert.ToDecimal(TS_DataConvert.GetDecimalFromCellText(sv.Cells[18, 4].Text));
                            decimal shiyongde20 = Convert.ToDecimal(TS_DataConvert.GetDecimalFromCellText(sv.Cells[19, 4].Text));
                            decimal qitade20 = Convert.ToDecimal(TS_DataConvert.GetDecimalFromCellText(sv.Cells[20, 4].Text));
                            decimal shijiluru20 = Convert.ToDecimal(TS_DataConvert.GetDecimalFromCellText(sv.Cells[21, 4].Text));
                            if (shijiluru20 < 0)
                            {
                                sv.Cells[21, 4].Text = "0.00";
                            }
                        }
                    }


                }
                catch (Exception ex)
                {
                    // Failures in this block are only logged; no message is shown, and cells
                    // already written keep their values.
                    Log.Error("所得税B月季年计算和锁表：", ex);
                }
            }
            #endregion

            #region 集团公司所得税B申报表->计算

            #region 集团公司所得税B申报表->FpSpread控件Change事件
            // 2019 sheet: the same steps as the 2018 block in the same order, with three
            // differences. Row 19 follows a tiered formula, the final negative clamp applies only
            // to monthly and quarterly periods, and an edit of cell (25,3) can raise a notice.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumTableType.TaxType_2019_B_Jitua)
            {
                try
                {
                    // The same mode-driven locking as the 2018 sheet, triggered only by an edit of
                    // the mode cell (3,1).
                    if (e != null &&
                        (e.Row == 3 && e.Column == 1))
                    {
                        object hdfs = sv.Cells[3, 1].Value;
                        if (hdfs != null && Convert.ToInt32(hdfs.ToString()) != -1)
                        {
                            /***************核定方式0***********/
                            if (Convert.ToInt32(hdfs.ToString()) == 0)
                            {
                                FpSOperater.UnLockBlock(sv, 5, 6, 4, 4);
                                FpSOperater.UnLockBlock(sv, 8, 16, 4, 4);
                                FpSOperater.UnLockBlock(sv, 19, 20, 4, 4);
                            }
                            /***************核定方式1***********/
                            if (Convert.ToInt32(hdfs.ToString()) == 1)
                            {
                                FpSOperater.LockBlock(sv, 5, 13, 4, 4);
                                FpSOperater.LockBlock(sv, 15, 21, 4, 4);
                            }
                            /***************核定方式2***********/
                            if (Convert.ToInt32(hdfs.ToString()) == 2)
                            {
                                FpSOperater.LockBlock(sv, 5, 20, 4, 4);
                            }
                            sv.Cells[17, 4].Text = "0.25";
                        }
                    }

                    string strMonthSeasonYear = string.Empty;
                    switch (MonthSeasonYear)
                    {
                        case EnumMonthSeasonYear.Month:
                            strMonthSeasonYear = TS_SB_Date.MonthString;
                            break;
                        case EnumMonthSeasonYear.Jidu:
                            strMonthSeasonYear = TS_SB_Date.SeasonString;
                            break;
                        case EnumMonthSeasonYear.Year:
                            strMonthSeasonYear = TS_SB_Date.YearString;
                            break;
                        default:
                            strMonthSeasonYear = TS_SB_Date.MonthString;
                            break;
                    }
                    decimal cs = TS_SD_Xiaowei.Get2030YouHuiLv(strMonthSeasonYear);
                    decimal cr = TS_SD_Xiaowei.Get2030JianBanLv(strMonthSeasonYear);

                    // Row 7 = rows 8 + 9 + 12 + 13, refreshed before the income pass reads it.
                    if (e != null)
                    {
                        decimal SPEDQYS1 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[8, 4].Text);
                        decimal SPEDKFS2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[9, 4].Text);
                        decimal SPEDXJ4 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[12, 4].Text);
                        decimal SPEDQT5 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[13, 4].Text);
                        decimal SPEDSDE6 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[16, 4].Text);
                        decimal spezhengshoubaifenbi = TS_DataConvert.GetDecimalFromCellText(sv.Cells[17, 4].Text);
                        sv.Cells[7, 4].Text = (SPEDQYS1 + SPEDKFS2 + SPEDXJ4 + SPEDQT5).ToString();
                    }
                    #region 所得额计算--->begin

                    // First income pass. Rows 18 and 19 still hold their values from before this
                    // change, so row 21 here is provisional until the second pass.
                    if (e != null && (e.Row >= 4 && e.Row <= 21 && e.Column == 4))
                    {
                        //核定方式
                        object hdfs = sv.Cells[3, 1].Value;

                        decimal SPEZZCZJ7 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[5, 4].Text);
                        decimal SPEFZZJ8 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[6, 4].Text);
                        decimal SPESYZQYZJ9 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[7, 4].Text);

                        decimal SPEGJZY12 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[14, 4].Text);
                        decimal SPEZSL13 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[15, 4].Text);
                        decimal SPEZCEDBLAC18 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[18, 4].Text);
                        decimal SPEYFYJJ14 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[19, 4].Text);
                        decimal SPEYYJS15 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[20, 4].Text);

                        //核定方式判断
                        if (hdfs != null && Convert.ToInt32(hdfs.ToString()) != -1)
                        {
                            /***************核定方式0***********/
                            if (Convert.ToInt32(hdfs.ToString()) == 0)
                            {
                                sv.Cells[14, 4].Text = (SPEZZCZJ7 - SPEFZZJ8 - SPESYZQYZJ9 > 0 ? SPEZZCZJ7 - SPEFZZJ8 - SPESYZQYZJ9 : 0).ToString();

                                decimal spedshishier = SPEZZCZJ7 - SPEFZZJ8 - SPESYZQYZJ9 > 0 ? SPEZZCZJ7 - SPEFZZJ8 - SPESYZQYZJ9 : 0;
                                sv.Cells[16, 4].Text = Math.Round(spedshishier * SPEZSL13, 2, MidpointRounding.AwayFromZero).ToString();

                                sv.Cells[21, 4].Text = (SPEZCEDBLAC18 - SPEYFYJJ14 - SPEYYJS15 > 0 ? SPEZCEDBLAC18 - SPEYFYJJ14 - SPEYYJS15 : 0).ToString();
                            }

                            /***************核定方式1***********/
                            if (Convert.ToInt32(hdfs.ToString()) == 1)
                            {
                                decimal speErShiFaGuiRjBuNeDKCE11 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[14, 4].Text);
                                decimal speErShiFaGuiRjBuDKBI12 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[15, 4].Text);
                                if ((1 - speErShiFaGuiRjBuDKBI12) != 0)
                                {
                                    sv.Cells[16, 4].Text = Math.Round(((speErShiFaGuiRjBuNeDKCE11 / (1 - SPEZSL13)) * SPEZSL13), 2, MidpointRounding.AwayFromZero).ToString();
                                }
                                else
                                {
                                    sv.Cells[16, 4].Text = "0.00";
                                }
                                decimal SPEZCEDBLAC1819 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[18, 4].Text);
                                decimal SPEYFYJJ1419 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[19, 4].Text);
                                decimal SPEYYJS1520 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[20, 4].Text);
                                sv.Cells[21, 4].Text = (SPEZCEDBLAC1819 - SPEYFYJJ1419 - SPEYYJS1520).ToString();
                            }
                            /***************核定方式2***********/
                            if (Convert.ToInt32(hdfs.ToString()) == 2)
                            {
                            }
                        }
                    }
                    #endregion //--->end <所得额计算>

                    // Row 18 = 25% of the freshly computed row 16.
                    if (e != null)
                    {
                        decimal SPEDQYS1 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[8, 4].Text);
                        decimal SPEDKFS2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[9, 4].Text);
                        decimal SPEDXJ4 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[12, 4].Text);
                        decimal SPEDQT5 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[13, 4].Text);
                        decimal SPEDSDE6 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[16, 4].Text);
                        decimal spezhengshoubaifenbi = TS_DataConvert.GetDecimalFromCellText(sv.Cells[17, 4].Text);
                        sv.Cells[18, 4].Text =
                            Math.Round(SPEDSDE6 * 0.25M, 2, MidpointRounding.AwayFromZero).ToString();
                    }

                    #region 所得税B申报表--->(九) 实际利润额能准确核算，但不能准确称出其中不应计入利润总额的收入或者不应从本期利润总额中扣除的支出 计算表格
                    if (e != null)
                    {
                        decimal SPEDSDE6 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[16, 4].Text);
                        // Period values other than the three named leave row 19 as it was.
                        if (MonthSeasonYear == EnumMonthSeasonYear.Month ||
                            MonthSeasonYear == EnumMonthSeasonYear.Jidu ||
                            MonthSeasonYear == EnumMonthSeasonYear.Year)
                        {
                            // Row 19 is tiered on row 16. Zero or below gives 0.00; up to 1000000
                            // gives 20%; above that and up to 3000000 gives 200000 plus 15% of the
                            // excess; anything larger gives 0.00. The values 0.01 and 0.02 are
                            // left out of the 20% tier, match no other tier, and fall to the final
                            // 0.00. Example: 500000 gives 100000, and 2000000 gives 200000 +
                            // 150000 = 350000.
                            if (SPEDSDE6 <= 0)
                            {
                                sv.Cells[19, 4].Text = "0.00";
                            }
                            else if (SPEDSDE6 != 0.01M && SPEDSDE6 != 0.02M && SPEDSDE6 > 0 && SPEDSDE6 <= 1000000)
                            {
                                sv.Cells[19, 4].Text = Math.Round((SPEDSDE6 * 0.2M), 2, MidpointRounding.AwayFromZero).ToString();
                            }
                            else if (SPEDSDE6 > 1000000 && SPEDSDE6 <= 3000000)
                            {
                                // The 200000 base equals the lower tier's result at its 1000000
                                // cap, so the amount continues with no jump at that boundary.
                                sv.Cells[19, 4].Text = Math.Round((200000M + ((SPEDSDE6 - 1000000) * 0.15M)), 2, MidpointRounding.AwayFromZero).ToString();
                            }
                            else
                            {
                                sv.Cells[19, 4].Text = "0.00";
                            }
                        }
                    }
                    #endregion //<--end 九-->

                    #region 所得额计算->显示(已经计算(九) 实际利润额能准确核算，但不能准确称出其中不应计入利润总额的收入或者不应从本期利润总额中扣除的支出)--->begin
                    // Second pass: rows 18 and 19 are reread after their refresh, and row 21
                    // becomes row 18 less rows 19 and 20, floored at zero, in modes 0 and 1.
                    if (e != null && (e.Row >= 4 && e.Row <= 21 && e.Column == 4))
                    {
                        //核定方式
                        object hdfs = sv.Cells[3, 1].Value;
                        decimal SPEZZCZJ7 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[5, 4].Text);
                        decimal SPEFZZJ8 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[6, 4].Text);
                        decimal SPESYZQYZJ9 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[7, 4].Text);

                        decimal SPEGJZY12 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[14, 4].Text);
                        decimal SPEZSL13 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[15, 4].Text);
                        decimal SPEZCEDBLAC18 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[18, 4].Text);
                        decimal SPEYFYJJ14 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[19, 4].Text);
                        decimal SPEYYJS15 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[20, 4].Text);

                        //核定方式判断
                        if (hdfs != null && Convert.ToInt32(hdfs.ToString()) != -1)
                        {
                            /***************核定方式0***********/
                            if (Convert.ToInt32(hdfs.ToString()) == 0)
                                sv.Cells[21, 4].Text = (SPEZCEDBLAC18 - SPEYFYJJ14 - SPEYYJS15 > 0 ? SPEZCEDBLAC18 - SPEYFYJJ14 - SPEYYJS15 : 0).ToString();

                            /***************核定方式1***********/
                            if (Convert.ToInt32(hdfs.ToString()) == 1)
                                sv.Cells[21, 4].Text = (SPEZCEDBLAC18 - SPEYFYJJ14 - SPEYYJS15 > 0 ? SPEZCEDBLAC18 - SPEYFYJJ14 - SPEYYJS15 : 0).ToString();

                            /***************核定方式2***********/
                            if (Convert.ToInt32(hdfs.ToString()) == 2)
                            {
                            }
                        }
                    }
                    #endregion //<--end 所得额计算-->

                    // The negative clamp of row 21 runs only for monthly and quarterly periods;
                    // for yearly periods, row 21 keeps whatever value the passes above left.
                    if (MonthSeasonYear == EnumMonthSeasonYear.Month ||
                        MonthSeasonYear == EnumMonthSeasonYear.Jidu)
                    {
                        if (e != null)
                        {
                            decimal zhuangpeide20 = Convert.ToDecimal(TS_DataConvert.GetDecimalFromCellText(sv.Cells[18, 4].Text));
                            decimal shiyongde20 = Convert.ToDecimal(TS_DataConvert.GetDecimalFromCellText(sv.Cells[19, 4].Text));
                            decimal qitade20 = Convert.ToDecimal(TS_DataConvert.GetDecimalFromCellText(sv.Cells[20, 4].Text));
                            decimal shijiluru20 = Convert.ToDecimal(TS_DataConvert.GetDecimalFromCellText(sv.Cells[21, 4].Text));

                            if (shijiluru20 < 0)
                            {
                                sv.Cells[21, 4].Text = "0.00";
                            }
                        }
                    }

                    // The notice check runs only when cell (25,3) itself is edited, so changing
                    // the counts or amounts afterwards does not run it again.
                    if (e != null && (e.Row == 25 && e.Column == 3))
                    {
                        #region 小型微利企业优惠提示
                        decimal congyeRenshuQichu = TS_DataConvert.GetDecimalFromCellText(sv.Cells[23, 1].Text);
                        decimal congyeRenshuQimo = TS_DataConvert.GetDecimalFromCellText(sv.Cells[23, 3].Text);
                        decimal zichanZongeQichu = TS_DataConvert.GetDecimalFromCellText(sv.Cells[24, 1].Text);
                        decimal zichanZongeQimo = TS_DataConvert.GetDecimalFromCellText(sv.Cells[24, 3].Text);
                        // Averages the start and end figures of rows 23 and 24 by halving their
                        // sums with decimal division. Example: counts of 280 and 320 average to
                        // 300, which still meets the limit of 300.
                        decimal congyeRenshuPingjun = (congyeRenshuQichu + congyeRenshuQimo) / 2;
                        decimal zichanZongePingjun = (zichanZongeQichu + zichanZongeQimo) / 2;

                        decimal gyysr = TS_DataConvert.GetDecimalFromCellText(sv.Cells[16, 4].Text);
                        object bshzjst = sv.Cells[25, 3].Value;

                        // Both averages must be within their limits, 300 and 5000, inclusive.
                        if (congyeRenshuPingjun <= 300M && zichanZongePingjun <= 5000M)
                        {
                            // Taken together, the three row 16 branches admit every value up to
                            // 3000000 except exactly 0.01 and 0.02, and each does the same thing:
                            // it shows the notice and marks (35,5). A row 16 above 3000000 shows
                            // nothing.
                            if (gyysr <= 0)
                            {
                                if (bshzjst != null)
                                {
                                    // The Value of cell (25,3) must be non-null and convert to 1;
                                    // a Value that cannot be converted throws and is only logged.
                                    if (Convert.ToInt32(bshzjst) == 1)
                                    {
                                        MessageEx.ShowInfoMsg("尊敬的纳税人，根据您填报的信息，您的季度应纳税所得额低于300万元，按照《财政部税务总局关于实施小微企业普惠性税收减免政策的通知》（财税〔2019〕13号）规定，\r\n年应纳税所得额不超过100万元、100万元到300万元的部分，分别减按25%、50%计入应纳税所得额，按20%的税率征收企业所得税（实际税负为5%和10%），季度申报可以暂按政策规定执行小型微利企业所得税优惠政策，待年度汇算清缴时统一确定您的小型微利企业优惠资格和缴纳税款，感谢您的配合！");
                                        // Sets (35,5) to 是 after the notice. No branch here clears
                                        // it, so a later change that fails the tests leaves it as
                                        // set.
                                        sv.Cells[35, 5].Text = "是";
                                    }
                                }
                            }
                            else if (gyysr != 0.01M && gyysr != 0.02M && gyysr <= 1000000M)
                            {
                                if (bshzjst != null)
                                {
                                    if (Convert.ToInt32(bshzjst) == 1)
                                    {
                                        MessageEx.ShowInfoMsg("尊敬的纳税人，根据您填报的信息，您的季度应纳税所得额低于300万元，按照《财政部税务总局关于实施小微企业普惠性税收减免政策的通知》（财税〔2019〕13号）规定，\r\n年应纳税所得额不超过100万元、100万元到300万元的部分，分别减按25%、50%计入应纳税所得额，按20%的税率征收企业所得税（实际税负为5%和10%），季度申报可以暂按政策规定执行小型微利企业所得税优惠政策，待年度汇算清缴时统一确定您的小型微利企业优惠资格和缴纳税款，感谢您的配合！");
                                        sv.Cells[35, 5].Text = "是";
                                    }
                                }
                            }
                            else if (gyysr > 1000000M && gyysr <= 3000000M)
                            {
                                if (bshzjst != null)
                                {
                                    if (Convert.ToInt32(bshzjst) == 1)
                                    {
                                        MessageEx.ShowInfoMsg("尊敬的纳税人，根据您填报的信息，您的季度应纳税所得额低于300万元，按照《财政部税务总局关于实施小微企业普惠性税收减免政策的通知》（财税〔2019〕13号）规定，\r\n年应纳税所得额不超过100万元、100万元到300万元的部分，分别减按25%、50%计入应纳税所得额，按20%的税率征收企业所得税（实际税负为5%和10%），季度申报可以暂按政策规定执行小型微利企业所得税优惠政策，待年度汇算清缴时统一确定您的小型微利企业优惠资格和缴纳税款，感谢您的配合！");
                                        sv.Cells[35, 5].Text = "是";
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    // As in the 2018 block, an exception is logged without a message, and earlier
                    // writes remain.
                    Log.Error("所得税B月季年计算和锁表：", ex);
                }
            }
            #endregion
            #endregion
        }
        #endregion
    }
}
