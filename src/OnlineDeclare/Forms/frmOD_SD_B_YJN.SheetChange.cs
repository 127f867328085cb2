/*
 * Recomputes derived cells of the A100000 return sheets after any cell change. On the two newer
 * sheets it also locks or unlocks column 4 entry cells by the taxpayer type chosen in R3. The
 * handler reads the active sheet's Tag and runs one block: the older sheet works in column 9 and
 * only when QYDM is 23, while Sheet1New and Sheet2New work in column 4. Each step parses cell text
 * through OD_DataConvert, computes in decimal and writes text back, and later steps read what
 * earlier steps wrote, so step order is part of the formulas. MonthSeasonYear picks the
 * monthly-or-quarterly or the annual rules.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using  Pelbevio.eTax.Common.Utility;
using  Pelbevio.eTax.Common.Http4J;
using  Pelbevio.eTax.Common.Model;
using  Pelbevio.eTax.OnlineDeclare.ClassLib;
using  Pelbevio.eTax.OnlineDeclare.BLLFactory;
using  Pelbevio.eTax.OnlineDeclare.IBLL;
using  Pelbevio.eTax.OnlineDeclare.CtrlLib;
using  Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
        public partial class frmOD_SD_B_YJN : Form, IOD_SB_DeclareState, IFormState
        {
            #region 单元格内容变化事件
            /// <summary>
            /// Recalculates derived cells of whichever A100000 sheet is active after a cell
            /// changes. Each sheet (matched by its Tag) has its own block of formulas. A null e
            /// means the call did not come from a user edit, and every step guarded by e != null is
            /// skipped then.
            /// </summary>
            private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
            {
           
                // Editing is ended first so the cell being typed into commits its text before any
                // formula reads it. Without this, the formulas below would read the old value.
                fpSpread1.StopCellEditing();                //结束单元格编辑状态
                // Every cell read and write below goes through view, while each sheet test
                // re-reads ActiveSheet.Tag and unboxes it to int, so the active sheet's Tag must
                // hold an int. The three Tag tests are separate ifs rather than else-ifs. Only one
                // of them can match a given Tag as long as the three Keys_Sheet values differ.
                FarPoint.Win.Spread.SheetView view = fpSpread1.ActiveSheet;

                // Old-style sheet. Amounts here sit in column 9, and the relief is worked out only
                // for the QYDM value checked next.
                if ((int)fpSpread1.ActiveSheet.Tag == (int)Keys_Sheet.SD_B_A100000_Sheet)
                {
                    // For any other QYDM value this sheet gets no recalculation at all: relief and
                    // tax payable keep whatever they held.
                    if(PublicInfo.Sys_Comp.QYDM == 23)
                    { 
                    //优惠税额等计算公式
                    try
                    {
                        // Chooses the period string for the rate lookups. An unknown period type
                        // falls back to the month string, the same as a monthly return.
                        string sMonSeaYear = string.Empty;
                        // MonthSeasonYear is tested again by name further down to choose the
                        // relief and tax rules. The period string built here only goes to the two
                        // rate lookups.
                        switch (MonthSeasonYear)
                        {
                            case EnumMonthSeasonYear.月报50000:
                                sMonSeaYear = OD_SB_Date.MonthString;
                                break;
                            case EnumMonthSeasonYear.季报125000:
                                sMonSeaYear = OD_SB_Date.SeasonString;
                                break;
                            case EnumMonthSeasonYear.年报:
                                sMonSeaYear = OD_SB_Date.YearString;
                                break;
                            default:
                                sMonSeaYear = OD_SB_Date.MonthString;
                                break;
                        }

                        // The two rates are fetched but never read in this block. The relief below
                        // uses the fixed 0.15 factor.
                        decimal deciYouhuilv_ = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SD_Xiaowei.Get2030YouHuiLv(sMonSeaYear);
                        decimal deciJianbanlv_ = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SD_Xiaowei.Get2030JianBanLv(sMonSeaYear);

                        // Monthly and quarterly returns share one rule. Relief depends on the R21
                        // total and on the yes/no flag in R28 column 5.
                        if (MonthSeasonYear == EnumMonthSeasonYear.月报50000 || MonthSeasonYear == EnumMonthSeasonYear.季报125000)
                        {
                            // The R21 total in column 9 picks the relief bracket for monthly and
                            // quarterly returns. It is parsed from the cell's display text, not
                            // from its Value.
                            decimal deciSanXingYsrhj = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R21, 9].Text);
                            // Convert.ToInt32 on a null Value gives 0, so an unset flag counts the
                            // same as "no" and falls to the zero branch.
                            int iXianxingCB = Convert.ToInt32(view.Cells[(int)RowNum.S1000000R28, 5].Value);

                            // Only 1 counts as set. Any other value, including 0 and an empty
                            // cell, takes the else branch. That branch zeroes R22 and R23 on every
                            // change, even when the formula toggle is off, and leaves the flag
                            // cell as it is.
                            if (iXianxingCB == 1)
                            {
                                // With the formula toggle off and the flag set, R22 and R23 keep
                                // the values the user typed.
                                if (tsbFormula.Checked)//判断是否执行表内公式
                                {
                                    // The 50000 and 125000 ranges give the same result. Together
                                    // they cover (0, 125000]. A total of 0 or less matches no
                                    // branch and leaves R22 and R23 unchanged.
                                    if (deciSanXingYsrhj > 0 && deciSanXingYsrhj <= 50000)//月报均值50000见A100000小微公式2
                                    {
                                        // Rows 16 and 19 of column 9 are addressed by raw index.
                                        // Both are parsed fresh on each change, so the relief
                                        // follows the current text of those two cells.
                                        decimal deciWeizhijiayingshou_ = OD_DataConvert.GetDecimalFromCellText(view.Cells[16, 9].Text);//A100000小微公式3
                                        decimal deciFeijinsheng_ = OD_DataConvert.GetDecimalFromCellText(view.Cells[19, 9].Text);//A100000小微公式3
                                        // Relief = (row 16 + row 19) × 0.15, rounded half away
                                        // from zero to 2 places. For example, 10000 and 2000.03
                                        // give 1800.0045, which rounds to 1800.00. R23 is then
                                        // copied from R22 so the two always match.
                                        view.Cells[(int)RowNum.S1000000R22, 9].Text = Math.Round(deciWeizhijiayingshou_ * 0.15m + deciFeijinsheng_ * 0.15m, 2, MidpointRounding.AwayFromZero).ToString();
                                        view.Cells[(int)RowNum.S1000000R23, 9].Text = view.Cells[(int)RowNum.S1000000R22, 9].Text;
                                    }
                                    else if (deciSanXingYsrhj > 50000 && deciSanXingYsrhj <= 125000)//月报均值125000季报均值125000见A100000小微公式2
                                    {
                                        // Same inputs and formula as the branch above; only the
                                        // bracket test differs. A total of exactly 50000 falls in
                                        // the first branch and 50000.01 in this one, and both give
                                        // the same relief.
                                        decimal deciWeizhijiayingshou_ = OD_DataConvert.GetDecimalFromCellText(view.Cells[16, 9].Text);
                                        decimal deciFeijinsheng_ = OD_DataConvert.GetDecimalFromCellText(view.Cells[19, 9].Text);
                                        view.Cells[(int)RowNum.S1000000R22, 9].Text = Math.Round(deciWeizhijiayingshou_ * 0.15m + deciFeijinsheng_ * 0.15m, 2, MidpointRounding.AwayFromZero).ToString();
                                        view.Cells[(int)RowNum.S1000000R23, 9].Text = view.Cells[(int)RowNum.S1000000R22, 9].Text;
                                    }
                                    else if (deciSanXingYsrhj > 125000)
                                    {
                                        // Above 125000 the relief is zeroed and the flag is forced
                                        // to "否", so the next recalculation goes through the
                                        // non-qualifying path.
                                        view.Cells[(int)RowNum.S1000000R22, 9].Text = 0.ToString();
                                        view.Cells[(int)RowNum.S1000000R23, 9].Text = 0.ToString();
                                        view.Cells[(int)RowNum.S1000000R28, 5].Text = "否";
                                    }
                                }
                            }
                            else
                            {
                                view.Cells[(int)RowNum.S1000000R22, 9].Text = 0.ToString();
                                view.Cells[(int)RowNum.S1000000R23, 9].Text = 0.ToString();
                            }
                        }
                        else if (MonthSeasonYear == EnumMonthSeasonYear.年报)
                        {
                            // Annual return. Besides the amount limit, the company must meet the
                            // industry, headcount and asset limits, and the R30 column 9 flag must
                            // be 0.
                            decimal deciNianYsrhj = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R21, 9].Text);
                            int iXianxingCB = Convert.ToInt32(view.Cells[(int)RowNum.S1000000R28, 5].Value);
                            // R29 column 4 holds the industry text, compared after Trim, so
                            // leading or trailing spaces do not matter but any other spelling
                            // fails both industry tests. R29 column 9 holds the headcount and R30
                            // column 4 the asset total.
                            string sNianYxworyz = view.Cells[(int)RowNum.S1000000R29, 4].Text.Trim();
                            int iNianCYRS = OD_DataConvert.GetInt32FromCellText(view.Cells[(int)RowNum.S1000000R29, 9].Text.Trim());
                            // Example: industry 工业, 90 staff, assets 2500, R30 flag 0 and R21 =
                            // 40000 pass the first bracket below. The same figures with 其他 fail on
                            // both staff (over 80) and assets (over 1000), so the relief is
                            // zeroed.
                            decimal deciNianZCZE = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R30, 4].Text.Trim());
                            // Convert.ToInt32 on the Value: an empty cell gives 0, which passes
                            // the == 0 tests below. A stored value that cannot convert throws and
                            // lands in the catch, skipping the tax step too.
                            int iNianBNQXYSDEJYN = Convert.ToInt32(view.Cells[(int)RowNum.S1000000R30, 9].Value);

                            // Industrial companies ("工业") allow up to 100 staff and 3000 in
                            // assets. Others ("其他") allow up to 80 staff and 1000. Any other
                            // industry text never qualifies. Here the lower bound is >= 0, unlike
                            // the > 0 used for monthly returns.
                            if (deciNianYsrhj >= 0 && deciNianYsrhj <= 50000 &&
                                ((sNianYxworyz == "工业" && iNianCYRS <= 100 && deciNianZCZE <= 3000 && iNianBNQXYSDEJYN == 0) ||
                                (sNianYxworyz == "其他" && iNianCYRS <= 80 && deciNianZCZE <= 1000 && iNianBNQXYSDEJYN == 0)))//见A100000小微公式1
                            {
                                // Example: 工业, 60 staff, assets 1200, flag 0 and R21 = 30000
                                // qualify here. Rows 16 and 19 of 8000 and 0 then give a relief of
                                // 8000 × 0.15 = 1200 in R22 and R23.
                                decimal deciWeizhijiayingshou_ = OD_DataConvert.GetDecimalFromCellText(view.Cells[16, 9].Text);//A100000小微公式3
                                decimal deciFeijinsheng_ = OD_DataConvert.GetDecimalFromCellText(view.Cells[19, 9].Text);//A100000小微公式3
                                // Same 0.15 relief as the monthly path. This bracket and the next
                                // give the same result, so the amount only has to be between 0 and
                                // 125000.
                                view.Cells[(int)RowNum.S1000000R22, 9].Text = Math.Round(deciWeizhijiayingshou_ * 0.15m + deciFeijinsheng_ * 0.15m, 2, MidpointRounding.AwayFromZero).ToString();
                                view.Cells[(int)RowNum.S1000000R23, 9].Text = view.Cells[(int)RowNum.S1000000R22, 9].Text;
                            }
                            else if (deciNianYsrhj > 50000 && deciNianYsrhj <= 125000 &&
                                ((sNianYxworyz == "工业" && iNianCYRS <= 100 && deciNianZCZE <= 3000 && iNianBNQXYSDEJYN == 0) ||
                                (sNianYxworyz == "其他" && iNianCYRS <= 80 && deciNianZCZE <= 1000 && iNianBNQXYSDEJYN == 0)))//见A100000小微公式1
                            {
                                // Computes the same relief as the branch above. Example: 工业, 95
                                // staff, assets 2800, flag 0 and R21 = 90000 land here, and rows
                                // 16 and 19 of 20000 and 4000 give 3000 + 600 = 3600.
                                decimal deciWeizhijiayingshou_ = OD_DataConvert.GetDecimalFromCellText(view.Cells[16, 9].Text);//A100000小微公式3
                                decimal deciFeijinsheng_ = OD_DataConvert.GetDecimalFromCellText(view.Cells[19, 9].Text);//A100000小微公式3
                                view.Cells[(int)RowNum.S1000000R22, 9].Text = Math.Round(deciWeizhijiayingshou_ * 0.15m + deciFeijinsheng_ * 0.15m, 2, MidpointRounding.AwayFromZero).ToString();
                                view.Cells[(int)RowNum.S1000000R23, 9].Text = view.Cells[(int)RowNum.S1000000R22, 9].Text;
                            }
                            else
                            {
                                // Failing any test zeroes the relief and resets the flag to "否".
                                view.Cells[(int)RowNum.S1000000R22, 9].Text = 0.ToString();
                                view.Cells[(int)RowNum.S1000000R23, 9].Text = 0.ToString();
                                view.Cells[(int)RowNum.S1000000R28, 5].Text = "否";
                            }
                        }

                        // Row 30 column 9 equal to 1 overrides every branch above and zeroes the
                        // relief. This cell is the same one read as iNianBNQXYSDEJYN for annual
                        // returns. An empty cell is read as an empty string and does not match 1.
                        if (OD_DataConvert.GetInt32FromCellText(Convert.ToString(view.Cells[30, 9].Value)) == 1)
                        {
                            // Written as the text 0.00, while the zero branches above write
                            // 0.ToString(), which is "0". Both parse to zero in the tax step that
                            // follows.
                            view.Cells[(int)RowNum.S1000000R22, 9].Text = "0.00";
                            view.Cells[(int)RowNum.S1000000R23, 9].Text = "0.00";
                        }

                        // Tax payable in R25 = R21 − relief in row 22 − exemption in row 24.
                        // Example: 5000 − 750 − 100 = 4150. For monthly and quarterly returns a
                        // negative result is shown as 0.00.
                        if (MonthSeasonYear == EnumMonthSeasonYear.月报50000 || MonthSeasonYear == EnumMonthSeasonYear.季报125000)
                        {
                            decimal deciYingnashuiZe = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R21, 9].Text);
                            // The tax step reads the relief and exemption by raw row indices 22
                            // and 24. It runs after every relief branch and the row 30 override,
                            // so it must stay below them to see their results.
                            decimal deciYouhuijine = OD_DataConvert.GetDecimalFromCellText(view.Cells[22, 9].Text);
                            decimal deciMianshuijine = OD_DataConvert.GetDecimalFromCellText(view.Cells[24, 9].Text);
                            // Decimal subtraction keeps the larger scale of its inputs, so 5000 −
                            // 750.00 − 0 is written as 4250.00.
                            decimal deciYingjiaojine = deciYingnashuiZe - deciYouhuijine - deciMianshuijine;//A100000本期应纳税额
                            if (deciYingjiaojine < 0)
                            {
                                deciYingjiaojine = 0;
                                view.Cells[(int)RowNum.S1000000R25, 9].Text = "0.00";
                            }
                            else
                            {
                                // A result of exactly zero comes here, not to the clamp, and is
                                // written with the scale of its inputs, for example 0 or 0.00.
                                view.Cells[(int)RowNum.S1000000R25, 9].Text = deciYingjiaojine.ToString();
                            }
                        }
                        else if (MonthSeasonYear == EnumMonthSeasonYear.年报)
                        {
                            // For annual returns the result is written unclamped, so a negative
                            // amount can appear.
                            decimal deciYingnashuiZe = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R21, 9].Text);
                            decimal deciYouhuijine = OD_DataConvert.GetDecimalFromCellText(view.Cells[22, 9].Text);
                            decimal deciMianshuijine = OD_DataConvert.GetDecimalFromCellText(view.Cells[24, 9].Text);
                            decimal deciYingjiaojine = deciYingnashuiZe - deciYouhuijine - deciMianshuijine;//A100000本期应纳税额
                            view.Cells[(int)RowNum.S1000000R25, 9].Text = deciYingjiaojine.ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any error in the formulas is shown to the user and logged. The cells
                        // keep whatever was already written before the error.
                        MessageEx.ShowWarnMsg("表内公式出错，请检查输入！\r\n" + ex.Message);
                        Log.Error("fpSpread1_Change", ex);
                    }
                    }
                }

                //月季年计算锁表
                if ((int)fpSpread1.ActiveSheet.Tag == (int)Keys_Sheet.SD_B_A100000_Sheet1New)
                {
                    // Locking and formulas share this try, so an exception in the locking step
                    // skips all recalculation for this change. The R15 lock after the catch still
                    // runs.
                    try
                    {
                        //事件如果是由用户操作发出的
                        if (e != null)
                        {
                            // Locking changes only when the taxpayer type cell itself is edited. A
                            // value of -1 or null means no type is chosen and nothing changes.
                            if (e.Row == (int)RowNum.S1000000R3 && e.Column == (int)ColNum.S1000000C1)
                            {
                                // The type code is read from Value and parsed through ToString, so
                                // a number and a numeric string both work. Non-numeric text throws
                                // into the catch below and skips the formulas for this change.
                                object oPrecison = view.Cells[(int)RowNum.S1000000R3, (int)ColNum.S1000000C1].Value;
                                if (oPrecison != null && Convert.ToInt32(oPrecison.ToString()) != -1)
                                {
                                    // Type 0 (general enterprise) unlocks the entry rows R5–R6,
                                    // R8–R16 and R19–R20. Nothing is locked here, so after
                                    // switching back from type 1 or 2, rows R7, R17, R18 and R21
                                    // keep their lock.
                                    if (Convert.ToInt32(oPrecison.ToString()) == 0)
                                    {
                                        FpSOperater.UnLockBlock(view, (int)RowNum.S1000000R5, (int)RowNum.S1000000R6, (int)ColNum.S1000000C4, (int)ColNum.S1000000C4);
                                        FpSOperater.UnLockBlock(view, (int)RowNum.S1000000R8, (int)RowNum.S1000000R16, (int)ColNum.S1000000C4, (int)ColNum.S1000000C4);
                                        FpSOperater.UnLockBlock(view, (int)RowNum.S1000000R19, (int)RowNum.S1000000R20, (int)ColNum.S1000000C4, (int)ColNum.S1000000C4);
                                    }
                                    // Type 1 (small low-profit) locks R5–R13 and R15–R21, so R14
                                    // is the only row left editable in column 4.
                                    if (Convert.ToInt32(oPrecison.ToString()) == 1)
                                    {
                                        FpSOperater.LockBlock(view, (int)RowNum.S1000000R5, (int)RowNum.S1000000R13, (int)ColNum.S1000000C4, (int)ColNum.S1000000C4);
                                        FpSOperater.LockBlock(view, (int)RowNum.S1000000R15, (int)RowNum.S1000000R21, (int)ColNum.S1000000C4, (int)ColNum.S1000000C4);
                                    }
                                    // Type 2 locks R5–R20 in column 4. Nothing here unlocks a
                                    // block, so cells locked under one type stay locked after
                                    // switching to another until type 0 is chosen.
                                    if (Convert.ToInt32(oPrecison.ToString()) == 2)
                                    {
                                        FpSOperater.LockBlock(view, (int)RowNum.S1000000R5, (int)RowNum.S1000000R20, (int)ColNum.S1000000C4, (int)ColNum.S1000000C4);
                                    }
                                    // For any valid type the rate in R17 is reset to 0.25.
                                    view.Cells[(int)RowNum.S1000000R17, (int)ColNum.S1000000C4].Text = "0.25";//税率
                                }
                            }
                        }

                        //优惠税额等计算公式
                        string sMonSeaYear = string.Empty;
                        // As in the old sheet, the two rates fetched after this switch are not
                        // used by the formulas that follow.
                        switch (MonthSeasonYear)
                        {
                            case EnumMonthSeasonYear.月报50000:
                                sMonSeaYear = OD_SB_Date.MonthString;
                                break;
                            case EnumMonthSeasonYear.季报125000:
                                sMonSeaYear = OD_SB_Date.SeasonString;
                                break;
                            case EnumMonthSeasonYear.年报:
                                sMonSeaYear = OD_SB_Date.YearString;
                                break;
                            default:
                                sMonSeaYear = OD_SB_Date.MonthString;
                                break;
                        }

                        decimal deciYouhuilv_ = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SD_Xiaowei.Get2030YouHuiLv(sMonSeaYear);
                        decimal deciJianbanlv_ = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SD_Xiaowei.Get2030JianBanLv(sMonSeaYear);
                        //事件如果是由用户操作发出的
                        if (e != null)
                        {
                            // Runs for any user edit on this sheet, in any row or column, so R7 is
                            // refreshed even when only the type cell changed.
                            decimal deciLirunZonge = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R8, 4].Text);
                            decimal deciKejinsheWorZengJi = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R9, 4].Text);
                            decimal deciGuDingZiCanJiJiian = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R12, 4].Text);
                            decimal deciWuxingzichanJiJiian = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R13, 4].Text);
                            decimal deciWeizhijiayingshou = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R16, 4].Text);
                            decimal deciJianmianshuilv = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R17, 4].Text);
                            // R7 = R8 + R9 + R12 + R13. This runs before the next block on
                            // purpose, because that block reads R7 back.
                            view.Cells[(int)RowNum.S1000000R7, 4].Text = (deciLirunZonge + deciKejinsheWorZengJi + deciGuDingZiCanJiJiian + deciWuxingzichanJiJiian).ToString();
                        }
                        //事件如果是由用户操作发出的
                        if (e != null && (e.Row >= 4 && e.Row <= (int)RowNum.S1000000R21 && e.Column == (int)ColNum.S1000000C4))
                        {
                            // Only edits in column 4, rows 4 to R21, reach the type formulas. An
                            // edit in R22 or R23 does not redo R14, R16 or R21.
                            object oPrecison = view.Cells[(int)RowNum.S1000000R3, (int)ColNum.S1000000C1].Value;
                            // All inputs are read before any write, so the R14 text written below
                            // is not parsed back for R16. The type 0 branch reuses the freshly
                            // computed difference instead.
                            decimal deciYingnashuiSdeeJiSuanYouhuijine_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R5, 4].Text);
                            decimal deciYingnashuiSdeeJiSuanJine_QiTaMianshuijiaoyi_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R6, 4].Text);
                            decimal deciYingnashuiSdeShuliebiao_1to7 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R7, 4].Text);
                            // These names do not follow the rows they hold. Go by the RowNum
                            // member in each read: R14, R15, R18, R19 and R20, in that order.
                            decimal deciJiangXiaSongZhangDeJine_jiangxialv10_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R14, 4].Text);
                            decimal deciJiangXiaSongZhangDeJine_jiangxialv15_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R15, 4].Text);
                            decimal deciJiangXiaSongZhangDeJine_deciShuifeiqingfonghe_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R18, 4].Text);
                            decimal deciJiangXiaSongZhangDeJine_JiangxiaSongzhangdeShuifei_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R19, 4].Text);
                            decimal deciJiangXiaSongZhangDeJine_JiangxiaSongzhangdeFeididuiyingShuifei_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R20, 4].Text);
                            //具体行的事件处理器判定
                            if (oPrecison != null && Convert.ToInt32(oPrecison.ToString()) != -1)
                            {
                                //一般企业
                                if (Convert.ToInt32(oPrecison.ToString()) == 0)
                                {
                                    // Type 0: R14 = R5 − R6 − R7, floored at 0. R16 = R14 × the
                                    // rate in R15, rounded. Example: 1000 − 100 − 200 = 700, and
                                    // 700 × 0.25 = 175.00. R21 = R18 − R19 − R20, floored at 0.
                                    view.Cells[(int)RowNum.S1000000R14, 4].Text = (deciYingnashuiSdeeJiSuanYouhuijine_A100000 - deciYingnashuiSdeeJiSuanJine_QiTaMianshuijiaoyi_A100000 - deciYingnashuiSdeShuliebiao_1to7 > 0 ? deciYingnashuiSdeeJiSuanYouhuijine_A100000 - deciYingnashuiSdeeJiSuanJine_QiTaMianshuijiaoyi_A100000 - deciYingnashuiSdeShuliebiao_1to7 : 0).ToString();
                                    // Held as a decimal so R16 need not parse R14 back. Example:
                                    // R5 = 800, R6 = 0 and R7 = 900 give −100, so both R14 and
                                    // this value are 0, and R16 becomes 0 × R15.
                                    decimal deciYingnashuiSdeeJiSuan_coun = deciYingnashuiSdeeJiSuanYouhuijine_A100000 - deciYingnashuiSdeeJiSuanJine_QiTaMianshuijiaoyi_A100000 - deciYingnashuiSdeShuliebiao_1to7 > 0 ? deciYingnashuiSdeeJiSuanYouhuijine_A100000 - deciYingnashuiSdeeJiSuanJine_QiTaMianshuijiaoyi_A100000 - deciYingnashuiSdeShuliebiao_1to7 : 0;
                                    view.Cells[(int)RowNum.S1000000R16, 4].Text = Math.Round(deciYingnashuiSdeeJiSuan_coun * deciJiangXiaSongZhangDeJine_jiangxialv15_A100000, 2, MidpointRounding.AwayFromZero).ToString();
                                    // R18 here is the value from before the R18 step further down
                                    // rewrites it. R21 is computed once more after that step, from
                                    // the new R18 and R19.
                                    view.Cells[(int)RowNum.S1000000R21, 4].Text = (deciJiangXiaSongZhangDeJine_deciShuifeiqingfonghe_A100000 - deciJiangXiaSongZhangDeJine_JiangxiaSongzhangdeShuifei_A100000 - deciJiangXiaSongZhangDeJine_JiangxiaSongzhangdeFeididuiyingShuifei_A100000 > 0 ? deciJiangXiaSongZhangDeJine_deciShuifeiqingfonghe_A100000 - deciJiangXiaSongZhangDeJine_JiangxiaSongzhangdeShuifei_A100000 - deciJiangXiaSongZhangDeJine_JiangxiaSongzhangdeFeididuiyingShuifei_A100000 : 0).ToString();
                                }
                                //小型微利
                                if (Convert.ToInt32(oPrecison.ToString()) == 1)
                                {
                                    // R14 is parsed from the cell because type 1 does not compute
                                    // it. With type 1 locking, R14 is the only editable row in
                                    // column 4.
                                    decimal deciYingnashuiSde = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R14, 4].Text);
                                    decimal deciJianmianshuilv2 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R15, 4].Text);
                                    // Type 1: R16 is worked back from R14 as R14 / (1 − R15) ×
                                    // R15. Example: R14 = 750 and R15 = 0.25 give 750 / 0.75 ×
                                    // 0.25 = 250.00. A rate of exactly 1 would divide by zero, so
                                    // that case writes 0.00 instead.
                                    if ((1 - deciJianmianshuilv2) != 0)
                                    {
                                        // The divisor uses
                                        // deciJiangXiaSongZhangDeJine_jiangxialv15_A100000, read
                                        // from the same R15 cell as deciJianmianshuilv2, so the
                                        // zero test above guards this division.
                                        view.Cells[(int)RowNum.S1000000R16, 4].Text = Math.Round((deciYingnashuiSde / (1 - deciJiangXiaSongZhangDeJine_jiangxialv15_A100000) * deciJiangXiaSongZhangDeJine_jiangxialv15_A100000), 2, MidpointRounding.AwayFromZero).ToString();
                                    }
                                    else
                                    {
                                        view.Cells[(int)RowNum.S1000000R16, 4].Text = "0.00";
                                    }
                                    // R18, R19 and R20 are parsed again here, still before the R18
                                    // and R19 steps below refresh them. Example: 400 − 100 − 50
                                    // writes 250 to R21.
                                    decimal deciGuoxuezhichucheng_deciJiangxialv10_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R18, 4].Text);
                                    decimal deciGuoxuezhichucheng_deciJiangxialv15_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R19, 4].Text);
                                    decimal deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R20, 4].Text);
                                    // For type 1, R21 is not floored here. The later blocks clamp
                                    // it for monthly and quarterly returns.
                                    view.Cells[(int)RowNum.S1000000R21, 4].Text = (deciGuoxuezhichucheng_deciJiangxialv10_A100000 - deciGuoxuezhichucheng_deciJiangxialv15_A100000 - deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000).ToString();
                                }
                            }
                        }
                        //事件如果是由用户操作发出的
                        if (e != null)
                        {
                            // Rebuilds R18 as R16 × 0.25, rounded half away from zero to 2 places,
                            // on every user edit. It uses whatever R16 the type branches above
                            // just wrote. Example: R16 = 175.00 gives R18 = 43.75.
                            decimal deciLirunZonge = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R8, 4].Text);
                            decimal deciKejinsheWorZengJi = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R9, 4].Text);
                            decimal deciGuDingZiCanJiJiian = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R12, 4].Text);
                            decimal deciWuxingzichanJiJiian = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R13, 4].Text);
                            decimal deciWeizhijiayingshou = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R16, 4].Text);
                            decimal deciJianmianshuilv = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R17, 4].Text);
                            //具体行的事件处理器判定
                            view.Cells[(int)RowNum.S1000000R18, 4].Text = Math.Round(deciWeizhijiayingshou * 0.25m, 2, MidpointRounding.AwayFromZero).ToString();//A100000小微公式2
                        }
                        //事件如果是由用户操作发出的
                        if (e != null)
                        {
                            // R16 is parsed again so the relief sees any R16 value the steps above
                            // rewrote.
                            decimal deciWeizhijiayingshou = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R16, 4].Text);
                            // An empty R22 column 2 is read as -1, which blocks the relief. Only
                            // the value 0 allows it.
                            int iXianxingCB = view.Cells[(int)RowNum.S1000000R22, 2].Value == null ? -1 : Convert.ToInt32(view.Cells[(int)RowNum.S1000000R22, 2].Value);
                            // Example: R16 = 800000 with choice 0 gives R19 = 120000.00. R16 =
                            // 1000000.01, or any choice other than 0, gives 0.00.
                            if (deciWeizhijiayingshou <= 1000000 && iXianxingCB == 0)
                            {
                                // R19 relief = R16 × 0.15 when R16 is at most 1000000, otherwise
                                // 0.00. A negative R16 also passes this test and gives a negative
                                // relief.
                                view.Cells[(int)RowNum.S1000000R19, 4].Text = Math.Round(deciWeizhijiayingshou * 0.15m, 2, MidpointRounding.AwayFromZero).ToString();//A100000小微公式1
                            }
                            else
                            {
                                // Any failing test overwrites R19 with 0.00, replacing a relief
                                // left from an earlier change.
                                view.Cells[(int)RowNum.S1000000R19, 4].Text = "0.00";
                            }
                        }
                        //事件如果是由用户操作发出的
                        if (e != null && e.Row >= 4)
                        {
                            // Gated on e.Row >= 4 only, so edits in other columns of those rows
                            // also recompute R21.
                            object oPrecison = view.Cells[(int)RowNum.S1000000R3, (int)ColNum.S1000000C1].Value;
                            decimal deciYingnashuiSdeeJiSuanYouhuijine_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R5, 4].Text);
                            decimal deciYingnashuiSdeeJiSuanJine_QiTaMianshuijiaoyi_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R6, 4].Text);
                            decimal deciYingnashuiSdeShuliebiao_1to7 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R7, 4].Text);
                            decimal deciYingnashuiSde = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R14, 4].Text);
                            decimal deciJianmianshuilv = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R15, 4].Text);
                            decimal deciGuoxuezhichucheng_deciJiangxialv10_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R18, 4].Text);
                            decimal deciGuoxuezhichucheng_deciJiangxialv15_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R19, 4].Text);
                            decimal deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R20, 4].Text);
                            //具体行的事件处理器判定
                            //一般企业
                            if (oPrecison!=null&&Convert.ToInt32(oPrecison.ToString()) != -1)
                            {
                                if (Convert.ToInt32(oPrecison.ToString()) == 0)
                                {
                                    // R21 is recomputed from the fresh R18 and R19. Monthly and
                                    // quarterly returns floor it at 0. Annual returns keep a
                                    // negative result.
                                    if (MonthSeasonYear == EnumMonthSeasonYear.月报50000 || MonthSeasonYear == EnumMonthSeasonYear.季报125000)
                                        view.Cells[(int)RowNum.S1000000R21, 4].Text = (deciGuoxuezhichucheng_deciJiangxialv10_A100000 - deciGuoxuezhichucheng_deciJiangxialv15_A100000 - deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000 > 0 ? deciGuoxuezhichucheng_deciJiangxialv10_A100000 - deciGuoxuezhichucheng_deciJiangxialv15_A100000 - deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000 : 0).ToString();
                                    else
                                    {
                                        view.Cells[(int)RowNum.S1000000R21, 4].Text = (deciGuoxuezhichucheng_deciJiangxialv10_A100000 - deciGuoxuezhichucheng_deciJiangxialv15_A100000 - deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000).ToString();
                                    }     
                                }
                                // Type 1 applies the same R21 rule as type 0 here. Type 2 matches
                                // neither branch and keeps whatever R21 the earlier steps or the
                                // user left.
                                if (Convert.ToInt32(oPrecison.ToString()) == 1)
                                {
                                    if (MonthSeasonYear == EnumMonthSeasonYear.月报50000 || MonthSeasonYear == EnumMonthSeasonYear.季报125000)
                                        view.Cells[(int)RowNum.S1000000R21, 4].Text = (deciGuoxuezhichucheng_deciJiangxialv10_A100000 - deciGuoxuezhichucheng_deciJiangxialv15_A100000 - deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000 > 0 ? deciGuoxuezhichucheng_deciJiangxialv10_A100000 - deciGuoxuezhichucheng_deciJiangxialv15_A100000 - deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000 : 0).ToString();
                                    else
                                    {
                                        view.Cells[(int)RowNum.S1000000R21, 4].Text = (deciGuoxuezhichucheng_deciJiangxialv10_A100000 - deciGuoxuezhichucheng_deciJiangxialv15_A100000 - deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000).ToString();
                                    }

                                }
                            }
                        }
                        // Final guard: for monthly and quarterly returns, a negative R21 left by
                        // any earlier step is shown as 0.00.
                        if (MonthSeasonYear == EnumMonthSeasonYear.月报50000 || MonthSeasonYear == EnumMonthSeasonYear.季报125000)
                        {
                            //事件如果是由用户操作发出的
                            if (e != null)
                            {
                                decimal deciGuoxuezhichucheng_deciJiangxialv10_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R18, 4].Text);
                                decimal deciGuoxuezhichucheng_deciJiangxialv15_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R19, 4].Text);
                                decimal deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R20, 4].Text);
                                // R21 is parsed back from the text just written. A value already
                                // floored reads as 0 and is left alone, so this guard only changes
                                // an R21 that no earlier step floored, as under type 2.
                                decimal deciQiyeShuifeiqingfonghe_LeiyikaizheJiakouShiyiling_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R21, 4].Text);
                                if (deciQiyeShuifeiqingfonghe_LeiyikaizheJiakouShiyiling_A100000 < 0)
                                {
                                    view.Cells[(int)RowNum.S1000000R21, 4].Text = "0.00";
                                }
                            }
                        }


                    }
                    catch (Exception ex)
                    {

                        // Cells written before the exception keep their new text, and the
                        // remaining steps of this change are skipped.
                        Log.Error("所得税B月季年计算和锁表：", ex);

                    }


                    // Runs after the try on every change, including failed or non-user ones, so
                    // the R15 rate cell stays read-only even after a type 0 unlock.
                    FpSOperater.LockBlock(view, (int)RowNum.S1000000R15, (int)RowNum.S1000000R15, (int)ColNum.S1000000C4, (int)ColNum.S1000000C4);
                }


                //月季年计算锁表
                if ((int)fpSpread1.ActiveSheet.Tag == (int)Keys_Sheet.SD_B_A100000_Sheet2New)
                {
                    // Shares Sheet1New's locking, R7, type formula and R18 steps. The R19 relief
                    // rule, the R21 step and the notices for rows 23 to 25 differ.
                    try
                    {

                        //事件如果是由用户操作发出的
                        if (e != null)
                        {
                            // Same type-driven locking and R17 reset to 0.25 as Sheet1New, run
                            // only when R3 column C1 itself is edited.
                            if (e.Row == (int)RowNum.S1000000R3 && e.Column == (int)ColNum.S1000000C1)
                            {
                                object oPrecison = view.Cells[(int)RowNum.S1000000R3, (int)ColNum.S1000000C1].Value;
                                if (oPrecison != null && Convert.ToInt32(oPrecison.ToString()) != -1)
                                {
                                    if (Convert.ToInt32(oPrecison.ToString()) == 0)
                                    {
                                        FpSOperater.UnLockBlock(view, (int)RowNum.S1000000R5, (int)RowNum.S1000000R6, (int)ColNum.S1000000C4, (int)ColNum.S1000000C4);
                                        FpSOperater.UnLockBlock(view, (int)RowNum.S1000000R8, (int)RowNum.S1000000R16, (int)ColNum.S1000000C4, (int)ColNum.S1000000C4);
                                        FpSOperater.UnLockBlock(view, (int)RowNum.S1000000R19, (int)RowNum.S1000000R20, (int)ColNum.S1000000C4, (int)ColNum.S1000000C4);
                                    }
                                    if (Convert.ToInt32(oPrecison.ToString()) == 1)
                                    {
                                        FpSOperater.LockBlock(view, (int)RowNum.S1000000R5, (int)RowNum.S1000000R13, (int)ColNum.S1000000C4, (int)ColNum.S1000000C4);
                                        FpSOperater.LockBlock(view, (int)RowNum.S1000000R15, (int)RowNum.S1000000R21, (int)ColNum.S1000000C4, (int)ColNum.S1000000C4);
                                    }
                                    if (Convert.ToInt32(oPrecison.ToString()) == 2)
                                    {
                                        FpSOperater.LockBlock(view, (int)RowNum.S1000000R5, (int)RowNum.S1000000R20, (int)ColNum.S1000000C4, (int)ColNum.S1000000C4);
                                    }
                                    view.Cells[(int)RowNum.S1000000R17, (int)ColNum.S1000000C4].Text = "0.25";//税率
                                }
                            }
                        }

                        //优惠税额等计算公式
                        string sMonSeaYear = string.Empty;
                        switch (MonthSeasonYear)
                        {
                            case EnumMonthSeasonYear.月报50000:
                                sMonSeaYear = OD_SB_Date.MonthString;
                                break;
                            case EnumMonthSeasonYear.季报125000:
                                sMonSeaYear = OD_SB_Date.SeasonString;
                                break;
                            case EnumMonthSeasonYear.年报:
                                sMonSeaYear = OD_SB_Date.YearString;
                                break;
                            default:
                                sMonSeaYear = OD_SB_Date.MonthString;
                                break;
                        }

                        decimal deciYouhuilv_ = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SD_Xiaowei.Get2030YouHuiLv(sMonSeaYear);
                        decimal deciJianbanlv_ = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SD_Xiaowei.Get2030JianBanLv(sMonSeaYear);
                        //事件如果是由用户操作发出的
                        if (e != null)
                        {
                            decimal deciLirunZonge = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R8, 4].Text);
                            decimal deciKejinsheWorZengJi = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R9, 4].Text);
                            decimal deciGuDingZiCanJiJiian = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R12, 4].Text);
                            decimal deciWuxingzichanJiJiian = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R13, 4].Text);
                            decimal deciWeizhijiayingshou = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R16, 4].Text);
                            decimal deciJianmianshuilv = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R17, 4].Text);
                            // R7 = R8 + R9 + R12 + R13. It must be written before the next block
                            // reads R7.
                            view.Cells[(int)RowNum.S1000000R7, 4].Text = (deciLirunZonge + deciKejinsheWorZengJi + deciGuDingZiCanJiJiian + deciWuxingzichanJiJiian).ToString();
                        }
                        //事件如果是由用户操作发出的
                        if (e != null && (e.Row >= 4 && e.Row <= (int)RowNum.S1000000R21 && e.Column == (int)ColNum.S1000000C4))
                        {
                            // Gate and inputs match Sheet1New: edits outside column 4, rows 4 to
                            // R21, skip the type formulas.
                            object oPrecison = view.Cells[(int)RowNum.S1000000R3, (int)ColNum.S1000000C1].Value;
                            decimal deciYingnashuiSdeeJiSuanYouhuijine_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R5, 4].Text);
                            decimal deciYingnashuiSdeeJiSuanJine_QiTaMianshuijiaoyi_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R6, 4].Text);
                            decimal deciYingnashuiSdeShuliebiao_1to7 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R7, 4].Text);
                            decimal deciJiangXiaSongZhangDeJine_jiangxialv10_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R14, 4].Text);
                            decimal deciJiangXiaSongZhangDeJine_jiangxialv15_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R15, 4].Text);
                            decimal deciJiangXiaSongZhangDeJine_deciShuifeiqingfonghe_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R18, 4].Text);
                            decimal deciJiangXiaSongZhangDeJine_JiangxiaSongzhangdeShuifei_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R19, 4].Text);
                            decimal deciJiangXiaSongZhangDeJine_JiangxiaSongzhangdeFeididuiyingShuifei_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R20, 4].Text);
                            //具体行的事件处理器判定
                            if (oPrecison != null && Convert.ToInt32(oPrecison.ToString()) != -1)
                            {
                                //一般企业
                                if (Convert.ToInt32(oPrecison.ToString()) == 0)
                                {
                                    // Type 0: R14 = max(R5 − R6 − R7, 0). R16 = R14 × R15,
                                    // rounded. R21 = max(R18 − R19 − R20, 0).
                                    view.Cells[(int)RowNum.S1000000R14, 4].Text = (deciYingnashuiSdeeJiSuanYouhuijine_A100000 - deciYingnashuiSdeeJiSuanJine_QiTaMianshuijiaoyi_A100000 - deciYingnashuiSdeShuliebiao_1to7 > 0 ? deciYingnashuiSdeeJiSuanYouhuijine_A100000 - deciYingnashuiSdeeJiSuanJine_QiTaMianshuijiaoyi_A100000 - deciYingnashuiSdeShuliebiao_1to7 : 0).ToString();
                                    // Example: R5 = 500, R6 = 300 and R7 = 400 give −200, floored
                                    // to 0. R14 is then written as 0 and R16 as 0 × R15.
                                    decimal deciYingnashuiSdeeJiSuan_coun = deciYingnashuiSdeeJiSuanYouhuijine_A100000 - deciYingnashuiSdeeJiSuanJine_QiTaMianshuijiaoyi_A100000 - deciYingnashuiSdeShuliebiao_1to7 > 0 ? deciYingnashuiSdeeJiSuanYouhuijine_A100000 - deciYingnashuiSdeeJiSuanJine_QiTaMianshuijiaoyi_A100000 - deciYingnashuiSdeShuliebiao_1to7 : 0;
                                    view.Cells[(int)RowNum.S1000000R16, 4].Text = Math.Round(deciYingnashuiSdeeJiSuan_coun * deciJiangXiaSongZhangDeJine_jiangxialv15_A100000, 2, MidpointRounding.AwayFromZero).ToString();
                                    // Uses the R18, R19 and R20 read above. The R18 and R19 steps
                                    // below replace two of them before R21 is computed again.
                                    view.Cells[(int)RowNum.S1000000R21, 4].Text = (deciJiangXiaSongZhangDeJine_deciShuifeiqingfonghe_A100000 - deciJiangXiaSongZhangDeJine_JiangxiaSongzhangdeShuifei_A100000 - deciJiangXiaSongZhangDeJine_JiangxiaSongzhangdeFeididuiyingShuifei_A100000 > 0 ? deciJiangXiaSongZhangDeJine_deciShuifeiqingfonghe_A100000 - deciJiangXiaSongZhangDeJine_JiangxiaSongzhangdeShuifei_A100000 - deciJiangXiaSongZhangDeJine_JiangxiaSongzhangdeFeididuiyingShuifei_A100000 : 0).ToString();
                                }
                                //小型微利
                                if (Convert.ToInt32(oPrecison.ToString()) == 1)
                                {
                                    // Example: R14 = 300 and R15 = 0.2 give 300 / 0.8 × 0.2 = 75
                                    // in R16.
                                    decimal deciYingnashuiSde = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R14, 4].Text);
                                    decimal deciJianmianshuilv2 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R15, 4].Text);
                                    // Type 1: R16 is grossed up from R14 through the R15 rate. A
                                    // rate of 1 gives 0.00 instead of dividing by zero.
                                    if ((1 - deciJianmianshuilv2) != 0)
                                    {
                                        view.Cells[(int)RowNum.S1000000R16, 4].Text = Math.Round((deciYingnashuiSde / (1 - deciJiangXiaSongZhangDeJine_jiangxialv15_A100000) * deciJiangXiaSongZhangDeJine_jiangxialv15_A100000), 2, MidpointRounding.AwayFromZero).ToString();
                                    }
                                    else
                                    {
                                        view.Cells[(int)RowNum.S1000000R16, 4].Text = "0.00";
                                    }
                                    decimal deciGuoxuezhichucheng_deciJiangxialv10_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R18, 4].Text);
                                    decimal deciGuoxuezhichucheng_deciJiangxialv15_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R19, 4].Text);
                                    decimal deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R20, 4].Text);
                                    view.Cells[(int)RowNum.S1000000R21, 4].Text = (deciGuoxuezhichucheng_deciJiangxialv10_A100000 - deciGuoxuezhichucheng_deciJiangxialv15_A100000 - deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000).ToString();
                                }
                            }
                        }
                        //事件如果是由用户操作发出的
                        if (e != null)
                        {
                            // R18 = R16 × 0.25, rounded, as in Sheet1New. Example: R16 = 1200000
                            // gives 300000.00. The relief step that follows reads R16, not R18.
                            decimal deciLirunZonge = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R8, 4].Text);
                            decimal deciKejinsheWorZengJi = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R9, 4].Text);
                            decimal deciGuDingZiCanJiJiian = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R12, 4].Text);
                            decimal deciWuxingzichanJiJiian = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R13, 4].Text);
                            decimal deciWeizhijiayingshou = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R16, 4].Text);
                            decimal deciJianmianshuilv = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R17, 4].Text);
                            //具体行的事件处理器判定
                            view.Cells[(int)RowNum.S1000000R18, 4].Text = Math.Round(deciWeizhijiayingshou * 0.25m, 2, MidpointRounding.AwayFromZero).ToString();//A100000小微公式2
                        }
                        //事件如果是由用户操作发出的
                        if (e != null)
                        {
                            // The condition lists all three period types, so any other value skips
                            // the relief step and leaves R19 as it was.
                            if (MonthSeasonYear == EnumMonthSeasonYear.月报50000 || MonthSeasonYear == EnumMonthSeasonYear.季报125000 || MonthSeasonYear == EnumMonthSeasonYear.年报)
                            {
                                // Row 23 holds the start and end headcount in columns C1 and C3,
                                // and row 24 the start and end assets. Both averages must pass
                                // before R16 is looked at.
                                decimal deciJichuCongyeRenshu = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R23, (int)ColNum.S1000000C1].Text);
                                decimal deciJimoCongyeRenshu = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R23, (int)ColNum.S1000000C3].Text);
                                decimal deciJichuZichanZonge = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R24, (int)ColNum.S1000000C1].Text);
                                decimal deciJimoZichanZonge = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R24, (int)ColNum.S1000000C3].Text);
                                // Averages are (start + end) / 2 for both headcount and assets.
                                // Example: 280 and 330 staff give 305, which is over 300, so the
                                // relief is 0.00.
                                decimal deciCongyeRenshuPingjun = (deciJichuCongyeRenshu + deciJimoCongyeRenshu) / 2;
                                // Example: assets of 4800 and 5400 average 5100, which is over
                                // 5000, so R19 becomes 0.00 whatever R16 is.
                                decimal deciZichanZongePingjun = (deciJichuZichanZonge + deciJimoZichanZonge) / 2;
                                decimal deciWeizhijiayingshou = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R16, 4].Text);
                                // Both averages use a plain division by 2 with no rounding. For
                                // example, 300 and 301 staff give 300.5, which fails the headcount
                                // test.
                                if (deciCongyeRenshuPingjun <= 300 && deciZichanZongePingjun <= 5000)
                                {
                                    if (deciWeizhijiayingshou <= 0)
                                    {
                                        // R16 of zero or below writes 0.00 here, whereas Sheet1New
                                        // lets a negative R16 through to a negative relief.
                                        view.Cells[(int)RowNum.S1000000R19, 4].Text = "0.00";
                                    }
                                    else if (deciWeizhijiayingshou != 0.01m && deciWeizhijiayingshou != 0.02m && deciWeizhijiayingshou > 0 && deciWeizhijiayingshou <= 1000000)
                                    {
                                        // Example: R16 = 500000 gives 500000 × 0.2 = 100000.
                                        // Exactly 0.01 or 0.02 fail this test and the next one,
                                        // and end in the final else with 0.00.
                                        view.Cells[(int)RowNum.S1000000R19, 4].Text = Math.Round(deciWeizhijiayingshou * 0.2m, 2, MidpointRounding.AwayFromZero).ToString();
                                    }
                                    else if (deciWeizhijiayingshou > 1000000 && deciWeizhijiayingshou <= 3000000)
                                    {
                                        // From 1000000 to 3000000 the relief is 200000 + (R16 −
                                        // 1000000) × 0.15. Example: 2000000 gives 200000 + 150000
                                        // = 350000.00. Above 3000000 it is 0.00.
                                        view.Cells[(int)RowNum.S1000000R19, 4].Text = Math.Round(200000 + (deciWeizhijiayingshou - 1000000) * 0.15m, 2, MidpointRounding.AwayFromZero).ToString();
                                    }
                                    else
                                    {
                                        view.Cells[(int)RowNum.S1000000R19, 4].Text = "0.00";
                                    }
                                }
                                else
                                {
                                    // A headcount average over 300 or an asset average over 5000
                                    // gives no relief, whatever R16 is.
                                    view.Cells[(int)RowNum.S1000000R19, 4].Text = "0.00";
                                }
                            }
                        }
                        //事件如果是由用户操作发出的
                        if (e != null && e.Row >= 4)
                        {
                            // Runs for any user edit at row 4 or below, reading the R18 and R19
                            // that the steps above just refreshed.
                            object oPrecison = view.Cells[(int)RowNum.S1000000R3, (int)ColNum.S1000000C1].Value;
                            decimal deciYingnashuiSdeeJiSuanYouhuijine_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R5, 4].Text);
                            decimal deciYingnashuiSdeeJiSuanJine_QiTaMianshuijiaoyi_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R6, 4].Text);
                            decimal deciYingnashuiSdeShuliebiao_1to7 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R7, 4].Text);
                            decimal deciYingnashuiSde = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R14, 4].Text);
                            decimal deciJianmianshuilv = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R15, 4].Text);
                            decimal deciGuoxuezhichucheng_deciJiangxialv10_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R18, 4].Text);
                            decimal deciGuoxuezhichucheng_deciJiangxialv15_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R19, 4].Text);
                            decimal deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R20, 4].Text);
                            //具体行的事件处理器判定
                            if (oPrecison != null && Convert.ToInt32(oPrecison.ToString()) != -1)
                            {
                                // Unlike Sheet1New, R21 is computed here for any valid type, not
                                // only types 0 and 1. The type 1 branch then recomputes the same
                                // value.
                                if (MonthSeasonYear == EnumMonthSeasonYear.月报50000 || MonthSeasonYear == EnumMonthSeasonYear.季报125000)
                                    view.Cells[(int)RowNum.S1000000R21, 4].Text = (deciGuoxuezhichucheng_deciJiangxialv10_A100000 - deciGuoxuezhichucheng_deciJiangxialv15_A100000 - deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000 > 0 ? deciGuoxuezhichucheng_deciJiangxialv10_A100000 - deciGuoxuezhichucheng_deciJiangxialv15_A100000 - deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000 : 0).ToString();
                                else
                                {
                                    view.Cells[(int)RowNum.S1000000R21, 4].Text = (deciGuoxuezhichucheng_deciJiangxialv10_A100000 - deciGuoxuezhichucheng_deciJiangxialv15_A100000 - deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000).ToString();
                                }
                                //小型微利
                                if (Convert.ToInt32(oPrecison.ToString()) == 1)
                                {
                                    if (MonthSeasonYear == EnumMonthSeasonYear.月报50000 || MonthSeasonYear == EnumMonthSeasonYear.季报125000)
                                        view.Cells[(int)RowNum.S1000000R21, 4].Text = (deciGuoxuezhichucheng_deciJiangxialv10_A100000 - deciGuoxuezhichucheng_deciJiangxialv15_A100000 - deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000 > 0 ? deciGuoxuezhichucheng_deciJiangxialv10_A100000 - deciGuoxuezhichucheng_deciJiangxialv15_A100000 - deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000 : 0).ToString();
                                    else
                                    {
                                        view.Cells[(int)RowNum.S1000000R21, 4].Text = (deciGuoxuezhichucheng_deciJiangxialv10_A100000 - deciGuoxuezhichucheng_deciJiangxialv15_A100000 - deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000).ToString();
                                    }

                                }
                            }
                        }
                        // Monthly and quarterly returns never keep a negative R21.
                        if (MonthSeasonYear == EnumMonthSeasonYear.月报50000 || MonthSeasonYear == EnumMonthSeasonYear.季报125000)
                        {
                            //事件如果是由用户操作发出的
                            if (e != null)
                            {
                                decimal deciGuoxuezhichucheng_deciJiangxialv10_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R18, 4].Text);
                                decimal deciGuoxuezhichucheng_deciJiangxialv15_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R19, 4].Text);
                                decimal deciGuoxuezhichucheng_deciJiankouShuifeiqingfonghe_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R20, 4].Text);
                                // R21 is parsed back from the text just written. Only a negative
                                // value is replaced, so results already floored are left as they
                                // are.
                                decimal deciQiyeShuifeiqingfonghe_LeiyikaizheJiakouShiyiling_A100000 = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R21, 4].Text);
                                if (deciQiyeShuifeiqingfonghe_LeiyikaizheJiakouShiyiling_A100000 < 0)
                                {
                                    view.Cells[(int)RowNum.S1000000R21, 4].Text = "0.00";
                                }
                            }
                        }

                        //事件如果是由用户操作发出的
                        if (e != null && e.Row == 25 && e.Column==3)
                        {
                            // Triggered by an edit at raw row 25, column 3. The choice itself is
                            // read from RowNum.S1000000R25 and ColNum.S1000000C3.
                            decimal deciCurrentYearAverageAssetsTotalY = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R23, (int)ColNum.S1000000C1].Text);
                            decimal deciCurrentYearAverageAssetsTotalZ = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R23, (int)ColNum.S1000000C3].Text);
                            decimal deciNextYearAverageAssetsTotalY = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R24, (int)ColNum.S1000000C1].Text);
                            decimal deciNextYearAverageAssetsTotalZ = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R24, (int)ColNum.S1000000C3].Text);
                            // The variable names are swapped: averageAssetsTotal is the row 23
                            // headcount average (limit 300), and averageIndividuals is the row 24
                            // asset average (limit 5000).
                            decimal averageAssetsTotal = (deciCurrentYearAverageAssetsTotalY + deciCurrentYearAverageAssetsTotalZ) / 2;
                            // Example: 200 and 260 staff average 230, and assets of 3000 and 4000
                            // average 3500. Both limits pass, so R16 picks a band.
                            decimal averageIndividuals = (deciNextYearAverageAssetsTotalY + deciNextYearAverageAssetsTotalZ) / 2;
                            decimal deciTaxableIncome = OD_DataConvert.GetDecimalFromCellText(view.Cells[(int)RowNum.S1000000R16, 4].Text);
                            // Kept as an object. Null means no choice, and each band then shows
                            // nothing. A value that cannot convert to int throws into the catch.
                            var deciTaxableIncomeCell = view.Cells[(int)RowNum.S1000000R25, (int)ColNum.S1000000C3].Value;
                            if (averageAssetsTotal <= 300 && averageIndividuals <= 5000)
                            {
                                // The three bands reuse the R19 relief bands but act the same way:
                                // with the choice equal to 1, each shows one fixed notice and sets
                                // row 35 column C5.
                                if (deciTaxableIncome <= 0)
                                {
                                    // The notice appears, and row 35 column C5 is set to "是", only
                                    // when that choice is 1. Income of 0.01 or 0.02, or above
                                    // 3000000, gives neither.
                                    if (deciTaxableIncomeCell != null)
                                    {
                                        // Only 1 triggers the notice and the row 35 write. 0 or
                                        // any other number does nothing.
                                        if (Convert.ToInt32(deciTaxableIncomeCell) == 1)
                                        {
                                            MessageEx.ShowInfoMsg("尊敬的纳税人，根据您填报的信息，您的季度应纳税所得额低于300万元，按照《财政部税务总局关于实施小微企业普惠性税收减免政策的通知》（财税〔2019〕13号）规定，\r\n年应纳税所得额不超过100万元、100万元到300万元的部分，分别减按25%、50%计入应纳税所得额，按20%的税率征收企业所得税（实际税负为5%和10%），季度申报可以暂按政策规定执行小型微利企业所得税优惠政策，待年度汇算清缴时统一确定您的小型微利企业优惠资格和缴纳税款，感谢您的配合！");
                                            // Row 35 is a raw index. Nothing in this handler sets
                                            // that cell back from "是".
                                            view.Cells[35, (int)ColNum.S1000000C5].Text = "是";
                                        }
                                    }
                                    
                                }
                                else if (deciTaxableIncome != 0.01m && deciTaxableIncome != 0.02m && deciTaxableIncome <= 1000000)
                                {
                                    // Covers R16 above 0 up to 1000000, except exactly 0.01 and
                                    // 0.02, which match no band.
                                    if (deciTaxableIncomeCell != null)
                                    {
                                        if (Convert.ToInt32(deciTaxableIncomeCell) == 1)
                                        {
                                            MessageEx.ShowInfoMsg("尊敬的纳税人，根据您填报的信息，您的季度应纳税所得额低于300万元，按照《财政部税务总局关于实施小微企业普惠性税收减免政策的通知》（财税〔2019〕13号）规定，\r\n年应纳税所得额不超过100万元、100万元到300万元的部分，分别减按25%、50%计入应纳税所得额，按20%的税率征收企业所得税（实际税负为5%和10%），季度申报可以暂按政策规定执行小型微利企业所得税优惠政策，待年度汇算清缴时统一确定您的小型微利企业优惠资格和缴纳税款，感谢您的配合！");
                                            view.Cells[35, (int)ColNum.S1000000C5].Text = "是";
                                        }


                                    }
                                }
                                else if (deciTaxableIncome > 1000000 && deciTaxableIncome <= 3000000)
                                {
                                    // Covers R16 above 1000000 up to 3000000. Anything higher
                                    // matches no band, so no notice is shown.
                                    if (deciTaxableIncomeCell != null)
                                    {
                                        if (Convert.ToInt32(deciTaxableIncomeCell) == 1)
                                        {
                                            MessageEx.ShowInfoMsg("尊敬的纳税人，根据您填报的信息，您的季度应纳税所得额低于300万元，按照《财政部税务总局关于实施小微企业普惠性税收减免政策的通知》（财税〔2019〕13号）规定，\r\n年应纳税所得额不超过100万元、100万元到300万元的部分，分别减按25%、50%计入应纳税所得额，按20%的税率征收企业所得税（实际税负为5%和10%），季度申报可以暂按政策规定执行小型微利企业所得税优惠政策，待年度汇算清缴时统一确定您的小型微利企业优惠资格和缴纳税款，感谢您的配合！");
                                            view.Cells[35, (int)ColNum.S1000000C5].Text = "是";
                                        } 

                                    }
                                }
                               
                               
                            }
                        }

                        //事件如果是由用户操作发出的
                        if (e != null && e.Row == (int)RowNum.S1000000R23 && e.Column == (int)ColNum.S1000000C1)
                        {
                            // Editing the start headcount in row 23 column C1 shows the 300-person
                            // limit in a rich-text message, passing "300人" and red as the
                            // highlight arguments.
                            var fontBsxj = new StringBuilder();
                            fontBsxj.Append("按照《财政部 国家税务总局关于实施小微企业普惠性税收减免政策的通知》（财税〔2019〕13号）规定，小型微利企业从业人数不得超过300人（季初从业人数+季末从业人数）÷2≤300");
                            // A new bold 12-point font is created for each message and handed to
                            // the message form together with the text.
                            var fontTheme = new Font("微软雅黑", 12, FontStyle.Bold);
                            List<string> listStringBsxj = new List<string>() { "300人" };
                            // listStringBsxj is not passed on. The highlight comes from the
                            // literal string argument.
                            MessageEx.frmInfoMsgRichText(fontBsxj.ToString(), "300人", fontTheme, Color.Red, "1");

                        }

                        // Editing the row 24 starting assets shows the 5000 limit and the
                        // ten-thousand-yuan unit, with "5000万元" highlighted.
                        if (e != null && e.Row == (int)RowNum.S1000000R24 && e.Column == (int)ColNum.S1000000C1)
                        {
                            var fontBsxj = new StringBuilder();
                            fontBsxj.Append("按照《财政部 国家税务总局关于实施小微企业普惠性税收减免政策的通知》（财税〔2019〕13号）规定，小型微利企业资产总额不得超过5000万元。（季初资产总额+季末资产总额）÷2≤5000。请注意资产总额填写口径为“万元”。如“10000元”，请填写“1.00”。");
                            var fontTheme = new Font("微软雅黑", 12, FontStyle.Bold);
                            List<string> listStringBsxj = new List<string>() { "5000万元" };
                            MessageEx.frmInfoMsgRichText(fontBsxj.ToString(), "5000万元", fontTheme, Color.Red, "1");

                        }

                        // Unlike Sheet1New, this call sits inside the try, so an exception earlier
                        // in the block skips it and R15 is left unlocked.
                        FpSOperater.LockBlock(view, (int)RowNum.S1000000R15, (int)RowNum.S1000000R15, (int)ColNum.S1000000C4, (int)ColNum.S1000000C4);

                    }
                    catch (Exception ex)
                    {

                        // Errors on the New sheets are only logged, and the user gets no message.
                        Log.Error("所得税B月季年计算和锁表：", ex);

                    }
                }





            }
            #endregion
        }
    
}
