/*
 * Recalculates and checks cells of the annual tax return grid after the user edits a cell in
 * fpSpread1. The handler reads the active sheet's integer Tag and runs the block written for that
 * sheet code. Each block addresses cells by fixed row and column numbers, or by row indexes
 * returned from helper methods such as GetA107020BTNIndex1 and GetZCSGBGBIndex1. A block parses
 * cell text into decimals with OD_DataConvert.GetDecimalFromCellText, derives totals, floors,
 * percentage caps, minima, splits or ratios, and writes the results back as Text or Value. Most
 * blocks act only while the tsbFormula button is checked, and many narrow further by the changed
 * row or column. Some blocks also warn, ask the user, lock or unlock cells, or fill dependent code
 * cells through SetErJiLingYuCodeByType and SetSanJiLingYuCodeByType.
 */
using System;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// Runs after a cell of fpSpread1 changes. Every block below compares the active sheet's
        /// Tag with a different constant, so for one sheet only the matching block does work. The
        /// blocks share nothing but the local sv and the event arguments, and each reads and writes
        /// cells of the active sheet only.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // sv is the active sheet captured once. Later lines use sv and fpSpread1.ActiveSheet
            // interchangeably for the same reads and writes.
            SheetView sv = fpSpread1.ActiveSheet;
            // Tag is unboxed to int for every comparison, and the constant names the sheet:
            // 40000003 is the main return form.
            if ((int)fpSpread1.ActiveSheet.Tag == 40000003)
            {
                #region 40000003-《企业所得税年度申报表主表》(A100000)【G2】109 小型微利企业为否时
                // Only an edit of cell [8,2] starts the small-enterprise check. The two figures it
                // tests come from other cells, [5,2] and [5,6], which the user filled in earlier.
                if (e.Row == 8 && e.Column == 2 && e != null)
                {
                    // Both limits depend on the industry code. A code matching Is06xx_4690 allows
                    // up to 3000 for [5,2] and 100 for [5,6]. Any other code allows up to 1000 and
                    // 80.
                    String hydm = PublicInfo.Sys_Comp.HYDM;
                    // rkrs is compared against 3000 or 1000 below, depending on the industry code.
                    decimal rkrs = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 2].Text);
                    // zcze is compared against 100 or 80 below, in the same arm as rkrs.
                    decimal zcze = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 6].Text);
                    // Both figures must be within the limits of the same arm. For example, with a
                    // non-matching industry code, 900 in [5,2] and 75 in [5,6] pass the second
                    // arm, so the question is shown. With 1200 and 75, both arms fail and [8,2] is
                    // set to "否" with no dialog.
                    if ((Is06xx_4690(hydm) && (rkrs <= 3000) && (zcze <= 100))
                        || (!Is06xx_4690(hydm) && (rkrs <= 1000) && (zcze <= 80))
                        )
                    {
                        // Within the limits the user decides. OK sets "否" and Cancel sets "是".
                        // Outside the limits the answer is always "否".
                        if (MessageEx.ShowAskMsg("您的应纳税所得额是否超过100万，109小型微利企业为“否”，将不享受小型微利企业优惠政策。点击确定109小型微利企业将设置为“否”，点击取消109小型微利企业将设置为“是”") == DialogResult.OK)
                        {
                            // The handler writes back into the cell whose edit triggered it, so
                            // what the user typed in [8,2] is replaced by the result of the
                            // dialog.
                            sv.Cells[8, 2].Text = "否";
                        }
                        else
                        {
                            // Any result other than OK ends here, including closing the dialog in
                            // a way that does not return OK.
                            sv.Cells[8, 2].Text = "是";
                        }
                    }
                    else
                    {
                        // No dialog is shown on this path, whatever the user typed into [8,2].
                        sv.Cells[8, 2].Text = "否";
                    }
                }
                #endregion
            }
            // Sheet 40100000 recomputes three cells of column 3 on any change of the sheet,
            // whichever cell was edited, and does not look at tsbFormula.
            if ((int)fpSpread1.ActiveSheet.Tag == 40100000)// 表A. 纳税调整明细表  自动计算
            {
                // Once this test passes, all three results are written on every call, even when
                // the edit touched none of their inputs.
                if (e != null)
                {
                    // zc is the amount that rows 28 and 29 are subtracted from.
                    decimal zc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, 3].Text);
                    // j1 is the first deduction for row 30.
                    decimal j1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[28, 3].Text);
                    // j2 is the second deduction. Both j1 and j2 are subtracted in one step, so
                    // their order does not matter.
                    decimal j2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[29, 3].Text);
                    // The three results are chained: row 30 floors column 3 row 27 minus rows 28
                    // and 29 at zero. Row 33 then reads the row 30 just written, and row 35 reads
                    // row 33. For example, 100 − 30 − 90 gives 0, not −20.
                    sv.Cells[30, 3].Text = (((zc - j1 - j2 < 0) ? 0 : zc - j1 - j2)).ToString();

                    // k1 is read back from the text just written to [30,3], so it holds the
                    // floored result and never a negative difference.
                    decimal k1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[30, 3].Text);
                    // k2 is added to k1 before k3 is subtracted.
                    decimal k2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[31, 3].Text);
                    // k3 is the only subtracted term for row 33.
                    decimal k3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[32, 3].Text);
                    // Rows 30 and 31 are added and row 32 subtracted, with a floor of zero. For
                    // example, 50 + 20 − 80 gives 0.
                    sv.Cells[33, 3].Text = ((k1 + k2 - k3 < 0) ? 0 : (k1 + k2 - k3)).ToString();

                    // q1 re-reads [33,3] after it was written, so the floor on row 33 carries into
                    // row 35.
                    decimal q1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, 3].Text);
                    // q2 is subtracted with no floor, so a large row 34 turns row 35 negative.
                    decimal q2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[34, 3].Text);
                    // There is no floor here, so row 35 can be negative. For example, 10 − 25
                    // gives −15.
                    sv.Cells[35, 3].Text = (q1 - q2).ToString();

                }

            }
            // Sheet 40105000 fills columns 4 and 5 of rows 32 to 44 from the difference of columns
            // 2 and 3, but only while formulas are switched on.
            if ((int)fpSpread1.ActiveSheet.Tag == 40105000)// 表 A105000 同本行2-等于：财务报表中的账载金额
            {
                // With formulas off, edits on this sheet change nothing else.
                if (tsbFormula.Checked)
                {
                    // Edits above row 32 leave these rows untouched. Any edit at row 32 or below
                    // recomputes all the rows from 32 to 44, not just the edited one.
                    if (e != null && e.Row >= 32)   //累积
                    {
                        // The bound is inclusive, so row 44 is processed. The 13 rows from 32 to
                        // 44, less the 3 skipped subtotal rows, leave 10 rows handled.
                        for (int i = 32; i <= 44; i++)
                        {
                            // The operands are declared inside the loop, so each row starts from 0
                            // and no value carries over from the row before.
                            decimal cellVal = 0;
                            decimal cellVal2 = 0;
                            decimal cellVal3 = 0;
                            decimal cellVal4 = 0;

                            // These subtotal rows are skipped so their cells are never overwritten
                            // by the column difference.
                            if (i == 34 || i == 39 || i == 41)   // 第34行、39行、41行属于（小计）行，此类行中的所有单元格不能被修改
                            {
                                // continue jumps to the next i, so the subtotal rows' columns 4
                                // and 5 keep whatever they already held.
                                continue;
                            }

                            // Row 44 uses the opposite sign rule from the other rows. A
                            // non-positive difference of column 2 minus column 3 goes to column 4,
                            // and a positive one goes to column 5. For example, 100 − 150 puts 50
                            // in column 4.
                            if (i == 44) // 第44行比较特殊
                            {
                                // A "*" in a cell marks it as not applicable, and it counts as 0.
                                if (sv.Cells[i, 2].Text == "*")
                                {
                                    // A "*" is matched exactly, so " *" with a space is passed to
                                    // the parser instead.
                                    cellVal = 0;
                                }
                                else
                                {
                                    // Only text other than a bare "*" is parsed as a number.
                                    cellVal = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                                }
                                // Column 3 gets the same "*" rule as column 2.
                                if (sv.Cells[i, 3].Text == "*")
                                {
                                    cellVal2 = 0;
                                }
                                else
                                {
                                    cellVal2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                                }

                                // For equal columns this branch and the ordinary-row branch fill
                                // the same cells: 0 in column 4 and 0.00 in column 5. Only a
                                // nonzero difference tells row 44 apart.
                                if (cellVal - cellVal2 <= 0)
                                {
                                    // Math.Abs keeps column 4 non-negative. A zero difference
                                    // writes 0 here.
                                    sv.Cells[i, 4].Text = Math.Abs((cellVal - cellVal2)).ToString();
                                    // The idle column gets the literal "0.00". Computed amounts
                                    // use decimal.ToString, so their number of decimal places
                                    // follows the parsed inputs and is not fixed at two.
                                    sv.Cells[i, 5].Text = "0.00";
                                }
                                else
                                {
                                    // A positive difference on row 44 empties column 4.
                                    sv.Cells[i, 4].Text = "0.00";
                                    // For example, 300 − 120 on row 44 puts 180 in column 5 and
                                    // 0.00 in column 4, the reverse of the ordinary rows.
                                    sv.Cells[i, 5].Text = Math.Abs((cellVal - cellVal2)).ToString();
                                }
                            }
                            else
                            {
                                // Rows other than 44 use the same "*" handling for both columns.
                                if (sv.Cells[i, 2].Text == "*")
                                {
                                    cellVal = 0;
                                }
                                else
                                {
                                    // A value of "*" and an unparsable value can both end up as a
                                    // number here, depending on the parser. Only "*" is mapped to
                                    // 0 explicitly.
                                    cellVal = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                                }
                                // Column 3 is handled exactly as column 2 is.
                                if (sv.Cells[i, 3].Text == "*")
                                {
                                    cellVal2 = 0;
                                }
                                else
                                {
                                    // cellVal2 is subtracted from cellVal below.
                                    cellVal2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                                }

                                // For ordinary rows, a positive difference goes to column 4 and a
                                // negative one goes to column 5 as an absolute value. For example,
                                // 100 − 150 puts 50 in column 5 and 0.00 in column 4.
                                if (cellVal - cellVal2 >= 0)
                                {
                                    // For example, 300 − 120 writes 180 to column 4. Zero also
                                    // takes this branch.
                                    sv.Cells[i, 4].Text = (cellVal - cellVal2).ToString();
                                    // Column 5 is cleared whenever column 4 carries the
                                    // difference.
                                    sv.Cells[i, 5].Text = "0.00";
                                }
                                else
                                {
                                    // Abs turns the negative difference into a positive amount for
                                    // column 5.
                                    sv.Cells[i, 5].Text = Math.Abs((cellVal - cellVal2)).ToString();
                                    sv.Cells[i, 4].Text = "0.00";
                                }
                            }
                        }
                    }
                }
            }

            // Sheet 40000004 recomputes column 6 of rows 6, 7, 9, 11, 14 and 15 on every change
            // while formulas are on. Every input is read before any cell is written.
            if ((int)fpSpread1.ActiveSheet.Tag == 40000004) //《企业所得税年度申报表附表一（1）》(A105000)【G2】
            {
                // All the caps below depend on tsbFormula. With it off, column 6 keeps what the
                // user typed.
                if (tsbFormula.Checked)
                {
                    #region 自动匹配调整金额，当账载验证调整金额不一致时，按照小的数据进行调整。
                    // Row 6 has no percentage cap. Column 6 becomes the smaller of columns 2 and
                    // 3, for example 5000 and 3000 give 3000.
                    decimal cellVal_6_2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 2].Text);
                    decimal cellVal_6_3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 3].Text);
                    decimal cellVal_6_6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 6].Text);
                    // MinData returns text, which is parsed back into a decimal, so each minimum
                    // is compared in the same form as the cell values.
                    decimal cellVal_6_2_6_3_min = OD_DataConvert.GetDecimalFromCellText(MinData(cellVal_6_2, cellVal_6_3));
                    // [5,6] is the base for every percentage cap in this block, and it is read
                    // once.
                    decimal cellVal_5_6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 6].Text);
                    // Row 7 first takes the smaller of columns 2 and 3, and then compares that
                    // with the 14% cap.
                    decimal cellVal_7_2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 2].Text);
                    decimal cellVal_7_3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 3].Text);
                    // The cap for row 7 is 14% of cell [5,6], rounded to 2 places half away from
                    // zero. For example, 100000.00 gives 14000.00, and row 7 column 6 becomes the
                    // smallest of column 2, column 3 and that cap.
                    decimal cellVal_5_6_14 = Math.Round(cellVal_5_6 * 0.14M, 2, MidpointRounding.AwayFromZero);
                    // This is the first of two nested minima for row 7.
                    decimal cellVal_7_2_7_3_min = OD_DataConvert.GetDecimalFromCellText(MinData(cellVal_7_2, cellVal_7_3));
                    // The second MinData call brings in the cap, so the result is the minimum of
                    // three values. For example, 20000, 18000 and a cap of 14000.00 give 14000.00.
                    decimal cellVal_7_2_7_3_min2 = OD_DataConvert.GetDecimalFromCellText(MinData(cellVal_7_2_7_3_min, cellVal_5_6_14));
                    // The current [7,6] is read only so that it can be compared before writing.
                    decimal cellVal_7_6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 6].Text);
                    // [9,6] is likewise read only for the comparison further down.
                    decimal cellVal_9_6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 6].Text);
                    // The row 9 cap is cell [5,6] multiplied by the rate typed into [9,4], not by
                    // a fixed rate. For example, 100000.00 × 0.08 gives 8000.00.
                    decimal cellVal_9_3_9_5 = Math.Round(cellVal_5_6 * OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 4].Text), 2, MidpointRounding.AwayFromZero);
                    // Row 9 compares the sum of columns 3 and 5 with the cap, not the smaller of
                    // columns 2 and 3 as the other rows do.
                    decimal cellVal_9_3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 5].Text);
                    // For example, columns 3 and 5 summing to 9000 against a cap of 8000.00 give
                    // 8000.00 for [9,6]. An empty [9,4] rate gives a cap of whatever the parser
                    // returns for empty text times [5,6].
                    decimal cellVal_9_1_9_3_min = OD_DataConvert.GetDecimalFromCellText(MinData(cellVal_9_3, cellVal_9_3_9_5));
                    // [11,6] is the current value and is compared with the capped minimum.
                    decimal cellVal_11_6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 6].Text);
                    // The row 11 cap is 2% of [5,6]. For example, 100000.00 gives 2000.00.
                    decimal cellVal_11_2_13 = Math.Round(cellVal_5_6 * 0.02M, 2, MidpointRounding.AwayFromZero);
                    // Row 11 follows the pattern of row 7, with a 2% cap.
                    decimal cellVal_11_2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 2].Text);
                    decimal cellVal_11_3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 3].Text);
                    // This is the smaller of the two booked amounts for row 11.
                    decimal cellVal_11_2_11_3_min = OD_DataConvert.GetDecimalFromCellText(MinData(cellVal_11_2, cellVal_11_3));
                    // For example, with 100000.00 in [5,6], columns of 2500 and 2200 give min 2200
                    // and then 2000.00 after the cap.
                    decimal cellVal_11_2_11_3_11_2_13_min = OD_DataConvert.GetDecimalFromCellText(MinData(cellVal_11_2_11_3_min, cellVal_11_2_13));
                    // Rows 14 and 15 follow the row 11 pattern with a 5% cap.
                    decimal cellVal_14_6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 6].Text);
                    decimal cellVal_14_2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 2].Text);
                    decimal cellVal_14_3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 3].Text);
                    // Rows 14 and 15 each cap at 5% of [5,6]. For example, 100000.00 gives
                    // 5000.00.
                    decimal cellVal_14_5 = Math.Round(cellVal_5_6 * 0.05M, 2, MidpointRounding.AwayFromZero);
                    // This is the smaller of columns 2 and 3 for row 14.
                    decimal cellVal_14_2_14_3_min = OD_DataConvert.GetDecimalFromCellText(MinData(cellVal_14_2, cellVal_14_3));
                    // For example, 4000 and 6000 against a cap of 5000.00 give 4000, because the
                    // cap is larger.
                    decimal cellVal_14_6_14_1_min = OD_DataConvert.GetDecimalFromCellText(MinData(cellVal_14_2_14_3_min, cellVal_14_5));
                    // Row 15 reads its own columns 2, 3 and 6.
                    decimal cellVal_15_6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 6].Text);
                    decimal cellVal_15_2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 2].Text);
                    decimal cellVal_15_3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 3].Text);
                    // Row 15 recomputes the same 5% cap as row 14 and does not share the variable.
                    decimal cellVal_15_5 = Math.Round(cellVal_5_6 * 0.05M, 2, MidpointRounding.AwayFromZero);
                    // This is the smaller of row 15's columns 2 and 3.
                    decimal cellVal_15_2_11_3_min = OD_DataConvert.GetDecimalFromCellText(MinData(cellVal_15_2, cellVal_15_3));
                    // This is the final row 15 value, the three-way minimum.
                    decimal cellVal_15_2_11_2_13_min = OD_DataConvert.GetDecimalFromCellText(MinData(cellVal_15_2_11_3_min, cellVal_15_5));
                    // Column 6 is written only when it differs. Writing a cell inside the Change
                    // handler may raise further events, so unchanged cells are left alone.
                    if (cellVal_6_2_6_3_min != cellVal_6_6)
                    {
                        // The decimal is written with ToString, so its scale comes from the
                        // minimum, which may be a parsed cell value or a rounded cap.
                        sv.Cells[6, 6].Text = cellVal_6_2_6_3_min.ToString();
                    }
                    // Row 7 is written only when the three-way minimum differs from the current
                    // cell.
                    if (cellVal_7_6 != cellVal_7_2_7_3_min2)
                    {
                        // The cell is overwritten even when the user typed a smaller value,
                        // because any difference triggers the write.
                        sv.Cells[7, 6].Text = cellVal_7_2_7_3_min2.ToString();
                    }
                    // Row 9 never takes the minimum of columns 2 and 3. So its result can exceed
                    // column 2 whenever columns 3 and 5 and the cap are all larger.
                    if (cellVal_9_6 != cellVal_9_1_9_3_min)
                    {
                        sv.Cells[9, 6].Text = cellVal_9_1_9_3_min.ToString();
                    }
                    // Row 11 is written only when its capped minimum changed.
                    if (cellVal_11_6 != cellVal_11_2_11_3_11_2_13_min)
                    {
                        sv.Cells[11, 6].Text = cellVal_11_2_11_3_11_2_13_min.ToString();
                    }
                    // Row 14 follows the same compare-then-write step.
                    if (cellVal_14_6 != cellVal_14_6_14_1_min)
                    {
                        sv.Cells[14, 6].Text = cellVal_14_6_14_1_min.ToString();
                    }
                    // Row 15 is the last write of this block. Nothing else on this sheet is
                    // recomputed here.
                    if (cellVal_15_6 != cellVal_15_2_11_2_13_min)
                    {
                        sv.Cells[15, 6].Text = cellVal_15_2_11_2_13_min.ToString();
                    }
                    #endregion

                }
            }
            // Sheet 40106000 checks signs and computes column 12 over grid rows 6 to 16. Its
            // messages number those rows 1 to 11 through i. This block runs whatever the state of
            // tsbFormula.
            if ((int)fpSpread1.ActiveSheet.Tag == 40106000) //(A106000)
            {
                // Only an edit in column 4 runs the sign checks. They then run for all 11 rows, so
                // one edit can raise several warnings in a row.
                if (e != null && e.Column == 4)
                {
                    // i runs from 1 to 11 inclusive and is also the row number shown in the
                    // messages.
                    for (int i = 1; i <= 11; i++)
                    {
                        // The grid row is i + 5, so i = 1 reads row 6 and i = 11 reads row 16.
                        decimal c3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text);
                        decimal c4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text);
                        decimal c5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 5].Text);
                        decimal c6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 6].Text);
                        decimal c9 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 9].Text);


                        // When column 3 is 0 or more, column 4 must be 0. A nonzero column 4 gives
                        // a warning and is reset to "0.00". Messages count visible columns one
                        // lower than the grid index.
                        if ((c3 >= 0) && (c4 != 0))
                        {
                            // For example, 100 in column 3 with 20 in column 4 warns and then
                            // resets column 4. With −100 and 20, nothing is shown.
                            MessageEx.ShowWarnMsg("第" + i + "行第2列大于等于0.00时，第3列必须等于0.00。");
                            // The reset comes after the warning, so the message shows before the
                            // value changes.
                            sv.Cells[i + 5, 4].Text = "0.00";
                        }

                        // Columns 5, 6 and 9 must be 0 or less. These checks only warn and do not
                        // change the values.
                        if (c5 > 0)
                        {
                            // This warning leaves column 5 as entered. The user has to correct it.
                            MessageEx.ShowWarnMsg("第" + i + "行第4列应小于等于0.00。");
                        }

                        // Column 6 is checked the same way, with no reset.
                        if (c6 > 0)
                        {
                            MessageEx.ShowWarnMsg("第" + i + "行第5列应小于等于0.00。");
                        }

                        // Column 9 is also read by the column 12 calculation below, so a positive
                        // column 9 still feeds it.
                        if (c9 > 0)
                        {
                            MessageEx.ShowWarnMsg("第" + i + "行第8列应小于等于0.00。");
                        }

                    }
                }

                // Any edit right of column 9 rechecks column 12 for rows 2 to 11. The message
                // calls that column 11.
                if (e != null && e.Column > 9)
                {
                    // Rows 2 to 11 are checked. Row 1 is left out of this check and of the column
                    // 12 calculation below.
                    for (int i = 2; i <= 11; i++)
                    {
                        // Column 12 is read here before the recalculation below writes it, so the
                        // warning refers to the value from before this change.
                        decimal c12_10 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 12].Text);
                        // A negative column 12 only warns. It is not reset here.
                        if (c12_10 < 0)
                        {
                            MessageEx.ShowWarnMsg("表A106000第" + i + "行第11列必须大于等于0.00”");
                        }
                    }
                }

                // An edit in column 12 itself does not recalculate. This keeps the value just
                // written here from feeding back.
                if (e != null && e.Column != 12)
                {
                    //累积
                    for (int i = 2; i <= 11; i++)
                    {
                        // These are read fresh for each row. Column 9 may hold the value the user
                        // just entered.
                        decimal c9 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 9].Text);
                        decimal c10 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 10].Text);
                        decimal c11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 11].Text);
                        // Column 12 is the absolute value of column 9 minus columns 10 and 11. For
                        // example, −500, 100 and 50 give 350.
                        decimal c12 = Math.Abs(c9) - c10 - c11;

                        // The last row (i = 11) takes only the absolute value of column 9 and
                        // ignores columns 10 and 11.
                        if (i < 11)
                        {
                            // For example, i = 3 writes grid row 8. A negative result is written
                            // as is, because nothing floors c12.
                            sv.Cells[i + 5, 12].Text = c12.ToString();
                        }
                        else if (i == 11)
                        {
                            // For example, −700 in column 9 gives 700, whatever columns 10 and 11
                            // hold.
                            sv.Cells[i + 5, 12].Text = Math.Abs(c9).ToString();
                        }

                    }
                }
            }

            // Sheet 40000010 works on investment rows from 6 to RowCount − 4, and only for edits
            // right of column 2.
            if ((int)fpSpread1.ActiveSheet.Tag == 40000010) //《企业所得税年度申报表附表三(1)》(A105000)【G2】
            {
                // With formulas off, columns 10 and 16 keep what the user typed.
                if (tsbFormula.Checked)
                {
                    // Both H-share sums start at 0 on each call and are built up in the loop.
                    decimal cell170202H = 0, cell170202Sz = 0;
                    // Edits in columns 0 to 2 do not start the scan.
                    if (e != null && e.Column > 2)
                    {
                        // The scan stops 4 rows before the end, so the trailing summary rows are
                        // not treated as investment rows.
                        for (int i = 6; i <= sv.RowCount - 4; i++)
                        {
                            // val8, val9 and val10 are the book amount, the tax cost and the
                            // current adjustment of the transfer cost.
                            decimal val8 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);   //转让投资成本-账载金额
                            decimal val9 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);   //转让投资成本-计税成本
                            decimal val10 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text); //转让投资成本-纳税调整金额
                            // The adjustment column is set to the smaller of the book amount and
                            // the tax cost. For example, 800 and 1000 give 800.
                            decimal val10Sz = Convert.ToDecimal(MinData(val8, val9));
                            // Column 10 is overwritten only when it differs from the computed
                            // minimum.
                            if (val10 != val10Sz)
                            {
                                sv.Cells[i, 10].Text = val10Sz.ToString();
                            }

                            // Columns 14, 15 and 16 follow the same rule: column 16 becomes the
                            // smaller of 14 and 15. For example, 1200 and 900 give 900.
                            decimal val14 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                            decimal val15 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 15].Text);
                            decimal val16 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 16].Text);
                            // Here the MinData text goes through Convert.ToDecimal directly, not
                            // through GetDecimalFromCellText as in the 40000004 block.
                            decimal val16Sz = Convert.ToDecimal(MinData(val14, val15));
                            // Column 16 is compared before writing, as column 10 is.
                            if (val16 != val16Sz)
                            {
                                sv.Cells[i, 16].Text = val16Sz.ToString();
                            }

                            // Column 17 is added up separately for rows whose type text matches
                            // each label exactly after trimming. Any other wording is not counted.
                            if (sv.Cells[i, 3].Text.Trim() == "202 股票投资（沪港通H股投资）")
                            {
                                // For example, two rows of type 202 with 100 and 250 in column 17
                                // give cell170202H = 350.
                                cell170202H += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 17].Text);
                            }
                            if (sv.Cells[i, 3].Text.Trim() == "203 股票投资（深港通H股投资）")
                            {
                                // A row can match at most one of the two labels, so its column 17
                                // is never counted twice.
                                cell170202Sz += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 17].Text);
                            }


                        }

                    }



                }
            }
            // Sheet 40000011 sets a rate cell from a choice cell and derives [55,2] from rows 50
            // to 52. Neither step depends on tsbFormula.
            if ((int)fpSpread1.ActiveSheet.Tag == 40000011)//表A105000 职工教育经费。
            {
                // Only an edit of [4,1] sets the rate. Value goes through Convert.ToString, so a
                // numeric 0 and the text "0" both match the first test.
                if (e != null && e.Row == 4 && e.Column == 1)
                {
                    // The choice in cell [4,1] sets the rate in [53,3]: "0" gives 0.5, "1" gives
                    // 0.75, and anything else clears it. An empty cell counts as anything else.
                    if (Convert.ToString(fpSpread1.ActiveSheet.Cells[4, 1].Value) == "0")
                    {
                        // The rate is written as text, so later parsing of [53,3] reads 0.5.
                        fpSpread1.ActiveSheet.Cells[53, 3].Text = "0.5";
                    }
                    else if (Convert.ToString(fpSpread1.ActiveSheet.Cells[4, 1].Value) == "1")
                    {
                        // "1" gives 0.75.
                        fpSpread1.ActiveSheet.Cells[53, 3].Text = "0.75";
                    }
                    else
                    {
                        // Clearing [53,3] leaves the rate empty.
                        fpSpread1.ActiveSheet.Cells[53, 3].Text = "";
                    }
                }
                // Any edit below row 31 recomputes [55,2], including an edit of [55,2] itself.
                if (e != null && e.Row > 31)
                {
                    // cell50 is reduced by cell51 and cell52 below.
                    decimal cell50 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[50, 2].Text);
                    decimal cell51 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[51, 2].Text);
                    decimal cell52 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[52, 2].Text);
                    // val holds row 50 minus rows 51 and 52. For example, 100 − 30 − 20 gives 50,
                    // and [55,2] becomes 0.
                    decimal val = (cell50 - cell51 - cell52) < 0 ? (cell50 - cell51 - cell52) : (cell50 - cell51 - cell52);

                    // Column 2 row 55 gets the absolute value of row 50 minus rows 51 and 52 only
                    // when that is negative, and 0 otherwise. For example, 100 − 80 − 40 gives 20.
                    fpSpread1.ActiveSheet.Cells[55, 2].Text = (val >= 0 ? 0 : Math.Abs(val)).ToString();
                }
            }

            // Sheet 40000012 has two layouts. A sheet of up to 25 rows uses fixed row pairs 6/7 to
            // 20/21. A larger sheet uses the A107020 index helpers to find its detail and subtotal
            // rows.
            if ((int)fpSpread1.ActiveSheet.Tag == 40000012) //《企业所得税年度申报表附表五》(A105000)【G2】
            {
                // Neither layout recomputes anything while formulas are off.
                if (tsbFormula.Checked)
                {

                    #region 判断当前表格行数，并取出A107020年度表的行 Index。
                    // A sheet of 25 rows or fewer uses the fixed paired-row layout that follows.
                    // Larger sheets locate their subtotal rows through the GetA107020 index
                    // methods.
                    if (sv.RowCount <= 25)
                    {
                        // The small layout fetches the index values too. The calculations below
                        // address rows by literal numbers.
                        int iJMXMIndex__ = GetA107020IndexJmxm();
                        int iIndex1_1 = GetA107020Index1();
                        int iIndex2_2 = GetA107020Index2();
                        int iIndex3_3 = GetA107020Index3();
                        int iIndex4_3 = GetA107020Index4();
                        int iIndex5_3 = GetA107020Index5();
                        int iIndex6_3 = GetA107020Index6();
                        int iIndex7_3 = GetA107020Index7();
                        int iIndex8_3 = GetA107020Index8();
                        int iIndex9_2 = GetA107020Index9();
                        int iIndex_HJ = GetA107020IndexHJ();

                        // These are fetched in the same order as in the larger layout.
                        int iBtnIndex1 = GetA107020BTNIndex1();
                        int iBtnIndex2 = GetA107020BTNIndex2();
                        int iBtnIndex3 = GetA107020BTNIndex3();
                        int iBtnIndex4 = GetA107020BTNIndex4();
                        int iBtnIndex5 = GetA107020BTNIndex5();
                        int iBtnIndex6 = GetA107020BTNIndex6();
                        int iBtnIndex7 = GetA107020BTNIndex7();
                        int iBtnIndex8 = GetA107020BTNIndex8();
                        int iBtnIndex9 = GetA107020BTNIndex9();
                        #endregion

                        #region 第6、7行关联
                        {
                            // Each odd row mirrors the even row above it in columns 6 to 10. This
                            // happens before the net is computed, so the two rows always agree on
                            // these inputs.
                            sv.Cells[7, 6].Text = sv.Cells[6, 6].Text;
                            // Copying goes through Text, so the odd row receives the even row's
                            // text as it stands, not a reparsed number.
                            sv.Cells[7, 7].Text = sv.Cells[6, 7].Text;
                            sv.Cells[7, 8].Text = sv.Cells[6, 8].Text;
                            sv.Cells[7, 9].Text = sv.Cells[6, 9].Text;
                            sv.Cells[7, 10].Text = sv.Cells[6, 10].Text;

                            // When column 5 says "免税", the net amount goes to column 11 with a
                            // floor of 0, and column 12 is zeroed. When it says "减半征收", the net
                            // goes to column 12 and column 11 is zeroed. Any other value copies
                            // the entered columns 11 and 12 down unchanged.
                            if (sv.Cells[6, 5].Text.Trim() == "免税")
                            {
                                // The net is column 6 minus columns 7, 8 and 9, plus column 10.
                                // For example, 1000 − 200 − 100 − 0 + 50 = 750.
                                decimal cell_6_11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 6].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 7].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 8].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 9].Text)
                                                    + OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 10].Text);
                                // In the exempt case a negative net gives 0.00 in both rows. For
                                // example, 100 − 300 gives 0.00.
                                if (cell_6_11 < 0)
                                {
                                    sv.Cells[6, 11].Text = "0.00";
                                    sv.Cells[7, 11].Text = "0.00";
                                }
                                else
                                {
                                    // Both rows get the same net string, so they cannot drift
                                    // apart.
                                    sv.Cells[6, 11].Text = cell_6_11.ToString();
                                    sv.Cells[7, 11].Text = cell_6_11.ToString();
                                }
                                // An exempt row puts nothing in the half-rate column, so column 12
                                // is cleared in both rows.
                                sv.Cells[6, 12].Text = "0.00";
                                sv.Cells[7, 12].Text = "0.00";
                            }
                            else if (sv.Cells[6, 5].Text.Trim() == "减半征收")
                            {
                                // This uses the same net formula as the exempt arm. For example,
                                // 2000 − 500 − 0 − 0 + 0 = 1500 goes to column 12.
                                decimal cell_6_12 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 6].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 7].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 8].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 9].Text)
                                                    + OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 10].Text);
                                // A negative half-rate net also floors at 0.00 in both rows.
                                if (cell_6_12 < 0)
                                {
                                    sv.Cells[6, 12].Text = "0.00";
                                    sv.Cells[7, 12].Text = "0.00";
                                }
                                else
                                {
                                    sv.Cells[6, 12].Text = cell_6_12.ToString();
                                    // Row 7 copies the text just written to row 6 rather than
                                    // formatting the decimal again. The other pairs format the
                                    // decimal twice.
                                    sv.Cells[7, 12].Text = sv.Cells[6, 12].Text;
                                }
                                sv.Cells[6, 11].Text = "0.00";
                                sv.Cells[7, 11].Text = "0.00";
                            }
                            else
                            {
                                // Row 6 keeps what was typed in columns 11 and 12, and only row 7
                                // follows.
                                sv.Cells[7, 11].Text = sv.Cells[6, 11].Text;
                                sv.Cells[7, 12].Text = sv.Cells[6, 12].Text;
                            }

                            // Column 13 is reset to 0 only when column 11 plus half of column 12
                            // is negative. Otherwise the entered value stays.
                            if (Convert.ToDouble(sv.Cells[6, 11].Value) + Convert.ToDouble(sv.Cells[6, 12].Value) * 0.5 < 0)
                            {
                                sv.Cells[6, 13].Value = 0d;
                            }

                            // The odd row mirrors the even row's column 13 only after the reset
                            // check, so both rows end up with the same value.
                            sv.Cells[7, 13].Text = sv.Cells[6, 13].Text;
                        }
                        #endregion

                        #region 第8、9行关联
                        {
                            // Rows 8 and 9 repeat the row 6 and 7 rules exactly, one pair lower.
                            sv.Cells[9, 6].Text = sv.Cells[8, 6].Text;
                            sv.Cells[9, 7].Text = sv.Cells[8, 7].Text;
                            sv.Cells[9, 8].Text = sv.Cells[8, 8].Text;
                            sv.Cells[9, 9].Text = sv.Cells[8, 9].Text;
                            sv.Cells[9, 10].Text = sv.Cells[8, 10].Text;

                            // The label is trimmed before comparing, so surrounding spaces in
                            // [8,5] still select the exempt arm.
                            if (sv.Cells[8, 5].Text.Trim() == "免税")
                            {
                                decimal cell_8_11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 6].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 7].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 8].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 9].Text)
                                                    + OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 10].Text);
                                // For example, 500 − 600 + 0 gives 0.00 in both rows 8 and 9.
                                if (cell_8_11 < 0)
                                {
                                    sv.Cells[8, 11].Text = "0.00";
                                    sv.Cells[9, 11].Text = "0.00";
                                }
                                else
                                {
                                    // For example, 3000 − 1000 − 500 − 0 + 200 writes 1700 to
                                    // column 11 of both rows.
                                    sv.Cells[8, 11].Text = cell_8_11.ToString();
                                    sv.Cells[9, 11].Text = cell_8_11.ToString();
                                }
                                sv.Cells[8, 12].Text = "0.00";
                                sv.Cells[9, 12].Text = "0.00";
                            }
                            else if (sv.Cells[8, 5].Text.Trim() == "减半征收")
                            {
                                // The half-rate net of rows 8 and 9 is computed from row 8's
                                // inputs only.
                                decimal cell_8_12 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 6].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 7].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 8].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 9].Text)
                                                    + OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 10].Text);
                                if (cell_8_12 < 0)
                                {
                                    sv.Cells[8, 12].Text = "0.00";
                                    sv.Cells[9, 12].Text = "0.00";
                                }
                                else
                                {
                                    // Unlike rows 6 and 7, both rows here are formatted from the
                                    // decimal.
                                    sv.Cells[8, 12].Text = cell_8_12.ToString();
                                    // Row 9 gets the same decimal string as row 8.
                                    sv.Cells[9, 12].Text = cell_8_12.ToString();
                                }
                                sv.Cells[8, 11].Text = "0.00";
                                sv.Cells[9, 11].Text = "0.00";
                            }
                            else
                            {
                                // For an unrecognised label, rows 8's typed columns 11 and 12 are
                                // copied down unchanged.
                                sv.Cells[9, 11].Text = sv.Cells[8, 11].Text;
                                sv.Cells[9, 12].Text = sv.Cells[8, 12].Text;
                            }

                            // The reset check reads row 8 only. Row 9's column 13 follows on the
                            // next line.
                            if (Convert.ToDouble(sv.Cells[8, 11].Value) + Convert.ToDouble(sv.Cells[8, 12].Value) * 0.5 < 0)
                            {
                                sv.Cells[8, 13].Value = 0d;
                            }

                            // The copy runs whether or not the reset fired, so row 9 always
                            // matches row 8 in column 13.
                            sv.Cells[9, 13].Text = sv.Cells[8, 13].Text;
                        }
                        #endregion

                        #region 第10、11行关联
                        {
                            // Rows 10 and 11 repeat the same rules for the third pair.
                            sv.Cells[11, 6].Text = sv.Cells[10, 6].Text;
                            sv.Cells[11, 7].Text = sv.Cells[10, 7].Text;
                            sv.Cells[11, 8].Text = sv.Cells[10, 8].Text;
                            sv.Cells[11, 9].Text = sv.Cells[10, 9].Text;
                            sv.Cells[11, 10].Text = sv.Cells[10, 10].Text;

                            // For example, row 10 inputs 800, 100, 0, 0 and 0 with "免税" give 700
                            // in column 11 of both rows and 0.00 in column 12.
                            if (sv.Cells[10, 5].Text.Trim() == "免税")
                            {
                                decimal cell_10_11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 6].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 7].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 8].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 9].Text)
                                                    + OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 10].Text);
                                // A negative exempt net floors both rows at 0.00.
                                if (cell_10_11 < 0)
                                {
                                    sv.Cells[10, 11].Text = "0.00";
                                    sv.Cells[11, 11].Text = "0.00";
                                }
                                else
                                {
                                    sv.Cells[10, 11].Text = cell_10_11.ToString();
                                    sv.Cells[11, 11].Text = cell_10_11.ToString();
                                }
                                // Column 12 is zeroed in both rows for the exempt choice.
                                sv.Cells[10, 12].Text = "0.00";
                                sv.Cells[11, 12].Text = "0.00";
                            }
                            else if (sv.Cells[10, 5].Text.Trim() == "减半征收")
                            {
                                // The half-rate choice computes the same net but sends it to
                                // column 12.
                                decimal cell_10_12 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 6].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 7].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 8].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 9].Text)
                                                    + OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 10].Text);
                                if (cell_10_12 < 0)
                                {
                                    sv.Cells[10, 12].Text = "0.00";
                                    sv.Cells[11, 12].Text = "0.00";
                                }
                                else
                                {
                                    sv.Cells[10, 12].Text = cell_10_12.ToString();
                                    // Row 11 receives the same formatted decimal as row 10.
                                    sv.Cells[11, 12].Text = cell_10_12.ToString();
                                }
                                sv.Cells[10, 11].Text = "0.00";
                                sv.Cells[11, 11].Text = "0.00";
                            }
                            else
                            {
                                // Any other label copies row 10's typed columns 11 and 12 to row
                                // 11.
                                sv.Cells[11, 11].Text = sv.Cells[10, 11].Text;
                                sv.Cells[11, 12].Text = sv.Cells[10, 12].Text;
                            }

                            // For example, 0 in column 11 and −10 in column 12 give −5, so row 10
                            // column 13 becomes 0.
                            if (Convert.ToDouble(sv.Cells[10, 11].Value) + Convert.ToDouble(sv.Cells[10, 12].Value) * 0.5 < 0)
                            {
                                sv.Cells[10, 13].Value = 0d;
                            }

                            // Row 11 column 13 mirrors row 10 after the possible reset.
                            sv.Cells[11, 13].Text = sv.Cells[10, 13].Text;
                        }
                        #endregion

                        #region 第12、13行关联
                        {
                            // Rows 12 and 13 copy columns 6 to 10 down like the other pairs. Row
                            // 12's own columns 11 to 13 are left as typed.
                            sv.Cells[13, 6].Text = sv.Cells[12, 6].Text;
                            sv.Cells[13, 7].Text = sv.Cells[12, 7].Text;
                            sv.Cells[13, 8].Text = sv.Cells[12, 8].Text;
                            sv.Cells[13, 9].Text = sv.Cells[12, 9].Text;
                            sv.Cells[13, 10].Text = sv.Cells[12, 10].Text;

                            // Unlike the other row pairs, this reads row 13 after copying row 12
                            // into it, so the result lands in row 13 only and does not depend on
                            // the column 5 choice.
                            decimal cell_12_11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 6].Text)
                                                - OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 7].Text)
                                                - OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 8].Text)
                                                - OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 9].Text)
                                                + OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 10].Text);

                            // The row 13 split puts up to 5000000 in column 11 and the excess in
                            // column 12, and a negative amount gives zero in both. For example,
                            // 7000000 gives 5000000.00 and 2000000.
                            if (cell_12_11 < 0)
                            {
                                // A negative net clears both split columns of row 13. Row 12 is
                                // not written.
                                sv.Cells[13, 11].Text = "0.00";
                                sv.Cells[13, 12].Text = "0.00";
                            }
                            else if (cell_12_11 >= 0 && cell_12_11 <= 5000000)
                            {
                                // For example, 3000000 stays whole in column 11, with 0.00 in
                                // column 12.
                                sv.Cells[13, 11].Text = cell_12_11.ToString();
                                sv.Cells[13, 12].Text = "0.00";
                            }
                            else if (cell_12_11 > 5000000)
                            {
                                // Only amounts strictly above 5000000 reach here. 5000000 itself
                                // stays in the previous arm with nothing in column 12.
                                sv.Cells[13, 11].Text = "5000000.00";
                                sv.Cells[13, 12].Text = (cell_12_11 - 5000000).ToString();
                            }

                            // Column 13 is the full column 11 plus half of column 12, rounded to 2
                            // places. For example, 5000000 + 2000000 × 0.5 = 6000000.00.
                            decimal cell_12_13 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 11].Text)
                                                + OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 12].Text) * 0.5M;
                            // Rounding away from zero matters when column 12 ends in an odd cent.
                            // For example, 100 and 0.01 give 100.005, which becomes 100.01.
                            sv.Cells[13, 13].Text = Math.Round(cell_12_13, 2, MidpointRounding.AwayFromZero).ToString();
                        }
                        #endregion

                        #region 第14、15行关联
                        {
                            // Rows 14 and 15 repeat the exempt, half-rate and copy rules of the
                            // first pair.
                            sv.Cells[15, 6].Text = sv.Cells[14, 6].Text;
                            sv.Cells[15, 7].Text = sv.Cells[14, 7].Text;
                            sv.Cells[15, 8].Text = sv.Cells[14, 8].Text;
                            sv.Cells[15, 9].Text = sv.Cells[14, 9].Text;
                            sv.Cells[15, 10].Text = sv.Cells[14, 10].Text;

                            // The column 5 label of row 14 selects the arm for both rows 14 and
                            // 15.
                            if (sv.Cells[14, 5].Text.Trim() == "免税")
                            {
                                decimal cell_14_11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 6].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 7].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 8].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 9].Text)
                                                    + OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 10].Text);
                                // For example, 1000 − 1200 floors both rows' column 11 at 0.00.
                                if (cell_14_11 < 0)
                                {
                                    sv.Cells[14, 11].Text = "0.00";
                                    sv.Cells[15, 11].Text = "0.00";
                                }
                                else
                                {
                                    sv.Cells[14, 11].Text = cell_14_11.ToString();
                                    sv.Cells[15, 11].Text = cell_14_11.ToString();
                                }
                                // Exempt rows clear column 12 of both rows.
                                sv.Cells[14, 12].Text = "0.00";
                                sv.Cells[15, 12].Text = "0.00";
                            }
                            else if (sv.Cells[14, 5].Text.Trim() == "减半征收")
                            {
                                // For example, row 14 inputs of 4000, 1000, 0, 0 and 0 give 3000
                                // in column 12.
                                decimal cell_14_12 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 6].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 7].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 8].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 9].Text)
                                                    + OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 10].Text);
                                if (cell_14_12 < 0)
                                {
                                    sv.Cells[14, 12].Text = "0.00";
                                    sv.Cells[15, 12].Text = "0.00";
                                }
                                else
                                {
                                    // Both rows get the same formatted decimal.
                                    sv.Cells[14, 12].Text = cell_14_12.ToString();
                                    sv.Cells[15, 12].Text = cell_14_12.ToString();
                                }
                                sv.Cells[14, 11].Text = "0.00";
                                sv.Cells[15, 11].Text = "0.00";
                            }
                            else
                            {
                                // The copy branch carries row 14's typed columns 11 and 12 to row
                                // 15.
                                sv.Cells[15, 11].Text = sv.Cells[14, 11].Text;
                                sv.Cells[15, 12].Text = sv.Cells[14, 12].Text;
                            }

                            // For example, 200 in column 11 and −600 in column 12 give −100, so
                            // column 13 of row 14 becomes 0.
                            if (Convert.ToDouble(sv.Cells[14, 11].Value) + Convert.ToDouble(sv.Cells[14, 12].Value) * 0.5 < 0)
                            {
                                sv.Cells[14, 13].Value = 0d;
                            }

                            // Row 15 column 13 follows row 14 after the check.
                            sv.Cells[15, 13].Text = sv.Cells[14, 13].Text;
                        }
                        #endregion

                        #region 第16、17行关联
                        {
                            // Rows 16 and 17 use the same pair rules again.
                            sv.Cells[17, 6].Text = sv.Cells[16, 6].Text;
                            sv.Cells[17, 7].Text = sv.Cells[16, 7].Text;
                            sv.Cells[17, 8].Text = sv.Cells[16, 8].Text;
                            sv.Cells[17, 9].Text = sv.Cells[16, 9].Text;
                            sv.Cells[17, 10].Text = sv.Cells[16, 10].Text;

                            // Only "免税" and "减半征收" are recognised. Any other text takes the copy
                            // branch.
                            if (sv.Cells[16, 5].Text.Trim() == "免税")
                            {
                                decimal cell_16_11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 6].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 7].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 8].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 9].Text)
                                                    + OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 10].Text);
                                // For example, 0 − 50 gives 0.00 in column 11 of both rows.
                                if (cell_16_11 < 0)
                                {
                                    sv.Cells[16, 11].Text = "0.00";
                                    sv.Cells[17, 11].Text = "0.00";
                                }
                                else
                                {
                                    sv.Cells[16, 11].Text = cell_16_11.ToString();
                                    sv.Cells[17, 11].Text = cell_16_11.ToString();
                                }
                                sv.Cells[16, 12].Text = "0.00";
                                sv.Cells[17, 12].Text = "0.00";
                            }
                            else if (sv.Cells[16, 5].Text.Trim() == "减半征收")
                            {
                                // The half-rate net for rows 16 and 17 comes from row 16's inputs.
                                decimal cell_16_12 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 6].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 7].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 8].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 9].Text)
                                                    + OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 10].Text);
                                if (cell_16_12 < 0)
                                {
                                    sv.Cells[16, 12].Text = "0.00";
                                    sv.Cells[17, 12].Text = "0.00";
                                }
                                else
                                {
                                    // The value is written to row 16 and then to row 17 from the
                                    // same decimal.
                                    sv.Cells[16, 12].Text = cell_16_12.ToString();
                                    sv.Cells[17, 12].Text = cell_16_12.ToString();
                                }
                                sv.Cells[16, 11].Text = "0.00";
                                sv.Cells[17, 11].Text = "0.00";
                            }
                            else
                            {
                                // Row 17 takes row 16's typed columns 11 and 12.
                                sv.Cells[17, 11].Text = sv.Cells[16, 11].Text;
                                sv.Cells[17, 12].Text = sv.Cells[16, 12].Text;
                            }

                            // The check reads row 16's Values as doubles, the same as the earlier
                            // pairs.
                            if (Convert.ToDouble(sv.Cells[16, 11].Value) + Convert.ToDouble(sv.Cells[16, 12].Value) * 0.5 < 0)
                            {
                                sv.Cells[16, 13].Value = 0d;
                            }

                            // Row 17 column 13 mirrors row 16.
                            sv.Cells[17, 13].Text = sv.Cells[16, 13].Text;
                        }
                        #endregion

                        #region 第18、19行关联
                        {
                            // Rows 18 and 19 repeat the pair rules.
                            sv.Cells[19, 6].Text = sv.Cells[18, 6].Text;
                            sv.Cells[19, 7].Text = sv.Cells[18, 7].Text;
                            sv.Cells[19, 8].Text = sv.Cells[18, 8].Text;
                            sv.Cells[19, 9].Text = sv.Cells[18, 9].Text;
                            sv.Cells[19, 10].Text = sv.Cells[18, 10].Text;

                            // For example, row 18 inputs of 600, 0, 0, 0 and 100 with "免税" give
                            // 700 in column 11.
                            if (sv.Cells[18, 5].Text.Trim() == "免税")
                            {
                                decimal cell_18_11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 6].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 7].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 8].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 9].Text)
                                                    + OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 10].Text);
                                // A negative net gives 0.00 in both rows.
                                if (cell_18_11 < 0)
                                {
                                    sv.Cells[18, 11].Text = "0.00";
                                    sv.Cells[19, 11].Text = "0.00";
                                }
                                else
                                {
                                    sv.Cells[18, 11].Text = cell_18_11.ToString();
                                    sv.Cells[19, 11].Text = cell_18_11.ToString();
                                }
                                sv.Cells[18, 12].Text = "0.00";
                                sv.Cells[19, 12].Text = "0.00";
                            }
                            else if (sv.Cells[18, 5].Text.Trim() == "减半征收")
                            {
                                // The half-rate arm uses the same five-term net.
                                decimal cell_18_12 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 6].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 7].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 8].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 9].Text)
                                                    + OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 10].Text);
                                if (cell_18_12 < 0)
                                {
                                    sv.Cells[18, 12].Text = "0.00";
                                    sv.Cells[19, 12].Text = "0.00";
                                }
                                else
                                {
                                    sv.Cells[18, 12].Text = cell_18_12.ToString();
                                    // Row 19 gets the same string as row 18.
                                    sv.Cells[19, 12].Text = cell_18_12.ToString();
                                }
                                sv.Cells[18, 11].Text = "0.00";
                                sv.Cells[19, 11].Text = "0.00";
                            }
                            else
                            {
                                // In the copy branch row 18's typed values are carried down.
                                sv.Cells[19, 11].Text = sv.Cells[18, 11].Text;
                                sv.Cells[19, 12].Text = sv.Cells[18, 12].Text;
                            }

                            // Column 13 of row 18 is reset only for a negative weighted sum.
                            if (Convert.ToDouble(sv.Cells[18, 11].Value) + Convert.ToDouble(sv.Cells[18, 12].Value) * 0.5 < 0)
                            {
                                sv.Cells[18, 13].Value = 0d;
                            }

                            // Row 19 follows row 18 in column 13.
                            sv.Cells[19, 13].Text = sv.Cells[18, 13].Text;
                        }
                        #endregion

                        #region 第20、21行关联
                        {
                            // Rows 20 and 21 are the last pair of the small layout.
                            sv.Cells[21, 6].Text = sv.Cells[20, 6].Text;
                            sv.Cells[21, 7].Text = sv.Cells[20, 7].Text;
                            sv.Cells[21, 8].Text = sv.Cells[20, 8].Text;
                            sv.Cells[21, 9].Text = sv.Cells[20, 9].Text;
                            sv.Cells[21, 10].Text = sv.Cells[20, 10].Text;

                            // The label in [20,5] selects the arm for both rows 20 and 21.
                            if (sv.Cells[20, 5].Text.Trim() == "免税")
                            {
                                decimal cell_20_11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 6].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 7].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 8].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 9].Text)
                                                    + OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 10].Text);
                                // For example, 100 − 100 gives 0, which is not below 0, so it is
                                // written as the decimal 0 and not as "0.00".
                                if (cell_20_11 < 0)
                                {
                                    sv.Cells[20, 11].Text = "0.00";
                                    sv.Cells[21, 11].Text = "0.00";
                                }
                                else
                                {
                                    sv.Cells[20, 11].Text = cell_20_11.ToString();
                                    sv.Cells[21, 11].Text = cell_20_11.ToString();
                                }
                                sv.Cells[20, 12].Text = "0.00";
                                sv.Cells[21, 12].Text = "0.00";
                            }
                            else if (sv.Cells[20, 5].Text.Trim() == "减半征收")
                            {
                                // The half-rate net for the last pair comes from row 20.
                                decimal cell_20_12 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 6].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 7].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 8].Text)
                                                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 9].Text)
                                                    + OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 10].Text);
                                if (cell_20_12 < 0)
                                {
                                    sv.Cells[20, 12].Text = "0.00";
                                    sv.Cells[21, 12].Text = "0.00";
                                }
                                else
                                {
                                    // Both rows get the same formatted decimal.
                                    sv.Cells[20, 12].Text = cell_20_12.ToString();
                                    sv.Cells[21, 12].Text = cell_20_12.ToString();
                                }
                                sv.Cells[20, 11].Text = "0.00";
                                sv.Cells[21, 11].Text = "0.00";
                            }
                            else
                            {
                                // Row 21 takes row 20's typed columns 11 and 12.
                                sv.Cells[21, 11].Text = sv.Cells[20, 11].Text;
                                sv.Cells[21, 12].Text = sv.Cells[20, 12].Text;
                            }

                            // Row 20 column 13 is reset only when the weighted sum is negative.
                            if (Convert.ToDouble(sv.Cells[20, 11].Value) + Convert.ToDouble(sv.Cells[20, 12].Value) * 0.5 < 0)
                            {
                                sv.Cells[20, 13].Value = 0d;
                            }

                            // Row 21 mirrors row 20, which completes the pairs before the totals
                            // are read.
                            sv.Cells[21, 13].Text = sv.Cells[20, 13].Text;
                        }
                        #endregion

                        #region 合计
                        // For the 12/13 pair, row 13 holds the capped split while row 12 keeps its
                        // own columns 11 to 13. So the totals take the split figures.
                        decimal cell_7_6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 6].Text)
                                         + OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 6].Text)
                                         + OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 6].Text)
                                         + OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 6].Text)
                                         + OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 6].Text)
                                         + OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 6].Text)
                                         + OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 6].Text)
                                         + OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, 6].Text);

                        // Each column total reads the eight odd rows from 7 to 21 in steps of 2.
                        decimal cell_7_7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 7].Text)
                                         + OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 7].Text)
                                         + OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 7].Text)
                                         + OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 7].Text)
                                         + OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 7].Text)
                                         + OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 7].Text)
                                         + OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 7].Text)
                                         + OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, 7].Text);

                        decimal cell_7_8 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 8].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 8].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 8].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 8].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 8].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 8].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 8].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, 8].Text);

                        decimal cell_7_9 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 9].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 9].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 9].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 9].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 9].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 9].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 9].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, 9].Text);

                        decimal cell_7_10 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 10].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 10].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 10].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 10].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 10].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 10].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 10].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, 10].Text);

                        // Column 11 of each odd row was set by its pair rule above, so the total
                        // reflects this call's results.
                        decimal cell_7_11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 11].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 11].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 11].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 11].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 11].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 11].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 11].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, 11].Text);

                        // Column 12 is summed the same way.
                        decimal cell_7_12 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 12].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 12].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 12].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 12].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 12].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 12].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 12].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, 12].Text);

                        // Column 13 of row 13 is the rounded split result. The other odd rows
                        // carry a copy of their even row's column 13.
                        decimal cell_7_13 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 13].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 13].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 13].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 13].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 13].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 13].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 13].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, 13].Text);

                        // The grand total goes in the last row and adds only the odd rows of each
                        // pair, so each pair counts once.
                        sv.Cells[sv.RowCount - 1, 6].Text = cell_7_6.ToString();
                        // Each total is written as its decimal string to the last row, whatever
                        // that row held before.
                        sv.Cells[sv.RowCount - 1, 7].Text = cell_7_7.ToString();
                        sv.Cells[sv.RowCount - 1, 8].Text = cell_7_8.ToString();
                        sv.Cells[sv.RowCount - 1, 9].Text = cell_7_9.ToString();
                        sv.Cells[sv.RowCount - 1, 10].Text = cell_7_10.ToString();
                        sv.Cells[sv.RowCount - 1, 11].Text = cell_7_11.ToString();
                        sv.Cells[sv.RowCount - 1, 12].Text = cell_7_12.ToString();
                        sv.Cells[sv.RowCount - 1, 13].Text = cell_7_13.ToString();
                        #endregion

                    }
                    else
                    {
                        // Here the index helpers supply the row positions. iIndex1_1 begins the
                        // first group, and iBtnIndex1 to iBtnIndex8 are the subtotal rows that end
                        // each group, as the loops below use them.
                        int iJMXMIndex__ = GetA107020IndexJmxm();
                        int iIndex1_1 = GetA107020Index1();
                        int iIndex2_2 = GetA107020Index2();
                        int iIndex3_3 = GetA107020Index3();
                        int iIndex4_3 = GetA107020Index4();
                        int iIndex5_3 = GetA107020Index5();
                        int iIndex6_3 = GetA107020Index6();
                        int iIndex7_3 = GetA107020Index7();
                        int iIndex8_3 = GetA107020Index8();
                        int iIndex9_2 = GetA107020Index9();
                        int iIndex_HJ = GetA107020IndexHJ();

                        // Each iBtnIndex row receives its group's sums and is left out of the next
                        // group's loop.
                        int iBtnIndex1 = GetA107020BTNIndex1();
                        int iBtnIndex2 = GetA107020BTNIndex2();
                        int iBtnIndex3 = GetA107020BTNIndex3();
                        int iBtnIndex4 = GetA107020BTNIndex4();
                        int iBtnIndex5 = GetA107020BTNIndex5();
                        int iBtnIndex6 = GetA107020BTNIndex6();
                        int iBtnIndex7 = GetA107020BTNIndex7();
                        int iBtnIndex8 = GetA107020BTNIndex8();
                        int iBtnIndex9 = GetA107020BTNIndex9();



                        #region 第1行加计累计到95%及以上行次
                        // Each group is recomputed only when the changed row is at or above that
                        // group's subtotal row. Groups entirely above the edit keep their old
                        // subtotals.
                        if (e.Row < iBtnIndex1)
                        {
                            // The first group's test is strict, so an edit on row iBtnIndex1 does
                            // not recompute it. The later groups use <= and also recompute when
                            // their own subtotal row is edited.
                            decimal cell_1_13 = 0, cell_1_12 = 0, cell_1_11 = 0, cell_1_10 = 0, cell_1_9 = 0, cell_1_8 = 0, cell_1_7 = 0, cell_1_6 = 0;
                            // The detail rows lie between the previous subtotal row and this one,
                            // and both subtotal rows are left out. The first group instead starts
                            // at iIndex1_1.
                            for (int i = iIndex1_1; i < iBtnIndex1; i++)
                            {
                                // Columns 6 to 10 are summed as entered. Only columns 11 to 13 may
                                // be adjusted before they are summed.
                                cell_1_6 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                                cell_1_7 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                                cell_1_8 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                                cell_1_9 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                                cell_1_10 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);

                                // The column 5 label is trimmed and compared exactly, as in the
                                // small layout.
                                if (sv.Cells[i, 5].Text.Trim() == "免税")
                                {
                                    // CheckA1070202 is applied to column 11 for a "免税" row and to
                                    // column 12 for a "减半征收" row, and the other column is zeroed.
                                    // This is done before the row is added, so the sums use the
                                    // adjusted cells.
                                    CheckA1070202(sv, i, 11);
                                    sv.Cells[i, 12].Text = "0.00";
                                }
                                else if (sv.Cells[i, 5].Text.Trim() == "减半征收")
                                {
                                    CheckA1070202(sv, i, 12);
                                    sv.Cells[i, 11].Text = "0.00";
                                }
                                // Rows whose column 5 is neither label keep their columns 11 and
                                // 12 and are summed unchanged.
                                cell_1_11 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                                cell_1_12 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);

                                // Column 13 is reset to 0 if column 11 plus half of column 12 is
                                // negative, and only then added to the subtotal.
                                if (Convert.ToDouble(sv.Cells[i, 11].Value) + Convert.ToDouble(sv.Cells[i, 12].Value) * 0.5 < 0)
                                {
                                    // For example, 0 in column 11 and −200 in column 12 give −100,
                                    // so column 13 becomes 0 and adds nothing.
                                    sv.Cells[i, 13].Value = 0d;
                                }
                                // Column 13 is read as text after a possible reset to 0d, so the
                                // sum sees the reset value.
                                cell_1_13 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 13].Text);
                            }
                            // The subtotal row receives all eight sums, which overwrite what it
                            // held.
                            sv.Cells[iBtnIndex1, 6].Text = Convert.ToString(cell_1_6);
                            sv.Cells[iBtnIndex1, 7].Text = Convert.ToString(cell_1_7);
                            sv.Cells[iBtnIndex1, 8].Text = Convert.ToString(cell_1_8);
                            sv.Cells[iBtnIndex1, 9].Text = Convert.ToString(cell_1_9);
                            sv.Cells[iBtnIndex1, 10].Text = Convert.ToString(cell_1_10);
                            sv.Cells[iBtnIndex1, 11].Text = Convert.ToString(cell_1_11);
                            sv.Cells[iBtnIndex1, 12].Text = Convert.ToString(cell_1_12);
                            sv.Cells[iBtnIndex1, 13].Text = Convert.ToString(cell_1_13);
                        }
                        #endregion

                        #region 第2行加计累计到95%及以上行次
                        // For example, with iBtnIndex1 = 10 and iBtnIndex2 = 15, an edit on row 12
                        // recomputes groups 2 to 8 but not group 1. Rows 11 to 14 are summed here.
                        if (e.Row <= iBtnIndex2)
                        {
                            decimal cell_2_13 = 0, cell_2_12 = 0, cell_2_11 = 0, cell_2_10 = 0, cell_2_9 = 0, cell_2_8 = 0, cell_2_7 = 0, cell_2_6 = 0;
                            // Starting at iBtnIndex1 + 1 keeps the previous subtotal row out of
                            // this sum.
                            for (int i = iBtnIndex1 + 1; i < iBtnIndex2; i++)
                            {
                                cell_2_6 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                                cell_2_7 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                                cell_2_8 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                                cell_2_9 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                                cell_2_10 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);

                                // Detail rows of group 2 get the same CheckA1070202 and zeroing
                                // steps as group 1.
                                if (sv.Cells[i, 5].Text.Trim() == "免税")
                                {
                                    CheckA1070202(sv, i, 11);
                                    sv.Cells[i, 12].Text = "0.00";
                                }
                                else if (sv.Cells[i, 5].Text.Trim() == "减半征收")
                                {
                                    CheckA1070202(sv, i, 12);
                                    sv.Cells[i, 11].Text = "0.00";
                                }
                                // The sums are taken after the adjustment, so they match what the
                                // rows now show.
                                cell_2_11 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                                cell_2_12 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);

                                if (Convert.ToDouble(sv.Cells[i, 11].Value) + Convert.ToDouble(sv.Cells[i, 12].Value) * 0.5 < 0)
                                {
                                    sv.Cells[i, 13].Value = 0d;
                                }
                                // The column 13 sum includes rows that were reset to 0 above.
                                cell_2_13 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 13].Text);
                            }
                            // Group 2's subtotal row is written only when this group ran.
                            sv.Cells[iBtnIndex2, 6].Text = Convert.ToString(cell_2_6);
                            sv.Cells[iBtnIndex2, 7].Text = Convert.ToString(cell_2_7);
                            sv.Cells[iBtnIndex2, 8].Text = Convert.ToString(cell_2_8);
                            sv.Cells[iBtnIndex2, 9].Text = Convert.ToString(cell_2_9);
                            sv.Cells[iBtnIndex2, 10].Text = Convert.ToString(cell_2_10);
                            sv.Cells[iBtnIndex2, 11].Text = Convert.ToString(cell_2_11);
                            sv.Cells[iBtnIndex2, 12].Text = Convert.ToString(cell_2_12);
                            sv.Cells[iBtnIndex2, 13].Text = Convert.ToString(cell_2_13);
                        }
                        #endregion

                        #region 第3行加计累计到95%及以上行次
                        // Group 3 covers rows after iBtnIndex2 up to but not including iBtnIndex3.
                        if (e.Row <= iBtnIndex3)
                        {
                            decimal cell_3_13 = 0, cell_3_12 = 0, cell_3_11 = 0, cell_3_10 = 0, cell_3_9 = 0, cell_3_8 = 0, cell_3_7 = 0, cell_3_6 = 0;
                            // For example, with iBtnIndex2 = 15 and iBtnIndex3 = 22, rows 16 to 21
                            // are summed.
                            for (int i = iBtnIndex2 + 1; i < iBtnIndex3; i++)
                            {
                                cell_3_6 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                                cell_3_7 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                                cell_3_8 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                                cell_3_9 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                                cell_3_10 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);

                                if (sv.Cells[i, 5].Text.Trim() == "免税")
                                {
                                    CheckA1070202(sv, i, 11);
                                    sv.Cells[i, 12].Text = "0.00";
                                }
                                else if (sv.Cells[i, 5].Text.Trim() == "减半征收")
                                {
                                    CheckA1070202(sv, i, 12);
                                    sv.Cells[i, 11].Text = "0.00";
                                }
                                cell_3_11 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                                cell_3_12 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);

                                if (Convert.ToDouble(sv.Cells[i, 11].Value) + Convert.ToDouble(sv.Cells[i, 12].Value) * 0.5 < 0)
                                {
                                    sv.Cells[i, 13].Value = 0d;
                                }
                                // Column 13 is summed after the reset check, as in groups 1 and 2.
                                cell_3_13 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 13].Text);
                            }
                            sv.Cells[iBtnIndex3, 6].Text = Convert.ToString(cell_3_6);
                            sv.Cells[iBtnIndex3, 7].Text = Convert.ToString(cell_3_7);
                            sv.Cells[iBtnIndex3, 8].Text = Convert.ToString(cell_3_8);
                            sv.Cells[iBtnIndex3, 9].Text = Convert.ToString(cell_3_9);
                            sv.Cells[iBtnIndex3, 10].Text = Convert.ToString(cell_3_10);
                            sv.Cells[iBtnIndex3, 11].Text = Convert.ToString(cell_3_11);
                            sv.Cells[iBtnIndex3, 12].Text = Convert.ToString(cell_3_12);
                            sv.Cells[iBtnIndex3, 13].Text = Convert.ToString(cell_3_13);
                        }
                        #endregion

                        #region 第4行加计累计到95%及以上行次
                        // Group 4 sums only columns 6 to 10 row by row. It derives its columns 11
                        // to 13 from those sums.
                        if (e.Row <= iBtnIndex4)
                        {
                            // Only five running sums are kept, because columns 11 to 13 are
                            // computed from them.
                            decimal cell_4_10 = 0, cell_4_9 = 0, cell_4_8 = 0, cell_4_7 = 0, cell_4_6 = 0;
                            // Detail rows of this group are not passed to CheckA1070202, and their
                            // column 13 is not reset, unlike the other groups.
                            for (int i = iBtnIndex3 + 1; i < iBtnIndex4; i++)
                            {
                                // For example, two rows with 1000 and 2000 in column 6 give 3000
                                // in the subtotal.
                                cell_4_6 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                                cell_4_7 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                                cell_4_8 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                                cell_4_9 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                                cell_4_10 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);
                            }
                            // Columns 6 to 10 of the subtotal row are written before the split is
                            // computed.
                            sv.Cells[iBtnIndex4, 6].Text = Convert.ToString(cell_4_6);
                            sv.Cells[iBtnIndex4, 7].Text = Convert.ToString(cell_4_7);
                            sv.Cells[iBtnIndex4, 8].Text = Convert.ToString(cell_4_8);
                            sv.Cells[iBtnIndex4, 9].Text = Convert.ToString(cell_4_9);
                            sv.Cells[iBtnIndex4, 10].Text = Convert.ToString(cell_4_10);

                            // This subtotal is derived from the summed columns 6 to 10: 6 minus 7
                            // minus 8 minus 9 plus 10. Columns 11 to 13 are not summed row by row.
                            decimal cell_4_11 = cell_4_6 - cell_4_7 - cell_4_8 - cell_4_9 + cell_4_10;
                            // A negative net is written as is here, unlike the row 13 split of the
                            // small layout, which writes 0.00. For example, −300 gives −300 in
                            // column 11 and 0.00 in column 12.
                            if (cell_4_11 < 0)
                            {
                                // Column 12 is cleared whenever the net is negative.
                                sv.Cells[iBtnIndex4, 11].Text = cell_4_11.ToString();
                                sv.Cells[iBtnIndex4, 12].Text = "0.00";
                            }
                            else if (cell_4_11 >= 0 && cell_4_11 <= 5000000)
                            {
                                // For example, 4200000 stays whole in column 11, and column 12
                                // gets 0.00.
                                sv.Cells[iBtnIndex4, 11].Text = cell_4_11.ToString();
                                sv.Cells[iBtnIndex4, 12].Text = "0.00";
                            }
                            else if (cell_4_11 > 5000000)
                            {
                                // The same 5000000 split applies to the row 4 subtotal. For
                                // example, 6200000 puts 5000000.00 in column 11 and 1200000 in
                                // column 12.
                                sv.Cells[iBtnIndex4, 11].Text = "5000000.00";
                                // Exactly 5000000 takes the previous arm, so only a larger net
                                // produces an excess here.
                                sv.Cells[iBtnIndex4, 12].Text = (cell_4_11 - 5000000).ToString();
                            }

                            // Column 13 is computed again from the split columns, rather than
                            // summed from the detail rows as the other subtotals are.
                            decimal cell_4_13 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex4, 11].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex4, 12].Text) * 0.5M;
                            // For example, 5000000.00 and 1200000 give 5600000.00. A negative
                            // column 11 carries into column 13 unchanged, because no floor applies
                            // here.
                            sv.Cells[iBtnIndex4, 13].Text = Math.Round(cell_4_13, 2, MidpointRounding.AwayFromZero).ToString();
                        }
                        #endregion

                        #region 第5行加计累计到95%及以上行次
                        // Group 5 returns to the row-by-row pattern of groups 1 to 3.
                        if (e.Row <= iBtnIndex5)
                        {
                            decimal cell_5_13 = 0, cell_5_12 = 0, cell_5_11 = 0, cell_5_10 = 0, cell_5_9 = 0, cell_5_8 = 0, cell_5_7 = 0, cell_5_6 = 0;
                            // The loop starts after the group 4 subtotal row, so that row's
                            // derived columns 11 to 13 are not added in.
                            for (int i = iBtnIndex4 + 1; i < iBtnIndex5; i++)
                            {
                                cell_5_6 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                                cell_5_7 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                                cell_5_8 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                                cell_5_9 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                                cell_5_10 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);

                                if (sv.Cells[i, 5].Text.Trim() == "免税")
                                {
                                    CheckA1070202(sv, i, 11);
                                    sv.Cells[i, 12].Text = "0.00";
                                }
                                else if (sv.Cells[i, 5].Text.Trim() == "减半征收")
                                {
                                    CheckA1070202(sv, i, 12);
                                    sv.Cells[i, 11].Text = "0.00";
                                }
                                cell_5_11 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                                cell_5_12 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);

                                if (Convert.ToDouble(sv.Cells[i, 11].Value) + Convert.ToDouble(sv.Cells[i, 12].Value) * 0.5 < 0)
                                {
                                    sv.Cells[i, 13].Value = 0d;
                                }
                                // Column 13 of each detail row is added after its possible reset.
                                cell_5_13 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 13].Text);
                            }
                            // Group 5's subtotal row gets its eight sums.
                            sv.Cells[iBtnIndex5, 6].Text = Convert.ToString(cell_5_6);
                            sv.Cells[iBtnIndex5, 7].Text = Convert.ToString(cell_5_7);
                            sv.Cells[iBtnIndex5, 8].Text = Convert.ToString(cell_5_8);
                            sv.Cells[iBtnIndex5, 9].Text = Convert.ToString(cell_5_9);
                            sv.Cells[iBtnIndex5, 10].Text = Convert.ToString(cell_5_10);
                            sv.Cells[iBtnIndex5, 11].Text = Convert.ToString(cell_5_11);
                            sv.Cells[iBtnIndex5, 12].Text = Convert.ToString(cell_5_12);
                            sv.Cells[iBtnIndex5, 13].Text = Convert.ToString(cell_5_13);
                        }
                        #endregion

                        #region 第6行加计累计到95%及以上行次
                        // Group 6 follows the same pattern between iBtnIndex5 and iBtnIndex6.
                        if (e.Row <= iBtnIndex6)
                        {
                            decimal cell_6_13 = 0, cell_6_12 = 0, cell_6_11 = 0, cell_6_10 = 0, cell_6_9 = 0, cell_6_8 = 0, cell_6_7 = 0, cell_6_6 = 0;
                            // Both subtotal rows that bound the range are excluded.
                            for (int i = iBtnIndex5 + 1; i < iBtnIndex6; i++)
                            {
                                cell_6_6 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                                cell_6_7 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                                cell_6_8 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                                cell_6_9 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                                cell_6_10 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);

                                if (sv.Cells[i, 5].Text.Trim() == "免税")
                                {
                                    CheckA1070202(sv, i, 11);
                                    sv.Cells[i, 12].Text = "0.00";
                                }
                                else if (sv.Cells[i, 5].Text.Trim() == "减半征收")
                                {
                                    CheckA1070202(sv, i, 12);
                                    sv.Cells[i, 11].Text = "0.00";
                                }
                                cell_6_11 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                                cell_6_12 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);

                                if (Convert.ToDouble(sv.Cells[i, 11].Value) + Convert.ToDouble(sv.Cells[i, 12].Value) * 0.5 < 0)
                                {
                                    sv.Cells[i, 13].Value = 0d;
                                }
                                cell_6_13 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 13].Text);
                            }
                            sv.Cells[iBtnIndex6, 6].Text = Convert.ToString(cell_6_6);
                            sv.Cells[iBtnIndex6, 7].Text = Convert.ToString(cell_6_7);
                            sv.Cells[iBtnIndex6, 8].Text = Convert.ToString(cell_6_8);
                            sv.Cells[iBtnIndex6, 9].Text = Convert.ToString(cell_6_9);
                            sv.Cells[iBtnIndex6, 10].Text = Convert.ToString(cell_6_10);
                            sv.Cells[iBtnIndex6, 11].Text = Convert.ToString(cell_6_11);
                            sv.Cells[iBtnIndex6, 12].Text = Convert.ToString(cell_6_12);
                            sv.Cells[iBtnIndex6, 13].Text = Convert.ToString(cell_6_13);
                        }
                        #endregion

                        #region 第7行加计累计到95%及以上行次
                        // Group 7 runs for edits up to and including row iBtnIndex7.
                        if (e.Row <= iBtnIndex7)
                        {
                            decimal cell_7_13 = 0, cell_7_12 = 0, cell_7_11 = 0, cell_7_10 = 0, cell_7_9 = 0, cell_7_8 = 0, cell_7_7 = 0, cell_7_6 = 0;
                            // The range starts after iBtnIndex6.
                            for (int i = iBtnIndex6 + 1; i < iBtnIndex7; i++)
                            {
                                cell_7_6 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                                cell_7_7 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                                cell_7_8 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                                cell_7_9 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                                cell_7_10 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);

                                if (sv.Cells[i, 5].Text.Trim() == "免税")
                                {
                                    CheckA1070202(sv, i, 11);
                                    sv.Cells[i, 12].Text = "0.00";
                                }
                                else if (sv.Cells[i, 5].Text.Trim() == "减半征收")
                                {
                                    CheckA1070202(sv, i, 12);
                                    sv.Cells[i, 11].Text = "0.00";
                                }
                                cell_7_11 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                                cell_7_12 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);

                                if (Convert.ToDouble(sv.Cells[i, 11].Value) + Convert.ToDouble(sv.Cells[i, 12].Value) * 0.5 < 0)
                                {
                                    sv.Cells[i, 13].Value = 0d;
                                }
                                cell_7_13 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 13].Text);
                            }
                            sv.Cells[iBtnIndex7, 6].Text = Convert.ToString(cell_7_6);
                            sv.Cells[iBtnIndex7, 7].Text = Convert.ToString(cell_7_7);
                            sv.Cells[iBtnIndex7, 8].Text = Convert.ToString(cell_7_8);
                            sv.Cells[iBtnIndex7, 9].Text = Convert.ToString(cell_7_9);
                            sv.Cells[iBtnIndex7, 10].Text = Convert.ToString(cell_7_10);
                            sv.Cells[iBtnIndex7, 11].Text = Convert.ToString(cell_7_11);
                            sv.Cells[iBtnIndex7, 12].Text = Convert.ToString(cell_7_12);
                            sv.Cells[iBtnIndex7, 13].Text = Convert.ToString(cell_7_13);
                        }
                        #endregion

                        #region 第8行加计累计到95%及以上行次
                        // This is the last group recomputed. It ends before iBtnIndex8.
                        if (e.Row <= iBtnIndex8)
                        {
                            decimal cell_8_13 = 0, cell_8_12 = 0, cell_8_11 = 0, cell_8_10 = 0, cell_8_9 = 0, cell_8_8 = 0, cell_8_7 = 0, cell_8_6 = 0;
                            // The range runs from iBtnIndex7 + 1 to iBtnIndex8 − 1.
                            for (int i = iBtnIndex7 + 1; i < iBtnIndex8; i++)
                            {
                                cell_8_6 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                                cell_8_7 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                                cell_8_8 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                                cell_8_9 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                                cell_8_10 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);

                                if (sv.Cells[i, 5].Text.Trim() == "免税")
                                {
                                    CheckA1070202(sv, i, 11);
                                    sv.Cells[i, 12].Text = "0.00";
                                }
                                else if (sv.Cells[i, 5].Text.Trim() == "减半征收")
                                {
                                    CheckA1070202(sv, i, 12);
                                    sv.Cells[i, 11].Text = "0.00";
                                }
                                cell_8_11 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                                cell_8_12 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);

                                if (Convert.ToDouble(sv.Cells[i, 11].Value) + Convert.ToDouble(sv.Cells[i, 12].Value) * 0.5 < 0)
                                {
                                    sv.Cells[i, 13].Value = 0d;
                                }
                                cell_8_13 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 13].Text);
                            }
                            sv.Cells[iBtnIndex8, 6].Text = Convert.ToString(cell_8_6);
                            sv.Cells[iBtnIndex8, 7].Text = Convert.ToString(cell_8_7);
                            sv.Cells[iBtnIndex8, 8].Text = Convert.ToString(cell_8_8);
                            sv.Cells[iBtnIndex8, 9].Text = Convert.ToString(cell_8_9);
                            sv.Cells[iBtnIndex8, 10].Text = Convert.ToString(cell_8_10);
                            sv.Cells[iBtnIndex8, 11].Text = Convert.ToString(cell_8_11);
                            sv.Cells[iBtnIndex8, 12].Text = Convert.ToString(cell_8_12);
                            sv.Cells[iBtnIndex8, 13].Text = Convert.ToString(cell_8_13);
                        }
                        #endregion

                        #region 合计
                        // The grand total adds the eight subtotal rows only, not the detail rows.
                        // So every subtotal must be current for the total to be correct.
                        decimal cell_iHJ_6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex1, 6].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex2, 6].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex3, 6].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex4, 6].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex5, 6].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex6, 6].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex7, 6].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex8, 6].Text);

                        // Each grand total column reads the same eight subtotal rows.
                        decimal cell_iHJ_7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex1, 7].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex2, 7].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex3, 7].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex4, 7].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex5, 7].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex6, 7].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex7, 7].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex8, 7].Text);

                        decimal cell_iHJ_8 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex1, 8].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex2, 8].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex3, 8].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex4, 8].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex5, 8].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex6, 8].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex7, 8].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex8, 8].Text);

                        decimal cell_iHJ_9 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex1, 9].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex2, 9].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex3, 9].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex4, 9].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex5, 9].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex6, 9].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex7, 9].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex8, 9].Text);

                        decimal cell_iHJ_10 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex1, 10].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex2, 10].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex3, 10].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex4, 10].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex5, 10].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex6, 10].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex7, 10].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex8, 10].Text);

                        // Column 11 of the group 4 subtotal may be negative or capped at
                        // 5000000.00, and it is added as it stands.
                        decimal cell_iHJ_11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex1, 11].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex2, 11].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex3, 11].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex4, 11].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex5, 11].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex6, 11].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex7, 11].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex8, 11].Text);

                        decimal cell_iHJ_12 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex1, 12].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex2, 12].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex3, 12].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex4, 12].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex5, 12].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex6, 12].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex7, 12].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex8, 12].Text);

                        // Column 13 totals include group 4's derived value alongside the summed
                        // ones.
                        decimal cell_iHJ_13 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex1, 13].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex2, 13].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex3, 13].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex4, 13].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex5, 13].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex6, 13].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex7, 13].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(sv.Cells[iBtnIndex8, 13].Text);

                        // The total row is always the sheet's last row.
                        sv.Cells[sv.RowCount - 1, 6].Text = cell_iHJ_6.ToString();
                        // The total row is written every time this layout runs, even when no group
                        // was recomputed, so it reflects the current subtotal rows.
                        sv.Cells[sv.RowCount - 1, 7].Text = cell_iHJ_7.ToString();
                        sv.Cells[sv.RowCount - 1, 8].Text = cell_iHJ_8.ToString();
                        sv.Cells[sv.RowCount - 1, 9].Text = cell_iHJ_9.ToString();
                        sv.Cells[sv.RowCount - 1, 10].Text = cell_iHJ_10.ToString();
                        sv.Cells[sv.RowCount - 1, 11].Text = cell_iHJ_11.ToString();
                        sv.Cells[sv.RowCount - 1, 12].Text = cell_iHJ_12.ToString();
                        sv.Cells[sv.RowCount - 1, 13].Text = cell_iHJ_13.ToString();
                        #endregion
                    }
                }
            }

            // Sheet 40000015 keeps a three-level code chain in column 4 and caps rows 33 and 29 in
            // columns 3 to 6.
            if ((int)fpSpread1.ActiveSheet.Tag == 40000015)
            {
                // The code chain runs whatever tsbFormula says, but only for edits in column 4.
                if (e != null && e.Column == 4)
                {
                    // All three codes are read before any reset, and only the row 4 and row 5
                    // values are tested.
                    String dl_Cell4_Four = sv.Cells[4, 4].Text.Trim();
                    String dl_Cell4_Five = sv.Cells[5, 4].Text.Trim();
                    String dl_Cell4_Six = sv.Cells[6, 4].Text.Trim();
                    // An edit of row 4 either hands row 5 to the helper or clears rows 5 and 6.
                    if (e.Row == 4)
                    {
                        // Clearing the first-level code in row 4 also clears rows 5 and 6, so no
                        // lower-level code is left without its parent. A non-empty code fills row
                        // 5 from it.
                        if (!string.IsNullOrEmpty(dl_Cell4_Four))
                        {
                            // A non-empty row 4 hands cell [5,4] to SetErJiLingYuCodeByType with
                            // type "2". What it writes is decided in that method.
                            SetErJiLingYuCodeByType(sv, 5, 4, "2");
                        }
                        else
                        {
                            // Both lower levels are emptied together.
                            sv.Cells[5, 4].Text = string.Empty;
                            sv.Cells[6, 4].Text = string.Empty;
                        }
                    }
                    // Clearing the second-level code in row 5 clears only row 6. A non-empty code
                    // fills row 6.
                    if (e.Row == 5)
                    {
                        // An edit of row 5 decides only row 6.
                        if (!string.IsNullOrEmpty(dl_Cell4_Five))
                        {
                            // Cell [6,4] is handed to SetSanJiLingYuCodeByType with type "3".
                            SetSanJiLingYuCodeByType(sv, 6, 4, "3");
                        }
                        else
                        {
                            // An empty second-level code leaves no third-level code.
                            sv.Cells[6, 4].Text = string.Empty;
                        }
                    }
                }

                // With formulas on, an edit in rows 9 to 18 recomputes caps in rows 33 and 29. The
                // rows that are summed lie in 23 to 32.
                if (tsbFormula.Checked)
                {
                    // Edits outside rows 9 to 18, including edits of rows 23 to 33, do not start
                    // the cap step.
                    if (e != null && e.Row >= 9 && e.Row <= 18)
                    {
                        // i walks columns 3, 4, 5 and 6, and each column is capped on its own.
                        for (int i = 3; i < 7; i++)
                        {


                            // The ten rows from 23 to 32 are summed for the current column i.
                            decimal cell6_16 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, i].Text)
                                                + OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, i].Text)
                                                + OD_DataConvert.GetDecimalFromCellText(sv.Cells[25, i].Text)
                                                + OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, i].Text)
                                                + OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, i].Text)
                                                + OD_DataConvert.GetDecimalFromCellText(sv.Cells[28, i].Text)
                                                + OD_DataConvert.GetDecimalFromCellText(sv.Cells[29, i].Text)
                                                + OD_DataConvert.GetDecimalFromCellText(sv.Cells[30, i].Text)
                                                + OD_DataConvert.GetDecimalFromCellText(sv.Cells[31, i].Text)
                                                + OD_DataConvert.GetDecimalFromCellText(sv.Cells[32, i].Text);

                            // The sum of rows 23 to 32 is multiplied by two thirds (as the decimal
                            // 0.6666666666666667) and rounded to 2 places, half away from zero.
                            // Row 33 then keeps the smaller of that figure and what it already
                            // holds. For example, a sum of 300.00 gives 200.00, and an entered
                            // 250.00 becomes 200.00.
                            decimal cell6_16_Less1 = Math.Round(cell6_16 * Convert.ToDecimal(0.6666666666666667), 2, MidpointRounding.AwayFromZero);
                            // This is the current row 33 value, the other operand of the minimum.
                            decimal cell6_17 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, i].Text);
                            // When the two are equal, the row 33 value is kept.
                            decimal cell6_16_Less = cell6_16_Less1 < cell6_17 ? cell6_16_Less1 : cell6_17;

                            // This writes back into row 33, which is also an input to the cap. So
                            // once the cap has lowered the value, a later bigger sum cannot raise
                            // it again. Row 33 only ever goes down here.
                            sv.Cells[33, i].Value = cell6_16_Less;

                            // The second sum covers only rows 23 to 28, a subset of the first sum.
                            decimal cell6_25 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, i].Text)
                                                + OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, i].Text)
                                                + OD_DataConvert.GetDecimalFromCellText(sv.Cells[25, i].Text)
                                                + OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, i].Text)
                                                + OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, i].Text)
                                                + OD_DataConvert.GetDecimalFromCellText(sv.Cells[28, i].Text);

                            // Rows 23 to 28 are summed and capped at 25%. For example, a sum of
                            // 1000.00 gives 250.00, and row 29 keeps whichever is smaller: 250.00
                            // or its own value.
                            decimal cell6_25_Less1 = Math.Round(cell6_25 * 0.25M, 2, MidpointRounding.AwayFromZero);
                            // The row 29 value is read before it is capped.
                            decimal cell6_26 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[29, i].Text);
                            // A row 29 value below the cap is kept as typed.
                            decimal cell6_25_Less = cell6_25_Less1 < cell6_26 ? cell6_25_Less1 : cell6_26;
                            // Row 29 belongs to the two-thirds sum above, and this step runs after
                            // it within the same column. So the row 33 cap in this pass used row
                            // 29 from before this cap, and it only sees the new value on the next
                            // change.
                            sv.Cells[29, i].Value = cell6_25_Less;

                        }
                    }
                }
            }

            // Sheet 40108020 sums columns 2 to 9 of the detail rows into the last row while
            // formulas are on.
            if ((int)fpSpread1.ActiveSheet.Tag == 40108020)//表 A108020 同本行2-等于：财务报表中的账载金额
            {
                // With formulas off, the last row keeps its typed totals.
                if (tsbFormula.Checked)
                {
                    // The variable names follow report columns, not grid columns. cell2_To_7_total
                    // sums grid column 2, cell8_total column 3, and so on up to cell14_total for
                    // column 9.
                    decimal cell2_To_7_total = 0M, cell8_total = 0M, cell9_total = 0M, cell10_total = 0M;
                    decimal cell11_total = 0M, cell12_total = 0M, cell13_total = 0M, cell14_total = 0M;
                    // The grand total goes in the last row. It sums columns 2 to 9 over every row
                    // from 6 up to but not including that row, and it only runs for an edit in
                    // that range.
                    if (e != null && e.Row >= 6 && e.Row < sv.RowCount - 1 && e.Column >= 2)
                    {
                        // For example, with RowCount 10, rows 6 to 8 are summed into row 9.
                        for (int i = 6; i < sv.RowCount - 1; i++)
                        {
                            cell2_To_7_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                            cell8_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                            cell9_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                            cell10_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                            cell11_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                            cell12_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                            cell13_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                            cell14_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                        }
                        // All eight columns of the last row are written together.
                        sv.Cells[sv.RowCount - 1, 2].Text = cell2_To_7_total.ToString();
                        sv.Cells[sv.RowCount - 1, 3].Text = cell8_total.ToString();
                        sv.Cells[sv.RowCount - 1, 4].Text = cell9_total.ToString();
                        sv.Cells[sv.RowCount - 1, 5].Text = cell10_total.ToString();
                        sv.Cells[sv.RowCount - 1, 6].Text = cell11_total.ToString();
                        sv.Cells[sv.RowCount - 1, 7].Text = cell12_total.ToString();
                        sv.Cells[sv.RowCount - 1, 8].Text = cell13_total.ToString();
                        sv.Cells[sv.RowCount - 1, 9].Text = cell14_total.ToString();
                    }
                }
            }
            //《企业所得税年度申报表附表一（2）》(A109000)【G2】
            if ((int)fpSpread1.ActiveSheet.Tag == 40109000)
            {
                // [13,2] is read on every change of this sheet, and this block does not check
                // tsbFormula.
                decimal cell13_Cell2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 2].Text);
                // Only edits above row 14 write the split, so edits of rows 14 to 16 themselves
                // are kept.
                if (e != null && e.Row < 14)
                {
                    // Row 13 is split 25%, 25% and 50% into rows 14, 15 and 16, each rounded on
                    // its own. For example, 1000.01 gives 250.00, 250.00 and 500.01, which adds
                    // back to 1000.01.
                    sv.Cells[14, 2].Text = Math.Round(cell13_Cell2 * 0.25M, 2, MidpointRounding.AwayFromZero).ToString();
                    // Row 15 uses the same 25% as row 14, computed again.
                    sv.Cells[15, 2].Text = Math.Round(cell13_Cell2 * 0.25M, 2, MidpointRounding.AwayFromZero).ToString();
                    // Each part is rounded on its own, so the parts need not add back exactly. For
                    // example, 1000.02 gives 250.01, 250.01 and 500.01.
                    sv.Cells[16, 2].Text = Math.Round(cell13_Cell2 * 0.5M, 2, MidpointRounding.AwayFromZero).ToString();
                }
            }
            //《企业所得税年度申报表附表十(1)》(A109010)【G2】
            if ((int)fpSpread1.ActiveSheet.Tag == 40109010)
            {
                #region 合计



                // Both steps below depend on tsbFormula.
                if (tsbFormula.Checked)
                {
                    // Only an edit of [5,0] writes the split.
                    if (e != null && e.Row == 5 && e.Column == 0)
                    {
                        // cell_A is the amount that is split.
                        decimal cell_A = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 0].Text);

                        // The same 25/25/50 split of [5,0] is written to columns 3, 5 and 7.
                        decimal sz_03 = Math.Round(cell_A * 0.25M, 2, MidpointRounding.AwayFromZero);
                        decimal sz_05 = Math.Round(cell_A * 0.25M, 2, MidpointRounding.AwayFromZero);
                        decimal sz_07 = Math.Round(cell_A * 0.5M, 2, MidpointRounding.AwayFromZero);
                        // For example, 2000 gives 500.00 in columns 3 and 5 and 1000.00 in column
                        // 7.
                        sv.Cells[5, 3].Text = sz_03.ToString();
                        sv.Cells[5, 5].Text = sz_05.ToString();
                        sv.Cells[5, 7].Text = sz_07.ToString();
                    }
                    // Edits from row 8 down in columns 3 to 6 recompute the ratio in column 6 for
                    // every row from 8 to the one before the last. A typed ratio in column 6 is
                    // replaced.
                    if (e != null && e.Row >= 8 && (e.Column >= 3 && e.Column <= 6))
                    {
                        // The totals are read from the last row before the per-row ratios are
                        // recomputed, so they must already hold the column sums. This block never
                        // recalculates them.
                        decimal cell3_total = OD_DataConvert.GetDecimalFromCellText(sv.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Text);
                        decimal cell4_total = OD_DataConvert.GetDecimalFromCellText(sv.Cells[fpSpread1.ActiveSheet.RowCount - 1, 4].Text);
                        decimal cell5_total = OD_DataConvert.GetDecimalFromCellText(sv.Cells[fpSpread1.ActiveSheet.RowCount - 1, 5].Text);
                        // i stops before the last row, which holds the totals and receives the
                        // summed ratio afterwards.
                        for (int i = 8; i < (fpSpread1.ActiveSheet.RowCount - 1); i++)
                        {
                            // Each factor starts at 0, so a row whose total is 0 contributes
                            // nothing for it.
                            decimal val1 = 0M;
                            decimal val2 = 0M;
                            decimal val3 = 0M;
                            // The row's own amounts are divided by the column totals read above.
                            decimal cell3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                            decimal cell4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                            decimal cell5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                            // A total of zero would throw DivideByZeroException in decimal
                            // division, so that factor counts as 0 instead.
                            if (cell3_total != 0)
                            {
                                // Each row's share of the column 3 total is weighted by 0.35, and
                                // columns 4 and 5 get weights 0.35 and 0.3. The weights add up to
                                // 1, so a row holding every total gets a ratio of 1. For example,
                                // with shares of 0.5, 0.2 and 0.1, the ratio is 0.175 + 0.07 +
                                // 0.03 = 0.275.
                                val1 = Math.Round((cell3 / cell3_total) * 0.35M, 10, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                val1 = 0;
                            }
                            if (cell4_total != 0)
                            {
                                // Column 4 uses the same weight as column 3, 0.35.
                                val2 = Math.Round((cell4 / cell4_total) * 0.35M, 10, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                val2 = 0;
                            }
                            if (cell5_total != 0)
                            {
                                // Column 5 carries the remaining weight, 0.3.
                                val3 = Math.Round((cell5 / cell5_total) * 0.3M, 10, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                val3 = 0;
                            }
                            // The ratio is clamped to 1. Each factor is rounded to 10 places, so
                            // the three can add up to slightly more than 1.
                            if ((val1 + val2 + val3) <= 1)
                            {
                                // The unclamped sum is written with the decimal's own scale, up to
                                // 10 decimal places. The clamp writes a fixed ten-place string.
                                fpSpread1.ActiveSheet.Cells[i, 6].Text = (val1 + val2 + val3).ToString();
                            }
                            else
                            {
                                // The clamp writes 1 with ten decimal places, the same precision
                                // as the factors.
                                fpSpread1.ActiveSheet.Cells[i, 6].Text = "1.0000000000";
                            }


                        }
                        // val_total is rebuilt from the cells on each call.
                        decimal val_total = 0M;
                        // This runs in a separate pass after every row ratio has been written. The
                        // total reads column 6 back from the cells.
                        for (int i = 8; i < (fpSpread1.ActiveSheet.RowCount - 1); i++)
                        {
                            // Column 6 is parsed back from text, so the total uses the values
                            // exactly as written above.
                            val_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                        }
                        // The sum of the already clamped row ratios can still pass 1 through
                        // rounding, so the total row is clamped the same way.
                        if (val_total <= 1)
                        {
                            // For example, row ratios of 0.6 and 0.3 give 0.9 in the total row.
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 6].Text = val_total.ToString();
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 6].Text = "1.0000000000";
                        }
                    }



                }
                #endregion
            }

            // For sheet 40000018 this block only fetches three row indexes and makes no cell
            // writes of its own.
            if ((int)fpSpread1.ActiveSheet.Tag == 40000018) //  (G108000)     
            {
                int i1 = GetZWCZBGBIndexZWRMC();
                int i2 = GetZWCZBGBIndexZQRMC();
                int i3 = GetZWCZBGBIndexZWCZFS();
            }

            // Sheet 40000019 fetches five section row indexes. i3, i4 and i5 bound the two totals
            // below.
            if ((int)fpSpread1.ActiveSheet.Tag == 40000019) //   (G108000)     
            {
                // The indexes are fetched on every change, whatever tsbFormula says.
                int i1 = GetGQSGBGBIndex1();
                int i2 = GetGQSGBGBIndex2();
                int i3 = GetGQSGBGBIndex3();
                int i4 = GetGQSGBGBIndex4();
                int i5 = GetGQSGBGBIndex5();
                // Both totals run only while formulas are on.
                if (tsbFormula.Checked)
                {

                    #region 一、股权转让

                    // An edit from row i3 through row i4 inclusive triggers the first total.
                    if (e != null && (e.Row >= i3 && e.Row <= i4))
                    {
                        // For example, with i3 = 5 and i4 = 12, rows 7 to 10 are summed into row
                        // 11.
                        decimal cell2_total = 0;
                        decimal cell3_total = 0;
                        // The detail rows start two rows below i3 and end before row i4 − 1, which
                        // receives their sum.
                        for (int i = i3 + 2; i < i4 - 1; i++)
                        {
                            // cell2_total sums grid column 3 and cell3_total sums grid column 4,
                            // one column to the right of their names.
                            cell2_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                            cell3_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                        }
                        // The total row i4 − 1 lies inside the trigger range, so an edit there is
                        // overwritten.
                        sv.Cells[i4 - 1, 3].Text = cell2_total.ToString();
                        sv.Cells[i4 - 1, 4].Text = cell3_total.ToString();
                    }

                    #endregion

                    #region 三、划转合计

                    // Edits from i5 + 5 through RowCount − 2 trigger the second total, a wider
                    // range than the rows summed.
                    if (e != null && (e.Row >= (i5 + 5) && e.Row <= (sv.RowCount - 2)))
                    {
                        // For example, with i5 = 20 and RowCount 40, rows 28 to 37 are summed into
                        // row 27.
                        decimal cell2_total = 0;
                        decimal cell3_total = 0;
                        decimal cell4_total = 0;
                        // The detail rows start at i5 + 8 and stop before the last two rows. Their
                        // totals go to row i5 + 7.
                        for (int i = i5 + 8; i < sv.RowCount - 2; i++)
                        {

                            // Three columns, 2 to 4, are summed for each detail row.
                            cell2_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                            cell3_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                            cell4_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);

                        }
                        // Row i5 + 7 receives the sums and lies inside the trigger range.
                        sv.Cells[i5 + 7, 2].Text = cell2_total.ToString();
                        sv.Cells[i5 + 7, 3].Text = cell3_total.ToString();
                        sv.Cells[i5 + 7, 4].Text = cell4_total.ToString();

                    }

                    #endregion

                }
            }

            // Sheet 40000020 fetches five section indexes and keeps several section totals while
            // formulas are on.
            if ((int)fpSpread1.ActiveSheet.Tag == 40000020) //   (G108000)     
            {
                // i1 to i5 are fetched on every change of this sheet.
                int i1 = GetZCSGBGBIndex1();
                int i2 = GetZCSGBGBIndex2();
                int i3 = GetZCSGBGBIndex3();
                int i4 = GetZCSGBGBIndex4();
                int i5 = GetZCSGBGBIndex5();
                if (tsbFormula.Checked)
                {

                    #region 一、存货

                    // Edits between i1 + 1 and i2 − 1 refresh the first section's total. That
                    // range includes the total row i2 − 1, so an edit there is overwritten by the
                    // sum.
                    if (e != null && (e.Row >= (i1 + 1) && e.Row < i2))
                    {
                        // For example, with i1 = 3 and i2 = 10, rows 5 to 8 are summed into row 9.
                        decimal cell1_total = 0;
                        decimal cell2_total = 0;
                        decimal cell3_total = 0;
                        decimal cell4_total = 0;
                        // Each section sums the detail rows between its header index and the row
                        // just above the next index, and writes to that row.
                        for (int i = i1 + 2; i < i2 - 1; i++)
                        {
                            cell1_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 1].Text);
                            cell2_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                            cell3_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                            cell4_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                        }
                        // All four columns, 1 to 4, of row i2 − 1 are written.
                        sv.Cells[i2 - 1, 1].Text = cell1_total.ToString();
                        sv.Cells[i2 - 1, 2].Text = cell2_total.ToString();
                        sv.Cells[i2 - 1, 3].Text = cell3_total.ToString();
                        sv.Cells[i2 - 1, 4].Text = cell4_total.ToString();
                    }

                    // This section totals only columns 2 and 4.
                    if (e != null && (e.Row >= (i2 + 1) && e.Row < i3))
                    {
                        // For example, with i2 = 10 and i3 = 16, rows 12 to 14 feed row 15.
                        decimal cell2_total = 0;
                        decimal cell4_total = 0;
                        for (int i = i2 + 2; i < i3 - 1; i++)
                        {
                            cell2_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                            cell4_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                        }
                        // Columns 1 and 3 of row i3 − 1 are not touched.
                        sv.Cells[i3 - 1, 2].Text = cell2_total.ToString();
                        sv.Cells[i3 - 1, 4].Text = cell4_total.ToString();
                    }

                    // Edits between i4 + 1 and i5 − 1 refresh the total in row i5 − 1.
                    if (e != null && (e.Row >= (i4 + 1) && e.Row < i5))
                    {
                        // For example, with i4 = 30 and i5 = 36, rows 31 to 34 are summed into row
                        // 35.
                        decimal cell1_total = 0;
                        decimal cell2_total = 0;
                        decimal cell3_total = 0;
                        decimal cell4_total = 0;
                        // This section starts at i4 + 1, one row earlier than the other sections.
                        for (int i = i4 + 1; i < i5 - 1; i++)
                        {
                            cell1_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 1].Text);
                            cell2_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                            cell3_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                            cell4_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                        }
                        // Row i5 − 1 is read by the next block in the same call.
                        sv.Cells[i5 - 1, 1].Text = cell1_total.ToString();
                        sv.Cells[i5 - 1, 2].Text = cell2_total.ToString();
                        sv.Cells[i5 - 1, 3].Text = cell3_total.ToString();
                        sv.Cells[i5 - 1, 4].Text = cell4_total.ToString();
                    }

                    // Any edit from row i3 + 2 to i5 − 1 refreshes row i3 + 5.
                    if (e != null && (e.Row >= (i3 + 2) && e.Row < i5))
                    {
                        // For example, column 1 values of 100, 200 and 50 in rows i3 + 6, i3 + 7
                        // and i5 − 1 give 350 in row i3 + 5.
                        decimal cell1_cell6_cell8_total = 0;
                        decimal cell2_cell7_total = 0;
                        decimal cell3_total = 0;
                        decimal cell4_total = 0;
                        // Row i3 + 5 combines rows i3 + 6, i3 + 7 and the i5 − 1 total computed
                        // above. That total must be refreshed first, which the order of these
                        // blocks ensures.
                        cell1_cell6_cell8_total = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i3 + 6, 1].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i3 + 7, 1].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i5 - 1, 1].Text);
                        cell2_cell7_total = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i3 + 6, 2].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i3 + 7, 2].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i5 - 1, 2].Text);
                        cell3_total = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i3 + 6, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i3 + 7, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i5 - 1, 3].Text);
                        cell4_total = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i3 + 6, 4].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i3 + 7, 4].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i5 - 1, 4].Text);
                        // All four columns of row i3 + 5 are rewritten together.
                        sv.Cells[i3 + 5, 1].Text = cell1_cell6_cell8_total.ToString();
                        sv.Cells[i3 + 5, 2].Text = cell2_cell7_total.ToString();
                        sv.Cells[i3 + 5, 3].Text = cell3_total.ToString();
                        sv.Cells[i3 + 5, 4].Text = cell4_total.ToString();
                    }

                    // Edits from i5 + 1 up to RowCount − 4 trigger this total, including the total
                    // row itself.
                    if (e != null && (e.Row >= (i5 + 1) && e.Row < (sv.RowCount - 3)))
                    {
                        // cell1_total sums grid column 2 here, despite its name.
                        decimal cell1_total = 0;
                        decimal cell2_total = 0;
                        decimal cell3_total = 0;
                        decimal cell4_total = 0;
                        // This section totals columns 2 and 4 into row RowCount − 4, the first row
                        // after the summed range.
                        for (int i = i5 + 2; i < sv.RowCount - 4; i++)
                        {

                            // Only columns 2 and 4 are read for each row.
                            cell1_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                            cell4_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);

                        }
                        // For example, with i5 = 36 and RowCount 45, rows 38 to 40 feed row 41.
                        sv.Cells[sv.RowCount - 4, 2].Text = cell1_total.ToString();
                        sv.Cells[sv.RowCount - 4, 4].Text = cell4_total.ToString();

                    }

                    #endregion

                }
            }

            // For sheet 40000021 this block only fetches four row indexes and makes no cell writes
            // of its own.
            if ((int)fpSpread1.ActiveSheet.Tag == 40000021) //   (G108000)     
            {
                int i1 = GetQYHBBGBIndex1();
                int i2 = GetQYHBBGBIndex2();
                int i3 = GetQYHBBGBIndex3();
                int i4 = GetQYHBBGBIndex4();
            }

            // Sheet 40000022 likewise only fetches four indexes here.
            if ((int)fpSpread1.ActiveSheet.Tag == 40000022) //   (G108000)     
            {
                int i1 = GetQYFLBGBIndex1();
                int i2 = GetQYFLBGBIndex2();
                int i3 = GetQYFLBGBIndex3();
                int i4 = GetQYFLBGBIndex4();
            }

            // Sheet 40000023 sums columns 5 to 8 of its detail rows into the last row while
            // formulas are on.
            if ((int)fpSpread1.ActiveSheet.Tag == 40000023) // 一、综合(G108000)  
            {
                // With formulas off, the last row keeps its typed values.
                if (tsbFormula.Checked)
                {

                    // The last row is outside the trigger range, so editing it leaves it as typed.
                    if (e != null && (e.Row >= 4 && e.Row < (sv.RowCount - 1)))
                    {
                        // For example, with RowCount 12, rows 4 to 10 are summed into row 11.
                        decimal cell5_total = 0;
                        decimal cell6_total = 0;
                        decimal cell7_total = 0;
                        decimal cell8_total = 0;
                        // Rows 4 to the last row minus one are summed into the last row for
                        // columns 5 to 8.
                        for (int i = 4; i < sv.RowCount - 1; i++)
                        {

                            cell5_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                            cell6_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                            cell7_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                            cell8_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                        }
                        // The four totals are written to the last row.
                        sv.Cells[sv.RowCount - 1, 5].Text = cell5_total.ToString();
                        sv.Cells[sv.RowCount - 1, 6].Text = cell6_total.ToString();
                        sv.Cells[sv.RowCount - 1, 7].Text = cell7_total.ToString();
                        sv.Cells[sv.RowCount - 1, 8].Text = cell8_total.ToString();

                    }
                }
            }

            // Sheet 40000024 keeps a total of columns 4 and 6 and locks cells according to the
            // relation chosen in [8,2].
            if ((int)fpSpread1.ActiveSheet.Tag == 40000024) // 二、股权(G108000)  
            {

                // i2 marks the row after the detail total, which sits at i2 − 1.
                int i1 = GetJMQYZCHZTSXSWCLSBBIndexHZSFGXW2();
                int i2 = GetJMQYZCHZTSXSWCLSBBIndexHCF();
                int i3 = GetJMQYZCHZTSXSWCLSBBIndexHRF();
                if (tsbFormula.Checked)
                {
                    #region

                    // Edits from row 13 up to i2 − 1 refresh the total in row i2 − 1 for columns 4
                    // and 6.
                    if (e != null && (e.Row >= 13 && e.Row < i2))
                    {
                        // For example, with i2 = 20, rows 14 to 18 are summed into row 19.
                        decimal cell4_total = 0;
                        decimal cell6_total = 0;
                        // The detail rows run from 14 to just above the i2 − 1 total row.
                        for (int i = 14; i < i2 - 1; i++)
                        {

                            cell4_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                            cell6_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);

                        }
                        // Columns 3, 5 and 7 of the total row are not written.
                        sv.Cells[i2 - 1, 4].Text = cell4_total.ToString();
                        sv.Cells[i2 - 1, 6].Text = cell6_total.ToString();
                    }
                    #endregion

                }

                //判断10和11厚不可使用如果 关系：1厚都不可使用
                if (e.Row == 8 && e.Column == 2 && e != null)
                {


                    // A value of 0 locks and clears columns 3 to 7 of the detail rows and their
                    // total row, and unlocks [10,4] and [11,4]. A value of 1 does the opposite,
                    // except that it does not clear the detail cells.
                    if (Convert.ToInt32(sv.Cells[e.Row, e.Column].Value) == 0)
                    {

                        // The cleared range matches the rows summed above, 14 to i2 − 2, so their
                        // total row is cleared too. This lock step runs whatever tsbFormula says.
                        for (int i = 14; i < i2 - 1; i++)
                        {

                            // Each cell is locked and then emptied, so the user cannot type into
                            // it again until relation 1 unlocks it.
                            sv.Cells[i, 3].Locked = true;
                            sv.Cells[i, 3].Text = "";
                            sv.Cells[i, 4].Locked = true;
                            sv.Cells[i, 4].Text = "";
                            sv.Cells[i, 5].Locked = true;
                            sv.Cells[i, 5].Text = "";
                            sv.Cells[i, 6].Locked = true;
                            sv.Cells[i, 6].Text = "";
                            sv.Cells[i, 7].Locked = true;
                            sv.Cells[i, 7].Text = "";
                        }
                        // Only columns 4 and 6 of the total row are touched, the two columns the
                        // sum block writes.
                        sv.Cells[i2 - 1, 4].Locked = true;
                        sv.Cells[i2 - 1, 4].Text = "";
                        sv.Cells[i2 - 1, 6].Locked = true;
                        sv.Cells[i2 - 1, 6].Text = "";
                        // Rows 10 and 11 of column 4 become editable in exchange for the locked
                        // detail rows.
                        sv.Cells[10, 4].Locked = false;
                        sv.Cells[11, 4].Locked = false;


                        // The message appears after the cells are already changed.
                        MessageEx.ShowInfoMsg("划转双方关系,选择了“关系1：100%直接控制的母子公司”“划转双方为关系2时填报”部分，锁定不可填写");
                    }
                    else if(Convert.ToInt32(sv.Cells[e.Row, e.Column].Value) == 1)
                    {
                        // For 1, [10,4] and [11,4] are cleared as well as locked. Values other
                        // than 0 and 1 match neither test and leave the locks as they were.
                        sv.Cells[10, 4].Locked = true;
                        sv.Cells[10, 4].Text = "";
                        sv.Cells[11, 4].Locked = true;
                        sv.Cells[11, 4].Text = "";
                        // The detail rows become editable again but keep any text they had.
                        for (int i = 14; i < i2 - 1; i++)
                        {

                            sv.Cells[i, 3].Locked = false;
                            
                            sv.Cells[i, 4].Locked = false;
                            
                            sv.Cells[i, 5].Locked = false;
                            
                            sv.Cells[i, 6].Locked = false;
                        
                            sv.Cells[i, 7].Locked = false;
                        }
                        // Both total cells of row i2 − 1 are unlocked alongside the detail rows.
                        sv.Cells[i2 - 1, 4].Locked = false;
                        sv.Cells[i2 - 1, 6].Locked = false;

                        // The message follows the lock changes, as in the 0 branch.
                        MessageEx.ShowInfoMsg("划转双方关系,选择了“关系2：受同一或相同多家居民企业100%直接控制”“划转双方为关系1时填报”部分，锁定不可填写");
                    }
                    
                }
            }

            // Sheet 40000025 sums eight chosen columns of its detail rows into row RowCount − 3
            // while formulas are on.
            if ((int)fpSpread1.ActiveSheet.Tag == 40000025) //《企业重组及递延纳税事项纳税调整表 （G108000）
            {
                if (tsbFormula.Checked)
                {

                    // Edits from row 6 to RowCount − 4 refresh the totals. The total row RowCount
                    // − 3 is outside that range.
                    if (e != null && (e.Row >= 6 && e.Row < (sv.RowCount - 3)))
                    {
                        // For example, with RowCount 20, rows 6 to 16 are summed into row 17.
                        decimal cell5_total = 0;
                        decimal cell6_total = 0;
                        decimal cell7_total = 0;
                        decimal cell9_total = 0;
                        decimal cell10_total = 0;
                        decimal cell13_total = 0;
                        decimal cell18_total = 0;
                        decimal cell19_total = 0;
                        // Rows from 6 up to three rows before the end are summed into row RowCount
                        // − 3 for the listed columns only.
                        for (int i = 6; i < sv.RowCount - 3; i++)
                        {

                            // Columns 8, 11, 12 and 14 to 17 are neither summed nor written.
                            cell5_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                            cell6_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                            cell7_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                            cell9_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                            cell10_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);
                            cell13_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 13].Text);
                            cell18_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text);
                            cell19_total += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 19].Text);
                        }
                        // The two rows after RowCount − 3 are left unchanged by this block.
                        sv.Cells[sv.RowCount - 3, 5].Text = cell5_total.ToString();
                        sv.Cells[sv.RowCount - 3, 6].Text = cell6_total.ToString();
                        sv.Cells[sv.RowCount - 3, 7].Text = cell7_total.ToString();
                        sv.Cells[sv.RowCount - 3, 9].Text = cell9_total.ToString();
                        sv.Cells[sv.RowCount - 3, 10].Text = cell10_total.ToString();
                        sv.Cells[sv.RowCount - 3, 13].Text = cell13_total.ToString();
                        sv.Cells[sv.RowCount - 3, 18].Text = cell18_total.ToString();
                        sv.Cells[sv.RowCount - 3, 19].Text = cell19_total.ToString();
                    }
                }
            }
        }

    }
}
