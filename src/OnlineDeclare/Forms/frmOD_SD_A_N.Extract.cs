/*
 * Handles the Extract toolbar button by copying figures from other saved schedules of the same
 * taxpayer and year into the active spreadsheet sheet. A generic extraction runs first for every
 * sheet. After that, one block chosen by the sheet's integer Tag fills specific cells. Each source
 * is found the same way: an OD_BB_BSY record is fetched by taxpayer ID, schedule code and year,
 * IFCZ(code) must return "Y", the schedule's rows are loaded by that record's BXH, and a row is
 * picked by its LC line number. Some steps read cells written by earlier steps, so step order
 * matters, and several failures show a message and return, which leaves every later step undone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, ClassLib.IOD_SB_DeclareState, IFormState, IFinalGetData
    {
        /// <summary>
        /// Every write below sets a cell's Text, so figures are stored as the decimal's ToString
        /// output; Cells[row, column] addresses the active sheet.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // This year string is the period key for the OD_BB_BSY lookups below; the 40108000
            // block reads the same property again into yearString.
            string year = OD_SB_Date.YearString;
            SheetView sheet = fpSpread1.ActiveSheet;
            // pubXMLFileLst is handed to getXMLlist before ExtractDatanew runs, and both run
            // whatever the Tag is, so any cell written by both the generic extraction and a Tag
            // block ends up with the Tag block's value.
            OD_SB_ExtractCheck.getXMLlist(pubXMLFileLst);
            OD_SB_ExtractCheck.ExtractDatanew(fpSpread1.ActiveSheet, year, 1440);

            // The Tag is unboxed to int. This and the later Tag tests are separate if statements,
            // but the Tag holds a single value, so at most one block runs.
            if ((int)fpSpread1.ActiveSheet.Tag == 40100000)
            {
                // Records for all schedules this block may read are fetched up front; a null
                // record makes the matching step below skip.
                string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
                OD_BB_BSY bsyBase = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40000003, year);
                OD_BB_BSY bsyA101010 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40101010, year);
                OD_BB_BSY bsyA101020 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40101020, year);
                OD_BB_BSY bsyA102010 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40102010, year);
                OD_BB_BSY bsyA102020 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40102020, year);
                OD_BB_BSY bsyA103000 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40103000, year);
                OD_BB_BSY bsyA104000 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40104000, year);
                OD_BB_BSY bsyA106000 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40106000, year);
                // bsyA107020 and bsyA107040 are looked up with codes 40000012 and 40000014, the
                // same codes later tested with IFCZ.
                OD_BB_BSY bsyA107020 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40000012, year);
                OD_BB_BSY bsyA107040 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40000014, year);
                OD_BB_BSY bsyA108000 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40108000, year);
                OD_BB_BSY bsyA108010 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40108010, year);

                if (bsyA101010 != null && IFCZ(40101010) == "Y" && PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)
                {
                    List<OD_SD_A_N_101010> list101010 = BLLInstance.CreateOD_SD_A_N_101010().GetModelList("BXH=" + bsyA101010.BXH);
                    // An empty list leaves rows 3 and 13 as they were; List.Find returns the first
                    // row with the matching LC.
                    if (list101010.Count > 0)
                    {
                        sheet.Cells[3, 3].Text = list101010.Find(o => o.LC == 1).JE.ToString();
                        sheet.Cells[13, 3].Text = list101010.Find(o => o.LC == 16).JE.ToString();
                    }
                }

                if (bsyA101020 != null && IFCZ(40101020) == "Y" && PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)
                {
                    List<OD_SD_A_N_101020> list101020 = BLLInstance.CreateOD_SD_A_N_101020().GetModelList("BXH=" + bsyA101020.BXH);
                    if (list101020.Count > 0)
                    {
                        sheet.Cells[3, 3].Text = list101020.Find(o => o.LC == 1).JE.ToString();
                        sheet.Cells[13, 3].Text = list101020.Find(o => o.LC == 35).JE.ToString();
                    }
                }

                if (bsyA102010 != null && IFCZ(40102010) == "Y" && PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)
                {
                    List<OD_SD_A_N_102010> list102010 = BLLInstance.CreateOD_SD_A_N_102010().GetModelList("BXH=" + bsyA102010.BXH);
                    if (list102010.Count > 0)
                    {
                        sheet.Cells[4, 3].Text = list102010.Find(o => o.LC == 1).JE.ToString();
                        sheet.Cells[14, 3].Text = list102010.Find(o => o.LC == 16).JE.ToString();
                    }
                }

                if (bsyA102020 != null && IFCZ(40102020) == "Y" && PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)
                {
                    List<OD_SD_A_N_102020> list102020 = BLLInstance.CreateOD_SD_A_N_102020().GetModelList("BXH=" + bsyA102020.BXH);
                    if (list102020.Count > 0)
                    {
                        sheet.Cells[4, 3].Text = list102020.Find(o => o.LC == 1).JE.ToString();
                        sheet.Cells[14, 3].Text = list102020.Find(o => o.LC == 33).JE.ToString();
                    }
                }

                // This path needs the 40000003 base record flagged "Y" and accounting type 3; with
                // type 3 none of the four type-1 and type-2 steps above can have run, so rows 3,
                // 4, 11, 13 and 14 are set only here.
                if (IFCZ(40000003) == "Y")
                {
                    if (bsyBase != null && bsyA103000 != null && IFCZ(40103000) == "Y" && PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)
                    {
                        List<OD_SDSAN2019_A000000_1> listBase = BLLInstance.CreateOD_SDSAN2019_A000000_1().GetModelList("BXH=" + bsyBase.BXH);
                        // Only the first base row is used. With no base rows the accounting-code
                        // check is skipped and only the totals at the end of this branch are
                        // written.
                        OD_SDSAN2019_A000000_1 baseInfo = listBase.Count > 0 ? listBase[0] : null;
                        List<OD_SD_A_N_103000> list103000 = BLLInstance.CreateOD_SD_A_N_103000().GetModelList("BXH=" + bsyA103000.BXH);
                        Func<int, decimal> amount103000 = lc => list103000.Find(o => o.LC == lc).JE;

                        if (baseInfo != null)
                        {
                            // The code is the first character of the text before the first space;
                            // a value whose first word starts with 4 gives "4". A value starting
                            // with a space gives an empty first part and skips the check.
                            string[] accountingParts = baseInfo.SYKJZDHKJZZMC107.Split(new char[] { ' ' });
                            if (!string.IsNullOrEmpty(accountingParts[0]))
                            {
                                string accountingCode = accountingParts[0].Substring(0, 1);
                                // Any other code shows a message and returns from the whole
                                // handler, so no later step in this block runs, including
                                // changeEventTrigger.
                                if (accountingCode != "4" && accountingCode != "5")
                                {
                                    MessageEx.ShowOkMsg("系统提示", "您是事业单位，“表A000000，107适用会计准则或会计制度（填写代码）”只能选择事业单位会计准则或者民间非营利组织会计制度，请您重新选择“会计准则或会计制度”，保存后在提取表间数据");
                                    return;
                                }
                                if (accountingCode == "4")
                                {
                                    decimal income = amount103000(2) + amount103000(3) + amount103000(4) + amount103000(5) + amount103000(6);
                                    decimal expense = amount103000(19) + amount103000(20) + amount103000(21) + amount103000(22);
                                    sheet.Cells[3, 3].Text = income.ToString();
                                    sheet.Cells[13, 3].Text = amount103000(9).ToString();
                                    sheet.Cells[4, 3].Text = expense.ToString();
                                }
                                if (accountingCode == "5")
                                {
                                    decimal income = amount103000(11) + amount103000(12) + amount103000(13) + amount103000(14) + amount103000(15);
                                    decimal expense = amount103000(25) + amount103000(26) + amount103000(27);
                                    sheet.Cells[3, 3].Text = income.ToString();
                                    sheet.Cells[11, 3].Text = amount103000(16).ToString();
                                    sheet.Cells[4, 3].Text = expense.ToString();
                                }
                            }
                        }
                        if (list103000.Count > 0)
                        {
                            sheet.Cells[13, 3].Text = (amount103000(9) + amount103000(17)).ToString();
                            sheet.Cells[14, 3].Text = (amount103000(23) + amount103000(28)).ToString();
                        }
                    }
                }

                if (bsyA104000 != null && IFCZ(40104000) == "Y")
                {
                    List<OD_SD_A_N_104000> list104000 = BLLInstance.CreateOD_SD_A_N_104000().GetModelList("BXH=" + bsyA104000.BXH);
                    if (list104000.Count > 0)
                    {
                        OD_SD_A_N_104000 total104000 = list104000.Find(o => o.LC == 26);
                        sheet.Cells[6, 3].Text = total104000.XSFY.ToString();
                        sheet.Cells[7, 3].Text = total104000.GLFY.ToString();
                        sheet.Cells[8, 3].Text = total104000.CWFY.ToString();
                    }
                }

                if (bsyA106000 != null && IFCZ(40106000) == "Y")
                {
                    List<OD_SDSAN2019_A106000> list106000 = BLLInstance.CreateOD_SDSAN2019_A106000().GetModelList("BXH=" + bsyA106000.BXH);
                    if (list106000.Count > 0)
                    {
                        sheet.Cells[23, 3].Text = list106000.Find(o => o.LC == 11).SYJNSDMB9.ToString();
                    }
                }

                // Row 22 depends on row 21 as it stands now, including anything the generic
                // extraction or earlier steps wrote. When row 21 is zero or negative, row 22 is
                // forced to "0.00" and the 40000012 source is not read.
                if (OD_DataConvert.GetDecimalFromCellText(sheet.Cells[21, 3].Text) <= 0m)
                {
                    sheet.Cells[22, 3].Text = "0.00";
                }
                else if (IFCZ(40000012) == "Y")
                {
                    // A missing record, or a record with no rows, shows a message and returns, so
                    // the steps from 40000014 onward and changeEventTrigger do not run.
                    if (bsyA107020 == null)
                    {
                        MessageEx.ShowInfoMsg("请先保存A107020表!");
                        return;
                    }
                    List<OD_SDSAN2019_A107020_9> list107020 = BLLInstance.CreateOD_SDSAN2019_A107020_9().GetModelList("BXH = " + bsyA107020.BXH);
                    if (list107020.Count == 0)
                    {
                        MessageEx.ShowInfoMsg("请先保存A107020表!");
                        return;
                    }
                    // Only the last element of the list is used, and its JMSDE is nullable.
                    decimal? reducedIncome = list107020[list107020.Count - 1].JMSDE;
                    decimal taxableIncome = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[21, 3].Text);
                    // The amount is capped at row 21. JMSDE 300 with row 21 at 500 writes "300",
                    // while JMSDE 800 copies row 21's text "500". A null or negative JMSDE makes
                    // both lifted comparisons false, so row 22 keeps its previous text.
                    if (reducedIncome >= 0m && reducedIncome <= taxableIncome)
                    {
                        sheet.Cells[22, 3].Text = reducedIncome.ToString();
                    }
                    else if (reducedIncome >= 0m && reducedIncome > taxableIncome)
                    {
                        sheet.Cells[22, 3].Text = sheet.Cells[21, 3].Text;
                    }
                }

                // This step writes no cell. It only requires the 40000014 record and at least one
                // of its rows. Otherwise it shows a message and returns before the 108000 and
                // 108010 steps and changeEventTrigger.
                if (IFCZ(40000014) == "Y")
                {
                    if (bsyA107040 == null)
                    {
                        MessageEx.ShowInfoMsg("请先保存A107040表!");
                        return;
                    }
                    List<OD_SDSAN2017_A107040> list107040 = BLLInstance.CreateOD_SDSAN2017_A107040().GetModelList("BXH = " + bsyA107040.BXH);
                    if (list107040.Count == 0)
                    {
                        MessageEx.ShowInfoMsg("请先保存A107040表!");
                        return;
                    }
                }

                if (bsyA108000 != null && IFCZ(40108000) == "Y")
                {
                    // Rows 15 to 19 are read as they stand at this point; row 16 is read here
                    // before the 108010 step further down writes it.
                    decimal row15 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[15, 3].Text);
                    decimal row16 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[16, 3].Text);
                    decimal row17 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[17, 3].Text);
                    decimal row18 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[18, 3].Text);
                    decimal row19 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[19, 3].Text);
                    // Worked example: rows 15 to 19 holding 100, 30, 0, 20 and 80 give 100 - 30 +
                    // 0 - 20 - 80 = -30.
                    decimal domesticIncome = row15 - row16 + row17 - row18 - row19;

                    List<OD_SD_A_N_108000> list108000 = BLLInstance.CreateOD_SD_A_N_108000().GetModelList("BXH=" + bsyA108000.BXH);
                    // The total line is taken as the row whose LC equals the list length, that is,
                    // the last numbered row. Both fields stay zero when the schedule has no rows.
                    decimal foreignTaxableIncome = 0m;
                    decimal offsetLoss = 0m;
                    if (list108000.Count > 0)
                    {
                        foreignTaxableIncome = list108000.Find(o => o.LC == list108000.Count).JWYNSSD;
                        offsetLoss = list108000.Find(o => o.LC == list108000.Count).DJJNKS;
                        // Rows 31 and 32 take JWSDYNSE and JWSDDMHJ from the same last-numbered
                        // line.
                        sheet.Cells[31, 3].Text = list108000.Find(o => o.LC == list108000.Count).JWSDYNSE.ToString();
                        sheet.Cells[32, 3].Text = list108000.Find(o => o.LC == list108000.Count).JWSDDMHJ.ToString();
                    }

                    // Row 20 is "0.00" when domesticIncome is zero or positive. With negative
                    // domesticIncome and non-negative foreignTaxableIncome, a positive offsetLoss
                    // passes foreignTaxableIncome and the absolute loss to MinData (for example 50
                    // and 30 from -30), and a zero offsetLoss gives "0.00". A negative
                    // foreignTaxableIncome or a negative offsetLoss leaves row 20 unchanged.
                    if (domesticIncome >= 0m)
                    {
                        sheet.Cells[20, 3].Text = "0.00";
                    }
                    else if (foreignTaxableIncome >= 0m)
                    {
                        if (offsetLoss > 0m)
                        {
                            sheet.Cells[20, 3].Text = MinData(foreignTaxableIncome, Math.Abs(domesticIncome));
                        }
                        else if (offsetLoss == 0m)
                        {
                            sheet.Cells[20, 3].Text = "0.00";
                        }
                    }
                }

                if (bsyA108010 != null && IFCZ(40108010) == "Y")
                {
                    List<OD_SD_A_N_108010> list108010 = BLLInstance.CreateOD_SD_A_N_108010().GetModelList("BXH=" + bsyA108010.BXH);
                    if (list108010.Count > 0)
                    {
                        // Row 16 becomes JW14 minus JJ11 of the last-numbered 108010 line; for
                        // example, 1000 and 250 give "750".
                        decimal foreignIncome = list108010.Find(o => o.LC == list108010.Count).JW14;
                        sheet.Cells[16, 3].Text = (foreignIncome - list108010.Find(o => o.LC == list108010.Count).JJ11).ToString();
                    }
                }

                // Called once after all cells of this block are written, with row 3 and column 3;
                // any earlier return skips it.
                changeEventTrigger(3, 3);
            }

            // Each adjustment source puts a non-negative amount in column 4 and a zero in column
            // 5, or, when the amount is negative, a zero in column 4 and the absolute amount in
            // column 5. A flag other than "Y" zeroes both columns. With flag "Y" but no record or
            // rows, the cells keep their current text. Some rows get "0" as their zero and others
            // "0.00".
            if ((int)fpSpread1.ActiveSheet.Tag == 40105000)
            {
                string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;

                if (IFCZ(40105010) == "Y")
                {
                    // The list starts empty so that the Count test below also works when no record
                    // exists.
                    List<OD_SD_A_N_105010> list105010 = new List<OD_SD_A_N_105010>();
                    OD_BB_BSY bsyA105010 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40105010, year);
                    if (bsyA105010 != null)
                    {
                        list105010 = BLLInstance.CreateOD_SD_A_N_105010().GetModelList("BXH=" + bsyA105010.BXH);
                    }
                    if (list105010.Count > 0)
                    {
                        OD_SD_A_N_105010 total105010 = list105010.Find(o => o.LC == 21);
                        decimal taxAmount = total105010.SSJE;
                        decimal adjustAmount = total105010.NSTZJE;
                        sheet.Cells[43, 3].Text = taxAmount.ToString();
                        if (adjustAmount >= 0m)
                        {
                            sheet.Cells[43, 4].Text = adjustAmount.ToString();
                            sheet.Cells[43, 5].Text = "0";
                        }
                        else
                        {
                            sheet.Cells[43, 4].Text = "0";
                            // The amount is formatted and parsed back before it is negated; for
                            // example, -12.50 becomes "12.50".
                            sheet.Cells[43, 5].Text = (OD_DataConvert.GetDecimalFromCellText(adjustAmount.ToString()) * -1m).ToString();
                        }
                        sheet.Cells[16, 5].Text = Math.Abs(list105010.Find(o => o.LC == 11).NSTZJE).ToString();
                    }
                }
                else
                {
                    sheet.Cells[43, 4].Text = "0";
                    sheet.Cells[43, 5].Text = "0";
                    sheet.Cells[16, 5].Text = "0";
                }

                if (IFCZ(40105020) == "Y")
                {
                    OD_SD_A_N_105020 total105020 = null;
                    OD_BB_BSY bsyA105020 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40105020, year);
                    if (bsyA105020 != null)
                    {
                        // This GetModel overload takes the BXH and a line number, 14, and yields
                        // one row or null; a null leaves row 6 untouched.
                        total105020 = BLLInstance.CreateOD_SD_A_N_105020().GetModel(bsyA105020.BXH, 14);
                    }
                    if (total105020 != null)
                    {
                        // NSTJJE is formatted and parsed again for the sign test. For example, -80
                        // writes "0" to column 4 and "80" to column 5.
                        if (OD_DataConvert.GetDecimalFromCellText(total105020.NSTJJE.ToString()) >= 0m)
                        {
                            sheet.Cells[6, 4].Text = total105020.NSTJJE.ToString();
                            sheet.Cells[6, 5].Text = "0";
                        }
                        else
                        {
                            sheet.Cells[6, 4].Text = "0";
                            sheet.Cells[6, 5].Text = (OD_DataConvert.GetDecimalFromCellText(total105020.NSTJJE.ToString()) * -1m).ToString();
                        }
                    }
                }
                else
                {
                    sheet.Cells[6, 4].Text = "0";
                    sheet.Cells[6, 5].Text = "0";
                }

                if (IFCZ(40105030) == "Y")
                {
                    OD_SD_A_N_105030 total105030 = null;
                    OD_BB_BSY bsyA105030 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40105030, year);
                    if (bsyA105030 != null)
                    {
                        total105030 = BLLInstance.CreateOD_SD_A_N_105030().GetModel(bsyA105030.BXH, 10);
                    }
                    if (total105030 != null)
                    {
                        if (OD_DataConvert.GetDecimalFromCellText(total105030.NSTZJE.ToString()) >= 0m)
                        {
                            sheet.Cells[7, 4].Text = total105030.NSTZJE.ToString();
                            sheet.Cells[7, 5].Text = "0";
                        }
                        else
                        {
                            sheet.Cells[7, 4].Text = "0";
                            sheet.Cells[7, 5].Text = (OD_DataConvert.GetDecimalFromCellText(total105030.NSTZJE.ToString()) * -1m).ToString();
                        }
                    }
                }
                else
                {
                    sheet.Cells[7, 4].Text = "0";
                    sheet.Cells[7, 5].Text = "0";
                }

                if (IFCZ(40000004) == "Y")
                {
                    OD_BB_BSY bsyA105050 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40000004, year);
                    if (bsyA105050 != null)
                    {
                        OD_SDSAN2017_A105050 total105050 = BLLInstance.CreateOD_SDSAN2017_A105050().GetModel(bsyA105050.BXH, 13);
                        decimal adjust105050 = Convert.ToDecimal(total105050.NSTZJE);
                        if (adjust105050 >= 0m)
                        {
                            sheet.Cells[17, 4].Text = adjust105050.ToString();
                            sheet.Cells[17, 5].Text = "0.00";
                        }
                        else
                        {
                            // A negative adjustment goes into column 5 through Math.Abs, and the
                            // zero goes to column 4.
                            sheet.Cells[17, 5].Text = Math.Abs(adjust105050).ToString();
                            sheet.Cells[17, 4].Text = "0.00";
                        }
                    }
                }
                else
                {
                    sheet.Cells[17, 4].Text = "0.00";
                    sheet.Cells[17, 5].Text = "0.00";
                }

                if (IFCZ(40105060) == "Y")
                {
                    OD_SD_A_N_105060 total105060 = null;
                    OD_BB_BSY bsyA105060 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40105060, year);
                    if (bsyA105060 != null)
                    {
                        total105060 = BLLInstance.CreateOD_SD_A_N_105060().GetModel(bsyA105060.BXH, 12);
                    }
                    if (total105060 != null)
                    {
                        if (OD_DataConvert.GetDecimalFromCellText(total105060.JE.ToString()) >= 0m)
                        {
                            sheet.Cells[19, 4].Text = total105060.JE.ToString();
                            sheet.Cells[19, 5].Text = "0";
                        }
                        else
                        {
                            sheet.Cells[19, 4].Text = "0";
                            sheet.Cells[19, 5].Text = (OD_DataConvert.GetDecimalFromCellText(total105060.JE.ToString()) * -1m).ToString();
                        }
                    }
                }
                else
                {
                    sheet.Cells[19, 4].Text = "0.00";
                    sheet.Cells[19, 5].Text = "0.00";
                }

                if (IFCZ(40000006) == "Y")
                {
                    OD_BB_BSY bsyA105080 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40000006, year);
                    if (bsyA105080 != null)
                    {
                        OD_SDSAN2017_A105080 total105080 = BLLInstance.CreateOD_SDSAN2017_A105080().GetModel(bsyA105080.BXH, 36);
                        decimal adjust105080 = Convert.ToDecimal(total105080.NSTZJE);
                        if (adjust105080 >= 0m)
                        {
                            sheet.Cells[35, 4].Text = adjust105080.ToString();
                            sheet.Cells[35, 5].Text = "0.00";
                        }
                        else
                        {
                            sheet.Cells[35, 5].Text = Math.Abs(adjust105080).ToString();
                            sheet.Cells[35, 4].Text = "0.00";
                        }
                    }
                }
                else
                {
                    // For this source the non-"Y" branch also writes "0.00" to columns 2 and 3 of
                    // row 35, not only to columns 4 and 5.
                    sheet.Cells[35, 2].Text = "0.00";
                    sheet.Cells[35, 3].Text = "0.00";
                    sheet.Cells[35, 4].Text = "0.00";
                    sheet.Cells[35, 5].Text = "0.00";
                }

                if (IFCZ(40000007) == "Y")
                {
                    OD_BB_BSY bsyA105090 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40000007, year);
                    if (bsyA105090 != null)
                    {
                        OD_SDSAN2017_A105090 total105090 = BLLInstance.CreateOD_SDSAN2017_A105090().GetModel(bsyA105090.BXH, 28);
                        decimal adjust105090 = Convert.ToDecimal(total105090.NSTZJE);
                        if (adjust105090 < 0m)
                        {
                            sheet.Cells[37, 5].Text = Math.Abs(adjust105090).ToString();
                            sheet.Cells[37, 4].Text = "0.00";
                        }
                        else
                        {
                            sheet.Cells[37, 4].Text = adjust105090.ToString();
                            sheet.Cells[37, 5].Text = "0.00";
                        }
                    }
                }
                else
                {
                    sheet.Cells[37, 4].Text = "0.00";
                    sheet.Cells[37, 5].Text = "0.00";
                }

                if (IFCZ(40105100) == "Y")
                {
                    OD_BB_BSY bsyA105100 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40105100, year);
                    if (bsyA105100 != null)
                    {
                        OD_SD_A_N_105100 total105100 = BLLInstance.CreateOD_SD_A_N_105100().GetModel(bsyA105100.BXH, 16);
                        decimal adjust105100 = Convert.ToDecimal(total105100.NSTZJE);
                        if (adjust105100 < 0m)
                        {
                            sheet.Cells[40, 5].Text = Math.Abs(adjust105100).ToString();
                            sheet.Cells[40, 4].Text = "0.00";
                        }
                        else
                        {
                            sheet.Cells[40, 4].Text = adjust105100.ToString();
                            sheet.Cells[40, 5].Text = "0.00";
                        }
                    }
                }
                else
                {
                    sheet.Cells[40, 4].Text = "0.00";
                    sheet.Cells[40, 5].Text = "0.00";
                }

                if (IFCZ(40105110) == "Y")
                {
                    OD_BB_BSY bsyA105110 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40105110, year);
                    if (bsyA105110 != null)
                    {
                        OD_SD_A_N_105110 total105110 = BLLInstance.CreateOD_SD_A_N_105110().GetModel(bsyA105110.BXH, 24);
                        decimal adjust105110 = Convert.ToDecimal(total105110.JE);
                        if (adjust105110 >= 0m)
                        {
                            sheet.Cells[41, 4].Text = adjust105110.ToString();
                            sheet.Cells[41, 5].Text = "0.00";
                        }
                        else
                        {
                            sheet.Cells[41, 5].Text = Math.Abs(adjust105110).ToString();
                            sheet.Cells[41, 4].Text = "0.00";
                        }
                    }
                    else
                    {
                        // A missing record here shows a message but does not return, so the
                        // remaining sources are still extracted.
                        MessageEx.ShowInfoMsg("请先保存A105110表，再提取");
                    }
                }
                else
                {
                    sheet.Cells[41, 4].Text = "0.00";
                    sheet.Cells[41, 5].Text = "0.00";
                }

                if (IFCZ(40000008) == "Y")
                {
                    OD_BB_BSY bsyA105120 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40000008, year);
                    if (bsyA105120 != null)
                    {
                        OD_SDSAN2017_A105120 total105120 = BLLInstance.CreateOD_SDSAN2017_A105120().GetModel(bsyA105120.BXH, 43);
                        decimal adjust105120 = Convert.ToDecimal(total105120.NSTZJE);
                        if (adjust105120 >= 0m)
                        {
                            sheet.Cells[42, 4].Text = adjust105120.ToString();
                            sheet.Cells[42, 5].Text = "0.00";
                        }
                        else
                        {
                            sheet.Cells[42, 5].Text = Math.Abs(adjust105120).ToString();
                            sheet.Cells[42, 4].Text = "0.00";
                        }
                    }
                }
                else
                {
                    sheet.Cells[42, 4].Text = "0.00";
                    sheet.Cells[42, 5].Text = "0.00";
                }

                if (IFCZ(40108010) == "Y")
                {
                    OD_BB_BSY bsyA108010 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40108010, year);
                    if (bsyA108010 != null)
                    {
                        List<OD_SD_A_N_108010> list108010 = BLLInstance.CreateOD_SD_A_N_108010().GetModelList("BXH=" + bsyA108010.BXH);
                        if (list108010.Count > 0)
                        {
                            // Row 31, column 4 becomes JW16 plus JW17 of the last-numbered 108010
                            // line; for example, 40 and 60 give "100". A non-"Y" flag writes
                            // "0.00", and flag "Y" with no record or rows leaves the cell
                            // unchanged.
                            decimal foreignIncome = list108010.Find(o => o.LC == list108010.Count).JW16;
                            decimal foreignTotal = foreignIncome + list108010.Find(o => o.LC == list108010.Count).JW17;
                            sheet.Cells[31, 4].Text = foreignTotal.ToString();
                        }
                    }
                }
                else
                {
                    sheet.Cells[31, 4].Text = "0.00";
                }
            }

            // Fills column 2 from the 40000010 and 40000011 sources; a missing record skips its
            // step without a message.
            if ((int)fpSpread1.ActiveSheet.Tag == 40000009)
            {
                string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;

                if (IFCZ(40000010) == "Y")
                {
                    OD_BB_BSY bsyA107011 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40000010, year);
                    if (bsyA107011 != null)
                    {
                        List<OD_SDSAN2017_A107011> list107011 = BLLInstance.CreateOD_SDSAN2017_A107011().GetModelList("BXH=" + bsyA107011.BXH);
                        // All three amounts come from the row whose LC is 0 and go to rows 6, 7
                        // and 8.
                        decimal totalDividend = Convert.ToDecimal(list107011.Find(o => o.LC == 0).HJ2GPTZ);
                        decimal hkConnectDividend = Convert.ToDecimal(list107011.Find(o => o.LC == 0).QZGPTZHGTHG);
                        decimal szConnectDividend = Convert.ToDecimal(list107011.Find(o => o.LC == 0).QZGPTZSGTHG);
                        sheet.Cells[6, 2].Text = totalDividend.ToString();
                        sheet.Cells[7, 2].Text = hkConnectDividend.ToString();
                        sheet.Cells[8, 2].Text = szConnectDividend.ToString();
                    }
                }

                if (IFCZ(40000011) == "Y")
                {
                    // The 40000003 base record is needed only to read RKBH2 from the first row of
                    // its A000000_2 list.
                    OD_BB_BSY bsyBase = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40000003, year);
                    OD_BB_BSY bsyA107012 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40000011, year);
                    if (bsyA107012 != null && bsyBase != null)
                    {
                        List<OD_SDSAN2017_A107012> list107012 = BLLInstance.CreateOD_SDSAN2017_A107012().GetModelList("BXH=" + bsyA107012.BXH);
                        List<OD_SDSAN2019_A000000_2> listBase2 = BLLInstance.CreateOD_SDSAN2019_A000000_2().GetModelList("BXH=" + bsyBase.BXH);
                        string secondCategory = listBase2[0].RKBH2;
                        decimal researchAmount = Convert.ToDecimal(list107012.Find(o => o.LC == 51).JE);
                        if (string.IsNullOrEmpty(secondCategory))
                        {
                            sheet.Cells[29, 2].Text = researchAmount.ToString();
                            sheet.Cells[30, 2].Text = "";
                        }
                        else
                        {
                            sheet.Cells[29, 2].Text = "";
                            sheet.Cells[30, 2].Text = researchAmount.ToString();
                        }
                    }
                }
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 40000014)
            {
                string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
                // Column 2 rows are chosen from codes held in the base data and in the first
                // 40000016 header row.
                OD_BB_BSY bsyBase = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40000003, year);
                OD_BB_BSY bsyA107041 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40000015, year);
                OD_BB_BSY bsyA107042 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40000016, year);

                if (bsyA107041 != null && IFCZ(40000015) == "Y")
                {
                    List<OD_SDSAN2017_A107041> list107041 = BLLInstance.CreateOD_SDSAN2017_A107041().GetModelList("BXH = " + bsyA107041.BXH);
                    OD_SDSAN2017_A107041 total107041 = list107041.Find(o => o.LC == 31);
                    sheet.Cells[5, 2].Text = total107041.HJ.ToString();
                }

                if (bsyA107042 != null && bsyBase != null && IFCZ(40000016) == "Y")
                {
                    // ClearBufenData runs before any list is loaded, so it also runs when the
                    // lists turn out empty and nothing is written afterward.
                    FpSOperater.ClearBufenData(sheet, 11, 2, 21, 2);
                    List<OD_SDSAN2019_A107042_1> list107042Head = BLLInstance.CreateOD_SDSAN2019_A107042_1().GetModelList("BXH = " + bsyA107042.BXH);
                    List<OD_SDSAN2019_A107042_2> list107042Body = BLLInstance.CreateOD_SDSAN2019_A107042_2().GetModelList("BXH = " + bsyA107042.BXH);
                    List<OD_SDSAN2019_A000000_1> listBase = BLLInstance.CreateOD_SDSAN2019_A000000_1().GetModelList("BXH = " + bsyBase.BXH);
                    if (list107042Head.Count > 0 && list107042Body.Count > 0 && listBase.Count > 0)
                    {
                        // typeCode and reliefCode are the first three characters of
                        // RJJCDLQYLXMC208 and of the first header row's JMFS; each stays "" when
                        // its source text is null or empty.
                        string enterpriseType = listBase[0].RJJCDLQYLXMC208;
                        string typeCode = "";
                        string reliefCode = "";
                        if (!string.IsNullOrEmpty(enterpriseType))
                        {
                            typeCode = enterpriseType.Substring(0, 3);
                        }
                        string reliefMode = list107042Head[0].JMFS;
                        if (!string.IsNullOrEmpty(reliefMode))
                        {
                            reliefCode = reliefMode.Substring(0, 3);
                        }
                        decimal reliefAmount = Convert.ToDecimal(list107042Body.Find(o => o.LC == 22).JE);
                        string reliefText = reliefAmount.ToString();

                        if (!string.IsNullOrEmpty(typeCode))
                        {
                            // Each listed type code maps to one row; for example, "313" writes row
                            // 17. Codes not listed, including 120 and 130, write nothing here and
                            // are handled together with reliefCode below.
                            switch (typeCode)
                            {
                                case "110":
                                    sheet.Cells[9, 2].Text = reliefText;
                                    break;
                                case "210":
                                    sheet.Cells[14, 2].Text = reliefText;
                                    break;
                                case "220":
                                case "230":
                                    sheet.Cells[15, 2].Text = reliefText;
                                    break;
                                case "311":
                                case "321":
                                    sheet.Cells[16, 2].Text = reliefText;
                                    break;
                                case "312":
                                case "313":
                                case "314":
                                case "322":
                                case "323":
                                case "324":
                                    sheet.Cells[17, 2].Text = reliefText;
                                    break;
                                case "400":
                                    sheet.Cells[18, 2].Text = reliefText;
                                    break;
                                case "500":
                                case "600":
                                    sheet.Cells[19, 2].Text = reliefText;
                                    break;
                                case "140":
                                    sheet.Cells[29, 2].Text = reliefText;
                                    break;
                                case "150":
                                    sheet.Cells[30, 2].Text = reliefText;
                                    break;
                            }
                        }
                        // Types 120 and 130 also depend on the relief mode: 120 with 400 writes
                        // row 10, 130 with 400 row 11, 120 with 210 row 12, and 130 with 210 row
                        // 13. Any other pair writes nothing.
                        if (!string.IsNullOrEmpty(typeCode) && !string.IsNullOrEmpty(reliefCode))
                        {
                            if (typeCode == "120" && reliefCode == "400")
                            {
                                sheet.Cells[10, 2].Text = reliefText;
                            }
                            if (typeCode == "130" && reliefCode == "400")
                            {
                                sheet.Cells[11, 2].Text = reliefText;
                            }
                            if (typeCode == "120" && reliefCode == "210")
                            {
                                sheet.Cells[12, 2].Text = reliefText;
                            }
                            if (typeCode == "130" && reliefCode == "210")
                            {
                                sheet.Cells[13, 2].Text = reliefText;
                            }
                        }
                    }
                }
            }

            // The ratios and sales amount are read from cells already on the sheet, and the
            // database is read only when the test passes.
            if ((int)fpSpread1.ActiveSheet.Tag == 40000015)
            {
                decimal techStaffRatio = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[15, 6].Text);
                decimal techIncomeRatio = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[18, 6].Text);
                decimal salesIncome = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[35, 3].Text);
                decimal researchRatio = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[36, 6].Text);
                // The test requires a staff ratio of at least 0.1 and an income ratio of at least
                // 0.6. The research ratio must then reach 0.05 for sales up to 50,000,000, 0.04
                // for sales above that up to 200,000,000, and 0.03 above 200,000,000. For example,
                // sales of 80,000,000 with a ratio of 0.045 qualify, and 0.035 does not.
                bool qualified = techStaffRatio >= 0.1m && techIncomeRatio >= 0.6m
                    && ((salesIncome <= 50000000m && researchRatio >= 0.05m)
                        || (salesIncome > 50000000m && salesIncome <= 200000000m && researchRatio >= 0.04m)
                        || (salesIncome > 200000000m && researchRatio >= 0.03m));
                // When the test fails, no message is shown and row 37, column 6 is left as it is.
                if (qualified)
                {
                    OD_BB_BSY bsyA100000 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40100000, year);
                    if (bsyA100000 != null)
                    {
                        List<OD_SD_A_N_100000> list100000 = BLLInstance.CreateOD_SD_A_N_100000().GetModelList("BXH = " + bsyA100000.BXH);
                        if (list100000.Count > 0)
                        {
                            // The element is picked by list position 22, the 23rd element, not by
                            // LC. Ten percent of its JE is formatted with two decimals: 1234.56
                            // gives 123.456, which is written as "123.46".
                            sheet.Cells[37, 6].Text = (list100000[22].JE * 0.1m).ToString("f2");
                        }
                    }
                    else
                    {
                        MessageEx.ShowInfoMsg("请先保存A100000表");
                    }
                }
            }

            // Copies per-line figures from up to three schedules into detail rows starting at
            // sheet row 12, one sheet row per list element. One of seven branches runs, chosen by
            // which of the 40108010, 40108020 and 40108030 records exist; their null checks make
            // the branches exclusive. Each branch checks counts, adds missing detail lines, then
            // fills the rows index by index.
            if ((int)fpSpread1.ActiveSheet.Tag == 40108000)
            {
                string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
                // yearString repeats the year read at the top of the handler.
                string yearString = OD_SB_Date.YearString;
                IList<OD_SD_A_N_108010> list108010 = null;
                IList<OD_SDSAN2019_A108020> list108020 = null;
                IList<OD_SD_A_N_108030> list108030 = null;
                OD_BB_BSY bsyA108010 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40108010, yearString);
                OD_BB_BSY bsyA108020 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40108020, yearString);
                OD_BB_BSY bsyA108030 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 40108030, yearString);

                // A mismatch is reported only when the sheet's detail count, RowCount minus 12,
                // differs from the element count and the sheet does not have exactly 14 rows. For
                // example, 17 rows with 4 elements is a mismatch, while 14 rows with 5 elements is
                // not.
                Func<int, bool> rowsMismatch = count => sheet.RowCount - 12 != count && sheet.RowCount - 14 != 0;
                // With exactly 14 rows, which is two detail rows, and more than two elements,
                // AddLine_108000 is called count - 2 times; for example, it is called 3 times for
                // 5 elements. One or two elements add nothing.
                Action<int> addMissingLines = count =>
                {
                    if (count > 2 && count != sheet.RowCount - 12 && sheet.RowCount - 14 == 0)
                    {
                        for (int k = 0; k < count - 2; k++)
                        {
                            AddLine_108000();
                        }
                    }
                };
                // Writes columns 2, 3 and 10 of detail row index + 12 from JW14, JW18 and XJ13.
                Action<int> fillFrom108010 = index =>
                {
                    sheet.Cells[index + 12, 2].Text = list108010[index].JW14.ToString();
                    sheet.Cells[index + 12, 3].Text = list108010[index].JW18.ToString();
                    sheet.Cells[index + 12, 10].Text = list108010[index].XJ13.ToString();
                };
                // Column 4 becomes FSJKSEDMB4 plus SJKSEDMB8, each formatted and parsed back; for
                // example, 30 and 12 give "42".
                Action<int> fillFrom108020 = index =>
                {
                    decimal paidTax = OD_DataConvert.GetDecimalFromCellText(list108020[index].FSJKSEDMB4.ToString());
                    decimal deemedTax = OD_DataConvert.GetDecimalFromCellText(list108020[index].SJKSEDMB8.ToString());
                    sheet.Cells[index + 12, 4].Text = (paidTax + deemedTax).ToString();
                };
                // Reads column 10 of the same row, so in the combined branches fillFrom108010 runs
                // first for each index and this step sees the XJ13 just written. In the
                // 108030-only branch, column 10 holds whatever the sheet already had. Column 14
                // gets MinData of that value and QXJ.
                Action<int> fillFrom108030 = index =>
                {
                    decimal creditLimit = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[index + 12, 10].Text);
                    sheet.Cells[index + 12, 14].Text = MinData(creditLimit, OD_DataConvert.GetDecimalFromCellText(list108030[index].QXJ.ToString()));
                };

                // Only the 40108010 record exists: columns 2, 3 and 10 are filled.
                if (bsyA108010 != null && bsyA108020 == null && bsyA108030 == null && IFCZ(40108010) == "Y")
                {
                    list108010 = BLLInstance.CreateOD_SD_A_N_108010().GetModelList("BXH = " + bsyA108010.BXH);
                    if (rowsMismatch(list108010.Count))
                    {
                        MessageEx.ShowOkMsg("系统提示", "表间提取失败！您填写的数据有错误！A108000表中数据与A108010数据不一致。");
                        return;
                    }
                    addMissingLines(list108010.Count);
                    for (int index = 0; index < list108010.Count; index++)
                    {
                        fillFrom108010(index);
                    }
                }

                // Only the 40108020 record exists: column 4 alone is filled.
                if (bsyA108010 == null && bsyA108020 != null && bsyA108030 == null && IFCZ(40108020) == "Y")
                {
                    list108020 = BLLInstance.CreateOD_SDSAN2019_A108020().GetModelList("BXH = " + bsyA108020.BXH);
                    if (rowsMismatch(list108020.Count))
                    {
                        MessageEx.ShowOkMsg("系统提示", "表间提取失败！您填写的数据有错误！A108000表中数据与A108020数据不一致。");
                        return;
                    }
                    addMissingLines(list108020.Count);
                    for (int index = 0; index < list108020.Count; index++)
                    {
                        fillFrom108020(index);
                    }
                }

                // Only the 40108030 record exists: column 14 is filled from the column 10 text
                // already on the sheet.
                if (bsyA108010 == null && bsyA108020 == null && bsyA108030 != null && IFCZ(40108030) == "Y")
                {
                    list108030 = BLLInstance.CreateOD_SD_A_N_108030().GetModelList("BXH = " + bsyA108030.BXH);
                    if (rowsMismatch(list108030.Count))
                    {
                        MessageEx.ShowOkMsg("系统提示", "表间提取失败！您填写的数据有错误！A108000表中数据与A108030数据不一致。");
                        return;
                    }
                    addMissingLines(list108030.Count);
                    for (int index = 0; index < list108030.Count; index++)
                    {
                        fillFrom108030(index);
                    }
                }

                if (bsyA108010 != null && bsyA108020 != null && bsyA108030 == null && IFCZ(40108010) == "Y" && IFCZ(40108020) == "Y")
                {
                    list108010 = BLLInstance.CreateOD_SD_A_N_108010().GetModelList("BXH = " + bsyA108010.BXH);
                    list108020 = BLLInstance.CreateOD_SDSAN2019_A108020().GetModelList("BXH = " + bsyA108020.BXH);
                    // In the two-source branches, the two element counts must match before the
                    // sheet row test; by the loop, both lists have the same length.
                    if (list108010.Count != list108020.Count)
                    {
                        MessageEx.ShowOkMsg("系统提示", "表间提取失败！您填写的数据有错误！A108010表中数据与A108020数据不一致。");
                        return;
                    }
                    if (rowsMismatch(list108020.Count))
                    {
                        MessageEx.ShowOkMsg("系统提示", "表间提取失败！您填写的数据有错误！A108000表中数据与A108010、A108020数据不一致。");
                        return;
                    }
                    addMissingLines(list108020.Count);
                    for (int index = 0; index < list108020.Count; index++)
                    {
                        fillFrom108010(index);
                        fillFrom108020(index);
                    }
                }

                // Both lists are checked for equal length, so the loop can use list108030.Count as
                // its bound for both fill steps.
                if (bsyA108010 != null && bsyA108020 == null && bsyA108030 != null && IFCZ(40108010) == "Y" && IFCZ(40108030) == "Y")
                {
                    list108010 = BLLInstance.CreateOD_SD_A_N_108010().GetModelList("BXH = " + bsyA108010.BXH);
                    list108030 = BLLInstance.CreateOD_SD_A_N_108030().GetModelList("BXH = " + bsyA108030.BXH);
                    if (list108010.Count != list108030.Count)
                    {
                        MessageEx.ShowOkMsg("系统提示", "表间提取失败！您填写的数据有错误！A108010表中数据与A108030数据不一致。");
                        return;
                    }
                    if (rowsMismatch(list108030.Count))
                    {
                        MessageEx.ShowOkMsg("系统提示", "表间提取失败！您填写的数据有错误！A108000表中数据与A108010、A108030数据不一致。");
                        return;
                    }
                    addMissingLines(list108030.Count);
                    for (int index = 0; index < list108030.Count; index++)
                    {
                        fillFrom108010(index);
                        fillFrom108030(index);
                    }
                }

                if (bsyA108010 == null && bsyA108020 != null && bsyA108030 != null && IFCZ(40108020) == "Y" && IFCZ(40108030) == "Y")
                {
                    list108020 = BLLInstance.CreateOD_SDSAN2019_A108020().GetModelList("BXH = " + bsyA108020.BXH);
                    list108030 = BLLInstance.CreateOD_SD_A_N_108030().GetModelList("BXH = " + bsyA108030.BXH);
                    if (list108020.Count != list108030.Count)
                    {
                        MessageEx.ShowOkMsg("系统提示", "表间提取失败！您填写的数据有错误！A108020表中数据与A108030数据不一致。");
                        return;
                    }
                    if (rowsMismatch(list108030.Count))
                    {
                        MessageEx.ShowOkMsg("系统提示", "表间提取失败！您填写的数据有错误！A108000表中数据与A108020、A108030数据不一致。");
                        return;
                    }
                    addMissingLines(list108030.Count);
                    for (int index = 0; index < list108030.Count; index++)
                    {
                        fillFrom108020(index);
                        fillFrom108030(index);
                    }
                }

                // With all three records, 108020 is compared with 108030 first, then 108010 with
                // 108020. A failure shows its message without a return, which here is already the
                // end of the handler.
                if (bsyA108010 != null && bsyA108020 != null && bsyA108030 != null && IFCZ(40108010) == "Y" && IFCZ(40108020) == "Y" && IFCZ(40108030) == "Y")
                {
                    list108010 = BLLInstance.CreateOD_SD_A_N_108010().GetModelList("BXH = " + bsyA108010.BXH);
                    list108020 = BLLInstance.CreateOD_SDSAN2019_A108020().GetModelList("BXH = " + bsyA108020.BXH);
                    list108030 = BLLInstance.CreateOD_SD_A_N_108030().GetModelList("BXH = " + bsyA108030.BXH);
                    if (list108020.Count != list108030.Count)
                    {
                        MessageEx.ShowOkMsg("系统提示", "表间提取失败！您填写的数据有错误！A108020表中数据与A108030数据不一致。");
                    }
                    else if (list108010.Count != list108020.Count)
                    {
                        MessageEx.ShowOkMsg("系统提示", "表间提取失败！您填写的数据有错误！A108010表中数据与A108020数据不一致。");
                    }
                    else if (rowsMismatch(list108030.Count))
                    {
                        MessageEx.ShowOkMsg("系统提示", "表间提取失败！您填写的数据有错误！A108000表中数据与A108010、A108020、A108030数据不一致。");
                    }
                    else
                    {
                        // For each index the fill runs 108010, then 108020, then 108030, so column
                        // 14 uses the XJ13 just written to column 10.
                        addMissingLines(list108030.Count);
                        for (int index = 0; index < list108030.Count; index++)
                        {
                            fillFrom108010(index);
                            fillFrom108020(index);
                            fillFrom108030(index);
                        }
                    }
                }
            }
        }
    }
}
