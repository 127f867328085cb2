/*
 * Checks the cells of a FarPoint spread sheet before a save. At the first rule that fails it shows
 * a warning and returns false. Check_Data picks its rules from the integer in the sheet's Tag. One
 * tag checks the handler's ID type and number in the last row of fpSpread1's active sheet, and
 * whether source data has been extracted. Another walks paired relief rows for code, area and
 * amount, and a third checks fixed cells of a single form, including six-digit year-month fields
 * and up to three relief rows. Cells are read by fixed row and column indexes, so any change to a
 * sheet's layout must be matched here.
 */
using System;
using System.Windows.Forms;

using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Http4J;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;


namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 土地使用税（减免税明细表、房产税、城镇土地使用税（表（一）、表（二）及纳税人的增减情况、附加租金情况报告表））
    /// </summary>
    public partial class frmTS_TDSYS : Form, Pelbevio.eTax.Common.Interface.IFormState, ITS_SB_DeclareState
    {
        #region 所需代理商表格及数据

        #region  表格数据验证
        /// <summary>
        /// Returns true only if every rule for the sheet's Tag passes, and false right after the
        /// first warning. A Tag other than the three handled values runs no checks and returns
        /// true. The Tag must hold a boxed int, because the (int) casts below throw on null or on
        /// any other type. The method reads the form fields periodStart and periodEnd and otherwise
        /// only reads cells and shows message boxes.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Holds the handler ID type from column 2 of the last row. It is the empty string when
            // that cell shows no text.
            string strTemp = "";

            #region 代理证件号码 和 纳税人证件号码 验证
            // This block reads fpSpread1's active sheet for the ID type and number, and reads sv
            // only for the extraction check at the end.
            if ((int)sv.Tag == 21201002)
            {

                // The displayed Text is tested first because Value can be null on an empty cell,
                // and calling ToString on it would throw.
                strTemp = fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 2].Text;
                if (strTemp != "")
                {
                    // Once the cell shows text, the stored Value is used instead of the display
                    // text. So the "201" comparison below is made against the underlying value,
                    // not the caption a combo cell shows.
                    strTemp = fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 2].Value.ToString();
                }

                if (strTemp != "")
                {
                    strTemp = fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 2].Value.ToString();
                    // When the stored type is "201", the number in column 8 of the same row must
                    // be exactly 18 characters long. The length is measured on the text as shown,
                    // without trimming.
                    if (strTemp == "201" && fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 8].Text.Length != 18)
                    {
                        Common.Utility.MessageEx.ShowWarnMsg("办理人证件类型为居民身份证时，办理人证件号码必须为18位！");
                        return false;
                    }
                }
                else
                {
                    // With no ID type chosen, the ID number must also be blank. A number without a
                    // type is rejected rather than ignored.
                    if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 8].Text != "")
                    {
                        Common.Utility.MessageEx.ShowWarnMsg("办理人证件类型为空时，办理人证件号码必须为空！");
                        return false;
                    }
                }

                #region  先适用申报——需要提取 数据 才能 进行 保存 
                // This runs only when sv has exactly 16 rows. An empty cell [9,1] is taken to mean
                // the data has not been pulled in yet, so the save is blocked until the extraction
                // button has filled it.
                if (sv.RowCount == 16 && sv.Cells[9, 1].Text == "")
                {
                    Common.Utility.MessageEx.ShowWarnMsg("系统提示", "尚未提取土地税源信息，请先点击【提取应申报信息】按钮后在进行保存！");
                    return false;
                }
                #endregion
            }
            #endregion

            #region  城镇土地使用税纳税人 减免税 验证（减免性质代码 和 减免面积、税额）——（金额类0、减免性质代码空、减免性质格式不合法、减免性质有效期 不合法）
            if ((int)sv.Tag == 21203001)
            {
                // Per-row working values, overwritten on each pass of the loop below.
                string 减免性质代码 = "";
                string 月份终 = "";
                string 月份止 = "";

                // Area and amount start at zero but are reassigned from the cells on every row
                // before they are compared.
                decimal 减免税额 = (decimal)0.00;
                decimal 减免面积 = (decimal)0.00;

                // Data rows sit on every second row starting at row 5: npos 1, 2, 3 map to rows 5,
                // 7, 9. The row count is (RowCount - 11) / 2 with integer division. For example,
                // RowCount 17 or 18 both give 3 rows, and any RowCount below 13 gives zero rows,
                // so nothing is checked.
                for (int npos = 1; npos <= (sv.RowCount - 11) / 2; npos++)
                {
                    // Column 10 is the relief area. Both number checks run before any conversion,
                    // so a non-numeric cell is reported by its 1-based row number npos, not by its
                    // sheet row.
                    if (!TS_Check_Data.IsNumber(sv.Cells[npos * 2 + 3, 10].Text))
                    {

                        Common.Utility.MessageEx.ShowWarnMsg("数据项第" + npos.ToString() + "行【减免税面积】必须为数字，请核实！");
                        return false;
                    }

                    // Column 13 is the relief amount for the period.
                    if (!TS_Check_Data.IsNumber(sv.Cells[npos * 2 + 3, 13].Text))
                    {
                        Common.Utility.MessageEx.ShowWarnMsg("数据项第" + npos.ToString() + "行【本期减免税额】必须为数字，请核实！");
                        return false;
                    }
                    // Column 5 holds the relief nature code. It is trimmed, so a cell holding only
                    // spaces counts as empty.
                    减免性质代码 = sv.Cells[npos * 2 + 3, 5].Text.Trim();
                    减免面积 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[npos * 2 + 3, 10].Text);
                    减免税额 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[npos * 2 + 3, 13].Text);

                    // Together with the next two blocks, this enforces one rule. A blank code
                    // requires zero area and zero amount, and a filled code requires both to be
                    // non-zero. The order of the checks decides which warning appears. For a blank
                    // code with area 5 and amount 0, the area check at the next block fires first.
                    if (减免税额 != (decimal)0)
                    {
                        if (减免性质代码 == "" || 减免性质代码 == null)
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("数据项第" + npos.ToString() + "行【本期减免税额】不等于0，则该行的【减免性质代码】不能为空，请核实！");
                            return false;
                        }
                    }

                    if (减免面积 != (decimal)0)
                    {
                        if (减免性质代码 == "" || 减免性质代码 == null)
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("数据项第" + npos.ToString() + "行【减免税面积】不等于0，则该行的【减免性质代码】不能为空，请核实！");
                            return false;
                        }
                    }

                    // This branch can only be reached with both values zero, because the two
                    // blocks above already returned for a blank code with a non-zero value. Its
                    // inner checks repeat the same rule with the wording turned around.
                    if (减免性质代码 == "" || 减免性质代码 == null)
                    {

                        if (减免面积 != (decimal)0)
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("数据项第" + npos.ToString() + "行【减免性质代码】为空，则该行的【减免税面积】必须为0，请核实！");
                            return false;
                        }

                        if (减免税额 != (decimal)0)
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("数据项第" + npos.ToString() + "行【减免性质代码】为空，则该行的【本期减免税额】必须为0，请核实！");
                            return false;
                        }
                    }
                    else//code is not null
                    {
                        // TS_Check_Data.IsTen with "10" decides whether the code's format is
                        // accepted. The warning describes the expected form as ten characters with
                        // "10" in positions three and four.
                        if (!TS_Check_Data.IsTen(减免性质代码, "10"))//格式不合法
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("数据项第" + npos.ToString() + "行【减免性质代码】不为空时，长度必须是10位,且3-4位为10，请核实！");
                            return false;
                        }

                        // A filled code with either value at zero is rejected. Relief must come
                        // with both a positive area entry and an amount entry.
                        if (减免面积 == (decimal)0)
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("数据项第" + npos.ToString() + "行【减免性质代码】不为空时，则该行的【减免税面积】不能为0，请核实！");
                            return false;
                        }

                        if (减免税额 == (decimal)0)
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("数据项第" + npos.ToString() + "行【减免性质代码】不为空时，则该行的【本期减免税额】不能为0，请核实！");
                            return false;
                        }

                        // Rebuilds the first eight characters of periodStart and periodEnd, taken
                        // as yyyyMMdd, into yyyy-MM-dd before IsValid checks the code's validity
                        // against the period. Both fields need at least eight characters, or
                        // Substring throws. 月份止 receives the start and 月份终 the end.
                        月份止 = periodStart.Substring(0, 4) + "-" + periodStart.Substring(4, 2) + "-" + periodStart.Substring(6, 2);
                        月份终 = periodEnd.Substring(0, 4) + "-" + periodEnd.Substring(4, 2) + "-" + periodEnd.Substring(6, 2);
                        if (!TS_Check_Data.IsValid(减免性质代码, 月份止, 月份终))
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("数据项第" + npos.ToString() + "行【减免性质代码】对应的有效期不在申报属期范围内，请核实！");
                            return false;
                        }
                    }
                }
            }
            #endregion
            #region  城镇土地使用税(表一)  数据验证

            // Single-record form. Every check below reads a fixed cell of sv, and the first blank
            // or malformed field stops validation.
            if ((int)sv.Tag == 21201003)
            {

                #region  纳税人信息（纳税人分类 不能为空）
                // Taxpayer category at [3,1] is required.
                if (sv.Cells[3, 1].Text == "" || sv.Cells[3, 1].Text == null)
                {
                    Common.Utility.MessageEx.ShowWarnMsg("系统提示", "纳税人分类不能为空，请核实！");
                    return false;
                }
                #endregion

                #region  纳税人信息 （纳税人类型 不能为空）
                // Taxpayer type at [6,3] is required.
                if (sv.Cells[6, 3].Text == "" || sv.Cells[6, 3].Text == null)
                {
                    Common.Utility.MessageEx.ShowWarnMsg("系统提示", "纳税人类型不能为空，请核实！");
                    return false;
                }
                #endregion

                #region  不动产抵押证明号 或 不动产权证号 即为土地证号 可为空

                #endregion

                #region  坐落地址 可为空

                #endregion

                #region  土地性质 不能为空
                // Land nature at [8,8] is required.
                if (sv.Cells[8, 8].Text == "" || sv.Cells[8, 8].Text == null)
                {
                    Common.Utility.MessageEx.ShowWarnMsg("系统提示", "土地性质不能为空，请核实！");
                    return false;
                }
                #endregion

                #region  土地取得方式 不能为空
                // Acquisition method at [9,3] is required.
                if (sv.Cells[9, 3].Text == "" || sv.Cells[9, 3].Text == null)
                {
                    Common.Utility.MessageEx.ShowWarnMsg("系统提示", "土地取得方式不能为空，请核实！");
                    return false;
                }
                #endregion

                #region  土地用途 不能为空
                // Land use at [10,3] is required.
                if (sv.Cells[10, 3].Text == "" || sv.Cells[10, 3].Text == null)
                {
                    Common.Utility.MessageEx.ShowWarnMsg("系统提示", "土地用途不能为空，请核实！");
                    return false;
                }
                #endregion

                #region  土地取得时间 不能为空
                // Acquisition month at [13,3], trimmed, is required and must be in yyyyMM form. It
                // is also kept for comparison with the change month below.
                string strTdqdsj = sv.Cells[13, 3].Text.Trim();//土地取得时间
                // The pattern accepts digits with an optional dot and a single digit after it. The
                // length check that follows then requires six characters.
                string strZZSB = "^\\d+(\\.\\d)?$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(strTdqdsj, strZZSB))
                {
                    Common.Utility.MessageEx.ShowWarnMsg("系统提示", "土地取得时间列必须为数字，请核实！");
                    return false;
                }
                else if (strTdqdsj.Length != 6)
                {
                    Common.Utility.MessageEx.ShowWarnMsg("系统提示", "土地取得时间列必须为6位数字，请核实！");
                    return false;

                }
                else
                {
                    // Year and month are compared as strings. Both sides have the same number of
                    // digits, so string order matches numeric order here. Years 1899 and 2051
                    // fail, 2050 passes, and months 00 and 13 fail.
                    if (string.Compare(strTdqdsj.Substring(0, 4), "1900") < 0 || string.Compare(strTdqdsj.Substring(0, 4), "2050") > 0)
                    {
                        Common.Utility.MessageEx.ShowWarnMsg("系统提示", "土地取得时间年份不正确");
                        return false;
                    }
                    else
                    {
                        if (string.Compare(strTdqdsj.Substring(4, 2), "01") < 0 || string.Compare(strTdqdsj.Substring(4, 2), "12") > 0)
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("系统提示", "土地取得时间月份不正确");
                            return false;
                        }
                    }
                }
                #endregion


                #region  变更时间  与  变更原因 一致  可为空或不为空
                // Change month at [13,13]. It is checked only when a change is recorded in [13,7]
                // or [14,7]. If both of those are blank, this cell is not validated at all.
                string strBgsj = sv.Cells[13, 13].Text.Trim();//变更时间

                #region  变更时间格式 验证

                // A change entry in either of the two cells makes the change month mandatory. It
                // then goes through the same digit, length, year and month rules as the
                // acquisition month.
                if (sv.Cells[13, 7].Text.Trim() != "" || sv.Cells[14, 7].Text.Trim() != "")
                {
                    if (strBgsj == "" || strBgsj == null)
                    {
                        Common.Utility.MessageEx.ShowWarnMsg("系统提示", "有变更情况，变更时间不能为空，请核实！");
                        return false;
                    }

                    if (!System.Text.RegularExpressions.Regex.IsMatch(strBgsj, strZZSB))
                    {
                        Common.Utility.MessageEx.ShowWarnMsg("系统提示", "变更时间列必须为数字，请核实！");
                        return false;
                    }
                    else if (strBgsj.Length != 6)
                    {
                        Common.Utility.MessageEx.ShowWarnMsg("系统提示", "变更时间列必须为6位数字，请核实！");
                        return false;

                    }
                    else
                    {
                        if (string.Compare(strBgsj.Substring(0, 4), "1900") < 0 || string.Compare(strBgsj.Substring(0, 4), "2050") > 0)
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("系统提示", "变更时间年份不正确");
                            return false;
                        }
                        else
                        {
                            if (string.Compare(strBgsj.Substring(4, 2), "01") < 0 || string.Compare(strBgsj.Substring(4, 2), "12") > 0)
                            {
                                Common.Utility.MessageEx.ShowWarnMsg("系统提示", "变更时间月份不正确");
                                return false;
                            }
                            else//变更时间 不能早于 土地取得时间
                            {
                                // Both strings are six-digit yyyyMM values, so an ordinal-style
                                // string comparison puts them in date order. A change month
                                // earlier than the acquisition month is rejected, and the same
                                // month is allowed.
                                if (string.Compare(strBgsj, strTdqdsj) < 0)
                                {
                                    Common.Utility.MessageEx.ShowWarnMsg("系统提示", "变更时间不能小于土地取得时间");
                                    return false;
                                }
                            }
                        }
                    }
                }
                #endregion
                #endregion

                #region  占用土地面积 不能为空
                // The occupied area at [15,3] must convert to a value greater than zero. Zero and
                // negative values are turned away along with blank ones.
                if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[15, 3].Text) <= 0)
                {
                    Common.Utility.MessageEx.ShowWarnMsg("系统提示", "占用土地面积不能为空，请核实！");
                    return false;
                }

                #endregion

                #region 土地等级 不能为空
                // Land grade at [15,8] is required after trimming.
                if (sv.Cells[15, 8].Text.Trim() == "" || sv.Cells[15, 8].Text.Trim() == null)
                {
                    Common.Utility.MessageEx.ShowWarnMsg("系统提示", "土地等级不能为空，请核实！");
                    return false;
                }

                #endregion

                #region  附表（占用利面积）
                // Relief rows are sheet rows 19, 21 and 23. Each has its code in column 2, its
                // start month in column 7, its end month in column 9 and its area in column 11. A
                // row is validated only when its code cell is filled, and each row is checked on
                // its own, so row 21 is checked even if row 19 is empty.
                if (sv.Cells[19, 2].Text.Trim() != "")//第一行 存在 减免性质代码
                {
                    // With a code present, the relief area must be greater than zero.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[19, 11].Text) <= 0)//减免面积 必须 大于0
                    {
                        Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第一行减免性质代码存在，其减免面积不能为空，请核实！");
                        return false;
                    }
                    //起始月份 不能为空
                    string strQsyf = sv.Cells[19, 7].Text.Trim();
                    // The start month is required and goes through the same yyyyMM checks as the
                    // acquisition month.
                    if (strQsyf == "" || strQsyf == null)
                    {
                        Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第一行减免性质代码存在,其起始月份列不能为空，请核实！");
                        return false;
                    }
                    else//正确性（年月验证）
                    {
                        if (!System.Text.RegularExpressions.Regex.IsMatch(strQsyf, strZZSB))
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第一行起始月份列必须为数字，请核实！");
                            return false;
                        }
                        else if (strQsyf.Length != 6)
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第一行起始月份列必须为6位数字，请核实！");
                            return false;
                        }
                        else
                        {
                            if (string.Compare(strQsyf.Substring(0, 4), "1900") < 0 || string.Compare(strQsyf.Substring(0, 4), "2050") > 0)
                            {
                                Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第一行起始月份列年份不正确！");
                                return false;
                            }
                            else
                            {
                                if (string.Compare(strQsyf.Substring(4, 2), "01") < 0 || string.Compare(strQsyf.Substring(4, 2), "12") > 0)
                                {
                                    Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第一行起始月份列月份不正确！");
                                    return false;
                                }
                            }
                        }


                    }


                    //截止月份 不能为空
                    string strJzyf = sv.Cells[19, 9].Text.Trim();
                    // The end month is required and checked the same way. After both pass, the
                    // string comparison below rejects an end month that sorts before the start
                    // month. An equal start and end is allowed.
                    if (strJzyf == "" || strJzyf == null)
                    {
                        Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第一行减免性质代码存在,其终止月份列不能为空，请核实！");
                        return false;
                    }
                    else//正确性（年月验证）
                    {
                        if (!System.Text.RegularExpressions.Regex.IsMatch(strJzyf, strZZSB))
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第一行终止月份列必须为数字，请核实！");
                            return false;
                        }
                        else if (strJzyf.Length != 6)
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第一行终止月份列必须为6位数字，请核实！");
                            return false;
                        }
                        else
                        {
                            if (string.Compare(strJzyf.Substring(0, 4), "1900") < 0 || string.Compare(strJzyf.Substring(0, 4), "2050") > 0)
                            {
                                Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第一行终止月份列年份不正确！");
                                return false;
                            }
                            else
                            {
                                if (string.Compare(strJzyf.Substring(4, 2), "01") < 0 || string.Compare(strJzyf.Substring(4, 2), "12") > 0)
                                {
                                    Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第一行终止月份列月份不正确！");
                                    return false;
                                }
                            }
                        }
                    }

                    //截止月份 不能小于 起始月份
                    if (string.Compare(strQsyf, strJzyf) > 0)
                    {
                        Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第一行终止月份列不能小于起始月份！");
                        return false;
                    }

                }

                #endregion

                #region  附表（减免税面积）
                // Second relief row, sheet row 21. The checks are the same as for row 19 and
                // differ only in the row index and the row named in the warnings.
                if (sv.Cells[21, 2].Text.Trim() != "")//第二行 存在 减免性质代码
                {
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[21, 11].Text) <= 0)//减免面积 必须 大于0
                    {
                        Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第二行减免性质代码存在，其减免面积不能为空，请核实！");
                        return false;
                    }
                    //起始月份 不能为空
                    string strQsyf = sv.Cells[21, 7].Text.Trim();
                    if (strQsyf == "" || strQsyf == null)
                    {
                        Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第二行减免性质代码存在,其起始月份列不能为空，请核实！");
                        return false;
                    }
                    else//正确性（年月验证）
                    {
                        if (!System.Text.RegularExpressions.Regex.IsMatch(strQsyf, strZZSB))
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第二行起始月份列必须为数字，请核实！");
                            return false;
                        }
                        else if (strQsyf.Length != 6)
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第二行起始月份列必须为6位数字，请核实！");
                            return false;
                        }
                        else
                        {
                            if (string.Compare(strQsyf.Substring(0, 4), "1900") < 0 || string.Compare(strQsyf.Substring(0, 4), "2050") > 0)
                            {
                                Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第二行起始月份列年份不正确！");
                                return false;
                            }
                            else
                            {
                                if (string.Compare(strQsyf.Substring(4, 2), "01") < 0 || string.Compare(strQsyf.Substring(4, 2), "12") > 0)
                                {
                                    Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第二行起始月份列月份不正确！");
                                    return false;
                                }
                            }
                        }


                    }


                    //截止月份 不能为空
                    string strJzyf = sv.Cells[21, 9].Text.Trim();
                    if (strJzyf == "" || strJzyf == null)
                    {
                        Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第二行减免性质代码存在,其终止月份列不能为空，请核实！");
                        return false;
                    }
                    else//正确性（年月验证）
                    {
                        if (!System.Text.RegularExpressions.Regex.IsMatch(strJzyf, strZZSB))
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第二行终止月份列必须为数字，请核实！");
                            return false;
                        }
                        else if (strJzyf.Length != 6)
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第二行终止月份列必须为6位数字，请核实！");
                            return false;
                        }
                        else
                        {
                            if (string.Compare(strJzyf.Substring(0, 4), "1900") < 0 || string.Compare(strJzyf.Substring(0, 4), "2050") > 0)
                            {
                                Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第二行终止月份列年份不正确！");
                                return false;
                            }
                            else
                            {
                                if (string.Compare(strJzyf.Substring(4, 2), "01") < 0 || string.Compare(strJzyf.Substring(4, 2), "12") > 0)
                                {
                                    Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第二行终止月份列月份不正确！");
                                    return false;
                                }
                            }
                        }
                    }

                    // Both months are valid six-digit yyyyMM strings here, so string order is date
                    // order. An end before the start is rejected.
                    if (string.Compare(strQsyf, strJzyf) > 0)
                    {
                        Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第二行终止月份列不能小于起始月份！");
                        return false;
                    }
                }
                #endregion

                #region  附表（减免税面积）
                // Third relief row, sheet row 23. The checks are the same as for rows 19 and 21.
                if (sv.Cells[23, 2].Text.Trim() != "")//第三行 存在 减免性质代码
                {
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[23, 11].Text) <= 0)//减免面积 必须 大于0
                    {
                        Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第三行减免性质代码存在，其减免面积不能为空，请核实！");
                        return false;
                    }
                    //起始月份 不能为空
                    string strQsyf = sv.Cells[23, 7].Text.Trim();
                    if (strQsyf == "" || strQsyf == null)
                    {
                        Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第三行减免性质代码存在,其起始月份列不能为空，请核实！");
                        return false;
                    }
                    else//正确性（年月验证）
                    {
                        if (!System.Text.RegularExpressions.Regex.IsMatch(strQsyf, strZZSB))
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第三行起始月份列必须为数字，请核实！");
                            return false;
                        }
                        else if (strQsyf.Length != 6)
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第三行起始月份列必须为6位数字，请核实！");
                            return false;
                        }
                        else
                        {
                            if (string.Compare(strQsyf.Substring(0, 4), "1900") < 0 || string.Compare(strQsyf.Substring(0, 4), "2050") > 0)
                            {
                                Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第三行起始月份列年份不正确！");
                                return false;
                            }
                            else
                            {
                                if (string.Compare(strQsyf.Substring(4, 2), "01") < 0 || string.Compare(strQsyf.Substring(4, 2), "12") > 0)
                                {
                                    Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第三行起始月份列月份不正确！");
                                    return false;
                                }
                            }
                        }


                    }


                    //截止月份 不能为空
                    string strJzyf = sv.Cells[23, 9].Text.Trim();
                    if (strJzyf == "" || strJzyf == null)
                    {
                        Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第三行减免性质代码存在,其终止月份列不能为空，请核实！");
                        return false;
                    }
                    else//正确性（年月验证）
                    {
                        if (!System.Text.RegularExpressions.Regex.IsMatch(strJzyf, strZZSB))
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第三行终止月份列必须为数字，请核实！");
                            return false;
                        }
                        else if (strJzyf.Length != 6)
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第三行终止月份列必须为6位数字，请核实！");
                            return false;
                        }
                        else
                        {
                            if (string.Compare(strJzyf.Substring(0, 4), "1900") < 0 || string.Compare(strJzyf.Substring(0, 4), "2050") > 0)
                            {
                                Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第三行终止月份列年份不正确！");
                                return false;
                            }
                            else
                            {
                                if (string.Compare(strJzyf.Substring(4, 2), "01") < 0 || string.Compare(strJzyf.Substring(4, 2), "12") > 0)
                                {
                                    Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第三行终止月份列月份不正确！");
                                    return false;
                                }
                            }
                        }
                    }

                    // Same start-before-end rule as the other relief rows, on row 23's columns 7
                    // and 9.
                    if (string.Compare(strQsyf, strJzyf) > 0)
                    {
                        Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第三行终止月份列不能小于起始月份！");
                        return false;
                    }
                }
                #endregion

                #region  附表（减免性质代码所在行：减免面积合计 不能大于 申报面积合计）
                // This check runs whether or not the relief rows have codes. The areas in column
                // 11 of rows 19, 21 and 23 are added and must not exceed the occupied area at
                // [15,3]. For example, 40 + 30 + 35 = 105 against 100 is rejected, while a total
                // exactly equal to the occupied area passes.
                if (
                    TS_DataConvert.GetDecimalFromCellText(sv.Cells[19, 11].Text) +
                    TS_DataConvert.GetDecimalFromCellText(sv.Cells[21, 11].Text) +
                    TS_DataConvert.GetDecimalFromCellText(sv.Cells[23, 11].Text) >
                    TS_DataConvert.GetDecimalFromCellText(sv.Cells[15, 3].Text)
                    )
                {
                    Common.Utility.MessageEx.ShowWarnMsg("系统提示", "减免面积合计不能大于占用土地面积，请核实！");
                    return false;
                }
                #endregion



            }
            #endregion
            // Reached only when no rule for the sheet's Tag failed, or when the Tag matched none
            // of the handled values.
            return true;

        }





        #endregion
        #endregion
    }
}
