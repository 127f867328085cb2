/*
 * Checks and saves the sheets of a FarPoint Spread workbook for the monthly and quarterly B-type
 * enterprise income tax return. Check_Data picks a rule set from the integer Tag of the active
 * sheet (580, 582 or 581) and reads cells at fixed row and column positions. On the first rule
 * that fails it shows a warning and returns false; several branches first rewrite the
 * small-and-micro-enterprise choice cell or the row 15 amount cell. Save_SB_All activates each
 * sheet in turn through the form's own event handlers, sends the sheet tagged 580 to Save_SDS_YJHD
 * and clears each sheet's editing flag in pubXMLFileLst. Save_SDS_YJHD finds or creates the
 * TS_BB_BSY header for the period chosen by MonthSeasonYear, then stores 22 TS_SD_HDZS line rows
 * keyed by its BXH and calls SaveXWZB.
 */
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 企业所得税月季报B类申报表
    /// </summary>
    public partial class frmTS_SD_B_YJN : Form, IFormState ,ITS_SB_DeclareState
    {
        /// <summary>
        /// 校验主表数据
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Ending the edit first makes the Text values read below include whatever the user is
            // still typing in a cell. The rule set is chosen from fpSpread1.ActiveSheet, but cells
            // are read from sv, so callers are expected to pass the active sheet.
            this.fpSpread1.StopCellEditing();

            //----------------------主表检验公式  580
            if ((int)fpSpread1.ActiveSheet.Tag == 580)
            {
                // This stricter branch runs only for a company whose QYDM is 23 and only for a
                // yearly period. Every other case uses the simpler threshold test in the else
                // branch.
                if (PublicInfo.Sys_Comp.QYDM == 23 && this.MonthSeasonYear == EnumMonthSeasonYear.YEAR)
                {
                    // Only an exact zero is rejected here. A negative headcount or asset total
                    // passes these two checks and later simply fails the size test below.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[29, 9].Text) == 0)
                    {
                        MessageEx.ShowWarnMsg("“从业人数”必须大于0");
                        return false;
                    }
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[30, 4].Text) == 0)
                    {
                        MessageEx.ShowWarnMsg("“资产总额”必须大于0");
                        return false;
                    }
                    // When the flag in cell [30,9] converts to 1, the amounts in rows 17 and 18
                    // (cells [22,9] and [23,9]) must both be zero.
                    if (TS_DataConvert.GetInt32FromCellText(Convert.ToString(sv.Cells[30, 9].Value)) == 1 && (TS_DataConvert.GetDecimalFromCellText(sv.Cells[22, 9].Text) != 0 || TS_DataConvert.GetDecimalFromCellText(sv.Cells[23, 9].Text) != 0))
                    {
                        MessageEx.ShowWarnMsg("国家限制和禁止行业，17与18行不能有数");
                        return false;
                    }
                    // The extra-data file is named after the company's NSRSBH and sits under the
                    // TaxService folder of the startup path. Only its existence is checked here;
                    // its content is not read.
                    string filePath = Application.StartupPath + string.Format("\\TaxService\\SD_B_YJN_XW{0}.xml",
                                        PublicInfo.Sys_Comp.NSRSBH);
                    if (!File.Exists(filePath))
                    {
                        MessageEx.ShowWarnMsg("没有找到附加数据！请查看是否填写附加数据，如果没有请点击“填写附加数据”按钮填写");
                        return false;
                    }
                    else
                    {
                        // The category text in cell [29,4] is compared against exactly "工业" and
                        // "其他". Any other text fails both size tests and leads to the "否" branch.
                        string xml = sv.Cells[29, 4].Text.Trim();//工业 其他
                        int RyNum = TS_DataConvert.GetInt32FromCellText(sv.Cells[29, 9].Text.Trim());
                        decimal ZCNum = TS_DataConvert.GetDecimalFromCellText(sv.Cells[30, 4].Text.Trim());
                        int isXwEnum = TS_DataConvert.GetInt32FromCellText(Convert.ToString(sv.Cells[30, 9].Value));//1 0
                        decimal xslNum = TS_DataConvert.GetDecimalFromCellText(sv.Cells[21, 9].Text);

                        // The company qualifies when the amount in [21,9] lies in (0, 125000] and
                        // the flag is 0. Industry also needs at most 100 people and 3000 of
                        // assets; other categories need at most 80 people and 1000. Example: "其他",
                        // 50 people, 800 assets, flag 0 and an amount of 100000 qualifies. An
                        // amount of 130000 does not.
                        if (xslNum > 0 && xslNum <= 125000M &&
                            ((xml == "工业" && RyNum <= 100 && ZCNum <= 3000 && isXwEnum == 0) ||
                             (xml == "其他" && RyNum <= 80 && ZCNum <= 1000 && isXwEnum == 0)))
                        {
                            // The corrections in this block do not return false. Validation
                            // carries on to the row 17 and row 18 caps with the corrected choice
                            // already written into the cell.
                            if (sv.Cells[28, 5].Text == "否")
                            {
                                MessageEx.ShowWarnMsg("您符合小型微利企业标准，“是否属于小型微利企业”只能选择“是”，已经自动设置为是。");
                                sv.Cells[28, 5].Text = "是";
                            }
                        }
                        else
                        {
                            if (sv.Cells[28, 5].Text == "是")
                            {
                                MessageEx.ShowWarnMsg("您不符合小型微利企业标准，“是否属于小型微利企业”只能选择“否”，已经自动设置为否。");
                                sv.Cells[28, 5].Text = "否";
                            }
                        }
                    }
                }
                else
                {
                    // Here only the amount in [21,9] decides the choice, with the same 125000
                    // limit as above. The cell may hold the codes "1" or "0", so these are first
                    // turned into "是" or "否" and then judged.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[21, 9].Text) > 125000M){
                        // A "1" is turned into "是" first, so the next check catches it and
                        // switches it to "否" with a warning. A "1" above the limit therefore ends
                        // as "否".
                        if (sv.Cells[28, 5].Text == "1")
                        {
                            sv.Cells[28, 5].Text = "是";
                        }
                        if (sv.Cells[28, 5].Text == "是")
                        {

                            MessageEx.ShowWarnMsg("应纳税所得额大于50万时，“是否属于小型微利企业”只能选择“否”，已经自动设置为否。");
                            sv.Cells[28, 5].Text = "否";
                        }
                    }
                    else {
                        // A "0" becomes "否" and is then judged like any other "否". Example: an
                        // amount of 80000 with "0" in the cell ends as "是" after the warning
                        // below. An amount of -500 ends as "否" with no message.
                        if (sv.Cells[28, 5].Text == "0")
                        {
                            sv.Cells[28, 5].Text = "否";
                        }
                        if(TS_DataConvert.GetDecimalFromCellText(sv.Cells[21, 9].Text) <= 0)
                        {
                            //当应纳税所得额小于等于0时，“是否小微”自动设为“否”
                            sv.Cells[28, 5].Text = "否";

                        }
                        else {
                            if (sv.Cells[28, 5].Text == "否") {
                                MessageEx.ShowWarnMsg("应纳税所得额小于等于50万时，“是否属于小型微利企业”只能选择“是”，已经自动设置为是。");
                                sv.Cells[28, 5].Text = "是";
                            }

                        }
                    }
                }
                
                //17和18行校验规则
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[22, 9].Text) > 125000M)
                    {
                        // Rows 17 and 18 are each capped at 125000, and they are checked after the
                        // choice cell may already have been rewritten. An earlier correction
                        // therefore stays in the sheet even when the method returns false here.
                        MessageEx.ShowWarnMsg("第17行‘减：符合条件的小型微利企业减免所得税额 ’填写的金额不允许大于12.5万");                          
                        return false;
                    }
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[23, 9].Text) > 125000M)
                    {                        
                        MessageEx.ShowWarnMsg("第18行‘其中：减半征税’填写的金额不允许大于12.5万");
                        return false;
                    }

            }
            //---------------------附表校验公式  582
            if ((int)fpSpread1.ActiveSheet.Tag == 582)
            {
                // For month, season and year periods, the end-of-period headcount [24,2] and asset
                // total [24,4] must be strictly positive.
                if (this.MonthSeasonYear == EnumMonthSeasonYear.MONTH ||
                    this.MonthSeasonYear == EnumMonthSeasonYear.SEASON ||
                    this.MonthSeasonYear == EnumMonthSeasonYear.YEAR)
                {
                    decimal QMCYRS = TS_DataConvert.GetDecimalFromCellText(sv.Cells[24, 2].Text);
                    decimal QMZCZE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[24, 4].Text);
                    if (QMCYRS <= 0)
                    {
                        MessageEx.ShowWarnMsg("从业人数必须大于0，请填写");
                        return false;
                    }
                    if (QMZCZE <= 0)
                    {
                        MessageEx.ShowWarnMsg("资产总额必须大于0，请填写");
                        return false;
                    }
                }

                decimal YYSR = TS_DataConvert.GetDecimalFromCellText(sv.Cells[5, 4].Text);
                decimal BZDE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[6, 4].Text);
                // Equal values pass, so the non-taxable amount in row 2 may equal the total income
                // in row 1 but not exceed it.
                if (BZDE > YYSR)
                {
                    MessageEx.ShowWarnMsg("第2行不征收入必须小于等于第1行收入总额");
                    return false;
                }

                //检查数据

                object XWQY = sv.Cells[22, 2].Value;
                // A null Value, or one that converts to -1, both count as no selection.
                // Convert.ToInt32 on the Value text throws if the cell holds text that is not an
                // integer.
                if (XWQY == null)
                {
                    MessageEx.ShowWarnMsg("是否小微没有选择，请选择");
                    return false;
                }
                if (XWQY != null && Convert.ToInt32(sv.Cells[22, 2].Value.ToString()) == -1)
                {
                    MessageEx.ShowWarnMsg("是否小微没有选择，请选择");
                    return false;
                }

                if (this.MonthSeasonYear == EnumMonthSeasonYear.MONTH || this.MonthSeasonYear == EnumMonthSeasonYear.SEASON || this.MonthSeasonYear == EnumMonthSeasonYear.YEAR)
                { 
                    decimal SNSDE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[16, 4].Text);
                    decimal YDJE=TS_DataConvert.GetDecimalFromCellText(sv.Cells[19, 4].Text);

                    if (XWQY == null || Convert.ToInt32(sv.Cells[22, 2].Value.ToString()) == -1)
                    {
                        MessageEx.ShowWarnMsg("是否小微没有选择，请选择");
                        return false;
                    }
                    #region 小型微利企业判定标准

                    // This branch takes amounts in [16,4] up to 1000000, including zero and
                    // negative ones, except the exact values 0.01 and 0.02, which go to the else
                    // branch. Example: 200000 means row 15 [19,4] must be 30000.00, which is 15%
                    // rounded to two places away from zero.
                    if (SNSDE != 0.01M && SNSDE != 0.02M && SNSDE <= 1000000)
                    {
                        // On a mismatch the expected amount is written into row 15 and the choice
                        // is set to "是". Returning false leaves the user to review the corrected
                        // sheet and save again.
                        if (YDJE != System.Math.Round(SNSDE * 0.15M, 2, MidpointRounding.AwayFromZero))
                        {
                            MessageEx.ShowWarnMsg("您符合小微企业条件，第15行应=主表第12行乘以15%，是否小微必须选是");
                            sv.Cells[19, 4].Text = (System.Math.Round(SNSDE * 0.15M, 2, MidpointRounding.AwayFromZero)).ToString();
                            sv.Cells[22, 2].Text = "是";
                            return false;
                        }


                        // Once the amount matches, a stored choice value of 1 still blocks saving.
                        // Its text is set to "是" and the method returns false.
                        if (XWQY != null && Convert.ToInt32(sv.Cells[22, 2].Value.ToString()) != -1)
                        {
                            if (Convert.ToInt32(sv.Cells[22, 2].Value.ToString()) == 1)
                            {
                                MessageEx.ShowWarnMsg("您符合小微企业条件，是否小微必须选是");
                                sv.Cells[22, 2].Text = "是";
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // A nonzero row 15 is reset to "0.00" and the choice to "否" without
                        // returning. The stored-value check below runs next and reads the cell's
                        // Value again after this Text change.
                        if (YDJE != 0)
                        {
                            MessageEx.ShowWarnMsg("您不符合小微企业条件，第15行必须等于0;是否小微必须选否");
                            sv.Cells[19, 4].Text = "0.00";
                            sv.Cells[22, 2].Text = "否";
                        }
                        // A stored choice value of 0 here warns, sets "否" and returns false. Any
                        // other stored value lets this sheet pass.
                        if (XWQY != null && Convert.ToInt32(sv.Cells[22, 2].Value.ToString()) != -1)
                        {
                            if (Convert.ToInt32(sv.Cells[22, 2].Value.ToString()) == 0)
                            {
                                MessageEx.ShowWarnMsg("您不符合小微企业条件，是否小微必须选否");
                                sv.Cells[22, 2].Text = "否";
                                return false;
                            }
                        }
                    }
                    #endregion
                }
            }
            //---------------------附表校验公式  581  按季
            if ((int)fpSpread1.ActiveSheet.Tag == 581)
            {
                // The quarterly sheet reads total income and non-taxable income from rows 5 and 6,
                // and the quarter-start and quarter-end headcount and assets from rows 23 and 24.
                decimal YYSR = TS_DataConvert.GetDecimalFromCellText(sv.Cells[5, 4].Text);
                decimal BZDE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[6, 4].Text);

                decimal JQCCYRS = TS_DataConvert.GetDecimalFromCellText(sv.Cells[23, 1].Text);
                decimal JQMCYRS = TS_DataConvert.GetDecimalFromCellText(sv.Cells[23, 3].Text);
                decimal JQCZCZE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[24, 1].Text);
                decimal JQMZCZE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[24, 3].Text);

                object JD_NSSB_XWQY = sv.Cells[25, 3].Value;
                //取平均
                decimal CYRS_Avg = (JQCCYRS + JQMCYRS) / 2;
                // The small-enterprise test below uses the averages of the quarter-start and
                // quarter-end figures. Example: headcounts of 200 and 350 average to 275, which is
                // within 300. Assets of 4000 and 6500 average to 5250, which exceeds 5000 and
                // fails the test.
                decimal ZCZE_Avg = (JQCZCZE + JQMZCZE) / 2;

                // Yearly periods also need the annual-information choice at [27,1]. It is checked
                // before the quarterly choice at [25,3].
                if (this.MonthSeasonYear == EnumMonthSeasonYear.YEAR)
                {
                    object NJ_YDXX_XWQY = sv.Cells[27, 1].Value;
                    if (NJ_YDXX_XWQY == null)
                    {
                        MessageEx.ShowWarnMsg("“按年度填报信息”是否小微没有选择，请选择");
                        return false;
                    }
                    if (NJ_YDXX_XWQY != null && Convert.ToInt32(sv.Cells[27, 1].Value.ToString()) == -1)
                    {
                        MessageEx.ShowWarnMsg("“按年度填报信息”是否小微没有选择，请选择");
                        return false;
                    }
                }
                if (JD_NSSB_XWQY == null)
                {
                    MessageEx.ShowWarnMsg("是否小微没有选择，请选择");
                    return false;
                }
                if (JD_NSSB_XWQY != null && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) == -1)
                {
                    MessageEx.ShowWarnMsg("是否小微没有选择，请选择");
                    return false;
                }

                    // These checks run only after both choice cells have passed, so a missing
                    // choice is reported before an income or headcount problem.
                    if (YYSR < BZDE)
                    {
                        MessageEx.ShowWarnMsg("第2行不征收入必须小于等于第1行收入总额");
                        return false;
                    }
                    // All four start and end figures must be strictly positive for every period on
                    // this sheet, whatever the result of the averaging.
                    if (JQCCYRS <= 0)
                    {
                        MessageEx.ShowWarnMsg("季初从业人数必须大于0");
                        return false;
                    }
                    if (JQMCYRS <= 0)
                    {
                        MessageEx.ShowWarnMsg("季末从业人数必须大于0");
                        return false;
                    }
                    if (JQCZCZE <= 0)
                    {
                        MessageEx.ShowWarnMsg("季初资产总额（万元）必须大于0");
                        return false;
                    }
                    if (JQMZCZE <= 0)
                    {
                        MessageEx.ShowWarnMsg("季末资产总额（万元）必须大于0");
                        return false;
                    }
                    //检查数据
                    if (this.MonthSeasonYear == EnumMonthSeasonYear.SEASON || this.MonthSeasonYear == EnumMonthSeasonYear.YEAR)
                    {
                        // The tiered amount rules run only for season and year periods. A month
                        // period on this sheet passes once the positive-value checks succeed.
                        decimal SNSDE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[16, 4].Text);
                        decimal YDJE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[19, 4].Text);
                        // The choice Value is read again here, so the test below sees the cell as
                        // it is now.
                        JD_NSSB_XWQY = sv.Cells[25, 3].Value;


                        if (JD_NSSB_XWQY == null || Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) == -1)
                        {
                            MessageEx.ShowWarnMsg("是否小微没有选择，请选择");
                            return false;
                        }

                        //小型微利企业判定标准--季
                        if (CYRS_Avg <= 300 && ZCZE_Avg <= 5000)
                        {
                            //判定条件1：应纳税所得额≤0，第15行=0
                            if (SNSDE <= 0)
                            {
                                // Under the size limits, the first tier covers amounts of zero or
                                // less in [16,4]. Here row 15 must be zero. A nonzero value is
                                // reset to "0.00", the choice is set to "是" and the method returns
                                // false.
                                if (YDJE != 0)
                                {
                                    MessageEx.ShowWarnMsg("您符合小微企业条件，第12行≤0，第15行应=0");
                                    sv.Cells[19, 4].Text = "0.00";
                                    sv.Cells[25, 3].Text = "是";
                                    return false;
                                }
                                else
                                {
                                    // With row 15 already correct, a stored choice value of 1
                                    // still blocks saving. Its text is set to "是".
                                    if (JD_NSSB_XWQY != null && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) != -1)
                                    {
                                        if (Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) == 1)
                                        {
                                            MessageEx.ShowWarnMsg("您符合小微企业条件，是否小微必须选是");
                                            sv.Cells[25, 3].Text = "是";
                                            return false;
                                        }
                                    }
                                }

                            }
                            //判定条件2：0＜应纳税所得额≤100万
                            else if (SNSDE != 0.01M && SNSDE != 0.02M && SNSDE <= 1000000)
                            {
                                // Second tier, from just above zero up to 1000000: row 15 must be
                                // 20% of the amount, rounded to two places away from zero.
                                // Example: 500000 gives 100000.00. A mismatch writes that value
                                // and returns false.
                                if ((YDJE != Math.Round((SNSDE * 0.2M), 2, MidpointRounding.AwayFromZero)))
                                {
                                    MessageEx.ShowWarnMsg("您符合小微企业条件，0<第12行≤100万，第15行应=第12行乘以20%。");
                                    sv.Cells[19, 4].Text = (System.Math.Round(SNSDE * 0.2M, 2, MidpointRounding.AwayFromZero)).ToString();
                                    sv.Cells[25, 3].Text = "是";
                                    return false;
                                }
                                else
                                {
                                    // The same stored-value check as in the first tier applies
                                    // once the 20% amount matches.
                                    if (JD_NSSB_XWQY != null && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) != -1)
                                    {
                                        if (Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) == 1)
                                        {
                                            MessageEx.ShowWarnMsg("您符合小微企业条件，是否小微必须选是");
                                            sv.Cells[25, 3].Text = "是";
                                            return false;
                                        }
                                    }

                                }

                            }
                            //判定条件3：100万＜应纳税所得额≤300万，小微小型企业
                            else if (SNSDE > 1000000 && SNSDE <= 3000000)
                            {
                                // Third tier, above 1000000 up to 3000000: row 15 must be 200000
                                // plus 15% of the part above 1000000. Example: 2000000 gives
                                // 200000 + 1000000 × 0.15 = 350000.00.
                                if ((YDJE != Math.Round(200000 + ((SNSDE - 1000000) * 0.15M), 2, MidpointRounding.AwayFromZero)))
                                {
                                    MessageEx.ShowWarnMsg("您符合小微企业条件，100万<第12行≤300万，第15行应=100万乘以20%+（第12行-100万）乘以15%。");
                                    sv.Cells[19, 4].Text = (System.Math.Round(200000 + ((SNSDE - 1000000) * 0.15M), 2, MidpointRounding.AwayFromZero)).ToString();
                                    sv.Cells[25, 3].Text = "是";
                                    return false;
                                }
                                else
                                {
                                    // The same stored-value check applies once the third-tier
                                    // amount matches.
                                    if (JD_NSSB_XWQY != null && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) != -1)
                                    {
                                        if (Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) == 1)
                                        {
                                            MessageEx.ShowWarnMsg("您符合小微企业条件，是否小微必须选是");
                                            sv.Cells[25, 3].Text = "是";
                                            return false;
                                        }
                                    }

                                }

                            }
                            else
                            {
                                // This branch is reached for amounts above 3000000 and for exactly
                                // 0.01 or 0.02. Row 15 and the choice are corrected without
                                // returning, and the stored-value check that follows decides the
                                // result.
                                if (YDJE != 0)
                                {
                                    MessageEx.ShowWarnMsg("您不符合小微企业条件，第15行必须等于0;是否小微必须选否");
                                    sv.Cells[19, 4].Text = "0.00";
                                    sv.Cells[25, 3].Text = "否";
                                }
                                if (JD_NSSB_XWQY != null && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) != -1)
                                {
                                    if (Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) == 0)
                                    {
                                        MessageEx.ShowWarnMsg("您不符合小微企业条件，是否小微必须选否");
                                        sv.Cells[25, 3].Text = "否";
                                        return false;
                                    }
                                }


                            }

                        }
                        else
                        {
                            // The averages exceed 300 people or 5000 of assets. Row 15 must then
                            // be zero whatever the taxable amount is.
                            if (YDJE != 0)
                            {
                                MessageEx.ShowWarnMsg("您不符合小微企业条件，第15行必须等于0;是否小微必须选否");
                                sv.Cells[19, 4].Text = "0.00";
                                sv.Cells[25, 3].Text = "否";
                            }
                            // A stored choice value of 0 here warns, sets "否" and returns false,
                            // as in the branch above.
                            if (JD_NSSB_XWQY != null && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) != -1)
                            {
                                if (Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) == 0)
                                {
                                    MessageEx.ShowWarnMsg("您不符合小微企业条件，是否小微必须选否");
                                    sv.Cells[25, 3].Text = "否";
                                    return false;
                                }
                            }

                        }
                    }

            }
            // True means no rule returned false. Automatic corrections made along the way, such as
            // the "是" or "否" rewrites, still remain in the sheet.
            return true;
        }

        /// <summary>
        /// 保存主表数据和附表数据
        /// </summary>
        private void Save_SB_All()
        {
            // The progress window is created outside the try block so that both the success path
            // and the catch block can close it.
            frmProgress frm = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                frm.Show();
                for (int i2 = 0; i2 < this.fpSpread1.Sheets.Count; i2++)
                {
                    // The progress value uses integer division, so with 3 sheets it shows 0, 33
                    // and 66. It never reaches 100 inside the loop.
                    frm.ProValue = (i2 * 100) / this.fpSpread1.Sheets.Count;
                    frm.Text = string.Format("正在保存“{0}”...",
                        this.fpSpread1.Sheets[i2].SheetName);
                    try
                    {
                        // The tab-click and sheet-changed handlers are called with null arguments
                        // around the switch of the active sheet. If either throws, the error is
                        // logged and the sheet is skipped, so its editing flag is left unchanged.
                        this.fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i2];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        continue;
                    }

                    // Save_SDS_YJHD is called only for the sheet tagged 580. Check_Data is not
                    // called on this path.
                    if ((int)this.fpSpread1.Sheets[i2].Tag == 580)
                    {
                        Save_SDS_YJHD(this.fpSpread1.Sheets[i2]);
                    }

                    // The editing flag for each sheet's Tag is cleared in pubXMLFileLst after the
                    // sheet has been processed.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)this.fpSpread1.Sheets[i2].Tag, false);
                }

                frm.Close();//关闭LODING
                // Activate returns focus to this form after the progress window closes, before the
                // success message is shown.
                Activate();//强制聚焦回当前窗口
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // The operation log entry is written after both a successful and a failed run, because
            // it sits outside the try and catch blocks.
            Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            publicInfo.AddOprLog("企业所得税-月季报B-全部保存数据");
        }

        /// <summary>
        /// 保存 SDS申报表
        /// </summary>
        private void Save_SDS_YJHD(SheetView sv)
        {
            // Ending the edit commits any pending cell input before the cells are read for the
            // line rows below.
            this.fpSpread1.StopCellEditing();
            // The sheet's own Tag is used only to look up the formula flag. The header record is
            // always read and written with 580.
            int bdh = (int)sv.Tag;
            string SSRQ = string.Empty;
            // If MonthSeasonYear is none of the three handled values, SSRQ stays empty and is
            // still used as the period key.
            if (MonthSeasonYear == EnumMonthSeasonYear.MONTH)
            {
                SSRQ = TS_SB_Date.MonthString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.SEASON)
            {
                SSRQ = TS_SB_Date.SeasonString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.YEAR)
            {
                SSRQ = TS_SB_Date.YearString;
            }

            // The header is looked up by G3_djxh, 580 and the period string. A new one is added
            // only when none exists, so repeated saves update a single header per period.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 580, SSRQ);
            if (model == null)
            {
                model = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 580,
                    SSSQ = SSRQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                // After the add, the record is fetched again. The fetched model's BXH is what keys
                // the line rows below.
                BLLInstance.CreateTS_BB_BSY().Add(model);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 580, SSRQ);
            }
            // If the fetch still returns null, nothing further is saved and no message is shown.
            if (model != null)
            {
                // LRSJ and SFGSJY are refreshed on every save, not only when the header is first
                // created.
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                //核定征收保存
                List<TS_SD_HDZS> hdzsLst = new List<TS_SD_HDZS>();
                // LC runs from 1 to 22. For LC up to 20 the amount comes from spreadsheet row LC +
                // 5 in column 9, so LC 1 reads row 6 and LC 20 reads row 25.
                for (int i = 1; i <= 22; i++)
                {
                    TS_SD_HDZS hdzs = new TS_SD_HDZS();
                    hdzs.BXH = model.BXH;
                    hdzs.LC = i;
                    //特殊性处理
                    if (i <= 20)
                    {
                        // LC 10 and 13 are divided by 100, so an entry of 15 is stored as 0.15. LC
                        // 15 is always stored as 0.25, whatever its cell holds.
                        if (i == 10 || i == 13)
                            hdzs.LJJE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 9].Text) / 100;
                        else if (i == 15)
                            hdzs.LJJE = 0.25M;
                        else
                            hdzs.LJJE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 9].Text);
                    }
                    else if (i == 21)
                    {
                        // LC 21 reads row 27, so spreadsheet row 26 is not stored by this loop.
                        hdzs.LJJE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[27, 9].Text);
                    }
                    else if (i == 22)
                    {
                        // LC 22 stores the choice cell [28,5] as an integer, or 1 when its Value
                        // is null. Convert.ToInt32 throws if the Value cannot be converted.
                        if (sv.Cells[28, 5].Value != null)
                            hdzs.LJJE = (decimal)Convert.ToInt32(sv.Cells[28, 5].Value);
                        else
                            hdzs.LJJE = 1;
                    }

                    hdzsLst.Add(hdzs);
                }
                // The full list of 22 rows goes to DeleteAddTran together with the header's BXH in
                // one call.
                BLLInstance.CreateTS_SD_HDZS().DeleteAddTran(model.BXH, hdzsLst);
                // SaveXWZB is called only when the header exists. Its log entry and the status
                // display call follow it.
                SaveXWZB();
                //---------------日志记录
                Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
                publicInfo.AddOprLog("企业所得税-月季报B-核定征收表-保存数据");
                // The spread control and the same period string used for the header are passed to
                // FpSOperater.DisplayBBZT.
                FpSOperater.DisplayBBZT(fpSpread1, SSRQ);
            }
        }

    }
}
