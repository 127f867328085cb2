/*
 * Validates one sheet of the business-tax return before it is accepted. Check_Data picks its
 * checks from the numeric code in the sheet's Tag, compared against TS_SBB_WJMCDM values. For most
 * sheets it requires the cells of active rows to be non-empty. For some sheets it also reloads
 * saved schedule rows through the BLLInstance factories, keyed by PublicInfo.Sys_Comp.G3_djxh and
 * TS_SB_Date.MonthString, and checks that the main sheet's figures equal those totals. The first
 * failed rule shows a warning through MessageEx and returns false; true means nothing objected.
 */
using Pelbevio.eTax.Common.Interface;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using System.Collections;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Ionic.Zip;
using Pelbevio.eTax.TaxService.BLLFactory;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_YINGYS : System.Windows.Forms.Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// 数据合法性检查
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // Ends any cell edit that is still open so the typed value is in the cell's Text
            // before it is read. Without this, the value being typed when the user triggers
            // validation would be checked as if it were still empty.
            this.fpSpread1.StopCellEditing();

            #region 非空校验
            // Every rule in this method sits inside this condition. When the tsbFormula button is
            // not checked, control falls straight through to the final return true, and no sheet
            // is checked at all.
            if (this.tsbFormula.Checked)
            {
                // Shared across all the sheet blocks below. It holds the row label placed in a
                // warning message and is refilled just before each message, so a value left by one
                // block never reaches another block's message.
                string strmcAcc = "";
                #region 营业税附表一
                // Main schedule: first a required-cell check over rows 8 to 24, then cross-checks
                // of the construction, service, entertainment and finance rows against their own
                // schedules. Sheet rows and columns are zero-based here, while the row numbers in
                // the messages are one-based.
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB1))
                {
                    // A row counts as filled in only when its column 1 parses to more than zero.
                    // Such a row must then have text in every column from 1 to 17. The column-1
                    // test is repeated for each c, but its result does not change inside one row.
                    for (int i = 8; i <= 24; i++)
                    {
                        for (int c = 1; c <= 17; c++)
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 1].Text) > 0)
                            {
                                if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                                {
                                    // Rows 12 to 14 and rows 22 to 23 get a fixed group label in
                                    // the message. Every other row is named by the text in its
                                    // column 0.
                                    if (i == 12 || i == 13 || i == 14)
                                    {
                                        strmcAcc = "娱乐业";
                                    }
                                    else if (i == 22 || i == 23)
                                    {
                                        strmcAcc = "代扣代缴项目";
                                    }
                                    else
                                    {
                                        strmcAcc = sv.Cells[i, 0].Text;
                                    }
                                    // The column shown to the user is c + 1, so an empty
                                    // zero-based column 4 is reported as column 【5】. Returning
                                    // here stops at the first empty cell, so only one problem is
                                    // reported per call.
                                    MessageEx.ShowWarnMsg("系统提示", "税目为："+ strmcAcc + "第【" + Convert.ToString(c + 1) + "】列不能为空，请核实！");
                                    return false;
                                }
                            }
                        }
                    }
                    #region 单表逻辑性检查
                    // The period key for the database lookups below. Saved schedules are found by
                    // taxpayer id (G3_djxh), form code and this month string, so they must already
                    // have been saved for the same period.
                    String MonthStrYYS = Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.MonthString;

                    decimal decjezl7 = 0;
                    // Naming convention for the cross-checks: a value ending in 2 is read from the
                    // main sheet, and a value ending in 7 is a total built from the saved schedule
                    // rows. Each pair must be exactly equal, compared as decimals with no
                    // tolerance.
                    decimal decGetyssr2 = 0, decGetyssr7 = 0;
                    decimal decGetmsr2 = 0, decGetmsr7 = 0;
                    decimal decGetysjce2 = 0, decGetysjce7 = 0;
                    decimal decGetqcjse2 = 0, decGetqcjse7 = 0;
                    decimal decGetqqdjse2 = 0, decGetqqdjse7 = 0;
                    decimal decGetyjse2 = 0, decGetyjse3 = 0, decGetyjse4 = 0, decGetyjse7 = 0;
                    decimal decGetyjqjse2 = 0, decGetyjqjse7 = 0;
                    decimal dejl = 0;
                    // Runs for the three sheet rows 12, 13 and 14 (i = 0, 1, 2). Each row is
                    // matched against the schedule-two detail rows that carry the same sl value.
                    // The totals ending in 7 are cleared at the top so one row's sums never carry
                    // into the next.
                    for (int i = 0; i <= 2; i++)
                    {
                        decGetyssr7 = 0; decGetysjce7 = 0; decGetmsr7 = 0; decGetqcjse7 = 0; decGetqqdjse7 = 0; decGetyjse7 = 0; decGetyjqjse7 = 0;
                        dejl = 0;

                        // Column 5 is divided by 100 before it is compared with sl. For example, a
                        // cell reading 20 gives 0.20, and only schedule-two rows whose sl converts
                        // to 0.20 are added into this row's totals.
                        dejl = Convert.ToDecimal(TS_DataConvert.GetDecimalFromCellText(sv.Cells[12 + (i), 5].Text) / 100);
                        decGetyssr2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[12 + (i), 1].Text);
                        decGetysjce2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[12 + (i), 2].Text);
                        decGetmsr2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[12 + (i), 4].Text);
                        decGetqcjse2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[12 + (i), 9].Text);
                        decGetqqdjse2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[12 + (i), 10].Text);
                        decGetyjse2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[12 + (i), 12].Text);
                        decGetyjqjse2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[12 + (i), 14].Text);

                        #region  申报校验
                        // Loads the saved header of schedule two for this taxpayer and period. The
                        // lookup is repeated on each of the three passes with the same arguments.
                        // A null result means nothing is saved, and then this row gets no
                        // cross-check at all.
                        TS_BB_BSY bsymodel2020301002 = (TS_BB_BSY)BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB2), MonthStrYYS);
                        if (bsymodel2020301002 != null)
                        {
                            // The detail rows are filtered by the header's BXH value through a
                            // where-clause string and sorted by sl. Only when rows come back are
                            // the totals rebuilt; otherwise they stay at zero.
                            IList<TS_YYS_20301002> blList2020301002 = BLLInstance.CreateTS_YYS_20301002().GetModelList("BXH=" + bsymodel2020301002.BXH + " order by sl ");
                            if (blList2020301002.Count > 0)
                            {
                                decGetyssr7 = 0;
                                decGetysjce7 = 0;
                                decGetmsr7 = 0;
                                decGetqcjse7 = 0;
                                decGetqqdjse7 = 0;
                                decGetyjse7 = 0;
                                decGetyjqjse7 = 0;

                                // Reads list entries 0 through 19. An entry adds its seven money
                                // fields only when its converted sl equals dejl; any other entry
                                // is skipped by the continue.
                                for (int j = 0; j <= 19; j++)
                                {
                                    decjezl7 = Convert.ToDecimal(blList2020301002[j].sl);
                                    if (dejl != decjezl7)
                                        continue;
                                    decGetyssr7 += Convert.ToDecimal(blList2020301002[j].yssr);
                                    decGetysjce7 += Convert.ToDecimal(blList2020301002[j].ysjce);
                                    decGetmsr7 += Convert.ToDecimal(blList2020301002[j].msr);
                                    decGetqcjse7 += Convert.ToDecimal(blList2020301002[j].qcqjse);
                                    decGetqqdjse7 += Convert.ToDecimal(blList2020301002[j].qqdjse);
                                    decGetyjse7 += Convert.ToDecimal(blList2020301002[j].yjse);
                                    decGetyjqjse7 += Convert.ToDecimal(blList2020301002[j].yjqjse);
                                }
                            }

                            // These seven comparisons run only when a schedule-two header exists.
                            // The row shown is 13 + i, so the zero-based sheet row 12 is reported
                            // as row 13. Each mismatch stops validation with the field named in
                            // the message.
                            if (decGetyssr2 != decGetyssr7)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第" + Convert.ToString(13 + i) + "行应税收入与娱乐业营业税纳税申报表应税收入合计不符，请核实！");
                                return false;
                            }
                            if (decGetysjce2 != decGetysjce7)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第" + Convert.ToString(13 + i) + "行应税减除项目金额与娱乐业营业税纳税申报表应税减除项目金额合计不符，请核实！");
                                return false;
                            }
                            if (decGetmsr2 != decGetmsr7)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第" + Convert.ToString(13 + i) + "行免税收入与娱乐业营业税纳税申报表免税收入金额合计不符，请核实！");
                                return false;
                            }
                            if (decGetqcjse2 != decGetqcjse7)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第" + Convert.ToString(13 + i) + "行期初欠缴税额与娱乐业营业税纳税申报表期初欠缴税额合计不符，请核实！");
                                return false;
                            }
                            if (decGetqqdjse2 != decGetqqdjse7)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第" + Convert.ToString(13 + i) + "行前期多缴税额与娱乐业营业税纳税申报表前期多缴税额合计不符，请核实！");
                                return false;
                            }
                            if (decGetyjse2 != decGetyjse7)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第" + Convert.ToString(13 + i) + "行已缴本期应纳税额与娱乐业营业税纳税申报表已缴本期应纳税额合计不符，请核实！");
                                return false;
                            }
                            if (decGetyjqjse2 != decGetyjqjse7)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第" + Convert.ToString(13 + i) + "行本期已缴欠缴税额与娱乐业营业税纳税申报表本期已缴欠缴税额合计不符，请核实！");
                                return false;
                            }
                        }
                        #endregion
                    }
                    //服务业
                    decGetyssr7 = 0; decGetysjce7 = 0; decGetmsr7 = 0; decGetqcjse7 = 0; decGetqqdjse7 = 0; decGetyjse7 = 0; decGetyjqjse7 = 0;

                    // Service-industry row: zero-based sheet row 11, reported to the user as row
                    // 12. Columns 1, 2, 4, 9, 10, 12 and 14 are the same fields that were compared
                    // for the entertainment rows.
                    decGetyssr2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[11, 1].Text);
                    decGetysjce2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[11, 2].Text);
                    decGetmsr2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[11, 4].Text);
                    decGetqcjse2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[11, 9].Text);
                    decGetqqdjse2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[11, 10].Text);
                    decGetyjse2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[11, 12].Text);
                    decGetyjqjse2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[11, 14].Text);

                    // Schedule three is queried only when this row has taxable income. Otherwise
                    // the totals stay at zero, so the comparisons below still run and every other
                    // read field must then also be zero. For example, income 0 with a deduction of
                    // 500 fails the deduction check.
                    if (decGetyssr2 > 0)
                    {
                        TS_BB_BSY bsymodel2020301003 = (TS_BB_BSY)BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB3), MonthStrYYS);
                        if (bsymodel2020301003 != null)
                        {
                            // Detail rows are ordered by lc. A single entry, index 15, supplies
                            // all seven totals; no other rows are summed. The += onto totals just
                            // set to zero amounts to a plain assignment.
                            IList<TS_YYS_20301003> blList2020301003 = BLLInstance.CreateTS_YYS_20301003().GetModelList("BXH=" + bsymodel2020301003.BXH + " order by lc ");
                            if (blList2020301003.Count > 0)
                            {
                                decGetyssr7 = 0;
                                decGetysjce7 = 0;
                                decGetmsr7 = 0;
                                decGetqcjse7 = 0;
                                decGetqqdjse7 = 0;
                                decGetyjse7 = 0;
                                decGetyjqjse7 = 0;

                                decGetyssr7 += Convert.ToDecimal(blList2020301003[15].yssr);
                                decGetysjce7 += Convert.ToDecimal(blList2020301003[15].ysjce);
                                decGetmsr7 += Convert.ToDecimal(blList2020301003[15].msr);
                                decGetqcjse7 += Convert.ToDecimal(blList2020301003[15].qcqjse);
                                decGetqqdjse7 += Convert.ToDecimal(blList2020301003[15].qqdjse);
                                decGetyjse7 += Convert.ToDecimal(blList2020301003[15].yjse);
                                decGetyjqjse7 += Convert.ToDecimal(blList2020301003[15].yjqjse);
                            }
                        }
                    }
                    // These comparisons sit outside the lookup. So if income is positive but no
                    // schedule-three header or rows exist, the totals remain zero and the income
                    // check fails. For example, sheet income 10000 against a total of 0 shows the
                    // row-12 warning.
                    if (decGetyssr2 != decGetyssr7)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第 12 行应税收入与服务业营业税纳税申报表应税收入合计不符，请核实！");
                        return false;
                    }
                    if (decGetysjce2 != decGetysjce7)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第 12 行应税减除项目金额与服务业营业税纳税申报表应税减除项目金额合计不符，请核实！");
                        return false;
                    }
                    if (decGetmsr2 != decGetmsr7)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第 12 行免税收入与服务业营业税纳税申报表免税收入金额合计不符，请核实！");
                        return false;
                    }
                    if (decGetqcjse2 != decGetqcjse7)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第 12 行期初欠缴税额与服务业营业税纳税申报表期初欠缴税额合计不符，请核实！");
                        return false;
                    }
                    if (decGetqqdjse2 != decGetqqdjse7)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第 12 行前期多缴税额与服务业营业税纳税申报表前期多缴税额合计不符，请核实！");
                        return false;
                    }
                    if (decGetyjse2 != decGetyjse7)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第 12 行已缴本期应纳税额与服务业营业税纳税申报表已缴本期应纳税额合计不符，请核实！");
                        return false;
                    }
                    if (decGetyjqjse2 != decGetyjqjse7)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第 12 行本期已缴欠缴税额与服务业营业税纳税申报表本期已缴欠缴税额合计不符，请核实！");
                        return false;
                    }
                    //建筑业
                    decGetyssr7 = 0; decGetysjce7 = 0; decGetmsr7 = 0; decGetqcjse7 = 0; decGetqqdjse7 = 0; decGetyjse7 = 0; decGetyjqjse7 = 0; decGetyjse3 = 0; decGetyjse4 = 0;

                    // Construction row: zero-based sheet row 9, reported as row 10. This row also
                    // needs the withheld-tax field, so column 13 is read into decGetyjse4 and
                    // checked separately from the paid-tax column 12.
                    decGetyssr2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[9, 1].Text);
                    decGetysjce2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[9, 2].Text);
                    decGetmsr2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[9, 4].Text);
                    decGetqcjse2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[9, 9].Text);
                    decGetqqdjse2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[9, 10].Text);
                    decGetyjse4 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[9, 13].Text);
                    decGetyjse2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[9, 12].Text);
                    decGetyjqjse2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[9, 14].Text);


                    // As with the service row, schedule five is read only for positive income, and
                    // a missing header or empty list leaves every total at zero for the
                    // comparisons that follow.
                    if (decGetyssr2 > 0)
                    {
                        TS_BB_BSY bsymodel2020301005 = (TS_BB_BSY)BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB5), MonthStrYYS);
                        if (bsymodel2020301005 != null)
                        {
                            IList<TS_YYS_20301005> blList2020301005 = BLLInstance.CreateTS_YYS_20301005().GetModelList("BXH=" + bsymodel2020301005.BXH + " order by lc ");
                            if (blList2020301005.Count > 0)
                            {
                                decGetyssr7 = 0;
                                decGetysjce7 = 0;
                                decGetmsr7 = 0;
                                decGetqcjse7 = 0;
                                decGetqqdjse7 = 0;
                                decGetyjse7 = 0;
                                decGetyjqjse7 = 0;

                                // Only list entries 8, 10, 19 and 21 of the lc-ordered rows are
                                // added up; the rest are ignored. The deduction total comes from
                                // ysjcexj, and yjkjse is collected into decGetyjse3 for the
                                // withheld-tax comparison.
                                for (int b = 0; b <= 21; b++)
                                {
                                    if ((b == 8) || (b == 10) || (b == 19) || (b == 21))
                                    {
                                        decGetyssr7 += Convert.ToDecimal(blList2020301005[b].yssr);
                                        decGetysjce7 += Convert.ToDecimal(blList2020301005[b].ysjcexj);
                                        decGetmsr7 += Convert.ToDecimal(blList2020301005[b].msr);
                                        decGetqcjse7 += Convert.ToDecimal(blList2020301005[b].qcqjse);
                                        decGetqqdjse7 += Convert.ToDecimal(blList2020301005[b].qqdjse);
                                        decGetyjse7 += Convert.ToDecimal(blList2020301005[b].yjse);
                                        decGetyjse3 += Convert.ToDecimal(blList2020301005[b].yjkjse);
                                        decGetyjqjse7 += Convert.ToDecimal(blList2020301005[b].yjqjse);
                                    }
                                }
                            }
                        }
                    }
                    if (decGetyssr2 != decGetyssr7)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第 10 行应税收入与建筑业营业税纳税申报表应税收入合计不符，请核实！");
                        return false;
                    }
                    if (decGetysjce2 != decGetysjce7)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第 10 行应税减除项目金额与建筑业营业税纳税申报表应税减除项目金额合计不符，请核实！");
                        return false;
                    }
                    if (decGetmsr2 != decGetmsr7)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第 10 行免税收入与建筑业营业税纳税申报表免税收入金额合计不符，请核实！");
                        return false;
                    }
                    if (decGetqcjse2 != decGetqcjse7)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第 10 行期初欠缴税额与建筑业营业税纳税申报表期初欠缴税额合计不符，请核实！");
                        return false;
                    }
                    if (decGetqqdjse2 != decGetqqdjse7)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第 10 行前期多缴税额与建筑业营业税纳税申报表前期多缴税额合计不符，请核实！");
                        return false;
                    }
                    if (decGetyjse2 != decGetyjse7)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第 10 行已缴本期应纳税额与建筑业营业税纳税申报表已缴本期应纳税额合计不符，请核实！");
                        return false;
                    }
                    if (decGetyjqjse2 != decGetyjqjse7)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第 10 行本期已缴欠缴税额与建筑业营业税纳税申报表本期已缴欠缴税额合计不符，请核实！");
                        return false;
                    }
                    // An extra rule only the construction row has. The withheld tax on the main
                    // sheet (column 13) must equal the yjkjse total gathered from schedule five.
                    if (decGetyjse3 != decGetyjse4)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第 10 行本期本期已被扣缴税额与建筑业营业税纳税申报表本期已被扣缴税额合计不符，请核实！");
                        return false;
                    }
                    //金融保险业
                    decGetyssr7 = 0; decGetysjce7 = 0; decGetmsr7 = 0; decGetyjse7 = 0;

                    // Finance and insurance row: zero-based sheet row 15, reported as row 16. Only
                    // four fields are compared here: income, deduction, exempt income and tax
                    // paid. The arrears and overpaid fields are not checked for this row.
                    decGetyssr2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[15, 1].Text);
                    decGetysjce2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[15, 2].Text);
                    decGetmsr2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[15, 4].Text);
                    decGetyjse2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[15, 12].Text);


                    if (decGetyssr2 > 0)
                    {
                        TS_BB_BSY bsymodel2020302001 = (TS_BB_BSY)BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB7), MonthStrYYS);
                        if (bsymodel2020302001 != null)
                        {
                            IList<TS_YYS_20302001> blList2020302001 = BLLInstance.CreateTS_YYS_20302001().GetModelList("BXH=" + bsymodel2020302001.BXH + " order by lc ");
                            if (blList2020302001.Count > 0)
                            {
                                decGetyssr7 = 0;
                                decGetysjce7 = 0;
                                decGetmsr7 = 0;
                                decGetyjse7 = 0;

                                // Sums list entries 0 to 12 of the lc-ordered schedule-seven rows,
                                // leaving out entries 9 and 10. Exempt income comes from the mssr
                                // field.
                                for (int b = 0; b <= 12; b++)
                                {
                                    if (!((b == 9) || (b == 10)))
                                    {
                                        decGetyssr7 += Convert.ToDecimal(blList2020302001[b].yssr);
                                        decGetysjce7 += Convert.ToDecimal(blList2020302001[b].ysjce);
                                        decGetmsr7 += Convert.ToDecimal(blList2020302001[b].mssr);
                                        decGetyjse7 += Convert.ToDecimal(blList2020302001[b].yjse);
                                    }
                                }
                            }
                        }
                    }
                    if (decGetyssr2 != decGetyssr7)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第 16 行应税收入与金融保险业营业税纳税申报表应税收入合计不符，请核实！");
                        return false;
                    }
                    if (decGetysjce2 != decGetysjce7)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第 16 行应税减除项目金额与金融保险业营业税纳税申报表应税减除项目金额合计不符，请核实！");
                        return false;
                    }
                    if (decGetmsr2 != decGetmsr7)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第 16 行免税收入与金融保险业营业税纳税申报表免税收入金额合计不符，请核实！");
                        return false;
                    }
                    if (decGetyjse2 != decGetyjse7)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《营业税纳税申报表》第 16 行已缴本期应纳税额与建筑业营业税纳税申报表已缴本期应纳税额合计不符，请核实！");
                        return false;
                    }
                    #endregion
                }
                #endregion

                #region 营业税附表二
                // Schedule two: rows 9 to 28. A row is active when column 2 is positive, and then
                // columns 2 to 17 must all hold text.
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB2))
                {
                    for (int i = 9; i <= 28; i++)
                    {
                        for (int c = 2; c <= 17; c++)
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text) > 0)
                            {
                                if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                                {
                                    // Rows 9, 10, 20, 22 and 26 use fixed labels in the message.
                                    // Every other row is named by its column 1 text.
                                    if (i == 9)
                                    {
                                        strmcAcc = "歌厅";
                                    }
                                    else if (i == 10)
                                    {
                                        strmcAcc = "舞厅";
                                    }
                                    else if (i == 20)
                                    {
                                        strmcAcc = "高尔夫球";
                                    }
                                    else if (i == 22)
                                    {
                                        strmcAcc = "台球、保龄球";
                                    }
                                    else if (i == 26)
                                    {
                                        strmcAcc = "网吧";
                                    }
                                    else
                                    {
                                        strmcAcc = sv.Cells[i, 1].Text;
                                    }
                                    // Unlike the main schedule, the column is reported as c
                                    // itself. So an empty zero-based column 5 is shown as column
                                    // 【5】.
                                    MessageEx.ShowWarnMsg("系统提示", "应税项目为：" + strmcAcc + "第【" + Convert.ToString(c) + "】列不能为空，请核实！");
                                    return false;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 营业税附表三
                // Schedule three: required-cell check from row 9 down to the sheet's last row,
                // keyed on column 2 being positive. The last row to check therefore follows the
                // current RowCount rather than a fixed number.
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB3))
                {
                    for (int i = 9; i <= sv.RowCount - 1; i++)
                    {
                        for (int c = 2; c <= 17; c++)
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text) > 0)
                            {
                                if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                                {
                                    // Rows 15 to 22 take their label from column 1; all other rows
                                    // take it from column 0.
                                    if (i > 14 && i < 23)
                                    {
                                        strmcAcc = sv.Cells[i, 1].Text;
                                    }
                                    else
                                    {
                                        strmcAcc = sv.Cells[i, 0].Text;
                                    }
                                    MessageEx.ShowWarnMsg("系统提示", "应税项目为：" + strmcAcc + "第【" + Convert.ToString(c) + "】列不能为空，请核实！");
                                    return false;
                                }
                            }
                        }
                    }
                    #region 单表逻辑性检查
                    String MonthStrYYS = Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.MonthString;

                    decimal decGetyssr2 = 0, decGetyssr7 = 0;

                    // Cell [24, 3] must equal the sum of the je field over every saved
                    // schedule-four row for this period. If the cell is not positive, nothing is
                    // loaded, the sum stays zero, and the cell must then be zero as well.
                    decGetyssr2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[24, 3].Text);

                    if (decGetyssr2 > 0)
                    {
                        TS_BB_BSY bsymodel20301004 = (TS_BB_BSY)BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB4), MonthStrYYS);
                        if (bsymodel20301004 != null)
                        {
                            IList<TS_YYS_20301004> blList20301004 = BLLInstance.CreateTS_YYS_20301004().GetModelList("BXH=" + bsymodel20301004.BXH + " order by lc ");
                            if (blList20301004.Count > 0)
                            {
                                // Adds up all rows with no filtering, in lc order. For example,
                                // three saved rows with je 100, 200 and 50 give 350, so the cell
                                // must read 350.
                                for (int i = 0; i <= blList20301004.Count - 1; i++)
                                {
                                    decGetyssr7 += Convert.ToDecimal(blList20301004[i].je);
                                }
                            }
                        }
                    }
                    if (decGetyssr2 != decGetyssr7)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "《服务业营业税纳税申报表》的第3栏次应税减除项目金额应等于《服务业减除项目金额明细表》金额合计");
                        return false;
                    }
                    #endregion
                }
                #endregion

                #region 营业税附表四
                // Schedule four holds rows in pairs. The first loop visits rows 5, 7, 9, 11 and
                // 13, since the continue skips the even rows. For each non-empty cell in columns 2
                // to 8, the cell in the row directly below must also be filled.
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB4))
                {
                    for (int i = 5; i <= 13; i++)
                    {
                        if ((i == 6) || (i == 8) || (i == 10) || (i == 12) || (i == 14))
                        {
                            continue;
                        }

                        for (int c = 2; c <= 8; c++)
                        {
                            if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                            {
                                continue;
                            }

                            // Reads row i + 1, so the loop's upper bound of 13 means row 14 must
                            // exist on the sheet. The message shows the column as c − 1, so column
                            // 2 appears as 【1】.
                            if (sv.Cells[i + 1, c].Text == "" || sv.Cells[i + 1, c].Text == null)
                            {
                                strmcAcc = sv.Cells[i, 0].Text;
                                MessageEx.ShowWarnMsg("系统提示", "应税项目为：" + strmcAcc + "金额项目第【" + Convert.ToString(c - 1) + "】列不能为空，请核实！");
                                return false;
                            }
                        }
                    }

                    // The reverse direction: rows 6, 8, 10 and 12. A positive cell there requires
                    // the cell directly above it, in the same column, to be filled.
                    for (int i = 6; i <= 13; i++)
                    {
                        if ((i == 7) || (i == 9) || (i == 11) || (i == 13))
                        {
                            continue;
                        }

                        for (int c = 2; c <= 8; c++)
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, c].Text) > 0)
                            {
                                if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                                {
                                    continue;
                                }

                                // The label comes from the row above, column 0, so both messages
                                // for a pair name the same item.
                                if (sv.Cells[i - 1, c].Text == "" || sv.Cells[i - 1, c].Text == null)
                                {
                                    strmcAcc = sv.Cells[i - 1, 0].Text;
                                    MessageEx.ShowWarnMsg("系统提示", "应税项目为：" + strmcAcc + "减除项目第【" + Convert.ToString(c - 1) + "】列不能为空，请核实！");
                                    return false;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 营业税附表五
                // Schedule five: rows 9 to 29 except 17, 19 and 28. For rows whose column 2 is
                // positive, columns 2 to 21 must be filled. The message shows both row and column
                // one-based.
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB5))
                {
                    for (int i = 9; i <= 29; i++)
                    {
                        if ((i == 17) || (i == 19) || (i == 28))
                        {
                            continue;
                        }

                        for (int c = 2; c <= 21; c++)
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text) > 0)
                            {
                                if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                                {
                                    strmcAcc = sv.Cells[i, 1].Text;
                                    MessageEx.ShowWarnMsg("系统提示", "应税项目为：" + strmcAcc + "第【" + Convert.ToString(i + 1) + "】行第【" + Convert.ToString(c + 1) + "】列不能为空，请核实！");
                                    return false;
                                }
                            }
                        }
                    }
                    #region 单表逻辑性检查
                    String MonthStrYYS = Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.MonthString;

                    decimal decjezl = 0, decjezl2 = 0, decjezl8 = 0;
                    decimal dejl = 0;

                    // decjezl is the sum of column 17 in rows 28 and 30. decjezl2 is row 30 on its
                    // own, because each of the two values has its own comparison below.
                    decjezl = TS_DataConvert.GetDecimalFromCellText(sv.Cells[28, 17].Text);
                    decjezl += TS_DataConvert.GetDecimalFromCellText(sv.Cells[30, 17].Text);
                    decjezl2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[30, 17].Text);


                    if (decjezl > 0)
                    {
                        // Schedule six is loaded only when decjezl is positive. Otherwise dejl and
                        // decjezl8 stay zero, and both comparisons then expect zero.
                        TS_BB_BSY bsymodel20301006 = (TS_BB_BSY)BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB6), MonthStrYYS);
                        if (bsymodel20301006 != null)
                        {
                            IList<TS_YYS_20301006> blList20301006 = BLLInstance.CreateTS_YYS_20301006().GetModelList("BXH=" + bsymodel20301006.BXH + " order by lc ");
                            if (blList20301006.Count > 0)
                            {
                                dejl = 0; decjezl8 = 0;
                                for (int i = 0; i <= blList20301006.Count - 1; i++)
                                {
                                    // Only rows whose xm text is exactly 合计 or 总计 add their dkdjsk
                                    // to dejl; every other row is skipped.
                                    if ((blList20301006[i].xm == "合计") || (blList20301006[i].xm == "总计"))
                                    {
                                        dejl += Convert.ToDecimal(blList20301006[i].dkdjsk);
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }

                                // decjezl8 takes dkdjsk from the final row in lc order, which is
                                // then matched against row 30 alone.
                                decjezl8 = Convert.ToDecimal(blList20301006[blList20301006.Count - 1].dkdjsk);
                            }
                        }
                    }
                    // Worked example: row 28 holds 300 and row 30 holds 200, so decjezl is 500.
                    // Saved 合计 and 总计 rows of 400 and 100 give dejl 500, which passes. The next
                    // check then needs the last saved row's dkdjsk to be 200.
                    if (decjezl != dejl)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "异地提供建筑业应税劳务申报事项_合计_税款缴纳_本期已缴税额_本期已被扣缴税额应等于《异地提供建筑业劳务税款缴纳情况申报表》的合计_本期收到扣缴税款通知书情况_本期已被代扣代缴税款");
                        return false;
                    }

                    if (decjezl2 != decjezl8)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "异地提供建筑业应税劳务申报事项_代扣代缴项目_税款缴纳_本期已缴税额_本期已被扣缴税额应等于《异地提供建筑业劳务税款缴纳情况申报表》的合计_代扣代缴项目_本期收到扣缴税款通知书情况_本期已被代扣代缴税款。");
                        return false;
                    }
                    #endregion
                }
                #endregion

                #region 营业税附表六（停止使用）
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB6))
                {
                    // Schedule six: rows 8 to RowCount − 3, so the last two rows are left out. For
                    // rows whose column 1 is positive, columns 1 to 15 must be filled.
                    for (int i = 8; i <= sv.RowCount - 3; i++)
                    {
                        for (int c = 1; c <= 15; c++)
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 1].Text) > 0)
                            {
                                if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                                {
                                    strmcAcc = sv.Cells[i, 0].Text;
                                    MessageEx.ShowWarnMsg("系统提示", "应税项目为：" + strmcAcc + "第【" + Convert.ToString(i + 1) + "】行第【" + Convert.ToString(c + 1) + "】列不能为空，请核实！");
                                    return false;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 营业税附表七
                // Schedule seven: rows 8 to 20 with column 2 as the active flag. Columns 2 to 12
                // are required; the row is shown one-based and the column as c.
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB7))
                {
                    for (int i = 8; i <= 20; i++)
                    {
                        for (int c = 2; c <= 12; c++)
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text) > 0)
                            {
                                if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                                {
                                    strmcAcc = sv.Cells[i, 0].Text;
                                    MessageEx.ShowWarnMsg("系统提示", "经营项目为：" + strmcAcc + "第【" + Convert.ToString(i + 1) + "】行第【" + Convert.ToString(c) + "】列不能为空，请核实！");
                                    return false;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 营业税附表八
                // Schedule eight: every row from 5 to RowCount − 4 must be complete in columns 0
                // to 15, with no active-row condition. A blank row in that range stops validation.
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB8))
                {
                    for (int i = 5; i <= sv.RowCount - 4; i++)
                    {
                        for (int c = 0; c <= 15; c++)
                        {
                            if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第【" + Convert.ToString(i + 1) + "】行第【" + Convert.ToString(c + 1) + "】列不能为空，请核实！");
                                return false;
                            }
                        }
                    }

                    // Two cells of the final row are required on their own: column 3 and column
                    // 11. The messages name these as the opening interest offset and the taxable
                    // interest total.
                    if (sv.Cells[sv.RowCount - 1, 3].Text == "" || sv.Cells[sv.RowCount - 1, 3].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "本期期初冲减利息不能为空，请核实！");
                        return false;
                    }

                    if (sv.Cells[sv.RowCount - 1, 11].Text == "" || sv.Cells[sv.RowCount - 1, 11].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "本期应税利息收入总计不能为空，请核实！");
                        return false;
                    }
                }
                #endregion

                #region 营业税附表九
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB9))
                {
                    // Schedule nine works like schedule eight, but the detail range stops at
                    // RowCount − 5. The two required totals are in the second-to-last row, columns
                    // 4 and 12.
                    for (int i = 5; i <= sv.RowCount - 5; i++)
                    {
                        for (int c = 0; c <= 15; c++)
                        {
                            if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第【" + Convert.ToString(i + 1) + "】行第【" + Convert.ToString(c + 1) + "】列不能为空，请核实！");
                                return false;
                            }
                        }
                    }

                    if (sv.Cells[sv.RowCount - 2, 4].Text == "" || sv.Cells[sv.RowCount - 2, 4].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "本期期初冲减利息不能为空，请核实！");
                        return false;
                    }

                    if (sv.Cells[sv.RowCount - 2, 12].Text == "" || sv.Cells[sv.RowCount - 2, 12].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "本期应税利息收入总计不能为空，请核实！");
                        return false;
                    }
                }
                #endregion

                #region 营业税附表十
                // Schedule ten: rows 5 to RowCount − 3 must be complete in columns 0 to 9, and the
                // message labels the row by its column 0 text.
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB10))
                {
                    for (int i = 5; i <= sv.RowCount - 3; i++)
                    {
                        for (int c = 0; c <= 9; c++)
                        {
                            if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                            {
                                strmcAcc = sv.Cells[i, 0].Text;
                                MessageEx.ShowWarnMsg("系统提示", "保险种类为：" + strmcAcc + "第【" + Convert.ToString(i + 1) + "】行第【" + Convert.ToString(c + 1) + "】列不能为空，请核实！");
                                return false;
                            }
                        }
                    }
                }
                #endregion

                #region 营业税附表十一
                // Schedule eleven: the same unconditional check for columns 0 to 11. Its messages
                // give only row and column numbers.
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB11))
                {
                    for (int i = 5; i <= sv.RowCount - 3; i++)
                    {
                        for (int c = 0; c <= 11; c++)
                        {
                            if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第【" + Convert.ToString(i + 1) + "】行第【" + Convert.ToString(c + 1) + "】列不能为空，请核实！");
                                return false;
                            }
                        }
                    }
                }
                #endregion

                #region 营业税附表十二
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB12))
                {
                    // Schedule twelve: only rows whose column 3 is positive are checked, and those
                    // rows need columns 1 to 6 filled.
                    for (int i = 5; i <= sv.RowCount - 3; i++)
                    {
                        for (int c = 1; c <= 6; c++)
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text) > 0)
                            {
                                if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                                {
                                    strmcAcc = sv.Cells[i, 0].Text;
                                    MessageEx.ShowWarnMsg("系统提示", "保险种类为：" + strmcAcc + "第【" + Convert.ToString(i + 1) + "】行第【" + Convert.ToString(c + 1) + "】列不能为空，请核实！");
                                    return false;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 营业税附表十三
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB13))
                {
                    // Schedule thirteen: the active flag is column 6. An active row must have text
                    // in columns 1 to 9.
                    for (int i = 5; i <= sv.RowCount - 3; i++)
                    {
                        for (int c = 1; c <= 9; c++)
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text) > 0)
                            {
                                if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                                {
                                    strmcAcc = sv.Cells[i, 0].Text;
                                    MessageEx.ShowWarnMsg("系统提示", "保险种类为：" + strmcAcc + "第【" + Convert.ToString(i + 1) + "】行第【" + Convert.ToString(c + 1) + "】列不能为空，请核实！");
                                    return false;
                                }
                            }
                        }
                    }
                }

                // This code's sheet: a row is checked only when its column 0 has text, and then
                // columns 0 to 6 must be filled. Rows with an empty column 0 are passed over.
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB19))
                {
                    for (int i = 5; i <= sv.RowCount - 3; i++)
                    {
                        for (int c = 0; c <= 6; c++)
                        {
                            // The column 0 test is repeated for each c, but its result never
                            // changes within a row, so a row is either checked fully or skipped
                            // fully.
                            if (sv.Cells[i, 0].Text == "" || sv.Cells[i, 0].Text == null)
                            {
                                continue;
                            }

                            if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第【" + Convert.ToString(i + 1) + "】行第【" + Convert.ToString(c + 1) + "】列不能为空，请核实！");
                                return false;
                            }
                        }
                    }
                    // Columns 7 and 8 of the second-to-last row are always required. The message
                    // shows that row as RowCount − 1, which is its one-based number.
                    if (sv.Cells[sv.RowCount - 2, 7].Text == "" || sv.Cells[sv.RowCount - 2, 7].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第【" + Convert.ToString(sv.RowCount - 1) + "】行第【7】列上期转入负差不能为空，请核实！");
                        return false;
                    }
                    if (sv.Cells[sv.RowCount - 2, 8].Text == "" || sv.Cells[sv.RowCount - 2, 8].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第【" + Convert.ToString(sv.RowCount - 1) + "】行第【8】列价差余额不能为空，请核实！");
                        return false;
                    }
                }
                #endregion

                #region 营业税附表十四
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB14))
                {
                    // Schedule fourteen: every row from 6 to the last must be complete in columns
                    // 1 to 6.
                    for (int i = 6; i <= sv.RowCount - 1; i++)
                    {
                        for (int c = 1; c <= 6; c++)
                        {
                            if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                            {
                                // Numbering starts at the first detail row: sheet row 6 is shown
                                // as row 1 (6 − 5), and the column is shown as c.
                                MessageEx.ShowWarnMsg("系统提示", "第" + Convert.ToString(i - 5) + "行第【" + Convert.ToString(c) + "】列不能为空，请核实！");
                                return false;
                            }
                        }
                    }
                }
                #endregion

                #region 营业税附表十五
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB15))
                {
                    // Schedule fifteen: rows 6 to RowCount − 5, columns 0 to 20 apart from 3, 10
                    // and 14. The column number in the message comes from cnt, which counts the
                    // checked columns, not from c.
                    int cnt = 0;
                    for (int i = 6; i <= sv.RowCount - 5; i++)
                    {
                        for (int c = 0; c <= 20; c++)
                        {
                            // Columns 3, 10 and 14 are left out, so they may stay blank and they
                            // do not advance cnt.
                            if ((c == 3) || (c == 10) || (c == 14))
                            {
                                continue;
                            }
                            cnt += 1;
                            if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + Convert.ToString(i + 1) + "行第【" + Convert.ToString(cnt) + "】列不能为空，请核实！");
                                return false;
                            }
                        }
                        // The second-to-last row must have columns 2 and 14 filled. These two
                        // tests sit inside the row loop, so they are evaluated once for every
                        // detail row.
                        if (sv.Cells[sv.RowCount - 2, 2].Text == "" || sv.Cells[sv.RowCount - 2, 2].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "本期期初冲减利息不能为空，请核实！");
                            return false;
                        }
                        if (sv.Cells[sv.RowCount - 2, 14].Text == "" || sv.Cells[sv.RowCount - 2, 14].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "本期应税利息收入总计不能为空，请核实！");
                            return false;
                        }
                    }
                }
                #endregion

                #region 营业税附表十六
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB16))
                {
                    // Schedule sixteen: rows 5 to RowCount − 3 must be complete in columns 0 to 6.
                    // Row and column are reported one-based.
                    for (int i = 5; i <= sv.RowCount - 3; i++)
                    {
                        for (int c = 0; c <= 6; c++)
                        {
                            if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + Convert.ToString(i + 1) + "行第【" + Convert.ToString(c + 1) + "】列不能为空，请核实！");
                                return false;
                            }
                        }
                    }
                }
                #endregion

                #region 营业税附表十七
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB17))
                {
                    // Schedule seventeen uses the same row range and column range, 0 to 6, as
                    // schedule sixteen.
                    for (int i = 5; i <= sv.RowCount - 3; i++)
                    {
                        for (int c = 0; c <= 6; c++)
                        {
                            if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + Convert.ToString(i + 1) + "行第【" + Convert.ToString(c + 1) + "】列不能为空，请核实！");
                                return false;
                            }
                        }
                    }
                }
                #endregion

                #region 营业税附表十八
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(TS_SBB_WJMCDM.SBB_YYS_FB18))
                {
                    // Schedule eighteen: the same row range, but only columns 0 to 3 are required.
                    for (int i = 5; i <= sv.RowCount - 3; i++)
                    {
                        for (int c = 0; c <= 3; c++)
                        {
                            if (sv.Cells[i, c].Text == "" || sv.Cells[i, c].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + Convert.ToString(i + 1) + "行第【" + Convert.ToString(c + 1) + "】列不能为空，请核实！");
                                return false;
                            }
                        }
                    }
                }
                #endregion
            }
            #endregion

            // Reached when no rule failed, or when the formula button was off. A sheet whose Tag
            // matches none of the codes above also passes unchecked.
            return true;
        }
    }
}
