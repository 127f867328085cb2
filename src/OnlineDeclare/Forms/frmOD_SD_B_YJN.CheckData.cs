/*
 * Validates and corrects the enterprise income tax return B on the spreadsheet before it is
 * accepted, returning false at the first blocking problem and true otherwise. The branch is chosen
 * by the active sheet's numeric tag (580, 581 or 582), but every cell is read from the sheet view
 * passed in. Within a branch, the period type in MonthSeasonYear decides which checks run. Some
 * rules only warn and rewrite cells: the small‑micro choice and the relief amount. After such
 * rewrites the code replays fpSpread1_Change or calls changeEventTrigger so dependent cells are
 * recomputed.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;
using System.IO;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_B_YJN : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Cells are addressed by zero-based row and column in sv; item numbers in the warning
        /// texts are the form's own labels, not these indices.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Commits any cell still being edited, so the Text and Value reads below see what the
            // user just typed rather than the previous content.
            this.fpSpread1.StopCellEditing();
            // The active sheet's Tag must hold something Convert.ToInt32 accepts; a tag other than
            // 580, 581 or 582 skips every check and the method returns true.
            int sheetTag = Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag);
            string xmlFile;
            if (sheetTag == 580)
            {
                // Blocks the return when the flag in [30,9] is 1 and either [22,9] or [23,9]
                // (items 17 and 18) holds a non-zero amount. The warning says restricted or
                // prohibited industries may not fill those items.
                if ((OD_DataConvert.GetInt32FromCellText(Convert.ToString(sv.Cells[30, 9].Value)).Equals(1) && OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, 9].Text) != 0m) || (OD_DataConvert.GetInt32FromCellText(Convert.ToString(sv.Cells[30, 9].Value)).Equals(1) && OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, 9].Text) != 0m))
                {
                    MessageEx.ShowWarnMsg("国家限制和禁止行业，17与18行不能有数");
                    return false;
                }
                // Only for company code 23 on an annual return: the supplementary data must
                // already have been saved as an XML file named after the taxpayer number.
                if (PublicInfo.Sys_Comp.QYDM == 23 && this.MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    // The file sits in the OnlineDeclare folder under the application's startup
                    // path. The name is built by inserting NSRSBH into the {0} placeholder.
                    xmlFile = string.Format(Application.StartupPath + "\\OnlineDeclare\\SD_B_YJN_XW{0}.xml", PublicInfo.Sys_Comp.NSRSBH);
                    if (!System.IO.File.Exists(xmlFile))
                    {
                        MessageEx.ShowWarnMsg("没有找到附加数据！请查看是否填写附加数据，如果没有请点击“填写附加数据”按钮填写");
                        return false;
                    }
                }
                // Items 17 and 18 are each capped at 125000; a value of exactly 125000 still
                // passes.
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, 9].Text) > 125000m)
                {
                    MessageEx.ShowWarnMsg("第17行‘减：符合条件的小型微利企业减免所得税额 ’填写的金额不允许大于12.5万");
                    return false;
                }
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, 9].Text) > 125000m)
                {
                    MessageEx.ShowWarnMsg("第18行‘其中：减半征税’填写的金额不允许大于12.5万");
                    return false;
                }
                // For monthly and quarterly returns, the small-micro choice in [28,5] is forced to
                // agree with the actual profit in [16,9]. Only a warning is shown and the method
                // continues.
                if (this.MonthSeasonYear == EnumMonthSeasonYear.Month || this.MonthSeasonYear == EnumMonthSeasonYear.Season)
                {
                    // The starting 2 is always overwritten: an empty combo counts as 1, otherwise
                    // the stored value is used. 1 is the choice replaced by "否" and 0 the one
                    // replaced by "是".
                    int smallMicroFlag = 2;
                    if (sv.Cells[28, 5].Value != null)
                    {
                        smallMicroFlag = Convert.ToInt32(sv.Cells[28, 5].Value);
                    }
                    else
                    {
                        smallMicroFlag = 1;
                    }
                    // The 500000 boundary goes to the lower side. A profit of exactly 500000 fails
                    // this test and meets the <= test below, so only one of the two corrections
                    // can apply.
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 9].Text) > 500000m)
                    {
                        if (smallMicroFlag == 1)
                        {
                            MessageEx.ShowWarnMsg("实际利润额大于50万时，“是否属于小微企业”只能选择“否”，已经自动设置为否。");
                            sv.Cells[28, 5].Text = "否";
                        }
                    }
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 9].Text) <= 500000m)
                    {
                        if (smallMicroFlag == 0)
                        {
                            MessageEx.ShowWarnMsg("实际利润额小于等于50万时，“是否属于小微企业”只能选择“是”，已经自动设置为是。");
                            sv.Cells[28, 5].Text = "是";
                            // Replays the sheet's change handler as if row 6, column 9 had been
                            // edited, so its recalculation runs after the programmatic switch to
                            // "是".
                            ChangeEventArgs e = new ChangeEventArgs((SpreadView)null, 6, 9);
                            this.fpSpread1_Change(null, e);
                        }
                    }
                }
                // For annual returns, eligibility also depends on industry type, employee count
                // and total assets in [29,4], [29,9] and [30,4]. The message text gives assets in
                // ten-thousand yuan.
                if (this.MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    decimal actualProfit = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 9].Text);
                    string industryType = sv.Cells[29, 4].Text.Trim();
                    int employeeCount = OD_DataConvert.GetInt32FromCellText(sv.Cells[29, 9].Text.Trim());
                    decimal totalAssets = OD_DataConvert.GetDecimalFromCellText(sv.Cells[30, 4].Text.Trim());
                    // Read here but not used by the annual checks that follow.
                    int restrictedIndustryFlag = Convert.ToInt32(sv.Cells[30, 9].Value);
                    int smallMicroFlag = 2;
                    if (sv.Cells[28, 5].Value != null)
                    {
                        smallMicroFlag = Convert.ToInt32(sv.Cells[28, 5].Value);
                    }
                    else
                    {
                        smallMicroFlag = 1;
                    }
                    // Eligible means profit from 0 to 500000 together with either the industrial
                    // limits (≤100 staff, assets ≤3000) or the "其他" limits (≤80, ≤1000). For
                    // example, an industrial firm with 90 staff, assets 2500 and profit 300000
                    // qualifies, so a stored 0 is switched to "是".
                    if (actualProfit >= 0m && actualProfit <= 500000m && ((industryType == "工业" && employeeCount <= 100 && totalAssets <= 3000m) || (industryType == "其他" && employeeCount <= 80 && totalAssets <= 1000m)))
                    {
                        if (smallMicroFlag == 0)
                        {
                            MessageEx.ShowWarnMsg("所得税B年报，工业企业从业人数小于等于100人，资产总额小于等于3000万，其他企业从业人数小于等于80人，资产总额小于等于1000万且实际利润额小于等于50万时，“是否属于小微企业”只能选择“是”，已经自动设置为是。");
                            sv.Cells[28, 5].Text = "是";
                        }
                    }
                    else if (actualProfit > 500000m || (industryType == "工业" && (employeeCount > 100 || totalAssets > 3000m)) || (industryType == "其他" && (employeeCount > 80 || totalAssets > 1000m)))
                    {
                        if (smallMicroFlag == 1)
                        {
                            MessageEx.ShowWarnMsg("所得税B年报，工业企业从业人数大于100人，资产总额大于3000万，其他企业从业人数大于80人，资产总额大于1000万或者实际利润额大于50万时，“是否属于小微企业”只能选择“否”，已经自动设置为否。");
                            sv.Cells[28, 5].Text = "否";
                            // Only this "否" correction replays the change handler; the annual "是"
                            // correction does not.
                            ChangeEventArgs e = new ChangeEventArgs((SpreadView)null, 6, 9);
                            this.fpSpread1_Change(null, e);
                        }
                    }
                }
            }
            else if (sheetTag == 582)
            {
                // Sheet 582 decides eligibility from the company's industry code (via Is06xx_4690)
                // instead of an industry cell. Employees and assets come from [24,2] and [24,4].
                string industryCode = PublicInfo.Sys_Comp.HYDM;
                decimal employeeCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, 2].Text);
                decimal totalAssets = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, 4].Text);
                int smallMicroIndex;
                if (sv.Cells[22, 2].Value == null)
                {
                    smallMicroIndex = -1;
                }
                else
                {
                    smallMicroIndex = Convert.ToInt32(sv.Cells[8, 2].Value);
                }
                // The condition covers all three period types, so on this sheet employees and
                // assets must be positive whatever the period.
                if (this.MonthSeasonYear == EnumMonthSeasonYear.Month || this.MonthSeasonYear == EnumMonthSeasonYear.Season || this.MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    if (employeeCount <= 0m)
                    {
                        MessageEx.ShowWarnMsg("从业人数必须大于0，请填写");
                        return false;
                    }
                    if (totalAssets <= 0m)
                    {
                        MessageEx.ShowWarnMsg("资产总额必须大于0，请填写");
                        return false;
                    }
                }
                // Item 2 (non-taxable income, [6,4]) may not exceed item 1 (total income, [5,4]);
                // equal amounts pass.
                decimal totalIncome = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 4].Text);
                decimal nonTaxableIncome = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 4].Text);
                if (nonTaxableIncome > totalIncome)
                {
                    MessageEx.ShowWarnMsg("第2行不征收入必须小于等于第1行收入总额");
                    return false;
                }
                // The small-micro combo in [22,2] must hold a real choice. Both an empty cell and
                // the index -1 count as unselected and stop the check.
                object smallMicroValue = sv.Cells[22, 2].Value;
                if (smallMicroValue == null)
                {
                    MessageEx.ShowWarnMsg("是否小微没有选择，请选择");
                    return false;
                }
                // Value.ToString() must be an integer string for Convert.ToInt32; a non-numeric
                // value would throw rather than return false.
                if (smallMicroValue != null && Convert.ToInt32(sv.Cells[22, 2].Value.ToString()) == -1)
                {
                    MessageEx.ShowWarnMsg("是否小微没有选择，请选择");
                    return false;
                }
                if (this.MonthSeasonYear == EnumMonthSeasonYear.Month || this.MonthSeasonYear == EnumMonthSeasonYear.Season || this.MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    // Taxable income is item 12 ([16,4]); the relief being checked is item 15
                    // ([19,4]).
                    decimal taxableIncome = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 4].Text);
                    decimal reliefAmount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 4].Text);
                    object smallMicroCheck = sv.Cells[22, 2].Value;
                    if (smallMicroCheck == null || Convert.ToInt32(sv.Cells[22, 2].Value.ToString()) == -1)
                    {
                        MessageEx.ShowWarnMsg("是否小微没有选择，请选择");
                        return false;
                    }
                    // Size limits follow Is06xx_4690: assets ≤3000 and staff ≤100 when it returns
                    // true, assets ≤1000 and staff ≤80 when it returns false.
                    if ((this.Is06xx_4690(industryCode) && totalAssets <= 3000m && employeeCount <= 100m) || (!this.Is06xx_4690(industryCode) && totalAssets <= 1000m && employeeCount <= 80m))
                    {
                        // Qualifying firms with taxable income up to 1000000 must have relief
                        // equal to 15% of it, rounded to cents with halves away from zero. For
                        // 400000 that is 60000.00. Amounts of exactly 0.01 or 0.02, and amounts
                        // over 1000000, take the else branch instead.
                        if (taxableIncome != 0.01m && taxableIncome != 0.02m && taxableIncome <= 1000000m)
                        {
                            if (reliefAmount != Math.Round(taxableIncome * 0.15m, 2, MidpointRounding.AwayFromZero))
                            {
                                MessageEx.ShowWarnMsg("您符合小微企业条件，第15行应=主表第12行乘以15%，是否小微必须选是");
                                // The corrected relief is written back as text, and the combo text
                                // is set to "是". The method goes on and can still return true.
                                sv.Cells[19, 4].Text = Math.Round(taxableIncome * 0.15m, 2, MidpointRounding.AwayFromZero).ToString();
                                sv.Cells[22, 2].Text = "是";
                            }
                            if (smallMicroCheck != null && Convert.ToInt32(sv.Cells[22, 2].Value.ToString()) != -1 && Convert.ToInt32(sv.Cells[22, 2].Value.ToString()) == 1)
                            {
                                MessageEx.ShowWarnMsg("您符合小微企业条件，是否小微必须选是");
                                sv.Cells[22, 2].Text = "是";
                            }
                        }
                        else
                        {
                            // Outside the qualifying income range, a non-zero relief is reset to
                            // "0.00" and the choice set to "否".
                            if (reliefAmount != 0m)
                            {
                                MessageEx.ShowWarnMsg("您不符合小微企业条件，第15行必须等于0;是否小微必须选否");
                                sv.Cells[19, 4].Text = "0.00";
                                sv.Cells[22, 2].Text = "否";
                            }
                            if (smallMicroCheck != null && Convert.ToInt32(sv.Cells[22, 2].Value.ToString()) != -1 && Convert.ToInt32(sv.Cells[22, 2].Value.ToString()) == 0)
                            {
                                MessageEx.ShowWarnMsg("您不符合小微企业条件，是否小微必须选否");
                                sv.Cells[22, 2].Text = "否";
                            }
                        }
                    }
                    else
                    {
                        // Firms over the size limits are handled the same way: relief forced to
                        // 0.00 and the choice to "否".
                        if (reliefAmount != 0m)
                        {
                            MessageEx.ShowWarnMsg("您不符合小微企业条件，第15行必须等于0;是否小微必须选否");
                            sv.Cells[19, 4].Text = "0.00";
                            sv.Cells[22, 2].Text = "否";
                        }
                        if (smallMicroCheck != null && Convert.ToInt32(sv.Cells[22, 2].Value.ToString()) != -1 && Convert.ToInt32(sv.Cells[22, 2].Value.ToString()) == 0)
                        {
                            MessageEx.ShowWarnMsg("您不符合小微企业条件，是否小微必须选否");
                            sv.Cells[22, 2].Text = "否";
                        }
                    }
                    // Runs after any of the rewrites above, with the coordinates of the relief
                    // cell, so changeEventTrigger sees the final value.
                    this.changeEventTrigger(19, 4);
                }
            }
            else if (sheetTag == 581)
            {
                // Sheet 581 tests size on averages of the period's start and end figures.
                // Employees come from [23,1] and [23,3], assets from [24,1] and [24,3].
                decimal totalIncome = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 4].Text);
                decimal nonTaxableIncome = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 4].Text);
                decimal startEmployees = OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, 1].Text);
                decimal endEmployees = OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, 3].Text);
                decimal startAssets = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, 1].Text);
                decimal endAssets = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, 3].Text);
                object restrictedIndustryValue = sv.Cells[25, 1].Value;
                object smallMicroValue = sv.Cells[25, 3].Value;
                // Example: 200 staff at the start and 400 at the end average to 300, which still
                // meets the ≤300 limit used below.
                decimal avgEmployees = (startEmployees + endEmployees) / 2m;
                decimal avgAssets = (startAssets + endAssets) / 2m;
                // Annual returns also need the separate yearly small-micro choice in [27,1],
                // checked before any other field on this sheet.
                if (this.MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    decimal annualEmployees = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, 2].Text);
                    decimal annualAssets = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, 4].Text);
                    object annualSmallMicroValue = sv.Cells[27, 1].Value;
                    if (annualSmallMicroValue == null)
                    {
                        MessageEx.ShowWarnMsg("“按年度填报信息”是否小微没有选择，请选择");
                        return false;
                    }
                    if (annualSmallMicroValue != null && Convert.ToInt32(sv.Cells[27, 1].Value.ToString()) == -1)
                    {
                        MessageEx.ShowWarnMsg("“按年度填报信息”是否小微没有选择，请选择");
                        return false;
                    }
                }
                // The restricted-industry combo [25,1] and the small-micro combo [25,3] must both
                // be chosen; null or index -1 stops the check.
                if (restrictedIndustryValue == null)
                {
                    MessageEx.ShowWarnMsg("国家限制或禁止行业没有选择，请选择");
                    return false;
                }
                if (restrictedIndustryValue != null && Convert.ToInt32(sv.Cells[25, 1].Value.ToString()) == -1)
                {
                    MessageEx.ShowWarnMsg("国家限制或禁止行业没有选择，请选择");
                    return false;
                }
                if (smallMicroValue == null)
                {
                    MessageEx.ShowWarnMsg("是否小微没有选择，请选择");
                    return false;
                }
                if (smallMicroValue != null && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) == -1)
                {
                    MessageEx.ShowWarnMsg("是否小微没有选择，请选择");
                    return false;
                }
                if (nonTaxableIncome > totalIncome)
                {
                    MessageEx.ShowWarnMsg("第2行不征收入必须小于等于第1行收入总额");
                    return false;
                }
                // Each of the four start/end figures must be positive on its own, so averages are
                // never computed from a zero or negative entry that passed.
                if (startEmployees <= 0m)
                {
                    MessageEx.ShowWarnMsg("季初从业人数必须大于0");
                    return false;
                }
                if (endEmployees <= 0m)
                {
                    MessageEx.ShowWarnMsg("季末从业人数必须大于0");
                    return false;
                }
                if (startAssets <= 0m)
                {
                    MessageEx.ShowWarnMsg("季初资产总额（万元）必须大于0");
                    return false;
                }
                if (endAssets <= 0m)
                {
                    MessageEx.ShowWarnMsg("季末资产总额（万元）必须大于0");
                    return false;
                }
                // Monthly returns apply the same relief schedule as the quarterly block below.
                // Every mismatch shows the same long advisory text, which suggests switching to
                // quarterly filing.
                if (this.MonthSeasonYear == EnumMonthSeasonYear.Month)
                {
                    decimal profitAmount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 4].Text);
                    decimal taxableIncome = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 4].Text);
                    decimal reliefAmount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 4].Text);
                    object smallMicroCheck = sv.Cells[25, 3].Value;
                    if (smallMicroCheck == null || Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) == -1)
                    {
                        MessageEx.ShowWarnMsg("是否小微没有选择，请选择");
                        return false;
                    }
                    // Qualifying size is an average of at most 300 staff and at most 5000 in
                    // assets; either limit exceeded sends control to the outer else.
                    if (avgEmployees <= 300m && avgAssets <= 5000m)
                    {
                        // When item 12 is zero or negative, relief must be 0 and the choice
                        // becomes "是".
                        if (taxableIncome <= 0m)
                        {
                            if (reliefAmount != 0m)
                            {
                                MessageEx.ShowWarnMsg("根据相关规定，自2019年1月1日至2021年12月31日，从事国家非限制和禁止行业，且年度应纳税所得额不超过300万元，从业人数不超过300人、资产总额不超过5000万元的企业，年应纳税所得额不超过100万元、100万元到300万元的部分，分别减按25%、50%计入应纳税所得额，按20%的税率征收企业所得税。根据您填报的信息，初步判断您很可能符合小型微利企业条件，为减轻您的办税负担，建议您联系主管税务机关调整纳税期限为按季度预缴申报，感谢您的配合！");
                                sv.Cells[19, 4].Text = "0.00";
                                sv.Cells[25, 3].Text = "是";
                            }
                            // Fires whenever any choice is made, so this advisory is shown again
                            // for every qualifying monthly return, even when nothing needed
                            // changing.
                            if (smallMicroCheck != null && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) != -1)
                            {
                                MessageEx.ShowWarnMsg("根据相关规定，自2019年1月1日至2021年12月31日，从事国家非限制和禁止行业，且年度应纳税所得额不超过300万元，从业人数不超过300人、资产总额不超过5000万元的企业，年应纳税所得额不超过100万元、100万元到300万元的部分，分别减按25%、50%计入应纳税所得额，按20%的税率征收企业所得税。根据您填报的信息，初步判断您很可能符合小型微利企业条件，为减轻您的办税负担，建议您联系主管税务机关调整纳税期限为按季度预缴申报，感谢您的配合！");
                                sv.Cells[25, 3].Text = "是";
                            }
                        }
                        else if (taxableIncome != 0.01m && taxableIncome != 0.02m && taxableIncome <= 1000000m)
                        {
                            if (reliefAmount != Math.Round(taxableIncome * 0.2m, 2, MidpointRounding.AwayFromZero))
                            {
                                MessageEx.ShowWarnMsg("根据相关规定，自2019年1月1日至2021年12月31日，从事国家非限制和禁止行业，且年度应纳税所得额不超过300万元，从业人数不超过300人、资产总额不超过5000万元的企业，年应纳税所得额不超过100万元、100万元到300万元的部分，分别减按25%、50%计入应纳税所得额，按20%的税率征收企业所得税。根据您填报的信息，初步判断您很可能符合小型微利企业条件，为减轻您的办税负担，建议您联系主管税务机关调整纳税期限为按季度预缴申报，感谢您的配合！");
                                sv.Cells[19, 4].Text = Math.Round(taxableIncome * 0.2m, 2, MidpointRounding.AwayFromZero).ToString();
                                sv.Cells[25, 3].Text = "是";
                            }
                            if (smallMicroCheck != null && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) != -1)
                            {
                                MessageEx.ShowWarnMsg("根据相关规定，自2019年1月1日至2021年12月31日，从事国家非限制和禁止行业，且年度应纳税所得额不超过300万元，从业人数不超过300人、资产总额不超过5000万元的企业，年应纳税所得额不超过100万元、100万元到300万元的部分，分别减按25%、50%计入应纳税所得额，按20%的税率征收企业所得税。根据您填报的信息，初步判断您很可能符合小型微利企业条件，为减轻您的办税负担，建议您联系主管税务机关调整纳税期限为按季度预缴申报，感谢您的配合！");
                                sv.Cells[25, 3].Text = "是";
                            }
                        }
                        else if (taxableIncome > 1000000m && taxableIncome <= 3000000m)
                        {
                            if (reliefAmount != Math.Round(100000m * 2m + (taxableIncome - 1000000m) * 0.15m, 2, MidpointRounding.AwayFromZero))
                            {
                                MessageEx.ShowWarnMsg("根据相关规定，自2019年1月1日至2021年12月31日，从事国家非限制和禁止行业，且年度应纳税所得额不超过300万元，从业人数不超过300人、资产总额不超过5000万元的企业，年应纳税所得额不超过100万元、100万元到300万元的部分，分别减按25%、50%计入应纳税所得额，按20%的税率征收企业所得税。根据您填报的信息，初步判断您很可能符合小型微利企业条件，为减轻您的办税负担，建议您联系主管税务机关调整纳税期限为按季度预缴申报，感谢您的配合！");
                                sv.Cells[19, 4].Text = Math.Round(100000m * 2m + (taxableIncome - 1000000m) * 0.15m, 2, MidpointRounding.AwayFromZero).ToString();
                                sv.Cells[25, 3].Text = "是";
                            }
                            if (smallMicroCheck != null && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) != -1)
                            {
                                MessageEx.ShowWarnMsg("根据相关规定，自2019年1月1日至2021年12月31日，从事国家非限制和禁止行业，且年度应纳税所得额不超过300万元，从业人数不超过300人、资产总额不超过5000万元的企业，年应纳税所得额不超过100万元、100万元到300万元的部分，分别减按25%、50%计入应纳税所得额，按20%的税率征收企业所得税。根据您填报的信息，初步判断您很可能符合小型微利企业条件，为减轻您的办税负担，建议您联系主管税务机关调整纳税期限为按季度预缴申报，感谢您的配合！");
                                sv.Cells[25, 3].Text = "是";
                            }
                        }
                        else
                        {
                            if (reliefAmount != 0m)
                            {
                                MessageEx.ShowWarnMsg("您不符合小微企业条件，第15行必须等于0;是否小微必须选否");
                                sv.Cells[19, 4].Text = "0.00";
                                sv.Cells[25, 3].Text = "否";
                            }
                            if (smallMicroCheck != null && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) != -1 && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) == 0)
                            {
                                MessageEx.ShowWarnMsg("您不符合小微企业条件，是否小微必须选否");
                                sv.Cells[25, 3].Text = "否";
                            }
                        }
                    }
                    else
                    {
                        if (reliefAmount != 0m)
                        {
                            MessageEx.ShowWarnMsg("您不符合小微企业条件，第15行必须等于0;是否小微必须选否");
                            sv.Cells[19, 4].Text = "0.00";
                            sv.Cells[25, 3].Text = "否";
                        }
                        if (smallMicroCheck != null && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) != -1 && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) == 0)
                        {
                            MessageEx.ShowWarnMsg("您不符合小微企业条件，是否小微必须选否");
                            sv.Cells[25, 3].Text = "否";
                            // Unlike the other corrections in this block, this one stops the
                            // check, so the user must confirm the rewritten choice before
                            // continuing.
                            return false;
                        }
                    }
                    // Lets changeEventTrigger run on the relief cell after the monthly
                    // corrections.
                    this.changeEventTrigger(19, 4);
                }
                // Quarterly and annual returns use the same brackets as the monthly block, with
                // warnings that state the expected formula for item 15.
                if (this.MonthSeasonYear == EnumMonthSeasonYear.Season || this.MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    decimal profitAmount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 4].Text);
                    decimal taxableIncome = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 4].Text);
                    decimal reliefAmount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 4].Text);
                    object smallMicroCheck = sv.Cells[25, 3].Value;
                    if (smallMicroCheck == null || Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) == -1)
                    {
                        MessageEx.ShowWarnMsg("是否小微没有选择，请选择");
                        return false;
                    }
                    if (avgEmployees <= 300m && avgAssets <= 5000m)
                    {
                        if (taxableIncome <= 0m)
                        {
                            if (reliefAmount != 0m)
                            {
                                MessageEx.ShowWarnMsg("您符合小微企业条件，第12行≤0，第15行应=0");
                                sv.Cells[19, 4].Text = "0.00";
                                sv.Cells[25, 3].Text = "是";
                            }
                            // Shows the message and rewrites the cell only when the stored value
                            // is 1, so a choice that is already 0 gets no message here.
                            if (smallMicroCheck != null && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) != -1 && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) == 1)
                            {
                                MessageEx.ShowWarnMsg("您符合小微企业条件，是否小微必须选是");
                                sv.Cells[25, 3].Text = "是";
                            }
                        }
                        else if (taxableIncome != 0.01m && taxableIncome != 0.02m && taxableIncome <= 1000000m)
                        {
                            if (reliefAmount != Math.Round(taxableIncome * 0.2m, 2, MidpointRounding.AwayFromZero))
                            {
                                MessageEx.ShowWarnMsg("您符合小微企业条件，0<第12行≤100万，第15行应=第12行乘以20%。");
                                sv.Cells[19, 4].Text = Math.Round(taxableIncome * 0.2m, 2, MidpointRounding.AwayFromZero).ToString();
                                sv.Cells[25, 3].Text = "是";
                            }
                            if (smallMicroCheck != null && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) != -1 && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) == 1)
                            {
                                MessageEx.ShowWarnMsg("您符合小微企业条件，是否小微必须选是");
                                sv.Cells[25, 3].Text = "是";
                            }
                        }
                        else if (taxableIncome > 1000000m && taxableIncome <= 3000000m)
                        {
                            // Example for this bracket: item 12 of 1500000 expects 200000 + 500000
                            // × 0.15 = 275000.00 in item 15.
                            if (reliefAmount != Math.Round(100000m * 2m + (taxableIncome - 1000000m) * 0.15m, 2, MidpointRounding.AwayFromZero))
                            {
                                MessageEx.ShowWarnMsg("您符合小微企业条件，100万<第12行≤300万，第15行应=100万乘以20%+（第12行-100万）乘以15%。");
                                sv.Cells[19, 4].Text = Math.Round(100000m * 2m + (taxableIncome - 1000000m) * 0.15m, 2, MidpointRounding.AwayFromZero).ToString();
                                sv.Cells[25, 3].Text = "是";
                            }
                            if (smallMicroCheck != null && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) != -1 && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) == 1)
                            {
                                MessageEx.ShowWarnMsg("您符合小微企业条件，是否小微必须选是");
                                sv.Cells[25, 3].Text = "是";
                            }
                        }
                        else
                        {
                            if (reliefAmount != 0m)
                            {
                                MessageEx.ShowWarnMsg("您不符合小微企业条件，第15行必须等于0;是否小微必须选否");
                                sv.Cells[19, 4].Text = "0.00";
                                sv.Cells[25, 3].Text = "否";
                            }
                            if (smallMicroCheck != null && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) != -1 && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) == 0)
                            {
                                MessageEx.ShowWarnMsg("您不符合小微企业条件，是否小微必须选否");
                                sv.Cells[25, 3].Text = "否";
                            }
                        }
                    }
                    else
                    {
                        if (reliefAmount != 0m)
                        {
                            MessageEx.ShowWarnMsg("您不符合小微企业条件，第15行必须等于0;是否小微必须选否");
                            sv.Cells[19, 4].Text = "0.00";
                            sv.Cells[25, 3].Text = "否";
                        }
                        if (smallMicroCheck != null && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) != -1 && Convert.ToInt32(sv.Cells[25, 3].Value.ToString()) == 0)
                        {
                            MessageEx.ShowWarnMsg("您不符合小微企业条件，是否小微必须选否");
                            sv.Cells[25, 3].Text = "否";
                            // As in the monthly block, forcing "否" for an oversized firm stops
                            // validation with false.
                            return false;
                        }
                    }
                    // Lets changeEventTrigger run on the relief cell after the quarterly or annual
                    // corrections.
                    this.changeEventTrigger(19, 4);
                }
            }
            // Reached when no check blocked. Any cell corrections made on the way are kept, and
            // the sheet is accepted as it now stands.
            return true;
        }
    }
}
