/*
 * Validates one sheet of the monthly or quarterly enterprise income tax prepayment declaration
 * before it is saved. The rules that apply depend on the integer stored in the sheet's Tag. The
 * instance Check_Data passes the form's state and two delegates to a static overload, which the
 * other form named in its summary also calls. The static version first commits any open cell edit.
 * It then runs the formula-dependent checks, but only when formulaChecked is true, and after that
 * the checks that always run for each tag. A failing check shows a message and returns false. Some
 * checks also rewrite the small-micro yes/no cell, and the method returns true once every
 * applicable check passes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 所得税月（季）度预缴纳税申报（A类）
    /// </summary>
    public partial class frmOD_SD_A_YJ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// 数据检查。  
        /// </summary>
        /// <returns></returns>
        private bool Check_Data(FarPoint.Win.Spread.SheetView sv)
        {
            // Hands over the toolbar formula toggle, the period kind, the period string and two
            // delegates from this form, so the static overload reads no form fields itself and can
            // serve both forms.
            return Check_Data(fpSpread1, tsbFormula.Checked, pubMonthSeasonYear, pubSQ, IFCZ, GetHZNSFZJGFPBIndex, sv);
        }

        /// <summary>
        /// 数据检查（frmOD_SD_A_YJYQ 的表相同，共用此检查）。
        /// </summary>
        internal static bool Check_Data(FarPoint.Win.Spread.FpSpread fpSpread1, bool formulaChecked, EnumMonthSeasonYear pubMonthSeasonYear, string pubSQ,
            Func<int, string> IFCZ, Func<int> GetHZNSFZJGFPBIndex, FarPoint.Win.Spread.SheetView sv)
        {
            // Commits the cell being edited so that the Text values read below include the user's
            // latest keystrokes. Without this, the value still in the editor would be checked as
            // its old contents.
            fpSpread1.StopCellEditing();

            // Only the regions inside this block depend on the formula toggle. Everything after
            // the block ends runs whether or not formula checking is on.
            if (formulaChecked)
            {
                #region //  510 
                // The unboxing cast requires sv.Tag to hold a boxed int. A null Tag or a Tag of
                // any other type throws here and in every later tag test.
                if ((int)sv.Tag == 510)
                {
                    // A nonzero value in row 10, column 3 asks the user to confirm. OK returns
                    // true at once, which skips every remaining check for this sheet, including
                    // the A-class region further down. Cancel returns false.
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 3].Text) != 0.00M)
                    {
                        if (MessageEx.ShowAskMsg("只有从事房地产开发的纳税人才可以填写“特定业务计算的应纳税所得额(行次5)”。\r\n是否继续保存？") == DialogResult.OK)
                            return true;
                        else
                            return false;
                    }

                    // A nonzero row 19, column 4 only produces a warning. The check still
                    // continues and the save is not blocked.
                    decimal _4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 4].Text);//20
                    if (_4 != 0.00M)
                    {
                        MessageEx.ShowWarnMsg("根据国税函（2010）（156）号本表 第14行 由建筑企业总机构像直接管理的跨地区项目部按项目收入的0.2%预分所得税，其他企业不得填写");
                    }
                    decimal _E = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 3].Text);//18
                    decimal _G = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 4].Text);//19
                }
                #endregion

                #region // 企业所得税预缴纳税申报表(B类)_汇总纳税分支机构所得税分配表(A202000)
                // Sheet 512 checks five columns from row 7, passing sv.RowCount - 12 as the range
                // argument. A false result from FpSOperater.IsCellEmpty is treated as "not filled
                // in". The checks run in the order columns 3, 8, 2, 6, 0, so the first column that
                // fails decides which message appears.
                if ((int)sv.Tag == 512)
                {
                    if (!FpSOperater.IsCellEmpty(sv, 7, 3, sv.RowCount - 12))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n" + "所得项目" + "没有填写数据，不能保存！");
                        return false;
                    }
                    if (!FpSOperater.IsCellEmpty(sv, 7, 8, sv.RowCount - 12))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n" + "外币名称" + "没有填写数据，不能保存！");
                        return false;
                    }
                    if (!FpSOperater.IsCellEmpty(sv, 7, 2, sv.RowCount - 12))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n" + "国家名称" + "没有填写数据，不能保存！");
                        return false;
                    }
                    if (!FpSOperater.IsCellEmpty(sv, 7, 6, sv.RowCount - 12))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n" + "取得所得日期" + "没有填写数据，不能保存！");
                        return false;
                    }
                    if (!FpSOperater.IsCellEmpty(sv, 7, 0, sv.RowCount - 12))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n" + "纳税人识别号码" + "没有填写数据，不能保存！");
                        return false;
                    }
                }
                #endregion

                #region // 企业所得税预缴纳税申报表(B类)_汇总纳税分支机构所得税分配表(A202000)

                // Sheets 513 and 511 share these rules. The single cell at row 2, column 1 is
                // checked first, then columns 1 and 2 from row 7 with sv.RowCount - 11 as the
                // range argument.
                if ((int)sv.Tag == 513 || (int)sv.Tag == 511)
                {
                    if (!FpSOperater.IsCellEmpty(sv, 2, 1, 1))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n" + "总机构名称" + "不能为空，保存失败!");
                        return false;
                    }
                    if (!FpSOperater.IsCellEmpty(sv, 7, 1, sv.RowCount - 11))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n" + "总机构纳税人识别号" + "不能为空，保存失败!");
                        return false;
                    }
                    if (!FpSOperater.IsCellEmpty(sv, 7, 1, sv.RowCount - 11))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n" + "分支机构纳税人识别号" + "不能为空，保存失败!");
                        return false;
                    }
                    if (!FpSOperater.IsCellEmpty(sv, 7, 2, sv.RowCount - 11))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n" + "分支机构名称" + "不能为空，保存失败！");
                        return false;
                    }
                }
                #endregion

                #region // 费非表B类_企业所得税预缴纳税申报表(B类)_汇总纳税分支机构所得税分配表(A202000)
                // The taxpayer-number rule itself lives in FP_Str_Check.IsFitRule. The message
                // only repeats it to the user (length 15, 18 or 20, digits and upper-case
                // letters). Here it is applied to column 0 from row 7.
                if ((int)sv.Tag == 512)
                {
                    if (!FP_Str_Check.IsFitRule(sv, 7, 0, sv.RowCount - 12))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n" + "纳税人识别号" + "有不符合验证规则的," + "纳税人识别号长度为15、18或20，且只需要输入数字和大写字母" + "，请重新录入。");
                        return false;
                    }
                }
                #endregion

                #region // 所得税优惠_企业所得税预缴纳税申报表(B类)_汇总纳税分支机构所得税分配表(A202000)
                if ((int)sv.Tag == 511 || (int)sv.Tag == 513)
                {
                    // Because || short-circuits, the single head-office number at row 4, column 0
                    // is tested first. The column-1 range from row 7 is tested only if that cell
                    // passes. Both failures show the same message.
                    if (!FP_Str_Check.IsFitRule(sv, 4, 0, 1) || !FP_Str_Check.IsFitRule(sv, 7, 1, sv.RowCount - 11))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n" + "纳税人识别号" + "有不符合验证规则的," + "纳税人识别号长度为15、18或20，且只需要输入数字和大写字母" + "，请重新录入。");
                        return false;
                    }
                }
                #endregion

                #region // 企业所得税预缴纳税申报表(B类)_汇总纳税分支机构所得税分配表(A202000)
                if ((int)sv.Tag == 511)
                {
                    // 是否分支机构
                    if (PublicInfo.Sys_Comp.SD_SFFZJG == 1)
                    {
                        // Runs only when the company profile flag SD_SFFZJG is 1. It adds the
                        // ratio in column 10 for rows 7 through sv.RowCount - 5 inclusive and
                        // requires an exact decimal 1.00. For example, 0.3 + 0.3 + 0.4 passes, but
                        // three rows of 0.33 give 0.99 and fail.
                        decimal _sum = 0;
                        for (int irow = 7; irow <= sv.RowCount - 5; irow++)
                        {
                            _sum += OD_DataConvert.GetDecimalFromCellText(sv.Cells[irow, 10].Text);
                        }
                        if (_sum != 1.00M)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + ":\r\n" + "分配比例合计不等于1" + "，保存失败！");
                            return false;
                        }
                    }

                    // Row 4 must balance exactly: column 2 has to equal the sum of columns 4, 8
                    // and 10. For example, 100 = 60 + 10 + 30 passes, while any rounding gap of
                    // even 0.01 fails.
                    decimal _4eorl = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 2].Text);
                    decimal _3eorl = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 4].Text);
                    decimal _4czjzfpsde = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 8].Text);
                    decimal _fzjgfpsde = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 10].Text);
                    if (_4eorl != _3eorl + _4czjzfpsde + _fzjgfpsde)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "总机构分摊所得税额 、总机构财政集中分配所得税额、分支机构分摊的所得税额三者之和不等于总机构应纳所得税额，请重新填写！");
                        return false;
                    }
                }

                #endregion

                #region // 汇总纳税企业总分机构所得税分配表（总机构征收方式已选为：跨地区总分机构企业（A202001））
                // Sheet 545 applies the same ratio-sum and row-4 balance rules as sheet 511 above.
                // A change to one of them needs the same change here to keep the two in step.
                if ((int)sv.Tag == 545)
                {
                    // 是否分支机构
                    if (PublicInfo.Sys_Comp.SD_SFFZJG == 1)
                    {
                        decimal _sum = 0;
                        for (int irow = 7; irow <= sv.RowCount - 5; irow++)
                        {
                            _sum += OD_DataConvert.GetDecimalFromCellText(sv.Cells[irow, 10].Text);
                        }
                        if (_sum != 1.00M)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + ":\r\n" + "分配比例合计不等于1" + "，保存失败！");
                            return false;
                        }
                    }

                    decimal _4eorl = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 2].Text);
                    decimal _3eorl = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 4].Text);
                    decimal _4czjzfpsde = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 8].Text);
                    decimal _fzjgfpsde = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 10].Text);
                    if (_4eorl != _3eorl + _4czjzfpsde + _fzjgfpsde)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "总机构分摊所得税额 、总机构财政集中分配所得税额、分支机构分摊的所得税额三者之和不等于总机构应纳所得税额，请重新填写！");
                        return false;
                    }
                }
                #endregion
            }//end formulaCheck

            #region A类

            // This region runs even when formula checking is off. Row 37, column 4 picks the
            // branch. It adjusts the small-micro answer at row 39, column 3 rather than blocking
            // the save, so the method goes on and can still return true.
            if ((int)sv.Tag == 510) // 主表
            {
                decimal d37_wpjrd = OD_DataConvert.GetDecimalFromCellText(sv.Cells[37, 4].Text);
                if (d37_wpjrd <= 0M)
                {
                    // The two tests against 500,000 (this one and the next) cover every value, so
                    // exactly one of them applies. For example, 600,000 with "是" gives a warning
                    // and the cell becomes "否", while 500,000 with "否" becomes "是".
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 4].Text) > 500000.00M)
                    {
                        // 企业类型（A类主表）和是否属于小微企业(A类主表累计金额列的第32行)存在逻辑关系
                        if (sv.Cells[39, 3].Text == "是")
                        {
                            MessageEx.ShowWarnMsg("所得税A类主表累计金额列第32行等于0并且第9行实际利润额大于50万时，“是否属于小微企业”只能选择“否”，已经自动设置为否。");
                            sv.Cells[39, 3].Text = "否";
                        }
                    }

                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 4].Text) <= 500000.00M)
                    {
                        // 企业类型（A类主表）和是否属于小微企业(A类主表累计金额列的第32行)存在逻辑关系
                        if (sv.Cells[39, 3].Text == "否")
                        {
                            MessageEx.ShowWarnMsg("所得税A类主表累计金额列第32行等于0并且第9行实际利润额小于等于50万时，“是否属于小微企业”只能选择“是”，已经自动设置为是。");
                            sv.Cells[39, 3].Text = "是";
                        }
                    }
                }
                else
                {
                    // 企业类型（A类主表）和是否属于小微企业(A类主表累计金额列的第32行)存在逻辑关系
                    if (sv.Cells[39, 3].Text == "是")
                    {
                        // When row 37 is positive, the cell always ends as "否". The warning
                        // appears only if the user had chosen "是".
                        MessageEx.ShowWarnMsg("所得税A类主表累计金额列第32行大于0时 是否小微必须选择“否”，已经自动设置为否。");
                        sv.Cells[39, 3].Text = "否";
                    }
                    sv.Cells[39, 3].Text = "否";
                }
            }
            #endregion

            #region 固定资产加速折旧(扣除)明细表检查
            // Sheet 5102 runs its checks in this order: no negatives, industry and enterprise-type
            // selectors, column ordering within rows 7–13, and finally that both selectors are
            // non-blank.
            if ((int)sv.Tag == 5102)
            {
                // 不允许存在负数
                for (int iRow = 7; iRow < sv.RowCount; iRow++)
                {
                    // Scans every cell from row 7 and column 3 to the sheet's edges. The first
                    // negative value found stops the check.
                    for (int iCol = 3; iCol < sv.ColumnCount; iCol++)
                    {
                        if (!sv.Cells[iRow, iCol].Text.Contains("--") &&  // 跳过隐藏的行
                            OD_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, iCol].Text) < 0.00M)
                        {
                            MessageEx.ShowWarnMsg("《固定资产加速折旧(扣除)明细表》单元格不能为负数");
                            return false;
                        }
                    }
                }

                // 所属行业
                for (int iRow = 7; iRow < 10; iRow++)
                {
                    // If any nonzero amount appears in rows 7–9, the industry selector at row 8,
                    // column 1 must hold text.
                    for (int iCol = 3; iCol < sv.ColumnCount; iCol++)
                    {
                        if (!sv.Cells[iRow, iCol].Text.Contains("--") &&  // 跳过隐藏的行
                            OD_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, iCol].Text) != 0.00M)
                        {
                            if (String.IsNullOrEmpty(sv.Cells[8, 1].Text))
                            {
                                MessageEx.ShowWarnMsg("《固定资产加速折旧(扣除)明细表》第2行和第3行数据，如果选择了行业代码，则必须保证第2行、第3行有数据，没有选择行业代码则可不填写。");
                                return false;
                            }
                        }
                    }
                }

                // 企业类型
                for (int iRow = 14; iRow < 17; iRow++)
                {
                    // If rows 14–16 hold any nonzero amount, the enterprise-type selector at row
                    // 15, column 1 must hold text.
                    for (int iCol = 3; iCol < sv.ColumnCount; iCol++)
                    {
                        if (!sv.Cells[iRow, iCol].Text.Contains("--") &&  // 跳过隐藏的行
                            OD_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, iCol].Text) != 0.00M)
                        {
                            if (String.IsNullOrEmpty(sv.Cells[15, 1].Text))
                            {
                                MessageEx.ShowWarnMsg("《固定资产加速折旧(扣除)明细表》，第8至第10行有数据，请选择第9行确定企业类型");
                                return false;
                            }
                        }
                    }
                }

                // For rows 7–13, column 3 must be at least column 4 and at least column 5, and
                // column 5 must be at least column 4. For example, 100/40/60 passes, but 100/70/60
                // fails because 60 < 70. The reported row number is iRow - 6, so sheet row 7 is
                // shown as row 1.
                for (int iRow = 7; iRow < 14; iRow++)
                {
                    decimal _1lcys = 0.00M; decimal _2flgzjz = 0.00M; decimal _3jslcgzjz = 0.00M;
                    _1lcys = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 3].Text);
                    _2flgzjz = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 4].Text);
                    _3jslcgzjz = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 5].Text);
                    if (_1lcys < _2flgzjz || _1lcys < _3jslcgzjz || _3jslcgzjz < _2flgzjz)
                    {
                        MessageEx.ShowWarnMsg(String.Format("第{0}行数据不满足“第1列>=第3列且第1列>=第2列，同时第3列>=第2列”，请重新填写。", iRow - 6));
                        return false;
                    }
                }
                // Uses the same three-way ordering on columns 6, 7 and 8. The variable _1lcys is
                // reused here to hold column 6.
                for (int iRow = 7; iRow < 14; iRow++)
                {
                    decimal _1lcys = 0.00M; decimal _4jryhdzj = 0.00M; decimal _5kssjhc = 0.00M;
                    _1lcys = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 6].Text);
                    _4jryhdzj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 7].Text);
                    _5kssjhc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 8].Text);
                    if (_1lcys < _4jryhdzj || _1lcys < _5kssjhc || _5kssjhc < _4jryhdzj)
                    {
                        MessageEx.ShowWarnMsg(String.Format("第{0}行数据不满足“第4列>=第5列且第4列>=第6列，同时第6列应该>=第5列”，请重新填写。", iRow - 6));
                        return false;
                    }
                }
                // Uses the same ordering with column 9 as the largest and column 10 as the
                // smallest, and column 15 in between.
                for (int iRow = 7; iRow < 14; iRow++)
                {
                    decimal _jryhdzj = 0.00M; decimal _djysrejsdx = 0.00M; decimal _7zfqyyhsccdzj = 0.00M;
                    _jryhdzj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 9].Text);
                    _7zfqyyhsccdzj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 10].Text);
                    _djysrejsdx = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 15].Text);
                    if (_jryhdzj < _7zfqyyhsccdzj || _jryhdzj < _djysrejsdx || _djysrejsdx < _7zfqyyhsccdzj)
                    {
                        MessageEx.ShowWarnMsg(String.Format("第{0}行数据不满足“第7列>=第13列且第7列>=第8列，同时第13列>=第8列”，请重新填写。", iRow - 6));
                        return false;
                    }
                }
                // Repeats the pattern with column 9 at the top, column 11 at the bottom and column
                // 16 in between.
                for (int iRow = 7; iRow < 14; iRow++)
                {
                    decimal _jryhdzj = 0.00M; decimal _9jsjsqjzcdsydknjg = 0.00M; decimal _10qygmtqjsx = 0.00M;
                    _jryhdzj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 9].Text);
                    _9jsjsqjzcdsydknjg = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 11].Text);
                    _10qygmtqjsx = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 16].Text);
                    if (_jryhdzj < _9jsjsqjzcdsydknjg || _jryhdzj < _10qygmtqjsx || _10qygmtqjsx < _9jsjsqjzcdsydknjg)
                    {
                        MessageEx.ShowWarnMsg(String.Format("第{0}行数据不满足“第7列>=第14列且第7列>=第9列，同时第14列>=第9列”，请重新填写。", iRow - 6));
                        return false;
                    }
                }
                // Unlike the loops above, these two checks trim the text and apply even when every
                // amount is zero. So both selectors are always required for sheet 5102.
                if (String.IsNullOrEmpty(sv.Cells[8, 1].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "项目列“" + "所属行业" + "”选项不能为空，保存失败"); return false;
                }
                if (String.IsNullOrEmpty(sv.Cells[15, 1].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "项目列“" + "企业类型" + "”选项不能为空，保存失败"); return false;
                }
            }

            #endregion

            #region 减免性质代码重复检查
            // Only sheets 5101 and 5103 add codes to the list. For any other tag it stays empty,
            // and the duplicate scan below does nothing.
            List<string> lb = new List<string>();
            if ((int)sv.Tag == 5101)
            {
                //性质代码，注意位置的不固定性
                lb.Add(sv.Cells[15, 2].Text);
                lb.Add(sv.Cells[16, 2].Text);
                lb.Add(sv.Cells[21, 2].Text);
                lb.Add(sv.Cells[31, 2].Text);
                lb.Add(sv.Cells[32, 2].Text);
                lb.Add(sv.Cells[35, 2].Text);
                lb.Add(sv.Cells[36, 2].Text);
                lb.Add(sv.Cells[37, 2].Text);
            }
            if ((int)sv.Tag == 5103)
            {
                //性质代码，注意位置的不固定性
                lb.Add(sv.Cells[32, 2].Text);
                lb.Add(sv.Cells[33, 2].Text);
            }

            // Removing empty entries stops several unselected code cells from counting as
            // duplicates of each other.
            lb.RemoveAll(P => P == String.Empty);
            //不允许有重复项
            for (int i = 0; i < lb.Count; i++)
            {
                // The pairwise scan compares exact strings, at most eight for sheet 5101. The
                // first equal pair fails the check.
                for (int j = i + 1; j < lb.Count; j++)
                {
                    if (lb[i] == lb[j])
                    {
                        MessageEx.ShowWarnMsg("所选择的性质代码及名称有重复项,请重新选择！");
                        return false;
                    }
                }
            }
            // For sheet 5103, row 5 and row 6 in column 3 may each be at most 75,000. Exactly
            // 75,000.00 passes and 75,000.01 fails.
            if ((int)sv.Tag == 5103)
            {
                //金额不大于7.5万
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 3].Text) > 75000.00M)
                {
                    MessageEx.ShowWarnMsg("第2行‘符合条件的小型微利企业’填写的金额不允许大于7.5万"); return false;
                }
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 3].Text) > 75000.00M)
                {
                    MessageEx.ShowWarnMsg("第3行‘其中：减半征税’填写的金额不允许大于7.5万"); return false;
                }
            }
            #endregion

            #region 技术成果投资入股企业所得税递延纳税备案表检查
            // Sheet 515 checks the taxpayer numbers in column 9 first, starting at row 5 with
            // sv.RowCount - 6 as the range argument. Then each data row is checked for
            // completeness.
            if ((int)sv.Tag == 515)
            {
                //纳税人识别号校验
                if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, 5, 9, sv.RowCount - 6))
                {
                    MessageEx.ShowWarnMsg("“" + "技术成果投资入股企业所得税递延纳税备案表" + "”" + "第9列‘纳税人识别号’不符合规范，请重新填写"); return false;
                }
                // Covers rows 5 to sv.RowCount - 2. Column 1 decides the case: if it has text,
                // columns 1–11 must all have text, and if it is blank, they must all be blank. So
                // a partly filled row fails either way, and it is reported as row i - 4.
                for (int i = 5; i < sv.RowCount - 1; i++)
                {
                    if (!String.IsNullOrEmpty(sv.Cells[i, 1].Text.Trim()))
                    {
                        if (!String.IsNullOrEmpty(sv.Cells[i, 1].Text.Trim()) && !String.IsNullOrEmpty(sv.Cells[i, 2].Text.Trim())
                            && !String.IsNullOrEmpty(sv.Cells[i, 3].Text.Trim()) && !String.IsNullOrEmpty(sv.Cells[i, 4].Text.Trim())
                            && !String.IsNullOrEmpty(sv.Cells[i, 5].Text.Trim()) && !String.IsNullOrEmpty(sv.Cells[i, 6].Text.Trim())
                            && !String.IsNullOrEmpty(sv.Cells[i, 7].Text.Trim()) && !String.IsNullOrEmpty(sv.Cells[i, 8].Text.Trim())
                            && !String.IsNullOrEmpty(sv.Cells[i, 9].Text.Trim()) && !String.IsNullOrEmpty(sv.Cells[i, 10].Text.Trim())
                            && !String.IsNullOrEmpty(sv.Cells[i, 11].Text.Trim())
                            )
                        {
                        }
                        else
                        {
                            MessageEx.ShowOkMsg("“" + "技术成果投资入股企业所得税递延纳税备案表" + "”" + "第" + (i - 4).ToString() + "行必须要填写完整，请填写"); return false;
                        }
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(sv.Cells[i, 1].Text.Trim()) && String.IsNullOrEmpty(sv.Cells[i, 2].Text.Trim())
                            && String.IsNullOrEmpty(sv.Cells[i, 3].Text.Trim()) && String.IsNullOrEmpty(sv.Cells[i, 4].Text.Trim())
                            && String.IsNullOrEmpty(sv.Cells[i, 5].Text.Trim()) && String.IsNullOrEmpty(sv.Cells[i, 6].Text.Trim())
                            && String.IsNullOrEmpty(sv.Cells[i, 7].Text.Trim()) && String.IsNullOrEmpty(sv.Cells[i, 8].Text.Trim())
                            && String.IsNullOrEmpty(sv.Cells[i, 9].Text.Trim()) && String.IsNullOrEmpty(sv.Cells[i, 10].Text.Trim())
                            && String.IsNullOrEmpty(sv.Cells[i, 11].Text.Trim())
                            )
                        {
                        }
                        else
                        {
                            MessageEx.ShowOkMsg("“" + "技术成果投资入股企业所得税递延纳税备案表" + "”" + "第" + (i - 4).ToString() + "行必须要填写完整，请填写"); return false;
                        }
                    }
                }
            }

            #endregion

            #region ==============================《小微企业备案表》（ A类附表1）

            //小微企业备案表》（ A类附表1）
            if ((int)sv.Tag == 516)
            {
                // Sheet 516 combines cells from this sheet with the stored table-519 record for
                // the same taxpayer and period.
                string NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                string SQ = pubSQ;

                // The code treats a null result as "no saved table 519 for this period". That case
                // changes several branches below.
                OD_BB_BSY hbm = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(NSRSBH, 519, SQ);
                // These selector cells are read as Value objects. Both null and a value whose text
                // is "-1" count as "nothing chosen" in the required-selection checks below.
                object prepaymentmethod_Value = sv.Cells[3, 1].Value;
                object enterprisetype_Value = sv.Cells[4, 1].Value;

                object BC_str = sv.Cells[30, 3].Value;
                object TB_str = sv.Cells[30, 1].Value;
                object ZI_str = sv.Cells[31, 1].Value;

                object WEILI_str = sv.Cells[35, 5].Value;

                decimal jichuyongYYRS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, 1].Text);// 季初从业人数   
                decimal jimoyongyyrs = OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, 5].Text);// 季末从业人数        
                decimal jichuzichanze = OD_DataConvert.GetDecimalFromCellText(sv.Cells[34, 1].Text);// 季初资产总额（万元）
                decimal jimozichanze = OD_DataConvert.GetDecimalFromCellText(sv.Cells[34, 5].Text);// 季末资产总额（万元)                                                
                // The messages refer to D_CE and N_DE as main-table rows 9 and 11. N_DE must not
                // be negative, and it must be zero whenever D_CE is negative.
                decimal D_CE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 6].Text);
                decimal N_DE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 6].Text);
                string qiyemingcheng = sv.Cells[2, 3].Text.Trim();

                // Takes the averages of the start and end figures. For example, 120 and 180 staff
                // give 150, and assets of 3,000 and 4,000 give 3,500. These are compared with 300
                // and 5,000 to decide whether the small-micro branch applies.
                decimal qican = ((jichuyongYYRS + jimoyongyyrs) / 2);
                decimal qizi = ((jichuzichanze + jimozichanze) / 2);
                if (N_DE < 0)
                {
                    MessageEx.ShowWarnMsg("所得税月（季）度预缴纳税申报表（A类）第11行必须大于等于0.00"); return false;
                }
                if (D_CE < 0 && N_DE != 0)
                {
                    MessageEx.ShowWarnMsg("所得税月（季）度预缴纳税申报表（A类）第9行小于0时第11行必须等于0.00"); return false;
                }
                // The required selections are checked in a fixed order. The first missing one is
                // reported, and the branch-office type "2" also requires the name cell at row 2,
                // column 3.
                if (prepaymentmethod_Value == null || (prepaymentmethod_Value != null && prepaymentmethod_Value.ToString().Equals("-1")))
                {
                    MessageEx.ShowWarnMsg("预缴方式不能为空，请选择"); return false;
                }
                if (enterprisetype_Value == null || (enterprisetype_Value != null && enterprisetype_Value.ToString().Equals("-1")))
                {
                    MessageEx.ShowWarnMsg("企业类型不能为空，请选择"); return false;
                }
                if (enterprisetype_Value != null && enterprisetype_Value.ToString().Equals("2"))
                {
                    if (String.IsNullOrEmpty(qiyemingcheng))
                    {
                        MessageEx.ShowWarnMsg("企业类型选择“跨地区经营汇总纳税企业分支机构”时必须填写“跨省总机构行政区域”，请选择"); return false;
                    }
                }
                if (BC_str == null || (BC_str != null && BC_str.ToString().Equals("-1")))
                {
                    MessageEx.ShowWarnMsg("科技型中小企业不能为空，请选择"); return false;
                }
                if (TB_str == null || (TB_str != null && TB_str.ToString().Equals("-1")))
                {
                    MessageEx.ShowWarnMsg("高新技术企业不能为空，请选择"); return false;
                }
                if (ZI_str == null || (ZI_str != null && ZI_str.ToString().Equals("-1")))
                {
                    MessageEx.ShowWarnMsg("技术入股递延纳税事项不能为空，请选择"); return false;
                }
                if (WEILI_str == null || (WEILI_str != null && WEILI_str.ToString().Equals("-1")))
                {
                    MessageEx.ShowWarnMsg("小型微利企业不能为空，请选择"); return false;
                }
                // Headcounts must be positive for every enterprise type. Assets must be positive
                // unless the type's text is "2", which allows zero.
                if (jichuyongYYRS <= 0)
                {
                    MessageEx.ShowWarnMsg("季初从业人数必须大于0"); return false;
                }
                if (jimoyongyyrs <= 0)
                {
                    MessageEx.ShowWarnMsg("季末从业人数必须大于0"); return false;
                }
                if (enterprisetype_Value != null && enterprisetype_Value.ToString() != "2")
                {
                    if (jichuzichanze <= 0)
                    {
                        MessageEx.ShowWarnMsg("企业类型不是“跨地区经营汇总纳税企业分支机构”时,季初资产总额（万元）必须大于0"); return false;
                    }
                    if (jimozichanze <= 0)
                    {
                        MessageEx.ShowWarnMsg("企业类型不是“跨地区经营汇总纳税企业分支机构”时,季末资产总额（万元）必须大于0"); return false;
                    }
                }
                else
                {
                    if (jichuzichanze < 0)
                    {
                        MessageEx.ShowWarnMsg("企业类型是“跨地区经营汇总纳税企业分支机构”时,季初资产总额（万元）必须大于等于0"); return false;
                    }
                    if (jimozichanze < 0)
                    {
                        MessageEx.ShowWarnMsg("企业类型是“跨地区经营汇总纳税企业分支机构”时,季末资产总额（万元）必须大于等于0"); return false;
                    }
                }

                #region 小型微利企业条件判断
                // Convert.ToInt32 needs a value convertible to int. The "-1" check above has
                // already returned for unselected values. This block handles every enterprise type
                // except the cross-region branch office.
                if (enterprisetype_Value != null && Convert.ToInt32(enterprisetype_Value) != (int)EnumOD_QYLX.跨地区经营汇总纳税企业分支机构)
                {
                    decimal N_XJMCE_SUM = 0.00M;
                    List<OD_SD_YJA_JMSDSYHMXB> ls1 = new List<OD_SD_YJA_JMSDSYHMXB>();

                    // 按月预缴：符合小微条件时建议改为按季预缴
                    if (pubMonthSeasonYear == EnumMonthSeasonYear.月度)
                    {
                        // For monthly filers within both averages, these three D_CE ranges each
                        // show the advice to switch to quarterly filing, set row 35, column 5 to
                        // "是" and fail: D_CE ≤ 0, D_CE up to 1,000,000 (other than exactly 0.01 or
                        // 0.02), and D_CE from 1,000,000 to 3,000,000. For example, D_CE = 800,000
                        // fails here, while 4,000,000 or exactly 0.01 passes through.
                        if (qican <= 300 && qizi <= 5000)
                        {
                            string jyMsg = "根据相关规定，自2019年1月1日至2021年12月31日，从事国家非限制和禁止行业，且年度应纳税所得额不超过300万元，从业人数不超过300人、资产总额不超过5000万元的企业，年应纳税所得额不超过100万元、100万元到300万元的部分，分别减按25%、50%计入应纳税所得额，按20%的税率征收企业所得税。根据您填报的信息，初步判断您很可能符合小型微利企业条件，为减轻您的办税负担，建议您联系主管税务机关调整纳税期限为按季度预缴申报，感谢您的配合！";
                            if (D_CE <= 0)
                            {
                                MessageEx.ShowWarnMsg(jyMsg); sv.Cells[35, 5].Text = "是"; return false;
                            }
                            if (D_CE != 0.01M && D_CE != 0.02M && D_CE > 0 && D_CE <= 1000000)
                            {
                                MessageEx.ShowWarnMsg(jyMsg); sv.Cells[35, 5].Text = "是"; return false;
                            }
                            if (D_CE > 1000000 && D_CE <= 3000000)
                            {
                                MessageEx.ShowWarnMsg(jyMsg); sv.Cells[35, 5].Text = "是"; return false;
                            }
                            // A stored small-micro value of "0" is answered by writing "否" into
                            // the cell and failing the check.
                            if (WEILI_str != null && !WEILI_str.ToString().Equals("-1") && WEILI_str.ToString().Equals("0"))
                            {
                                MessageEx.ShowWarnMsg("您不符合小微企业条件，小型微利企业必须否"); sv.Cells[35, 5].Text = "否"; return false;
                            }
                            if (BC_str != null && BC_str.ToString().Equals("-1"))
                            {
                                MessageEx.ShowWarnMsg("您不符合小微企业条件，科技型中小企业必须为空，请取消选择"); return false;
                            }
                            if (TB_str != null && TB_str.ToString().Equals("-1"))
                            {
                                MessageEx.ShowWarnMsg("您不符合小微企业条件，高新技术企业必须为空，请取消选择"); return false;
                            }
                            if (ZI_str != null && ZI_str.ToString().Equals("-1"))
                            {
                                MessageEx.ShowWarnMsg("您不符合小微企业条件，技术入股递延纳税事项必须为空，请取消选择"); return false;
                            }
                        }
                        else
                        {
                            if (WEILI_str != null && !WEILI_str.ToString().Equals("-1") && WEILI_str.ToString().Equals("0"))
                            {
                                MessageEx.ShowWarnMsg("您不符合小微企业条件，小型微利企业必须否"); sv.Cells[35, 5].Text = "否"; return false;
                            }

                            if (hbm != null)
                            {
                                ls1 = BLLFactory.BLLInstance.CreateOD_SD_YJA_JMSDSYHMXB().GetModelList("BXH = " + hbm.BXH);
                                if (ls1.Count > 0)
                                {
                                    N_XJMCE_SUM = Convert.ToDecimal(ls1.Find(o => o.LC == 1).BNLJJE);
                                    if (N_XJMCE_SUM != 0)
                                    {
                                        MessageEx.ShowWarnMsg("您不符合小微企业条件，附表A201030第1行必须等于0.00。请您修改附表A201030第1行数据，保存附表后到主表进行提取操作。"); return false;
                                    }
                                }
                            }
                        }
                    }

                    // Monthly filers that got through the block above also reach this one. The
                    // thresholds are tested again, and the same D_CE ranges decide the case.
                    if (pubMonthSeasonYear == EnumMonthSeasonYear.月度 ||
                        pubMonthSeasonYear == EnumMonthSeasonYear.季度)
                    {
                        if (qican <= 300 && qizi <= 5000)
                        {
                            // The sum and list are reset so the result does not depend on the
                            // monthly block above. The sum stays zero when no table-519 record
                            // exists.
                            N_XJMCE_SUM = 0.00M;
                            ls1 = new List<OD_SD_YJA_JMSDSYHMXB>();
                            if (hbm != null)
                            {
                                ls1 = BLLFactory.BLLInstance.CreateOD_SD_YJA_JMSDSYHMXB().GetModelList("BXH = " + hbm.BXH);
                                if (ls1.Count > 0)
                                {
                                    N_XJMCE_SUM = Convert.ToDecimal(ls1.Find(o => o.LC == 1).BNLJJE);//只判断第1行
                                }
                            }
                            // If D_CE is zero or negative, a small-micro value of null, "-1" or
                            // "1" is replaced with "是" and the save fails.
                            if (D_CE <= 0)
                            {
                                if (WEILI_str == null || WEILI_str.ToString().Equals("-1") || WEILI_str.ToString().Equals("1"))
                                {
                                    MessageEx.ShowWarnMsg("保存失败！！您符合小微企业条件，第9行≤0，小型微利企业必须选是"); sv.Cells[35, 5].Text = "是"; return false;
                                }
                            }
                            else if (D_CE != 0.01M && D_CE != 0.02M && D_CE > 0 && D_CE <= 1000000)
                            {
                                // The code treats "N" from IFCZ(519) as "table 519 not filled".
                                // For D_CE up to 1,000,000, table 519 must be filled and a saved
                                // record must exist, and then the small-micro cell is forced to
                                // "是".
                                if (IFCZ(519) == "N")
                                {
                                    MessageEx.ShowWarnMsg("保存失败！！您符合小微企业条件，必须填写A201030“减免所得税优惠明细表”，请填写并保存表A201030！"); return false;
                                }
                                if (hbm == null)
                                {
                                    MessageEx.ShowWarnMsg("保存失败！！您符合小微企业条件，必须填写A201030“减免所得税优惠明细表”，请填写并保存表A201030！"); return false;
                                }
                                if (WEILI_str == null || WEILI_str.ToString().Equals("-1") || WEILI_str.ToString().Equals("1"))
                                {
                                    MessageEx.ShowWarnMsg("保存失败！！您符合小微企业条件，小型微利企业必须选是"); sv.Cells[35, 5].Text = "是"; return false;
                                }
                            }
                            else if (D_CE > 1000000 && D_CE <= 3000000)
                            {
                                // From 1,000,000 to 3,000,000 the same three rules apply in the
                                // same order, with the same messages.
                                if (IFCZ(519) == "N")
                                {
                                    MessageEx.ShowWarnMsg("保存失败！！您符合小微企业条件，必须填写A201030“减免所得税优惠明细表”，请填写并保存表A201030！"); return false;
                                }
                                if (hbm == null)
                                {
                                    MessageEx.ShowWarnMsg("保存失败！！您符合小微企业条件，必须填写A201030“减免所得税优惠明细表”，请填写并保存表A201030！"); return false;
                                }
                                if (WEILI_str == null || WEILI_str.ToString().Equals("-1") || WEILI_str.ToString().Equals("1"))
                                {
                                    MessageEx.ShowWarnMsg("保存失败！！您符合小微企业条件，小型微利企业必须选是"); sv.Cells[35, 5].Text = "是"; return false;
                                }
                            }
                            else
                            {
                                // This branch catches D_CE above 3,000,000 and the exact values
                                // 0.01 and 0.02. A nonzero stored line-1 amount fails, and a
                                // small-micro value of "0" is replaced with "否".
                                if (hbm != null && N_XJMCE_SUM != 0)
                                {
                                    MessageEx.ShowWarnMsg("保存失败！！您不符合小微企业条件，附表A201030第1行必须等于0.00。请您修改附表A201030第1行数据，保存附表后到主表进行提取操作。"); return false;
                                }
                                if (WEILI_str != null && !WEILI_str.ToString().Equals("-1") && WEILI_str.ToString().Equals("0"))
                                {
                                    MessageEx.ShowWarnMsg("保存失败！！您不符合小微企业条件，小型微利企业必须否"); sv.Cells[35, 5].Text = "否"; return false;
                                }
                                if (BC_str != null && BC_str.ToString().Equals("-1"))
                                {
                                    MessageEx.ShowWarnMsg("保存失败！！您不符合小微企业条件，科技型中小企业必须为空，请取消选择"); return false;
                                }
                                if (TB_str != null && TB_str.ToString().Equals("-1"))
                                {
                                    MessageEx.ShowWarnMsg("保存失败！！您不符合小微企业条件，高新技术企业必须为空，请取消选择"); return false;
                                }
                                if (ZI_str != null && ZI_str.ToString().Equals("-1"))
                                {
                                    MessageEx.ShowWarnMsg("保存失败！！您不符合小微企业条件，技术入股递延纳税事项必须为空，请取消选择"); return false;
                                }
                            }
                        }
                        else
                        {
                            if (WEILI_str != null && !WEILI_str.ToString().Equals("-1") && WEILI_str.ToString().Equals("0"))
                            {
                                MessageEx.ShowWarnMsg("保存失败！！您不符合小微企业条件，小型微利企业必须否"); sv.Cells[35, 5].Text = "否"; return false;
                            }
                            if (hbm != null)
                            {
                                ls1 = BLLFactory.BLLInstance.CreateOD_SD_YJA_JMSDSYHMXB().GetModelList("BXH = " + hbm.BXH);
                                // Unlike the block above, there is no Count check here. An empty
                                // list or a missing row 1 leaves the sum at 0.
                                OD_SD_YJA_JMSDSYHMXB row1 = ls1.Find(o => o.LC == 1);
                                N_XJMCE_SUM = row1 == null ? 0.00M : Convert.ToDecimal(row1.BNLJJE);
                                if (N_XJMCE_SUM != 0)
                                {
                                    MessageEx.ShowWarnMsg("保存失败！！您不符合小微企业条件，附表A201030第1行必须等于0.00。请您修改附表A201030第1行数据，保存附表后到主表进行提取操作。"); return false;
                                }
                            }
                        }
                    }
                }

                // 跨地区经营汇总纳税企业分支机构
                if (enterprisetype_Value != null && Convert.ToInt32(enterprisetype_Value) == (int)EnumOD_QYLX.跨地区经营汇总纳税企业分支机构)
                {
                    // For the cross-region branch office type, only the small-micro value "0" is
                    // checked. It is replaced with "否" and the save fails.
                    if (WEILI_str != null && WEILI_str.ToString().Equals("0"))
                    {
                        MessageEx.ShowWarnMsg("您不符合小微企业条件，主表是否小微必须选否！"); sv.Cells[35, 5].Text = "否"; return false;
                    }
                }
                #endregion
            }

            #endregion

            #region 中华人民共和国减免税备案登记表检查
            // Sheet 517 requires row 6 to be at least row 7 plus row 8, all in column 2. For
            // example, 100 against 60 + 30 passes, but 100 against 70 + 40 fails.
            if ((int)sv.Tag == 517)
            {
                decimal snzbysde = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 2].Text);
                decimal syddcrznr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 2].Text);
                decimal syddcbnr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 2].Text);
                if (snzbysde < syddcrznr + syddcbnr)
                {
                    MessageEx.ShowWarnMsg("本表数据应满足条件：第3行>=第4行+第5行,保存失败"); return false;
                }
            }
            #endregion

            #region 企业所得税减免事项备案登记表 加速折扣明细表 关联检查
            // For rows 6–10, a positive column 5 requires a positive column 4. Rows are reported
            // as r - 5, so sheet row 6 is shown as row 1.
            if ((int)sv.Tag == 518)
            {
                for (int r = 6; r <= 10; r++)
                {
                    decimal d4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r, 4].Text);
                    decimal d5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r, 5].Text);
                    if (d5 > 0 && d4 <= 0)
                    {
                        MessageEx.ShowWarnMsg("A201020" + "《" + "固定资产加速折旧(扣除)优惠明细表" + "》"
                        + "第" + (r - 5).ToString() + "行" + "第四列大于0" + "时，" + "第三列也要大于0");
                        return false;
                    }
                }
            }
            #endregion

            #region 附表A201030《减免所得税优惠明细表》
            if ((int)sv.Tag == 519)
            {
                decimal D_XW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 5].Text); //小微
                int cc1 = 0;
                for (int r = 5; r <= 32; r++)
                {
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[r, 5].Text) != 0)
                        cc1++;
                }
                if (D_XW != 0 && cc1 != 0)
                {
                    MessageEx.ShowInfoMsg("不能同时享受小微优惠与其他优惠 请您填写第1行或第2至第29行数据"); return false;
                }
                if (cc1 > 1)
                {
                    MessageEx.ShowInfoMsg("《减免所得税优惠明细表》第2至第29行只允许其中1行有数据 "); return false;
                }
            }
            #endregion

            #region 附表五 企业所得税汇总纳税分支机构所得税分配表(A202000附表五)
            // This reads the total cell at sv.RowCount - 4, column 5, instead of summing the rows
            // itself, and requires exactly 1. It therefore depends on the sheet having already
            // computed that total.
            if ((int)sv.Tag == 520)
            {
                decimal d6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 4, 5].Text);
                if (d6 != 1)
                {
                    MessageEx.ShowInfoMsg("《" + "所得税汇总纳税分支机构分配表" + "》分配比例合计必须等于1，保存失败 "); return false;
                }
            }
            #endregion

            #region 附表五 企业所得税汇总纳税分支机构所得税分配表(A202000附表五) 与 企业所得税汇总纳税分支机构分配表(通用附表行次)
            if ((int)sv.Tag == 520)
            {
                // The delegate supplies the row index the branch rows are counted from. Branch
                // rows run from that index plus 2 up to sv.RowCount - 5.
                int tyxCX = GetHZNSFZJGFPBIndex();
                // The head-office name at row 2, column 1 is checked first, and then the
                // head-office number at row 5, column 0.
                if (!FpSOperater.IsCellEmpty(sv, 2, 1, 1))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n" + "总机构名称" + "没有填写数据，保存失败！");
                    return false;
                }

                if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, 5, 0, 1))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n" + "总机构纳税人识别号" + "有不符合验证规则的," + "纳税人识别号长度为15、18或20，且只需要输入数字和大写字母" + "，请重新录入。");
                    return false;
                }

                // For each branch row, the taxpayer number in column 0 is checked before the name
                // in column 1. The first failing row decides the message.
                for (int i = tyxCX + 2; i < sv.RowCount - 4; i++)
                {
                    if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, i, 0, 1))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n" + "分支机构纳税人识别号" + "，有不符合验证规则的," + "纳税人识别号长度为15、18或20，且只需要输入数字和大写字母" + "，请重新录入。");
                        return false;
                    }
                    if (!FpSOperater.IsCellEmpty(sv, i, 1, 1))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n" + "分支机构名称" + "没有填写数据，保存失败！");
                        return false;
                    }
                }
            }
            #endregion
            // This is reached only when no applicable check failed. It is also reached for any Tag
            // value that none of the regions test, and for sheet 510 after its small-micro cell
            // has been adjusted.
            return true;
        }
    }
}
