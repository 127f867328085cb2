/*
 * Validates one sheet of the declaration workbook before saving and returns true only when none of
 * the rules for that sheet fails. Check_Data chooses the rules from the integer stored in sv.Tag,
 * so a sheet runs only the blocks whose tag matches; tags 100, 114 and 117 each run more than one
 * block, in the order written. Every rule reads cell texts through OD_DataConvert or the
 * FP_Str_Check and FpSOperater helpers. On the first violation it shows one message and returns
 * false, so later rules are not evaluated. Two blocks run only while the tsbFormula toolbar button
 * is checked.
 */
#region

using System;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.Print;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using FP_Str_Check = Pelbevio.eTax.TaxService.ClassLib.FP_Str_Check;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;

#endregion

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 数据检测【公共】

        /// <summary>
        /// Each block compares cell texts at fixed grid indexes for one sheet tag and returns false
        /// after one message on its first violation. sv.Tag must hold a boxed int, because every
        /// block unboxes it with a cast. Besides the messages, a failure can change the sheet: tag
        /// 102 writes "0.00" into a cell and tag 117 moves the active cell.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Ends any cell edit still in progress, so the Text values read below include a value
            // the user has not yet committed; without this the last typed number could be missed.
            fpSpread1.StopCellEditing();

            #region  申报表数据检测

            #region 规则22 增值税期初留抵税额 20121108

            // These main-table cross checks for tag 100 run only while the formula toggle is on,
            // unlike the tag 100 block further down, which always runs.
            if (tsbFormula.Checked)
            {
                if ((int)sv.Tag == 100)
                {
                    #region 20121108

                    // The rule is applied only when row 9, column 3 is zero or positive, so a
                    // negative value there skips it. Example: row 9 = 100, row 10 = 60, row 11 =
                    // 50 gives 100 < 110, so the sheet is rejected.
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 3].Text) >=
                        new decimal(0))
                    {
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 3].Text) <
                            OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 3].Text) +
                            OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 3].Text))
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName +
                                                  "：\r\n一般货物、劳务和应税服务：第1行数据应大于等于2行+3行");
                            return false;
                        }
                    }
                    // Same rule as above for column 5, which the message labels as the
                    // immediate-levy-and-refund items; each column is checked on its own.
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 5].Text) >=
                        new decimal(0))
                    {
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 5].Text) <
                            OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 5].Text) +
                            OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 5].Text))
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName +
                                                  "：\r\n即征即退货物、劳务和应税服务：第1行数据应大于等于2行+3行");
                            return false;
                        }
                    }

                    // Covers columns 3 to 6 (mi + 3). Each column needs row 31 ≤ row 27 + row 29,
                    // so row 27 = 200 and row 29 = 30 allow row 31 up to 230. The first column
                    // that breaks the rule stops the check.
                    for (int mi = 0; mi < 4; mi++)
                    {
                        decimal i1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[31, mi + 3].Text);
                        decimal i2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, mi + 3].Text) +
                                     OD_DataConvert.GetDecimalFromCellText(sv.Cells[29, mi + 3].Text);
                        if (i1 > i2)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：数据应符合以下规则：\r\n  主表第23行≤主表第19行+第21行");
                            return false;
                        }
                    }

                    #endregion
                }
            }

            #endregion

            #region 20160219 一般项目， 即征项目 校验

            // Runs for tag 100 whatever the state of the formula toggle.
            if ((int)sv.Tag == 100)
            {
                //一般项目
                decimal wg, wg2, khs, khs2;
                // wg is the stored value in row 42, column 3. wg2 is the value it is compared
                // with: row 32 minus rows 36 and 37 of the same column.
                wg = OD_DataConvert.GetDecimalFromCellText(sv.Cells[42, 3].Text);
                wg2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[32, 3].Text) -
                      OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, 3].Text) -
                      OD_DataConvert.GetDecimalFromCellText(sv.Cells[37, 3].Text);
                // The same pair for column 5, which the messages label as the
                // immediate-levy-and-refund items.
                khs = OD_DataConvert.GetDecimalFromCellText(sv.Cells[42, 5].Text);
                khs2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[32, 5].Text) -
                       OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, 5].Text) -
                       OD_DataConvert.GetDecimalFromCellText(sv.Cells[37, 5].Text);
                // Equality is enforced only when the computed difference is zero or positive.
                // Example: 500 − 100 − 50 = 350 requires row 42 to hold exactly 350; a negative
                // difference leaves row 42 unchecked.
                if (wg2 >= 0)
                {
                    if (wg != wg2)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "本表数据应符合以下规则：\r\n  主表一般34行一般货物本月应=本表24-28-29行");
                        return false;
                    }
                }
                if (khs2 >= 0)
                {
                    if (khs != khs2)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "本表数据应符合以下规则：\r\n  主表一般34行即征即退本月应=本表24-28-29行");
                        return false;
                    }
                }
            }
            #endregion

            #region 12181255_ 13020915 即征即退附表
            // Tag 101: rows 7 to 29 may not hold negative values in columns 12 and 13. The message
            // points to a paper filing for negative amounts.
            if ((int)sv.Tag == 101)
            {
                //判断数值不能问负数
                for (int i = 7; i < 30; i++)
                {
                    // The trimmed text of column 3 is used only as the row label in the message;
                    // the cell is not checked.
                    string a = sv.Cells[i, 3].Text.Trim();
                    decimal b = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                    decimal c = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 13].Text);
                    if (b < 0)
                    {

                        MessageEx.ShowWarnMsg(string.Format(sv.SheetName + "第{0}行第9列必须大于等于0，如需填写负数请到所属税务机关进行纸质申报。", a));
                        return false;
                    }
                    if (c < 0)
                    {

                        MessageEx.ShowWarnMsg(string.Format(sv.SheetName + "第{0}行第10列必须大于等于0，如需填写负数请到所属税务机关进行纸质申报。", a));
                        return false;
                    }
                }
            }
            #endregion

            #region 12190059 不动产
            // Tag 107: in row 41, column 3 must equal column 8 and column 4 must equal column 9.
            // Either mismatch rejects the sheet with a single message.
            if ((int)sv.Tag == 107)
            {
                if (!(OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, 3].Text) == OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, 8].Text)) ||
                   !(OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, 4].Text) == OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, 9].Text)))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n29行期末数不等于58行期末数，29行期初数不等于58行期初数");
                    return false;
                }
            }
            #endregion

            #region 12181543 成品油
            // Tag 108: a false result from FpSOperater.IsCellEmpty for these arguments blocks
            // saving. The message says a required field is missing.
            if ((int)sv.Tag == 108)
            {
                if (!FpSOperater.IsCellEmpty(sv, 8, 0, sv.RowCount - 10))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n有必填项没有填写数据:油品型号，不能保存！");
                    return false;
                }
            }
            #endregion

            #region 12182104 不征税项目使用情况说明
            // Tag 110: the identification-number validator is applied with a range that depends on
            // RowCount. A failure is shown as an info message, not a warning.
            if ((int)sv.Tag == 110)
            {
                if (!FP_Str_Check.IsFitRule(sv, 4, 0,
                   sv.RowCount - 5))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n纳税人识别号有不符合验证规则的。");
                    return false;
                }
            }

            #endregion

            #region 12191514 增值税预缴税款表
            // Tag 124 runs three validators in a fixed order: identification number in column 0,
            // then invoice code in column 3, then invoice number in column 4. Only the first
            // failure is reported.
            if ((int)sv.Tag == 124)
            {
                if (!FP_Str_Check.IsFitRule(sv, 4, 0,
                  sv.RowCount - 5))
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
            #endregion

            #region 12190116 货物运输业发票登记表
            // Tag 109 first requires the invoice type to be filled in column 1. After that, only
            // rows of the transport type named in the comparison go through the format validators.
            if ((int)sv.Tag == 109)
            {
                if (!FpSOperater.IsCellEmpty(sv, 5, 1, sv.RowCount - 6))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n有必填项没有填写数据:发票种类，不能保存！");
                    return false;
                }
                // Rows 5 to RowCount − 2 are scanned. A row is validated only when column 1 equals
                // the literal exactly, so extra spaces or other text skip it.
                for (int i = 5; i < sv.RowCount - 1; i++)
                {

                    if (sv.Cells[i, 1].Text == "联运")
                    {
                        // With a last argument of 1, the validators apply to the current row only.
                        // The identification number is in column 6, the invoice code in column 2
                        // and the invoice number in column 3.
                        if (!FP_Str_Check.IsFitRule(sv, i, 6, 1))
                        {
                            MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n纳税人识别号有不符合验证规则的。");
                            return false;
                        }
                        if (!FP_Str_Check.IsFitFPDM(sv, i, 2, 1))
                        {
                            MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n发票代码有不符合验证规则的。");
                            return false;
                        }
                        if (!FP_Str_Check.IsFitFPHM(sv, i, 3, 1))
                        {
                            MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n发票号码有不符合验证规则的。");
                            return false;
                        }
                    }
                }
            }
            #endregion

            #region 附表二规则01 规则211、212 20121108
            // Tag 102 holds two rules for columns 5 to 7: a bound between rows 7 and 47, and
            // bounds for row 15 taken from rows 6 and 9.
            if ((int)sv.Tag == 102)
            {
                #region 规则211 增值税附表二第35行“本月数”应大于等于第2行“本月数”
                // Each of columns 5, 6 and 7 is rejected when row 7 is greater than row 47. The
                // message refers to these rows by their printed numbers, not by grid indexes.
                for (int i = 5; i <= 7; i++)
                {
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, i].Text) >
                       OD_DataConvert.GetDecimalFromCellText(sv.Cells[47, i].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n第35行数据应大于等于第2行。");
                        // Before returning false, the cell in row 46 of the same column is set to
                        // "0.00". This is the one check in the method that writes a cell value.
                        sv.Cells[46, i].Text = "0.00";
                        return false;
                    }
                }
                #endregion
                #region 规则212 0.00≤9行≤(第1+4行)

                decimal wg, wgjdkc, wgblkc, wgmskc, wgjdkcms, wgblkcms;

                // Each upper bound is row 6 plus row 9 in the same column: column 5 gives wg,
                // column 6 gives wgjdkc and column 7 gives wgblkc.
                wg = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 5].Text) +
                     OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 5].Text);
                wgjdkc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 6].Text) +
                     OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 6].Text);
                wgblkc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 7].Text) +
                     OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 7].Text);
                // The values being bounded come from row 15 of columns 5, 6 and 7.
                wgmskc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 5].Text);
                wgjdkcms = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 6].Text);
                wgblkcms = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 7].Text);

                // Row 15 must lie between 0 and its column's bound. Example: row 6 = 80 and row 9
                // = 20 allow 0 to 100, so −1 or 101 is rejected. All three columns show the same
                // message.
                if (wgmskc < new decimal(0) || wgmskc > wg)
                {
                    MessageEx.ShowWarnMsg
                        ("增值税附表二数据应符合以下规则：\r\n0.00≤9行≤(第1+4行)");
                    return false;
                }
                if (wgjdkcms < new decimal(0) || wgjdkcms > wgjdkc)
                {
                    MessageEx.ShowWarnMsg
                        ("增值税附表二数据应符合以下规则：\r\n0.00≤9行≤(第1+4行)");
                    return false;
                }
                if (wgblkcms < new decimal(0) || wgblkcms > wgblkc)
                {
                    MessageEx.ShowWarnMsg
                        ("增值税附表二数据应符合以下规则：\r\n0.00≤9行≤(第1+4行)");
                    return false;
                }


                #endregion
            }
            #endregion

            #region 附表三规则02

            // Tag 103: i runs from 1 to 6 over grid rows 7 to 12. In each row, column 6 may not
            // exceed column 2 or column 5.
            if ((int)sv.Tag == 103)
            {
                #region 规则个数212 附表三2至7行数据应符合以下规则：6列≤2列 且 6列≤5列

                for (int i = 1; i <= 6; i++)
                {
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text) >
                       OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 2].Text) ||
                       OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text) >
                       OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text))
                    {
                        // The message shows i (1 to 6), the row's position within the checked
                        // block, not its grid index.
                        MessageEx.ShowInfoMsg(sv.SheetName +
                                              ":\r\n" + i + "行5列数据填写有误，不能保存");
                        return false;
                    }

                }
                #endregion
            }
            #endregion

            #region 附表四规则03

            // Tag 104: grid rows 6 and 7 need column 5 ≤ column 4. The message reports them as
            // rows 1 and 2.
            if ((int)sv.Tag == 104)
            {

                #region 规则213 0.00≤4列≤3列

                for (int i = 1; i <= 2; i++)
                {
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 5].Text) >
                       OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName +
                                              ":\r\n" + i + "行4列数据填写有误，不能保存");
                        return false;
                    }

                }

                #endregion
            }
            #endregion



            #region 九期转换规则
            #region 减免说明表
            // Tag 114 reads two blocks whose position depends on hggrsss. Rows 6 to hggrsss − 1
            // form the reduction block, with row 6 as its total. Row hggrsss + 3 is the exemption
            // total, rows hggrsss + 4 and + 5 are two fixed rows, and exemption item rows start at
            // hggrsss + 6.
            if ((int)sv.Tag == 114)
            {
                int hggrsss = GetJmmxbRg2RowStart(sv);
                // This is the smallest layout: hggrsss = 8 and RowCount = 15 leave one reduction
                // item at row 7 and one exemption item at row 14. In that case an item row may
                // leave its code blank only if every column from 3 onward is zero.
                if (hggrsss == 8 && sv.Rows.Count - hggrsss == 7)
                {
                    var st1 = sv.Cells[7, 0].Text.Trim();
                    var st2 = sv.Cells[14, 0].Text.Trim();
                    if (string.IsNullOrEmpty(st1))
                    {
                        for (int i = 3; i < sv.Columns.Count; i++)
                        {
                            decimal dec = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, i].Text);
                            // new decimal(0, 0, 0, false, 2) is 0.00. Decimal comparison is by
                            // value, so a cell parsed as 0 also counts as zero.
                            if (dec != new decimal(0, 0, 0, false, 2))
                            {
                                MessageEx.ShowWarnMsg("当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                return false;
                            }
                        }
                    }
                    if (string.IsNullOrEmpty(st2))
                    {
                        for (int i = 3; i < sv.Columns.Count; i++)
                        {
                            decimal dec = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, i].Text);
                            if (dec != new decimal(0, 0, 0, false, 2))
                            {
                                MessageEx.ShowWarnMsg("当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                return false;
                            }
                        }
                    }
                }
                // The detailed rules run when the reduction block starts at row 8 or later, or
                // when more than one exemption item row exists.
                if (hggrsss >= 8 || sv.Rows.Count - hggrsss > 7)
                {
                    // A blank code in a reduction item row is allowed only when hggrsss is 8,
                    // meaning a single item row, and that row is all zero. With several item rows,
                    // any blank code fails at once.
                    for (int i = 7; i < hggrsss; i++)
                    {
                        var st1 = sv.Cells[i, 0].Text.Trim();
                        if (string.IsNullOrEmpty(st1))
                        {
                            if (hggrsss == 8)
                            {
                                for (int j = 3; j < sv.Columns.Count; j++)
                                {
                                    decimal dec = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, j].Text);
                                    if (dec != new decimal(0, 0, 0, false, 2))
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
                    // Same rule for exemption item rows. The single-row case is RowCount − hggrsss
                    // == 7, and then the last row must be all zero.
                    for (int i = hggrsss + 6; i < sv.Rows.Count; i++)
                    {
                        var st2 = sv.Cells[i, 0].Text.Trim();
                        if (string.IsNullOrEmpty(st2))
                        {
                            if (sv.RowCount - hggrsss == 7)
                            {
                                for (int j = 3; j < sv.Columns.Count; j++)
                                {
                                    decimal dec = OD_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 1, j].Text);
                                    if (dec != new decimal(0, 0, 0, false, 2))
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
                    // From row hggrsss + 4 on, rows whose column 4 is "--" are skipped. The others
                    // need column 5 = column 3 − column 4, for example 1000 − 200 = 800.
                    for (int i = hggrsss + 4; i < sv.RowCount; i++)
                    {
                        if (sv.Cells[i, 4].Text == "--")
                        {
                            continue;
                        }
                        decimal wcj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                        decimal lax = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                        decimal cxv = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                        if (wcj != lax - cxv)
                        {
                            MessageEx.ShowWarnMsg("免税项目第" + (i - 12) + "行扣除后免税销售额等于免征增值税项目销售额 - 免税销售额扣除项目本期实际扣除金额");
                            return false;
                        }
                    }
                    // The row at hggrsss + 4 must have a column 3 at least as large as the row at
                    // hggrsss + 5.
                    decimal ong = OD_DataConvert.GetDecimalFromCellText(sv.Cells[hggrsss + 4, 3].Text);
                    decimal asaf = OD_DataConvert.GetDecimalFromCellText(sv.Cells[hggrsss + 5, 3].Text);
                    if (ong < asaf)
                    {
                        MessageEx.ShowWarnMsg("免税项目跨境服务免征增值税项目销售额必须小于等于出口免税免征增值税项目销售额");
                        return false;
                    }
                    // This loop starts one row earlier, at the exemption total, and requires
                    // column 6 ≤ column 5 in every row to the end.
                    for (int i = hggrsss + 3; i < sv.RowCount; i++)
                    {
                        decimal wee = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                        decimal wcj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                        if (wee > wcj)
                        {
                            MessageEx.ShowWarnMsg("免税项目第" + (i - 10) + "行免税销售额对应的进项税额必须小于等于扣除后免税销售额");
                            return false;
                        }
                    }
                    for (int i = hggrsss + 6; i < sv.RowCount; i++)
                    {
                        decimal asdcv = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                        decimal asf = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                        decimal eut = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);

                        // The limit uses a fixed 0.16 rate, rounded to 2 places away from zero,
                        // minus column 6. Example: column 5 = 1000 and column 6 = 50 give 160 − 50
                        // = 110. A positive column 5 then needs 0 < column 7 ≤ 110.
                        decimal rut = Math.Round((asdcv * 0.16M), 2, MidpointRounding.AwayFromZero) - asf;
                        if (asdcv > new decimal(0) && eut <= new decimal(0)) {
                            MessageEx.ShowWarnMsg("免税项目第" + (i - 10) + "行应满足条件第3列(扣除后免税销售额)>0时，第5列应>0，请修改数据重新保存");
                            return false;
                        }
                        if (asdcv > new decimal(0) && eut > rut)
                        {
                            MessageEx.ShowWarnMsg("免税项目第" + (i - 10) + "行应满足条件第3列(扣除后免税销售额)>0时，第5列≤第3列×适用税率-第4列，请修改数据重新保存");
                            return false;
                        }
                    }
                    // Reduction rows 6 to hggrsss − 1, including the total row, need column 5 =
                    // column 3 + column 4, for example 100 + 40 = 140.
                    for (int i = 0; i < hggrsss - 6; i++)
                    {
                        decimal va = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 3].Text);
                        decimal vb = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 4].Text);
                        decimal vc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text);
                        if (vc != va + vb)
                        {
                            MessageEx.ShowWarnMsg("减税项目第" + (i + 1) + "行本期应抵减税额等于期初余额+本期发生额");
                            return false;
                        }
                    }
                    // In the same rows, column 6 may not exceed column 5. A negative column 6 is
                    // not caught here.
                    for (int i = 0; i < hggrsss - 6; i++)
                    {
                        decimal vb = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text);
                        decimal vc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text);
                        if (vb > vc)
                        {
                            MessageEx.ShowWarnMsg("减税项目第" + (i + 1) + "行本期实际抵减税额必须大于等于0，且小于等于本期应抵减税额");
                            return false;
                        }
                    }
                    // In the same rows, column 7 must equal column 5 − column 6, so 140 − 90
                    // requires 50. The message numbers rows as i − 5.
                    for (int i = 6; i < hggrsss; i++)
                    {
                        decimal vc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                        decimal vb = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                        decimal vd = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                        if (vd != vc - vb)
                        {
                            MessageEx.ShowWarnMsg("减税项目第" + (i - 5) + "行期末余额应等于本期应抵减税额-本期实际抵减税额");
                            return false;
                        }
                    }

                    // A true result from SFCF ends the check with false; no message is shown in
                    // this method for that case.
                    bool isSFC = SFCF(sv);
                    if (isSFC)
                    {
                        return false;
                    }

                    // Columns 3 to 7: the reduction total in row 6 must be at least each item row
                    // from 7 to hggrsss − 1.
                    for (int i = 1; i <= 5; i++)
                    {
                        decimal sum = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, i + 2].Text);
                        for (int j = 7; j < hggrsss; j++)
                        {
                            decimal dec = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j, i + 2].Text);
                            if (sum < dec)
                            {
                                MessageEx.ShowWarnMsg("减税项目第" + i + "列合计行应大于等于对应的分项目");
                                return false;
                            }
                        }
                    }


                    // Exemption totals in row hggrsss + 3 are compared with each later row. A "--"
                    // cell is skipped except in column 3 (i == 1), which is always compared.
                    for (int i = 1; i <= 5; i++)
                    {
                        decimal sum = OD_DataConvert.GetDecimalFromCellText(sv.Cells[hggrsss + 3, i + 2].Text);
                        for (int j = hggrsss + 4; j < sv.RowCount; j++)
                        {
                            if (sv.Cells[j, i + 2].Text == "--" && i != 1)
                            {
                                continue;
                            }
                            decimal dec = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j, i + 2].Text);
                            if (sum < dec)
                            {
                                MessageEx.ShowWarnMsg("免税项目第" + i + "列合计行应大于等于对应的分项目");
                                return false;
                            }
                        }
                    }
                }
            }




            #endregion

            #region  财政性资金免征
            // Tag 115 checks row 6 only: column 2 ≤ columns 0 + 1 + 3, then column 4 ≤ columns 0 +
            // 3.
            if ((int)sv.Tag == 115)
            {
                decimal zjs = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 2].Text);
                decimal ljs = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 0].Text) +
                    OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 1].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 3].Text);
                if (zjs > ljs)
                {
                    MessageEx.ShowWarnMsg(sv.SheetName +
                                            "本表数据应符合以下规则：\r\n  第3列≤第1列+第2列+第4列");
                    return false;
                }
                decimal yjmse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 4].Text);
                decimal ljsrmse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 0].Text) +
                    OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 3].Text);
                if (yjmse > ljsrmse)
                {
                    MessageEx.ShowWarnMsg(sv.SheetName +
                                        "本表数据应符合以下规则：\r\n  第5列≤第1列+第4列");
                    return false;
                }
            }
            #endregion

            #region 增值税一般行业预警指标情况表
            // Tag 117: every row from 8 on is checked. Values are rounded to 2 places away from
            // zero before comparison, so 12.345 and 12.35 count as equal.
            if ((int)sv.Tag == 117)
            {
                for (int i = 8; i < sv.RowCount; i++)
                {
                    decimal gdv = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 1].Text);
                    decimal tgh = Math.Round(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i,8].Text), 2, MidpointRounding.AwayFromZero);
                    decimal wfv = Math.Round(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text), 2, MidpointRounding.AwayFromZero);
                    // The equality of columns 8 and 9 applies only when the rate in column 1 is
                    // exactly 0.03 or 0.05. Decimal equality ignores trailing zeros, so 0.030 also
                    // matches.
                    if ((gdv == 0.03M || gdv == 0.05M) && tgh != wfv)
                    {
                        MessageEx.ShowWarnMsg("增值税一般税负分析表提示：当简易计税方法（增值税征收率为3%与5%）时，第7列＝第6列。");
                        return false;
                    }
                    decimal dga = Math.Round(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text), 2, MidpointRounding.AwayFromZero);
                    decimal rgv = Math.Round(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text), 2, MidpointRounding.AwayFromZero);
                    decimal ryt = Math.Round(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text), 2, MidpointRounding.AwayFromZero);
                    decimal etf = Math.Round(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text), 2, MidpointRounding.AwayFromZero);
                    decimal eth = Math.Round(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 13].Text), 2, MidpointRounding.AwayFromZero);
                    decimal eya = Math.Round(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 15].Text), 2, MidpointRounding.AwayFromZero);
                    string weac = sv.Cells[i, 17].Text.Trim();
                    string euc = sv.Cells[i, 18].Text.Trim();
                    // Column 5 may not be below column 13, whatever the flags in columns 17 and
                    // 18.
                    if (dga < eth)
                    {
                        MessageEx.ShowWarnMsg("增值税一般税负分析表提示：第3列必须大于等于第11列");
                        return false;
                    }
                    // When column 17 is the literal "1", a positive column 6 requires a positive
                    // column 13.
                    if (sv.Cells[i,17].Text.Trim() == "1")
                    {
                        if (rgv > 0 && eth <= 0)
                        {
                            MessageEx.ShowWarnMsg("增值税一般税负分析表提示：当第4列>0时，第11列必须大于0");
                            return false;
                        }
                    }

                    // When column 18 is "1", column 12 may not be below column 13.
                    if (sv.Cells[i, 18].Text.Trim() == "1")
                    {
                        if (etf < eth)
                        {
                            MessageEx.ShowWarnMsg("增值税一般税负分析表提示：第10列必须大于等于第11列");
                            return false;
                        }
                    }
                }
            }
            #endregion


            #region 营改增附表清单
            // A second tag 117 block runs only after the numeric rules above have passed for every
            // row. It then requires an item code of at least 6 characters in column 0 and a
            // non-empty rate in column 1 for rows 8 onward.
            if ((int)sv.Tag == 117)
            {
                for (int i = 0; i < sv.RowCount - 8; i++)
                {
                    string sbmdm = sv.Cells[i + 8, 0].Text.Trim();
                    if (sbmdm.Length < 6)
                    {
                        MessageEx.ShowWarnMsg("增值税一般营改增税负分析表不能为空；请选择应税项目代码及名称！");
                        // Moves the active cell to the failing cell so the user lands on the field
                        // to fill in.
                        sv.SetActiveCell((i + 8), 0);
                        return false;
                    }
                    string dsrwbhls = sv.Cells[i + 8, 1].Text.Trim();
                    if (dsrwbhls.Length < 1)
                    {
                        MessageEx.ShowWarnMsg("增值税一般营改增税负分析表不能为空；请选择增值税税率或征收率！");
                        sv.SetActiveCell((i + 8), 1);
                        return false;
                    }
                }
            }
            #endregion


            #region 减免说明表
            // Repeats the code-presence rules for tag 114 with the same row positions, here with
            // the sheet name put in front of each message.
            if ((int)sv.Tag == 114)
            {
                int jmmxbStart = GetJmmxbRg2RowStart(sv);
                if (jmmxbStart == 8 && sv.Rows.Count - jmmxbStart == 7)
                {
                    var st1 = sv.Cells[7, 0].Text.Trim();
                    var st2 = sv.Cells[14, 0].Text.Trim();
                    if (string.IsNullOrEmpty(st1))
                    {
                        for (int i = 3; i < sv.Columns.Count; i++)
                        {
                            decimal dec = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, i].Text);
                            if (dec != new decimal(0, 0, 0, false, 2))
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                return false;
                            }
                        }
                    }
                    if (string.IsNullOrEmpty(st2))
                    {
                        for (int i = 3; i < sv.Columns.Count; i++)
                        {
                            decimal dec = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, i].Text);
                            if (dec != new decimal(0, 0, 0, false, 2))
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "当减税或免税性质代码只有一行,且数据不为0时必须选择减税或免税性质代码\r\n有多行时，必须每行都填写减税或免税性质代码");
                                return false;
                            }
                        }
                    }
                }
                if (jmmxbStart >= 8 || sv.Rows.Count - jmmxbStart > 7)
                {
                    for (int i = 7; i < jmmxbStart; i++)
                    {
                        var st1 = sv.Cells[i, 0].Text.Trim();
                        if (string.IsNullOrEmpty(st1))
                        {
                            if (jmmxbStart == 8)
                            {
                                for (int j = 3; j < sv.Columns.Count; j++)
                                {
                                    decimal dec = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, j].Text);
                                    if (dec != new decimal(0, 0, 0, false, 2))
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
                    for (int i = jmmxbStart + 6; i < sv.Rows.Count; i++)
                    {
                        var st2 = sv.Cells[i, 0].Text.Trim();
                        if (string.IsNullOrEmpty(st2))
                        {
                            if (sv.RowCount - jmmxbStart == 7)
                            {
                                for (int j = 3; j < sv.Columns.Count; j++)
                                {
                                    decimal dec = OD_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 1, j].Text);
                                    if (dec != new decimal(0, 0, 0, false, 2))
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
            #endregion

            #region 代扣代缴
        // Tag 118: the head-office identification number at row 4, column 0 and the branch one at
        // row 7, column 1 are first checked for empty text. Only then is their format validated.
        if ((int)sv.Tag == 118)
            {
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
                if (!FP_Str_Check.IsFitRule(sv, 4, 0,
                1))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n总机构纳税人识别号必须是数字和大写字母的组合且为15，18，20位。");
                    return false;
                }
                if (!FP_Str_Check.IsFitRule(sv, 7, 1,
                1))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n分支机构纳税人识别号必须是数字和大写字母的组合且为15，18，20位。");
                    return false;
                }
            }
            #endregion

            #region 电信
            // Tag 7004: the voucher type in column 1 may have at most 9 characters, in rows 16 to
            // rowCount − 3.
            if ((int)sv.Tag == 7004)
            {
                FarPoint.Win.Spread.SheetView sheetView1 = fpSpread1.ActiveSheet;
                int rowCount = sheetView1.RowCount;
                // The bound comes from the active sheet's RowCount, while cells are read from sv.
                // Example: rowCount 20 checks rows 16 and 17.
                for (int i = 0; i <rowCount-18 ; i++)
                {
                    
                    string s = sv.Cells[16 + i, 1].Text;
                    if (sv.Cells[16 + i, 1].Text.Length > 9)
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n电信凭证种类不能大于9位数。");
                        return false;
                    }
                  
                 }
            }
            #endregion

            #region 财政性资金免征
            // Tag 126: rows 5 to rowCount − 2 compare column 11 with column 10. The row count is
            // again taken from the active sheet.
            if ((int)sv.Tag == 126)
            {
                FarPoint.Win.Spread.SheetView sheetView1 = fpSpread1.ActiveSheet;
                int rowCount = sheetView1.RowCount;
                for (int i = 0; i < rowCount - 6; i++)
                {
                    decimal l9 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 11].Text);
                    decimal l8 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 10].Text);
                    // A row fails only when column 11 is positive and column 10 is negative, so a
                    // zero in column 10 passes.
                    if (l9 > 0 && l8 < 0)
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n当L9列大于0时，L8列必须大于0。");
                        return false;
                    }
                }
            }
            #endregion

            #region 策略变更登记

            if (tsbFormula.Checked)
            {
                // Tag 119 is checked only while the formula toggle is on. Header cells in rows 3
                // to 5 are checked one at a time, and the first empty one is reported with its
                // printed row number (index + 1).
                if ((int)sv.Tag == 119)
                {
                    #region 规则n -- 12140244

                    // Text is compared with "" first; the null comparison catches a cell whose
                    // Text is null.
                    if (sv.Cells[3, 6].Text == ""|| sv.Cells[3, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + (4).ToString() + "行名称不能为空，请选择名称！");
                        return false;
                    }
                    if (sv.Cells[3, 17].Text == "" || sv.Cells[3, 17].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + (4).ToString() + "行登记类别不能为空，请选择登记！");
                        return false;
                    }
                    if (sv.Cells[4, 18].Text == "" || sv.Cells[4, 18].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + (5).ToString() + "行身份证件类型不能为空，请选择身份证件类型！");
                        return false;
                    }
                    if (sv.Cells[4, 6].Text == "" || sv.Cells[4, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + (5).ToString() + "行登记注册类型不能为空，请选择登记注册类型！");
                        return false;
                    }
                    if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + (5).ToString() + "行所属行业不能为空，请选择所属行业！");
                        return false;
                    }
                    if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + (5).ToString() + "行所属行业不能为空，请选择所属行业！");
                        return false;
                    }
                    if (sv.Cells[5, 6].Text == "" || sv.Cells[5, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + (6).ToString() + "行身份证件号码不能为空，请选择身份证件号码！");
                        return false;
                    }
                    if (sv.Cells[5, 15].Text == "" || sv.Cells[5, 15].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + (6).ToString() + "行联系方式不能为空，请选择联系方式！");
                        return false;
                    }
                    // Detail rows run from 10 to RowCount − 7 inclusive.
                    for (int i = 10; i <= sv.RowCount - 7; i++)
                    {
                        // A reduction amount above 0.00 in column 18 requires a reduction code in
                        // column 15.
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text) > new decimal(0, 0, 0, false, 2))
                        {
                            if (sv.Cells[i, 15].Text == "" || sv.Cells[i, 15].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行减免性质代码不能为空，请选择减免性质代码！");
                                return false;
                            }
                        }

                        if (sv.Cells[i, 20].Text != "" && sv.Cells[i, 20].Text != null)
                        {
                            // Convert.ToDecimal throws on non-numeric text in column 20 instead of
                            // returning false. Column 14 is read as a cell amount.
                            if(Convert.ToDecimal(sv.Cells[i, 20].Text.ToString()) >OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行本期已缴税（费）额不应大于本期应纳税（费）额");
                                return false;
                            }
                        }

                        // Column 18 is parsed the same way as column 20, and the reduction may not
                        // exceed the amount payable in column 14. Example: 14 = 300 allows at most
                        // 300.
                        if (sv.Cells[i, 18].Text != "" && sv.Cells[i, 18].Text != null)
                        {
                            if (Convert.ToDecimal(sv.Cells[i, 18].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "减免额必须小于等于本期应纳税（费）额");
                                return false;

                            }
                        }
                    }
                    #endregion
                }
            }



            #endregion



            
            #endregion

            

            #endregion

            // Reached only when no block for this tag failed. A tag with no matching block always
            // passes.
            return true;
        }
        #endregion
    }
}
