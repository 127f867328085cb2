/*
 * Validates and saves entries of the property tax declaration spreadsheet forms. Check_Data reads
 * an integer form number from a SheetView's Tag and applies the rule set for that form (21001004,
 * 21001003, 21003001 or 21001002). It shows one warning and returns false at the first failing
 * rule that returns, and returns true otherwise, including when the number matches no set.
 * SaveFCS21001002 handles form 21001002: it finds or creates the period header record, collects
 * detail rows from two row ranges bounded by the cj_count field, builds one main declaration
 * record, and passes all three lists to the data layer under the header's BXH. Both methods
 * address cells by fixed row and column positions, so they depend on the sheet layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using FarPoint.Win.Spread;
using System.Text.RegularExpressions;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_FCS : Form,Pelbevio.eTax.Common.Interface.IFormState, ITS_SB_DeclareState
    {
        #region 数据检查
        /// <summary>
        /// Tag must hold a boxed int, or each cast throws. Only one of the four form blocks can
        /// match a given Tag, and a sheet matching none goes straight to the final return true.
        /// </summary>
        private bool Check_Data(FarPoint.Win.Spread.SheetView sv)
        {
            // Form 21001004 requires nine cells to be filled, checked in this order, so when
            // several are empty the user only sees the message for the first one.
            if ((int)sv.Tag == 21001004)
            {
                if (sv.Cells[5, 8].Text == "" || sv.Cells[5, 8].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "房产编号不能为空，请核实！");
                    return false;
                }

                if (sv.Cells[3, 1].Text == "" || sv.Cells[3, 1].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "纳税人分类不能为空，请核实！");
                    return false;
                }
                if (sv.Cells[6, 2].Text == "" || sv.Cells[6, 2].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "房屋用途不能为空，请核实！");
                    return false;
                }
                if (sv.Cells[5, 2].Text == "" || sv.Cells[5, 2].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "房产名称不能为空，请核实！");
                    return false;
                }
                if (sv.Cells[7, 2].Text == "" || sv.Cells[7, 2].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "房屋坐落地址所在省份不能为空，请核实！");
                    return false;
                }
                if (sv.Cells[7, 4].Text == "" || sv.Cells[7, 4].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "房屋坐落地址所在市不能为空，请核实！");
                    return false;
                }
                if (sv.Cells[7, 6].Text == "" || sv.Cells[7, 6].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "房屋坐落地址所在县（区）不能为空，请核实！");
                    return false;
                }
                if (sv.Cells[7, 8].Text == "" || sv.Cells[7, 8].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "房屋坐落地址所在街道不能为空，请核实！");
                    return false;
                }
                if (sv.Cells[10, 2].Text == "" || sv.Cells[10, 2].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "出租面积不能为空，请核实！");
                    return false;
                }
            }
            // Form 21001003 checks its required cells first, then the acquisition and change
            // dates, then positive area and original value, and last the three relief rows.
            if ((int)sv.Tag == 21001003)
            {
                if (sv.Cells[3, 2].Text == "" || sv.Cells[3, 2].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "纳税人分类不能为空，请核实！");
                    return false;
                }
                if (sv.Cells[5, 9].Text == "" || sv.Cells[5, 9].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "产权证号不能为空，请核实！");
                    return false;
                }
                if (sv.Cells[6, 2].Text == "" || sv.Cells[6, 2].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "房产名称不能为空，请核实！");
                    return false;
                }
                if (sv.Cells[7, 2].Text == "" || sv.Cells[7, 2].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "房屋坐落地址所在省份不能为空，请核实！");
                    return false;
                }
                if (sv.Cells[7, 4].Text == "" || sv.Cells[7, 4].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "房屋坐落地址所在市不能为空，请核实！");
                    return false;
                }
                if (sv.Cells[7, 6].Text == "" || sv.Cells[7, 6].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "房屋坐落地址所在县（区）不能为空，请核实！");
                    return false;
                }
                if (sv.Cells[7, 8].Text == "" || sv.Cells[7, 8].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "房屋坐落地址所在街道不能为空，请核实！");
                    return false;
                }
                if (sv.Cells[9, 2].Text == "" || sv.Cells[9, 2].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "纳税人类型不能为空，请核实！");
                    return false;
                }
                if (sv.Cells[11, 7].Text == "" || sv.Cells[11, 7].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "房屋用途不能为空，请核实！");
                    return false;
                }
                // The acquisition date must be six digits in yyyyMM form, e.g. "201905". The regex
                // admits digits and the length test forces six. The year part "2019" and month
                // part "05" are then range-checked as strings, which for equal-length digit
                // strings orders them like numbers.
                string sGetDate = sv.Cells[12, 2].Text.Trim();
                string sQZDate = @"^\d+(\.\d)?$";
                if (!Regex.IsMatch(sGetDate, sQZDate))
                {
                    MessageEx.ShowWarnMsg("系统提示", "房产取得时间列必须为数字，请核实！");
                    return false;

                }
                // A value such as "2019" passes the regex but fails here, so the Substring calls
                // below always have six characters to work on.
                if (!(sGetDate.Length == 6))
                {
                    MessageEx.ShowWarnMsg("系统提示", "房产取得时间列必须为6位数字，请核实！");
                    return false;
                }
                //时间判断
                if (string.Compare(sGetDate.Substring(0, 4), "1900") < 0 || string.Compare(sGetDate.Substring(0, 4), "2050") > 0)
                {
                    MessageEx.ShowWarnMsg("系统提示", "房产取得时间年份不正确");
                    return false;
                }

                // A month of "13" compares greater than "12" and "00" less than "01", so both are
                // rejected.
                if (string.Compare(sGetDate.Substring(4, 2), "01") < 0 || string.Compare(sGetDate.Substring(4, 2), "12") > 0)
                {
                    MessageEx.ShowWarnMsg("系统提示", "房产取得时间月份不正确");
                    return false;
                }
                string sChangeDate = sv.Cells[12, 11].Text.Trim();
                // The change date is required and checked only when change cell [12,6] or [13,6]
                // holds text; otherwise [12,11] is not looked at.
                if (sv.Cells[12, 6].Text.Trim() != "" || sv.Cells[13, 6].Text.Trim() != "")
                {
                    if (sChangeDate == "" || sChangeDate == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "有变更情况，变更时间不能为空，请核实！");
                        return false;
                    }
                    if (!Regex.IsMatch(sChangeDate, sQZDate))
                    {
                        MessageEx.ShowWarnMsg("系统提示", "变更时间列必须为数字，请核实！");
                        return false;

                    }
                    if (!(sChangeDate.Length == 6))
                    {
                        MessageEx.ShowWarnMsg("系统提示", "变更时间列必须为6位数字，请核实！");
                        return false;
                    }
                    //时间判断
                    if (string.Compare(sChangeDate.Substring(0, 4), "1900") < 0 || string.Compare(sChangeDate.Substring(0, 4), "2050") > 0)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "变更时间年份不正确");
                        return false;
                    }

                    if (string.Compare(sChangeDate.Substring(4, 2), "01") < 0 || string.Compare(sChangeDate.Substring(4, 2), "12") > 0)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "变更时间月份不正确");
                        return false;
                    }

                    // Both dates are six-character yyyyMM strings here, so string order matches
                    // date order: a change date of "201903" against an acquisition date of
                    // "201905" compares below zero and is rejected.
                    if ((string.Compare(sChangeDate, sGetDate)) < 0)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "变更时间不能小于房产取得时间");
                        return false;
                    }
                }
                // A converted value of zero or less fails with the same "cannot be empty" message,
                // so a zero area is refused as well.
                if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[14, 2].Text) <= 0)
                {
                    MessageEx.ShowWarnMsg("系统提示", "建筑面积不能为空，请核实！");
                    return false;
                }
                if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[15, 2].Text) <= 0)
                {
                    MessageEx.ShowWarnMsg("系统提示", "房产原值不能为空，请核实！");
                    return false;
                }
                // Each of the relief rows 18 to 20 is checked on its own. A relief code in column
                // 2 requires a positive original value in column 9 of the same row, and rows
                // without a code are skipped.
                if (sv.Cells[18, 2].Text.Trim() != "")
                {
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[18, 9].Text) <= 0)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第一行减免性质代码存在，其减免税房产原值不能为空，请核实！");
                        return false;
                    }
                }
                if (sv.Cells[19, 2].Text.Trim() != "")
                {
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[19, 9].Text) <= 0)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第二行减免性质代码存在，其减免税房产原值不能为空，请核实！");
                        return false;
                    }
                }
                if (sv.Cells[20, 2].Text.Trim() != "")
                {
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[20, 9].Text) <= 0)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第三行减免性质代码存在，其减免税房产原值不能为空，请核实！");
                        return false;
                    }
                }
            }
            // Form 21003001 checks relief codes in column 11 against amounts in column 14, across
            // two row sections split around cj_count.
            if ((int)sv.Tag == 21003001)
            {
                string kssjq = "";
                string kssjz = "";

                // Runs before the loops read cj_count, which sets both ranges: rows 7 to cj_count
                // - 2 for the first section and cj_count + 2 to RowCount - 7 for the second.
                FindExemptionSectionRow();
                for (int i = 7; i <= cj_count - 2; i++)
                {
                    // A relief code needs a positive amount in column 14, exactly ten characters,
                    // and "08" at positions 3-4. For example, "0008049901" passes because
                    // Substring(2, 2) gives "08". The length test comes first, so a short code
                    // never reaches Substring.
                    if (sv.Cells[i, 11].Text != "" && sv.Cells[i, 11].Text != null)
                    {
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text) <= 0)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "从价减免性质代码不为空时，本期减免税额必须大于0，请核实！");
                            return false;
                        }
                        if (!(sv.Cells[i, 11].Text.Length == 10))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "从价减免性质代码不为空时，减免性质代码长度必须为10位，请核实！");
                            return false;
                        }
                        if (sv.Cells[i, 11].Text.Substring(2, 2) != "08")
                        {
                            MessageEx.ShowWarnMsg("系统提示", "从价减免性质代码不为空时，减免性质代码第3-4位必须为08，请核实！");
                            return false;
                        }
                        // periodStart and periodEnd are read as yyyyMMdd and rebuilt with dashes,
                        // e.g. "20240101" becomes "2024-01-01", so each needs at least eight
                        // characters.
                        kssjq = periodStart.Substring(0, 4) + "-" + periodStart.Substring(4, 2) + "-" + periodStart.Substring(6, 2);
                        kssjz = periodEnd.Substring(0, 4) + "-" + periodEnd.Substring(4, 2) + "-" + periodEnd.Substring(6, 2);
                        if (!TS_Check_Data.IsValid(sv.Cells[i, 11].Text, kssjq, kssjz))
                        {
                            MessageEx.ShowWarnMsg("数据项第" + i.ToString() + "行【减免性质代码】对应的有效期不在申报属期范围内，请核实！");
                            
                        }
                    }
                    // Together with the block above, these two tests pair code and amount: a code
                    // with an amount at or below zero fails, and a positive amount with no code
                    // fails.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text) <= 0)
                    {
                        if (sv.Cells[i, 11].Text != "" && sv.Cells[i, 11].Text != null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "从价减免性质代码不为空时，本期减免税额必须大于0，请核实！");
                            return false;
                        }
                    }
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text) > 0)
                    {
                        if (sv.Cells[i, 11].Text == "" || sv.Cells[i, 11].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "从价减免性质代码为空时，本期减免税额必须大于0，请核实！");
                            return false;
                        }
                    }
                }
                // The second section starts two rows past cj_count, skipping the rows between the
                // sections, and the last six rows of the sheet fall outside the range.
                for (int i = cj_count + 2; i <= sv.RowCount - 7; i++)
                {
                    if (sv.Cells[i, 11].Text != "")
                    {
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text) <= 0)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "从租减免性质代码不为空时，本期减免税额必须大于0，请核实！");
                            return false;
                        }
                        if (!(sv.Cells[i, 11].Text.Length == 10))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "从租减免性质代码不为空时，减免性质代码长度必须为10位，请核实！");
                            return false;
                        }
                        if (sv.Cells[i, 11].Text.Substring(2, 2) != "08")
                        {
                            MessageEx.ShowWarnMsg("系统提示", "从租减免性质代码不为空时，减免性质代码第3-4位必须为08，请核实！");
                            return false;
                        }
                        kssjq = periodStart.Substring(0, 4) + "-" + periodStart.Substring(4, 2) + "-" + periodStart.Substring(6, 2);
                        kssjz = periodEnd.Substring(0, 4) + "-" + periodEnd.Substring(4, 2) + "-" + periodEnd.Substring(6, 2);
                        // In this section a failed validity-period check ends Check_Data with
                        // false.
                        if (!TS_Check_Data.IsValid(sv.Cells[i, 11].Text, kssjq, kssjz))
                        {
                            MessageEx.ShowWarnMsg("数据项第" + i.ToString() + "行【减免性质代码】对应的有效期不在申报属期范围内，请核实！");
                            return false;
                        }
                    }
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text) <= 0)
                    {
                        if (sv.Cells[i, 11].Text != "" && sv.Cells[i, 11].Text != null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "从租减免性质代码不为空时，本期减免税额必须大于0，请核实！");
                            return false;
                        }
                    }
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text) > 0)
                    {
                        if (sv.Cells[i, 11].Text == "" || sv.Cells[i, 11].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "从租减免性质代码为空时，本期减免税额必须大于0，请核实！");
                            return false;
                        }
                    }
                }
            }
            // Form 21001002 checks the small-scale relief choice and its dates, then that source
            // rows are present.
            if ((int)sv.Tag == 21001002)
            {
                // Cell [7,3] holds the yes/no choice for the small-scale relief, and saving is
                // blocked until one is selected.
                if (sv.Cells[7, 3].Text == "" || sv.Cells[7, 3].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示", "请先选择【本期是否适用增值税小规模纳税人减征政策（减免性质代码：0008049901）】后再进行保存！");
                    return false;
                }
                if (sv.Cells[7, 3].Text == "是")
                {
                    // Both date cells are parsed with Convert.ToDateTime, which throws on text it
                    // cannot parse, and reformatted as yyyy-MM-dd. A result of "1" from
                    // ValidateSubsidyDates blocks the save; any other string lets the check go on.
                    if (ValidateSubsidyDates(Convert.ToDateTime(sv.Cells[7, 9].Text).ToString("yyyy-MM-dd"), Convert.ToDateTime(sv.Cells[8, 9].Text).ToString("yyyy-MM-dd")) == "1")
                    { return false; }
                }
                // When [11,1] is empty the check always fails; [15,1] only selects which of the
                // two messages is shown.
                if (sv.Cells[11, 1].Text == "")
                {
                    if (sv.Cells[15, 1].Text == "")
                    {
                        MessageEx.ShowWarnMsg("系统提示", "尚未提取房产税源信息，请先点击【提取应申报信息】按钮后在进行保存！");
                        return false;

                    }
                    else
                    {
                        MessageEx.ShowWarnMsg("系统提示", "从租申报必须要有从价信息，请去税务机关修改相关税源信息！");
                        return false;

                    }

                }
            }
            // Reached when no returning check failed in the matched form block, or when Tag
            // matches none of the four forms.
            return true;
        }
        #endregion
        #region 保存操作
        /// <summary>
        /// 保存方法
        /// </summary>
        private void SaveFCS21001002(FarPoint.Win.Spread.SheetView sheet)
        {
            //保存前准备数据
            int bdhd = (int)sheet.Tag;
            // kssj and jzsj stay empty unless the small-scale relief dates are taken from [7,9]
            // and [8,9] further down.
            string kssj = string.Empty;
            string jzsj = string.Empty;
            int zt = PublicInfo.Sys_Comp.CW_YJNBZ;

            // Looks up the header record for this registration, form 21001002 and period strSQ;
            // its BXH links every detail and main row written below.
            TS_BB_BSY tsSBBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001002, strSQ);

            if (tsSBBSY == null)
            {
                TS_BB_BSY cModel = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 21001002,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdhd),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                // After Add the record is read back with the same keys, so the model used below is
                // the stored one, including the BXH it holds there.
                BLLInstance.CreateTS_BB_BSY().Add(cModel);
                tsSBBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001002, strSQ);
            }

            // If the read-back still gives null, nothing is written, yet the log entry and status
            // display at the end still run.
            if (tsSBBSY != null)
            {
                // SFGSJY is refreshed from FpSOperater.Get_FormulaEn on every save, not only when
                // the header is created.
                tsSBBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdhd);
                BLLInstance.CreateTS_BB_BSY().Update(tsSBBSY);

                List<TS_FCS_21001002_cj> cjCollection = new List<TS_FCS_21001002_cj>();

                // result is the active sheet of fpSpread1. Its RowCount bounds the second loop and
                // locates the footer row, while cell values are read from sheet.
                FarPoint.Win.Spread.SheetView result = fpSpread1.ActiveSheet;

                // Called before cj_count is read. Price-based rows run from 11 to cj_count - 2 and
                // rent rows from cj_count + 2 to RowCount - 7, so the rows between the sections
                // are never collected.
                FindLeaseSectionRow();
                //从价计征明细
                for (int i = 11; i <= cj_count - 2; i++)       
                {
                    // Rows with an empty column 1 are skipped, so blank lines in the section
                    // produce no detail record.
                    if (sheet.Cells[i, 1].Text == "") continue;// 房产编码
                    TS_FCS_21001002_cj tsFCS21001002cj = new TS_FCS_21001002_cj();
                    // In a price-based row, columns 2, 11, 12, 15 and 17 are not read; every
                    // numeric cell goes through TS_DataConvert before storage.
                    tsFCS21001002cj = new TS_FCS_21001002_cj
                    {
                        bxh = tsSBBSY.BXH,
                        lc = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 0].Text),// 楼层
                        fcbh = sheet.Cells[i, 1].Text,// 房产编号
                        fcyz = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),// 房产原值
                        czfcyz = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),// 从租房产原值
                        jsbl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),// 计税比例
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),// 税率
                        sqq = sheet.Cells[i, 7].Text,// 开始日期
                        sqz = sheet.Cells[i, 8].Text,// 结束日期
                        //自用
                        ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text),// 自用应纳税额
                        jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text),// 自用减免税额
                        yjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text),// 自用本期应纳税额
                        ybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 16].Text),// 自用本期应补税额
                        xgm_jm = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text),// 自用小微减免
                        //租赁
                        ynse_ls = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 18].Text),// 租赁应纳税额
                        jmse_ls = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 19].Text),// 租赁减免税额
                    };
                    // Called once per collected row, after that row's cells have already been
                    // read.
                    fpSpread1.StopCellEditing();
                    cjCollection.Add(tsFCS21001002cj);
                }

                //从租计征明细
                List<TS_FCS_21001002_cz> czCollection = new List<TS_FCS_21001002_cz>();
                for (int i = this.cj_count + 2; i <= result.RowCount - 7; i++)
                {
                    // In the rent section column 1 is the declared income, so a row is kept
                    // whenever income text is present; the property number comes from column 17
                    // instead.
                    if (sheet.Cells[i, 1].Text == "") continue;
                    TS_FCS_21001002_cz tsFCS21001002cz = new TS_FCS_21001002_cz();
                    tsFCS21001002cz = new TS_FCS_21001002_cz
                    {
                        bxh = tsSBBSY.BXH,// 表序号
                        lc = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 0].Text), //楼层
                        sbsr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 1].Text),// 申报收入

                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),// 税率

                        ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),// 应纳税额
                        jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text),// 减免税额
                        yjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),// 本期应纳税额
                        ybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text),// 本期应补税额

                        xgm_jm = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),// 小规模减免税额
                        
                        //租赁
                        ynse_ls = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 18].Text),// 租赁应纳税额
                        jmse_ls = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 19].Text),// 租赁减免税额
                        
                        //编号
                        fcbh = sheet.Cells[i, 17].Text
                    };
                    fpSpread1.StopCellEditing();

                    czCollection.Add(tsFCS21001002cz);
                }

                //小规模开始日期
                if (sheet.Cells[7, 3].Text.ToString() == "是")
                {
                    // The dates are taken when the relief is chosen, or when SxParm.cs_sf_xgm is
                    // "Y" even without it. Convert.ToDateTime throws if either cell cannot be
                    // parsed.
                    kssj = Convert.ToDateTime(sheet.Cells[7, 9].Text).ToString("yyyy-MM-dd");
                    jzsj = Convert.ToDateTime(sheet.Cells[8, 9].Text).ToString("yyyy-MM-dd");
                }
                else
                {
                    if (SxParm.cs_sf_xgm == "Y")
                    {
                        kssj = Convert.ToDateTime(sheet.Cells[7, 9].Text).ToString("yyyy-MM-dd");
                        jzsj = Convert.ToDateTime(sheet.Cells[8, 9].Text).ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        kssj = "";
                        jzsj = "";
                    }
                }
                //申报表主表
                List<TS_DSSBB_MAIN> mainCollection = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN mainInfo = new TS_DSSBB_MAIN();
                // One main record per save, with lc fixed at 1, bdh 21001002 and tbrq as today's
                // date in yyyyMMdd form. The relief end and start dates set above go into khyh and
                // yhzh. Footer row RowCount - 3 of the active sheet supplies the agent name
                // (column 6), agent ID (column 12) and remark (column 2). nsrdz calls
                // Value.ToString on [7,3], which throws if that cell's Value is null.
                mainInfo = new TS_DSSBB_MAIN
                {
                    bxh = tsSBBSY.BXH,// 表序号
                    lc = 1,
                    bdh = 21001002,// 表单号
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(), //管理编码
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),// 纳税人识别号
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),//纳税人名称
                    // 房产税
                    xmdm = "2",// 项目代码
                    xmmc = "",
                    sqq = periodStart,
                    sqz = periodEnd,
                    tbrq = System.DateTime.Now.ToString("yyyyMMdd"),
                    nsrlb = TS_BB_TextToCode.TS_DM_DJLB_yhs(sheet.Cells[3, 12].Text.Trim()),//纳税人类别
                    zclx = PublicInfo.Sys_Comp.G3_djzclxDm, //注册类型 
                    hy = PublicInfo.Sys_Comp.HYDM, //行业代码
                    sfzjlx = TS_BB_TextToCode.TS_DM_SFZJLX(sheet.Cells[5, 3].Text.Trim()), //证件类型
                    sfzjmc = sheet.Cells[5, 3].Text, //证件名称
                    sfzjhm = sheet.Cells[5, 11].Text, //证件号码
                    lxr = sheet.Cells[6, 3].Text, //联系人
                    lxfs = sheet.Cells[6, 11].Text, //联系人方式
                    nsrdz = sheet.Cells[7, 3].Value.ToString(), // 纳税人地址
                    xmdz = "",//项目地址
                    yzbm = "",//邮政编码
                    khyh = jzsj, // 开户银行
                    yhzh = kssj,// 银行账户
                    zgbm = "",// 主管部门
                    sfqswp = "",// 是否一照一码
                    ksmj = new decimal(0),
                    zyczmj = new decimal(0),//自有产权面积
                    ysmj = new decimal(0),//应税面积
                    ptysmj = new decimal(0),//普通应税面积
                    fptysmj = new decimal(0),//非普通应税面积
                    qtysmj = new decimal(0),//其他应税面积
                    sbclsl = 0,//申报车辆数量
                    sbcbsl = 0,//申报船舶数量
                    sgsl = new decimal(0),//收购数量
                    sgjk = new decimal(0),//收购价款
                    qccjlx = new decimal(0),
                    yslxzj = new decimal(0),
                    bsqr = "",
                    sqr = "",//授权人
                    bsqrdz = "",
                    smr = "",//申明人
                    bsry = "",
                    cwfzr = "",//财务负责人
                    fddbr = "",//法定代表人
                    fddbrlxdh = "",//法定代表人联系电话
                    dlr = sheet.Cells[result.RowCount - 3, 6].Text, //代理人
                    dlrsfzh = sheet.Cells[result.RowCount - 3, 12].Text, //代理人身份证号
                    dlrdz = "",//代理人地址
                    jbr = "",//经办人
                    jbrlxdh = "",//经办人联系电话
                    dlrgz = "",//代理人签章
                    slr = "",//受理人
                    slrq = "",//受理日期
                    sljg = "",//受理机关
                    bz = sheet.Cells[result.RowCount - 3, 2].Text //备注
                };
                fpSpread1.StopCellEditing();
                mainCollection.Add(mainInfo);

                // All three lists are passed under the same BXH, price-based details first, then
                // rent details, then the main record; a list with no rows is still passed.
                BLLInstance.CreateTS_FCS_21001002_cj().DeleteAddTran(tsSBBSY.BXH, cjCollection);
                BLLInstance.CreateTS_FCS_21001002_cz().DeleteAddTran(tsSBBSY.BXH, czCollection);

                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(tsSBBSY.BXH, mainCollection);
            }
            // The operation log entry and the status refresh for period strSQ run after the
            // writes, and also when no header record was found.
            Pelbevio.eTax.Common.Public.PublicInfo pubInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            pubInfo.AddOprLog("信息采集-房产税-房产税纳税申报表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
        #endregion
    }
}
