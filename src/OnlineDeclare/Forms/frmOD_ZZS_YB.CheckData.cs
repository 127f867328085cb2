/*
 * Validates one FarPoint sheet of the VAT declaration form before it is saved, using the integer
 * in the sheet's Tag to pick which rules apply. Check_Data first commits any cell still being
 * edited, then runs the rules for that tag in order. The first broken rule shows a message and
 * returns false; if none fails it returns true. Cell text becomes decimals through
 * OD_DataConvert.GetDecimalFromCellText, format rules are handed to FP_Str_Check, and required
 * cells to FpSOperater.IsCellEmpty. Part of the Tag 100 checks runs only while the tsbFormula
 * button is checked, and the Tag 114 checks depend on the row split returned by
 * GetJmmxbRg2RowStart.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.TaxService.ClassLib;
using FP_Str_Check = Pelbevio.eTax.TaxService.ClassLib.FP_Str_Check;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 增值税的申报窗体
    /// </summary>
    public partial class frmOD_ZZS_YB : Form, Common.Interface.IFormState, OnlineDeclare.ClassLib.IOD_SB_DeclareState, Common.Interface.IFinalGetData
    {



        #region//数据检查
        /// <summary>
        /// 数据检查
        /// </summary>
        /// <param name="sv">FarPoint.Win.Spread.SheetView</param>
        /// <returns></returns>
        private bool Check_Data(FarPoint.Win.Spread.SheetView sv)
        {
            // Ends edit mode so the value being typed is committed to the cell's Text before the
            // checks read it; without this, the last edited cell would be validated with its old
            // content.
            fpSpread1.StopCellEditing();

            // The checks in this block run only while the tsbFormula toolbar button is checked;
            // when it is unchecked, sheet 100 goes straight to the row 42 checks further down.
            if (tsbFormula.Checked)
            {
                // Each branch unboxes sv.Tag to int, so every sheet passed in must carry a boxed
                // int tag; a null or non-int Tag throws here instead of returning false.
                if ((int)sv.Tag == 100)//增值税附表1
                {
                    //一般计税方法计税
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 3].Text) >= 0 )
                    {
                        // In column 3, row 9 must be at least row 10 plus row 11, but only when
                        // row 9 is non-negative; e.g. row 9 = 100 with rows 10 and 11 at 60 and 50
                        // gives 100 < 110 and fails, while a negative row 9 skips the rule.
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 3].Text)
                            < OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 3].Text))
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n一般货物、劳务和应税服务：第1行数据应大于等于2行+3行");
                            return false;
                        }
                    }
                    
                    // Same rule as above, applied to column 5, which the message names as the
                    // immediate-levy-and-refund column.
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 5].Text) >= 0)
                    {
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 5].Text) < OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 5].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 5].Text))
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n即征即退货物、劳务和应税服务：第1行数据应大于等于2行+3行");
                            return false;
                        }
                    }
                    
                    // Walks columns 3 to 6 (i + 3 for i = 0..3); in each, row 31 may not exceed
                    // row 27 plus row 29. Example: column 4 with 500 and 200 in rows 27 and 29
                    // allows at most 700 in row 31, so 800 fails. The message quotes the rule by
                    // main-table line numbers, not grid rows.
                    for (int i = 0; i < 4; i++)
                    {
                        decimal decRes = OD_DataConvert.GetDecimalFromCellText(sv.Cells[31, i + 3].Text);//期末余额
                        decimal decVal = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, i + 3].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[29, i + 3].Text);
                        if (decRes > decVal)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：数据应符合以下规则：\r\n  主表第23行≤主表第19行+第21行");
                            return false;
                        }
                    }
                }
            }
            // Declared outside the tag test so both column checks for sheet 100 below can reuse
            // them; these checks run whether or not tsbFormula is checked.
            decimal tempValue, tempValueShou;
            if ((int)sv.Tag == 100)//增值税附表1
            {
                tempValue = OD_DataConvert.GetDecimalFromCellText(sv.Cells[42, 3].Text);
                // Row 42 column 3 must equal row 32 minus rows 36 and 37, compared only when that
                // difference is non-negative; e.g. 1000 - 200 - 300 = 500 requires 500 in row 42,
                // while a result of -50 skips the comparison entirely.
                tempValueShou = OD_DataConvert.GetDecimalFromCellText(sv.Cells[32, 3].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, 3].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[37, 3].Text);
                if (tempValueShou >= 0 && tempValue != tempValueShou)
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "本表数据应符合以下规则：\r\n  主表一般34行一般货物本月应=本表24-28-29行");
                    return false;
                }


                // Same equality for column 5: row 42 must equal row 32 - row 36 - row 37 whenever
                // that difference is zero or more.
                tempValue = OD_DataConvert.GetDecimalFromCellText(sv.Cells[42, 5].Text);
                tempValueShou = OD_DataConvert.GetDecimalFromCellText(sv.Cells[32, 5].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, 5].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[37, 5].Text);
                if (tempValueShou >= 0 && tempValue != tempValueShou)
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "本表数据应符合以下规则：\r\n  主表一般34行即征即退本月应=本表24-28-29行");
                    return false;
                }
            }
            string strName;
            decimal accountZM;
            decimal accountJZ;
            if ((int)sv.Tag == 101)//增值税附表2
            {
                for (int intRow = 7; intRow <= 28; intRow++)
                {
                    strName = sv.Cells[intRow, 3].Text.Trim();
                    accountZM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[intRow, 12].Text);
                    accountJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[intRow, 13].Text);
                }
            }
            if ((int)sv.Tag == 102)//增值税附表2
            {
                // For columns 5 to 7, row 7 may not exceed row 47. On failure the method writes
                // "0.00" into row 46 of that column before returning false, so this check changes
                // the sheet as well as refusing the save.
                for (int intCol = 5; intCol <= 7; intCol++)
                {
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, intCol].Text) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[47, intCol].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n第35行数据应大于等于第2行。");
                        sv.Cells[46, intCol].Text = "0.00";
                        return false;
                    }
                }
                // Sums rows 6 and 9 in columns 5, 6 and 7; the column 6 and column 7 sums are the
                // upper bounds used below for rows 15 and 16, which the messages call the amount
                // and tax columns.
                decimal accountRZPZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 5].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 5].Text);
                decimal accountRZPZSei = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 6].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 6].Text);
                decimal accountRZPZSe = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 7].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 7].Text);
                decimal accountRZPZMX1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 5].Text);
                decimal accountRZPZMX2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 6].Text);
                decimal accountRZPZMX3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 7].Text);
                decimal account114 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 6].Text);
                decimal account115 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 7].Text);
                decimal accountHJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 5].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 5].Text);
                decimal accountHJ2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 6].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 6].Text);
                decimal accountHJ3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 7].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 7].Text);
                decimal account12 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 7].Text);
                decimal account13 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 7].Text);
                decimal account14 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 7].Text);
                decimal account15 = Math.Round(0.09m * account13 + 0.09m * account14, 2, MidpointRounding.AwayFromZero);
                if (account12 != account15)
                {
                }
                // Row 15 column 6 must lie between 0 and the column 6 sum of rows 6 and 9; e.g.
                // 1000 and 200 there allow 0 to 1200, so 1300 or -1 fails.
                if (accountRZPZMX2 < 0 || accountRZPZMX2 > accountRZPZSei)
                {
                    MessageEx.ShowWarnMsg("增值税附表二数据应符合以下规则：\r\n“金额”列：0.00≤第9行≤(第1+4行)");
                    return false;
                }
                // Row 15 column 7 must lie between 0 and the column 7 sum of rows 6 and 9.
                if (accountRZPZMX3 < 0 || accountRZPZMX3 > accountRZPZSe)
                {
                    MessageEx.ShowWarnMsg("增值税附表二数据应符合以下规则：\r\n“税额”列：0.00≤第9行≤(第1+4行)");
                    return false;
                }
                // Row 16 columns 6 and 7 get the same range checks as row 15, each against its own
                // column's rows 6 + 9 bound.
                if (account114 < 0 || account114 > accountRZPZSei)
                {
                    MessageEx.ShowWarnMsg("增值税附表二第10行“（四）本期用于抵扣的旅客运输服务扣税凭证”“金额”栏应>=0且<= 第1+4行");
                    return false;
                }
                if (account115 < 0 || account115 > accountRZPZSe)
                {
                    MessageEx.ShowWarnMsg("增值税附表二第10行“（四）本期用于抵扣的旅客运输服务扣税凭证”“税额”栏应>=0且<= 第1+4行");
                    return false;
                }
                // Rows 15 and 16 of column 7 together must not exceed the rows 6 + 9 tax sum; e.g.
                // a bound of 300 with 200 and 150 gives 350 and fails even though each row passed
                // its own range check above.
                if (accountHJ3 > accountRZPZSe)
                {
                    MessageEx.ShowWarnMsg("增值税附表二第9行+第10行税额之和应<=（第1行+第4行）税额之和。");
                    return false;
                }
            }
            if ((int)sv.Tag == 103) //增值税附表3
            {
                // Checks grid rows 7 to 12 (intRow + 6): column 6 must be no greater than column 2
                // and no greater than column 5. The message reports intRow 1 to 6, not the grid
                // row.
                for (int intRow = 1; intRow <= 6; intRow++)
                {
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[intRow + 6, 6].Text) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[intRow + 6, 2].Text)
                        || OD_DataConvert.GetDecimalFromCellText(sv.Cells[intRow + 6, 6].Text) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[intRow + 6, 5].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n" + intRow + "行5列数据填写有误，第5列应<=第1列且第5列应<=第4列，不能保存");
                        return false;
                    }
                }
            }
            if ((int)sv.Tag == 104)//增值税附表4
            {
                // Grid rows 7 and 8: column 5 may not exceed column 4; the message numbers them 1
                // and 2.
                for (int intRow = 1; intRow <= 2; intRow++)
                {
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[intRow + 6, 5].Text) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[intRow + 6, 4].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n" + intRow + "行4列数据填写有误第4列应<=第3列，不能保存");
                        return false;
                    }
                }
                // Grid rows 15 to 17 (intRow + 9): when column 5 is negative, column 6 must be
                // exactly zero; a zero or positive column 5 places no limit on column 6. The
                // message reports 6 to 8.
                for (int intRow = 6; intRow <= 8; intRow++)
                {
                    decimal a = OD_DataConvert.GetDecimalFromCellText(sv.Cells[intRow + 9, 5].Text.Trim());
                    decimal b = OD_DataConvert.GetDecimalFromCellText(sv.Cells[intRow + 9, 6].Text);
                    if (a < 0 && b != 0)
                    {
                        MessageEx.ShowInfoMsg("附表四第" + intRow + "行4列<0时第5列应=0，保存失败");
                        return false;
                    }
                }
            }
            if ((int)sv.Tag == 110)//增值税附表7
            {
            }
            if ((int)sv.Tag == 115)//增值税附表10
            {
            }
            if ((int)sv.Tag == 124)//增值税附表12
            {
                // Taxpayer ID in column 0, invoice code in column 3 and invoice number in column 4
                // go to FP_Str_Check starting at row 4, with sv.RowCount - 5 as the last argument;
                // the first helper that returns false stops the save with a message naming that
                // field.
                if (!FP_Str_Check.IsFitRule(sv, 4, 0, sv.RowCount - 5))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n纳税人识别号有不符合验证规则的。");
                    return false;
                }
                if (!FP_Str_Check.IsFitFPDM(sv, 4, 3, sv.RowCount - 5))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n发票代码有不符合验证规则的。");
                    return false;
                }
                if (!FP_Str_Check.IsFitFPHM(sv, 4, 4, sv.RowCount - 5))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n发票号码有不符合验证规则的。");
                    return false;
                }
            }
            if ((int)sv.Tag == 107)//增值税附表5
            {
                // Row 41 must have equal values in columns 3 and 8 and in columns 4 and 9; either
                // mismatch gives the same combined message.
                if (!(OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, 3].Text) == OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, 8].Text))
                    || !(OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, 4].Text) == OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, 9].Text)))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n29行期末数不等于58行期末数，29行期初数不等于58行期初数");
                    return false;
                }
            }

            if ((int)sv.Tag == 108)//增值税附表6
            {
                // The save is refused when FpSOperater.IsCellEmpty returns false for column 0 from
                // row 8 with sv.RowCount - 10; the message reports the oil-product model as
                // missing.
                if (!FpSOperater.IsCellEmpty(sv, 8, 0, sv.RowCount - 10))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n有必填项没有填写数据:油品型号，不能保存！");
                    return false;
                }
            }

            if ((int)sv.Tag == 109)//增值税附表8
            {
                // Same required-cell test on column 1 from row 5 with sv.RowCount - 6; the message
                // reports the invoice type as missing.
                if (!FpSOperater.IsCellEmpty(sv, 5, 1, sv.RowCount - 6))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n有必填项没有填写数据:发票种类，不能保存！");
                    return false;
                }
                // Covers rows 5 to RowCount - 2, leaving out the last row. Only rows whose column
                // 1 text is exactly "联运" have their ID (column 6), invoice code (column 2) and
                // invoice number (column 3) checked, one row at a time with a count of 1.
                for (int intRow = 5; intRow < sv.RowCount - 1; intRow++)
                {
                    if (sv.Cells[intRow, 1].Text == "联运")
                    {
                        if (!FP_Str_Check.IsFitRule(sv, intRow, 6, 1))
                        {
                            MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n纳税人识别号有不符合验证规则的。");
                            return false;
                        }
                        if (!FP_Str_Check.IsFitFPDM(sv, intRow, 2, 1))
                        {
                            MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n发票代码有不符合验证规则的。");
                            return false;
                        }
                        if (!FP_Str_Check.IsFitFPHM(sv, intRow, 3, 1))
                        {
                            MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n发票号码有不符合验证规则的。");
                            return false;
                        }
                    }
                }
            }

            if ((int)sv.Tag == 114)//增值税减免税申报明细表
            {
                // The value from GetJmmxbRg2RowStart splits the sheet for every check below: rows
                // 6 to intPageCount - 1 are the reduction section with row 6 as its total, and
                // rows from intPageCount + 3 are the exemption section with intPageCount + 3 as
                // its total.
                int intPageCount = GetJmmxbRg2RowStart(sv);
                // With intPageCount 8 and 15 rows in all, each section has a single item row: 7
                // for reductions and 14 (8 + 6) for exemptions. A blank code in column 0 of either
                // row is allowed only when every value from column 3 onward in that row is zero.
                if (intPageCount == 8 && sv.Rows.Count - intPageCount == 7)
                {
                    string strValue1 = sv.Cells[7, 0].Text.Trim();
                    string strValue2 = sv.Cells[14, 0].Text.Trim();
                    if (string.IsNullOrEmpty(strValue1))
                    {
                        for (int i = 3; i < sv.Columns.Count; i++)
                        {
                            decimal Value = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, i].Text);
                            if (Value != 0.00m)
                            {
                                MessageEx.ShowWarnMsg("当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                return false;
                            }
                        }
                    }
                    if (string.IsNullOrEmpty(strValue2))
                    {
                        for (int i = 3; i < sv.Columns.Count; i++)
                        {
                            decimal Value = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, i].Text);
                            if (Value != 0.00m)
                            {
                                MessageEx.ShowWarnMsg("当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                return false;
                            }
                        }
                    }
                }
                // Runs when intPageCount is at least 8 or more than 7 rows follow it, so the
                // single-row layout handled above also passes through here.
                if (intPageCount >= 8 || sv.Rows.Count - intPageCount > 7)
                {
                    string strValue1 = "";
                    string strValue2 = "";
                    // Reduction item rows 7 to intPageCount - 1: a blank code in column 0 fails at
                    // once when there are several item rows; with one item row (intPageCount 8) it
                    // fails only if some value from column 3 onward in row 7 is non-zero.
                    for (int i = 7; i < intPageCount; i++)
                    {
                        strValue1 = sv.Cells[i, 0].Text.Trim();
                        if (string.IsNullOrEmpty(strValue1))
                        {
                            if (intPageCount == 8)
                            {
                                for (int j = 3; j < sv.Columns.Count; j++)
                                {
                                    decimal Value = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, j].Text);
                                    if (Value != 0.00m)
                                    {
                                        MessageEx.ShowWarnMsg("当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                MessageEx.ShowWarnMsg("当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                return false;
                            }
                        }
                    }
                    // Exemption item rows from intPageCount + 6: same code rule. When RowCount -
                    // intPageCount is 7 there is one item row, and the value check reads the last
                    // row of the sheet, RowCount - 1.
                    for (int i = intPageCount + 6; i < sv.Rows.Count; i++)
                    {
                        strValue2 = sv.Cells[i, 0].Text.Trim();
                        if (string.IsNullOrEmpty(strValue2))
                        {
                            if (sv.RowCount - intPageCount == 7)
                            {
                                for (int j = 3; j < sv.Columns.Count; j++)
                                {
                                    decimal Value = OD_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 1, j].Text);
                                    if (Value != 0.00m)
                                    {
                                        MessageEx.ShowWarnMsg("当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                MessageEx.ShowWarnMsg("当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                return false;
                            }
                        }
                    }
                    //免税项目：扣除后免税销售额 = 免征增值税项目销售额 - 本期实际扣除金额
                    for (int i = intPageCount + 4; i < sv.RowCount; i++)
                    {
                        // Rows from intPageCount + 4 with "--" in column 4 are skipped; in the
                        // others column 5 must equal column 3 minus column 4, e.g. 1000 - 150
                        // requires 850. The message reports i - 12 as the row number.
                        if (sv.Cells[i, 4].Text == "--")
                        {
                            continue;
                        }
                        decimal decKCHXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                        decimal decMZXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                        decimal decSJKCJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                        if (decKCHXSE != decMZXSE - decSJKCJE)
                        {
                            MessageEx.ShowWarnMsg("免税项目第" + (i - 12) + "行扣除后免税销售额等于免征增值税项目销售额 - 免税销售额扣除项目本期实际扣除金额");
                            return false;
                        }
                    }
                    // The row at intPageCount + 5 may not show more in column 3 than the row at
                    // intPageCount + 4; e.g. 300 against 200 fails.
                    decimal decCKMSXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[intPageCount + 4, 3].Text);
                    decimal decKJFWXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[intPageCount + 5, 3].Text);
                    if (decCKMSXSE < decKJFWXSE)
                    {
                        MessageEx.ShowWarnMsg("免税项目跨境服务免征增值税项目销售额必须小于等于出口免税免征增值税项目销售额");
                        return false;
                    }
                    // Starts at the exemption total row (intPageCount + 3): in each row column 6
                    // may not exceed column 5. The message reports i - 10.
                    for (int i = intPageCount + 3; i < sv.RowCount; i++)
                    {
                        decimal decJXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                        decimal decKCHXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                        if (decJXSE > decKCHXSE)
                        {
                            MessageEx.ShowWarnMsg("免税项目第" + (i - 10) + "行免税销售额对应的进项税额必须小于等于扣除后免税销售额");
                            return false;
                        }
                    }
                    for (int i = intPageCount + 6; i < sv.RowCount; i++)
                    {
                        decimal decKCHXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                        decimal decJXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                        decimal decMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                        // Upper bound for column 7 is column 5 × 0.16 rounded to 2 places away
                        // from zero, minus column 6; e.g. 1000.03 × 0.16 = 160.0048 rounds to
                        // 160.00, and with 40 in column 6 the bound is 120.00. Rows with column 5
                        // at zero or below skip both checks.
                        decimal decMSEMax = Math.Round(decKCHXSE * 0.16m, 2, MidpointRounding.AwayFromZero) - decJXSE;
                        // A positive column 5 requires column 7 above zero as well as within the
                        // bound computed above.
                        if (decKCHXSE > 0 && decMSE <= 0)
                        {
                            MessageEx.ShowWarnMsg("免税项目第" + (i - 10) + "行应满足条件第3列(扣除后免税销售额)>0时，第5列应>0，请修改数据重新保存");
                            return false;
                        }
                        if (decKCHXSE > 0 && decMSE > decMSEMax)
                        {
                            MessageEx.ShowWarnMsg("免税项目第" + (i - 10) + "行应满足条件第3列(扣除后免税销售额)>0时，第5列≤第3列×适用税率-第4列，请修改数据重新保存");
                            return false;
                        }
                    }
                    //减税项目：本期应抵减税额 = 期初余额 + 本期发生额
                    for (int i = 0; i < intPageCount - 6; i++)
                    {
                        // Reduction rows 6 to intPageCount - 1, total row included: column 5 must
                        // equal column 3 plus column 4; e.g. 200 + 50 requires 250. The message
                        // reports i + 1.
                        decimal decQCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 3].Text);
                        decimal decBQFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 4].Text);
                        decimal decYDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text);
                        if (decYDJSE != decQCYE + decBQFSE)
                        {
                            MessageEx.ShowWarnMsg("减税项目第" + (i + 1) + "行本期应抵减税额等于期初余额+本期发生额");
                            return false;
                        }
                    }
                    for (int i = 0; i < intPageCount - 6; i++)
                    {
                        // Same rows: column 6 may not exceed column 5; e.g. 260 against 250 fails.
                        decimal decSJDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text);
                        decimal decYDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text);
                        if (decSJDJSE > decYDJSE)
                        {
                            MessageEx.ShowWarnMsg("减税项目第" + (i + 1) + "行本期实际抵减税额必须大于等于0，且小于等于本期应抵减税额");
                            return false;
                        }
                    }
                    // Same rows addressed directly by grid index: column 7 must equal column 5
                    // minus column 6, e.g. 250 - 100 requires 150. The message reports i - 5.
                    for (int i = 6; i < intPageCount; i++)
                    {
                        decimal decYDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                        decimal decSJDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                        decimal decQMYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                        if (decQMYE != decYDJSE - decSJDJSE)
                        {
                            MessageEx.ShowWarnMsg("减税项目第" + (i - 5) + "行期末余额应等于本期应抵减税额-本期实际抵减税额");
                            return false;
                        }
                    }
                    // SFCF is reached only after every arithmetic rule above has passed; when it
                    // returns true the save is refused without a message being shown here.
                    bool blnRepeat = SFCF(sv);
                    if (blnRepeat)
                    {
                        return false;
                    }
                    // A detail row above its column total raises a warning and refuses the save.
                    for (int intCol = 1; intCol <= 5; intCol++)
                    {
                        // Covers columns 3 to 7 (intCol + 2), comparing the total in row 6 with
                        // each item row 7 to intPageCount - 1; e.g. a total of 500 with one item
                        // of 600 fails. The message reports intCol 1 to 5.
                        decimal decTotal = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, intCol + 2].Text);
                        for (int intRow = 7; intRow < intPageCount; intRow++)
                        {
                            decimal decItem = OD_DataConvert.GetDecimalFromCellText(sv.Cells[intRow, intCol + 2].Text);
                            if (decTotal < decItem)
                            {
                                MessageEx.ShowWarnMsg("减税项目第" + intCol + "列合计行应大于等于对应的分项目");
                                return false;
                            }
                        }
                    }
                    for (int intCol = 1; intCol <= 5; intCol++)
                    {
                        // Exemption totals come from row intPageCount + 3 and items from
                        // intPageCount + 4 onward; "--" cells are skipped except in column 3
                        // (intCol 1), where they are still passed to GetDecimalFromCellText and
                        // compared.
                        decimal decTotal = OD_DataConvert.GetDecimalFromCellText(sv.Cells[intPageCount + 3, intCol + 2].Text);
                        for (int intRow = intPageCount + 4; intRow < sv.RowCount; intRow++)
                        {
                            if (sv.Cells[intRow, intCol + 2].Text == "--" && intCol != 1)
                            {
                                continue;
                            }
                            decimal decItem = OD_DataConvert.GetDecimalFromCellText(sv.Cells[intRow, intCol + 2].Text);
                            if (decTotal < decItem)
                            {
                                MessageEx.ShowWarnMsg("免税项目第" + intCol + "列合计行应大于等于对应的分项目");
                                return false;
                            }
                        }
                    }
                }
            }

            // Runs the code-presence rules for sheet 114 a second time with the sheet name put
            // before each message; it is reached only when everything in the block above has
            // passed.
            if ((int)sv.Tag == 114)//增值税减免税申报明细表
            {
                int intPageCount = GetJmmxbRg2RowStart(sv);
                if (intPageCount == 8 && sv.Rows.Count - intPageCount == 7)
                {
                    string strValue1 = sv.Cells[7, 0].Text.Trim();
                    string strValue2 = sv.Cells[14, 0].Text.Trim();
                    if (string.IsNullOrEmpty(strValue1))
                    {
                        for (int i = 3; i < sv.Columns.Count; i++)
                        {
                            decimal Value = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, i].Text);
                            if (Value != 0.00m)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                return false;
                            }
                        }
                    }
                    if (string.IsNullOrEmpty(strValue2))
                    {
                        for (int i = 3; i < sv.Columns.Count; i++)
                        {
                            decimal Value = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, i].Text);
                            if (Value != 0.00m)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                return false;
                            }
                        }
                    }
                }
                if (intPageCount >= 8 || sv.Rows.Count - intPageCount > 7)
                {
                    string strValue1 = "";
                    string strValue2 = "";
                    for (int i = 7; i < intPageCount; i++)
                    {
                        strValue1 = sv.Cells[i, 0].Text.Trim();
                        if (string.IsNullOrEmpty(strValue1))
                        {
                            if (intPageCount == 8)
                            {
                                for (int j = 3; j < sv.Columns.Count; j++)
                                {
                                    decimal Value = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, j].Text);
                                    if (Value != 0.00m)
                                    {
                                        MessageEx.ShowWarnMsg(sv.SheetName + "当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                return false;
                            }
                        }
                    }
                    for (int i = intPageCount + 6; i < sv.Rows.Count; i++)
                    {
                        strValue2 = sv.Cells[i, 0].Text.Trim();
                        if (string.IsNullOrEmpty(strValue2))
                        {
                            if (sv.RowCount - intPageCount == 7)
                            {
                                for (int j = 3; j < sv.Columns.Count; j++)
                                {
                                    decimal Value = OD_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 1, j].Text);
                                    if (Value != 0.00m)
                                    {
                                        MessageEx.ShowWarnMsg(sv.SheetName + "当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                return false;
                            }
                        }
                    }
                }
            }

            if ((int)sv.Tag == 118)//增值税缴款书
            {
                // Head-office ID at row 4 column 0 and branch ID at row 7 column 1 must not be
                // empty strings, then each goes to FP_Str_Check.IsFitRule with a count of 1; the
                // messages describe the expected length and characters.
                if (sv.Cells[4, 0].Text == "")
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n总机构纳税人识别号不能为空。");
                    return false;
                }
                if (sv.Cells[7, 1].Text == "")
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n分支机构纳税人识别号不能为空。");
                    return false;
                }
                if (!FP_Str_Check.IsFitRule(sv, 4, 0, 1))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n总机构纳税人识别号必须是数字和大写字母的组合且为15，18，20位。");
                    return false;
                }
                if (!FP_Str_Check.IsFitRule(sv, 7, 1, 1))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n分支机构纳税人识别号必须是数字和大写字母的组合且为15，18，20位。");
                    return false;
                }
            }
            if ((int)sv.Tag == 7004)//电信缴款书
            {
                FarPoint.Win.Spread.SheetView sp = fpSpread1.ActiveSheet;
                int rowNumbers = sp.RowCount;
                // The row bound comes from fpSpread1.ActiveSheet while the cells are read from sv,
                // so the bound matches sv only when sv is the active sheet. Rows 16 to rowNumbers
                // - 3 are checked, and text longer than 9 characters in column 1 fails.
                for (int i = 0; i < rowNumbers - 18; i++)
                {
                    string abc = sv.Cells[16 + i, 1].Text;
                    if (sv.Cells[16 + i, 1].Text.Length>9)
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n电信凭证种类不能大于9位数。");
                        return false;
                    }
                }
            }
            if ((int)sv.Tag == 126)//物业
            {
                FarPoint.Win.Spread.SheetView sp = fpSpread1.ActiveSheet;
                int rowNumbers = sp.RowCount;
                // Row bound again taken from the active sheet; rows 5 to rowNumbers - 2 of sv are
                // checked. A row fails when column 11 is above zero while column 10 is below zero;
                // any other pairing passes.
                for (int i = 0; i < rowNumbers - 6; i++)
                {
                    decimal col11Value = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 11].Text);
                    decimal col10Value = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 10].Text);
                    if ((col11Value > 0) && (col10Value < 0))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n当L9列大于0时，L8列必须大于0。");
                        return false;
                    }
                }
            }
            if ((int)sv.Tag == 119)//附表增值税一般附加税费申报表
            {
                if (sv.Cells[3, 6].Text == "" || sv.Cells[3, 6].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "增值税一般附加税费表第" + 4 + "行名称不能为空，请选择名称！");
                    return false;

                }
                if (sv.Cells[3, 17].Text == "" || sv.Cells[3, 17].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "增值税一般附加税费表第" + 4 + "行登记类别不能为空，请选择登记！");
                    return false;
                }
                if (sv.Cells[4, 18].Text == "" || sv.Cells[4, 18].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "增值税一般附加税费表第" + 5 + "行身份证件类型不能为空，请选择身份证件类型！");
                    return false;
                }
                if (sv.Cells[4, 6].Text == "" || sv.Cells[4, 6].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "增值税一般附加税费表第" + 5 + "行登记注册类型不能为空，请选择登记注册类型！");
                    return false;
                }
                if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "增值税一般附加税费表第" + 5 + "行所属行业不能为空，请选择所属行业！");
                    return false;
                }
                if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "增值税一般附加税费表第" + 5 + "行所属行业不能为空，请选择所属行业！");
                    return false;
                }
                if (sv.Cells[5, 6].Text == "" || sv.Cells[5, 6].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "增值税一般附加税费表第" + 6 + "行身份证件号码不能为空，请选择身份证件号码！");
                    return false;
                }
                if (sv.Cells[5, 15].Text == "" || sv.Cells[5, 15].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "增值税一般附加税费表第" + 6 + "行联系方式不能为空，请选择联系方式！");
                    return false;
                }
                // Rows 10 to RowCount - 7 inclusive: a positive relief amount in column 18 needs a
                // code in column 15, and the filled amounts in columns 20 and 18 must each stay at
                // or below column 14.
                for (int i = 10; i <= sv.RowCount - 7; i++)
                {
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text) > 0.00m)
                    {
                        if (sv.Cells[i, 15].Text == "" || sv.Cells[i, 15].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行减免性质代码不能为空，请选择减免性质代码！");
                            return false;
                        }
                    }
                    if (sv.Cells[i, 20].Text != "" && sv.Cells[i, 20].Text != null)
                    {
                        // Convert.ToDecimal throws a FormatException on non-numeric text in column
                        // 20. Column 14 is read as a cell amount.
                        if (Convert.ToDecimal(sv.Cells[i, 20].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行本期已缴税（费）额不应大于本期应纳税（费）额");
                            return false;
                        }
                    }
                    if (sv.Cells[i, 18].Text != "" && sv.Cells[i, 18].Text != null)
                    {
                        // Caps the relief amount in column 18 at the payable amount in column 14
                        // of the same row; e.g. 300 payable with 320 relief fails. Messages report
                        // i + 1.
                        if (Convert.ToDecimal(sv.Cells[i, 18].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "减免额必须小于等于本期应纳税（费）额");
                            return false;
                        }
                    }
                }
                // Cell 14,9 is tested through Value, not Text. Value must be non-null and must
                // parse as an int of zero or more.
                if (sv.Cells[14, 9].Value == null)//本期是否适用增值税小规模纳税人减征政策
                {
                    MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                    return false;
                }
                try
                {
                    // A negative result and any exception from int.Parse, such as non-integer
                    // text, lead to the same prompt and a false result, so the try block turns a
                    // parse failure into a refused save instead of a crash.
                    if (int.Parse(sv.Cells[14, 9].Value.ToString()) < 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                        return false;
                    }
                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                    return false;
                }
            
            }
            // Reached only when no rule for the sheet's tag failed; a Tag value without a matching
            // branch comes straight here and passes.
            return true;
        }
        #endregion

    }
}
