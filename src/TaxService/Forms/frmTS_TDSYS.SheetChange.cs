/*
 * Handles the spreadsheet and toolbar events of this form. Most of the logic recalculates
 * dependent cells when the user edits certain cells, and it branches on the integer in
 * ActiveSheet.Tag, so each rule applies only to one sheet layout. Relief codes typed on the sheet
 * are looked up through BLLInstance, and their flags pick how the amount columns are filled. Other
 * handlers import Excel data through NPOI, write a template file, toggle formula mode, full screen
 * and the side panel, and mark bound report rows as required or saved. Most handlers assume
 * ActiveSheet.Tag holds a boxed int, so the unboxing casts throw otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win.Spread;
using NPOI.HSSF.UserModel;
using System.IO;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_TDSYS : Form, IFormState, ITS_SB_DeclareState
    {
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // This block reads the active cell's row and column rather than e.Row and e.Column.
            // The position of the selected cell decides which recalculation runs.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 21201003)
            {
                //行索引
                int rowIndex = this.fpSpread1.ActiveSheet.ActiveRowIndex;

                //列索引
                int colIndex = this.fpSpread1.ActiveSheet.ActiveColumnIndex;

                // When the base amount in cell [15,3] changes, rows 19, 21 and 23 are recalculated
                // one after another. Each of those rows holds a relief code in column 2, and the
                // looked-up flags decide columns 11 and 13 of that row.
                if (rowIndex == 15 && colIndex == 3)
                {
                    // The relief code for row 19 is read from column 2. It is matched exactly
                    // against jmdm, with single quotes doubled so the text stays inside the SQL
                    // literal.
                    string jmdm19 = this.fpSpread1.ActiveSheet.Cells[19, 2].Text.ToString();
                    if (jmdm19 != "" || jmdm19 != null)
                    {
                        IList<TS_DM_JMGS> _TS_JMGS_list19 = BLLInstance.CreateTS_DM_JMGS().GetModelList("jmdm = '" + jmdm19.Replace("'", "''") + "'");
                        // An unknown code returns an empty list, and the row is then left as it
                        // was. Only the first match is used.
                        if (_TS_JMGS_list19.Count > 0)
                        {
                            // The jmmjbs flag picks the amount in column 11. With "1" the base
                            // from [15,3] is copied, with "2" half of it is used (1000 gives 500),
                            // and any other value clears the cell.
                            if (_TS_JMGS_list19[0].jmmjbs.ToString() == "1")
                            {
                                this.fpSpread1.ActiveSheet.Cells[19, 11].Text = this.fpSpread1.ActiveSheet.Cells[15, 3].Text;
                            }
                            else if (_TS_JMGS_list19[0].jmmjbs.ToString() == "2")
                            {
                                this.fpSpread1.ActiveSheet.Cells[19, 11].Text = (TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[15, 3].Text) * 0.5M).ToString();
                            }
                            else
                            {
                                this.fpSpread1.ActiveSheet.Cells[19, 11].Text = "";
                            }
                            // The jmgsbs flag "1" fills column 13 with column 11 times [15,13]
                            // divided by 12. For example, 500 × 3 / 12 gives 125. Column 11 is
                            // written first, so this line reads the value just set; moving it
                            // above would use a stale amount.
                            if (_TS_JMGS_list19[0].jmgsbs.ToString() == "1")
                            {
                                this.fpSpread1.ActiveSheet.Cells[19, 13].Text = (TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[19, 11].Text) * TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[15, 13].Text) / 12).ToString();
                            }
                            else
                            {
                                this.fpSpread1.ActiveSheet.Cells[19, 13].Text = "";
                            }
                        }
                    }

                    // Row 21 repeats the row 19 rule with its own relief code, and it still uses
                    // the shared base [15,3] and factor [15,13].
                    string jmdm21 = this.fpSpread1.ActiveSheet.Cells[21, 2].Text.ToString();
                    if (jmdm21 != "" || jmdm21 != null)
                    {
                        // The same quote doubling is applied before the code is placed in the
                        // filter.
                        IList<TS_DM_JMGS> _TS_JMGS_list21 = BLLInstance.CreateTS_DM_JMGS().GetModelList("jmdm = '" + jmdm21.Replace("'", "''") + "'");
                        if (_TS_JMGS_list21.Count > 0)
                        {
                            // This is the same jmmjbs choice as for row 19: copy, halve or clear.
                            if (_TS_JMGS_list21[0].jmmjbs.ToString() == "1")
                            {
                                this.fpSpread1.ActiveSheet.Cells[21, 11].Text = this.fpSpread1.ActiveSheet.Cells[15, 3].Text;
                            }
                            else if (_TS_JMGS_list21[0].jmmjbs.ToString() == "2")
                            {
                                this.fpSpread1.ActiveSheet.Cells[21, 11].Text = (TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[15, 3].Text) * 0.5M).ToString();
                            }
                            else
                            {
                                this.fpSpread1.ActiveSheet.Cells[21, 11].Text = "";
                            }
                            // Column 13 of row 21 depends on column 11 of the same row, which was
                            // just written above.
                            if (_TS_JMGS_list21[0].jmgsbs.ToString() == "1")
                            {
                                this.fpSpread1.ActiveSheet.Cells[21, 13].Text = (TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[21, 11].Text) * TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[15, 13].Text) / 12).ToString();
                            }
                            else
                            {
                                this.fpSpread1.ActiveSheet.Cells[21, 13].Text = "";
                            }
                        }
                    }

                    // Row 23 is the third and last relief row driven by the base cell.
                    string jmdm23 = this.fpSpread1.ActiveSheet.Cells[23, 2].Text.ToString();
                    if (jmdm23 != "" || jmdm23 != null)
                    {
                        IList<TS_DM_JMGS> _TS_JMGS_list23 = BLLInstance.CreateTS_DM_JMGS().GetModelList("jmdm = '" + jmdm23.Replace("'", "''") + "'");
                        if (_TS_JMGS_list23.Count > 0)
                        {
                            // This is the same jmmjbs choice as for rows 19 and 21.
                            if (_TS_JMGS_list23[0].jmmjbs.ToString() == "1")
                            {
                                this.fpSpread1.ActiveSheet.Cells[23, 11].Text = this.fpSpread1.ActiveSheet.Cells[15, 3].Text;
                            }
                            else if (_TS_JMGS_list23[0].jmmjbs.ToString() == "2")
                            {
                                this.fpSpread1.ActiveSheet.Cells[23, 11].Text = (TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[15, 3].Text) * 0.5M).ToString();
                            }
                            else
                            {
                                this.fpSpread1.ActiveSheet.Cells[23, 11].Text = "";
                            }
                            // This is the same monthly proration over 12 as in the other rows.
                            if (_TS_JMGS_list23[0].jmgsbs.ToString() == "1")
                            {
                                this.fpSpread1.ActiveSheet.Cells[23, 13].Text = (TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[23, 11].Text) * TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[15, 13].Text) / 12).ToString();
                            }
                            else
                            {
                                this.fpSpread1.ActiveSheet.Cells[23, 13].Text = "";
                            }
                        }
                    }
                }

                // When the user edits column 11 of a relief row directly, only column 13 of that
                // row is recomputed. Column 11 keeps the typed value, and the jmmjbs flag is not
                // consulted.
                if ((rowIndex == 19 || rowIndex == 21 || rowIndex == 23) && (colIndex == 11))
                {
                    // The variable is named for row 19, but it reads the code from whichever of
                    // rows 19, 21 or 23 is active.
                    string jmdm19 = this.fpSpread1.ActiveSheet.Cells[rowIndex, 2].Text.ToString();
                    if (jmdm19 != "" || jmdm19 != null)
                    {
                        IList<TS_DM_JMGS> _TS_JMGS_list19 = BLLInstance.CreateTS_DM_JMGS().GetModelList("jmdm = '" + jmdm19.Replace("'", "''") + "'");
                        if (_TS_JMGS_list19.Count > 0)
                        {
                            // The rule is the same as before: column 13 = column 11 × [15,13] / 12
                            // when jmgsbs is "1", and otherwise column 13 is cleared.
                            if (_TS_JMGS_list19[0].jmgsbs.ToString() == "1")
                            {
                                this.fpSpread1.ActiveSheet.Cells[rowIndex, 13].Text = (TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[rowIndex, 11].Text) * TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[15, 13].Text) / 12).ToString();
                            }
                            else
                            {
                                this.fpSpread1.ActiveSheet.Cells[rowIndex, 13].Text = "";
                            }
                        }
                    }
                }
            }

            // On this sheet, e.Row and e.Column are used, so the rule reacts to the cell that
            // actually changed.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 21201002)
            {
                SheetView sv = this.fpSpread1.ActiveSheet;

                // A change to either date cell in column 10 (start in row 7, end in row 8)
                // revalidates both dates and recomputes the detail rows.
                if ((e.Row == 7 || e.Row == 8) && e.Column == 10)
                {
                    // The Substring calls expect text shaped like yyyy-MM-dd: characters 0–3 give
                    // the year and 5–6 the month. For example, "yyyy-MM-dd" becomes "yyyyMM".
                    // Shorter text throws ArgumentOutOfRangeException, which this handler does not
                    // catch.
                    string strdb = string.Format("{0}{1}", sv.Cells[7, 10].Text.Substring(0, 4), sv.Cells[7, 10].Text.ToString().Substring(5, 2));
                    string stryz = string.Format("{0}{1}", sv.Cells[8, 10].Text.Substring(0, 4), sv.Cells[8, 10].Text.ToString().Substring(5, 2));

                    // The declaration period strings are taken as digits only, with the first six
                    // characters as year and month, so both sides compare as yyyyMM text.
                    string strsq_q = string.Format("{0}{1}", periodStart.Substring(0, 4), periodStart.Substring(4, 2));
                    string strsq_z = string.Format("{0}{1}", periodEnd.Substring(0, 4), periodEnd.Substring(4, 2));

                    // The full dates are compared as yyyyMMdd strings. Ordinal text order matches
                    // date order only because every part has a fixed width. If the start is later
                    // than the end, an error is shown and nothing is recalculated.
                    if (string.Compare(string.Format("{0}{1}{2}", sv.Cells[7, 10].Text.Substring(0, 4), sv.Cells[7, 10].Text.ToString().Substring(5, 2), sv.Cells[7, 10].Text.ToString().Substring(8, 2)),
                                       string.Format("{0}{1}{2}", sv.Cells[8, 10].Text.Substring(0, 4), sv.Cells[8, 10].Text.ToString().Substring(5, 2), sv.Cells[8, 10].Text.ToString().Substring(8, 2))) > 0)
                    {
                        MessageEx.ShowErrorMsg("日期错误：减征政策终止时间不能大于减征政策起始时间");
                        return;
                    }

                    // The start month must fall inside the declaration period, with both bounds
                    // inclusive. Only then is it stored in ModifyPeriodStart for the query below.
                    if (string.Compare(strdb, strsq_q) >= 0 && string.Compare(strdb, strsq_z) <= 0)
                    {
                        ModifyPeriodStart = string.Format("{0}{1}", strdb.Substring(0, 4), strdb.Substring(4, 2));
                    }
                    else
                    {
                        MessageEx.ShowErrorMsg("日期错误：减征政策起始时间不能大于当期申报时间");
                        return;
                    }
                    // The end month gets the same inclusive range check. Any failure returns
                    // before rows are touched, so earlier results stay on the sheet.
                    if (string.Compare(stryz, strsq_q) >= 0 && string.Compare(stryz, strsq_z) <= 0)
                    {
                        ModifyPeriodEnd = string.Format("{0}{1}", stryz.Substring(0, 4), stryz.Substring(4, 2));
                    }
                    else
                    {
                        MessageEx.ShowErrorMsg("日期错误：减征政策终止时间不能大于当期申报时间");
                        return;
                    }

                    // Detail rows start at sheet row 11. With i from 1 to RowCount − 17, the loop
                    // covers rows 11 through RowCount − 7. For example, RowCount 20 covers rows
                    // 11–13, and row 14 (RowCount − 6) is handled after the loop.
                    if (li_cnt > 0)
                    {
                        for (int i = 1; i <= sv.RowCount - 17; i++)
                        {
                            // Stored records are fetched for this taxpayer, for the parcel code in
                            // column 1 of the row, and for months inside the chosen range. Every
                            // matching month is included.
                            IList<TS_TDSYS_TEMP> ls_temp = BLLFactory.BLLInstance.CreateTS_TDSYS_TEMP().GetModelList("djxh='" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh + "' and tdbh = '" + sv.Cells[i + 10, 1].Text.ToString().Replace("'", "''") + "' and ssny >= '" + ModifyPeriodStart.Replace("'", "''") + "' and ssny <='" + ModifyPeriodEnd.Replace("'", "''") + "'");
                            if (ls_temp.Count > 0)
                            {
                                // The totals are reset per row, so each parcel sums only its own
                                // records.
                                decimal ynsebhje = 0;
                                decimal jmsebhje = 0;
                                for (int x = 0; x < ls_temp.Count; x++)
                                {
                                    ynsebhje = ynsebhje + Convert.ToDecimal(ls_temp[x].ynse);
                                    jmsebhje = jmsebhje + Convert.ToDecimal(ls_temp[x].jmse);
                                }
                                // Column 15 = (total ynse − total jmse) × rate in [7,16] / 100.
                                // For example, 1000 − 200 at rate 50 gives 800 × 0.5 = 400.
                                sv.Cells[i + 10, 15].Text = ((ynsebhje - jmsebhje) * (TS_DataConvert.GetDecimalFromCellText(sv.Cells[7, 16].Text) / 100)).ToString();
                            }
                            else
                            {
                                // When no stored records match, column 15 is set to zero, and that
                                // sends the row to the branch that leaves column 15 out below.
                                sv.Cells[i + 10, 15].Text = "0.00";
                            }
                            // Column 17 is derived from column 15. A positive column 15 is
                            // subtracted, while zero or a negative value is ignored.
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 15].Text) > 0)
                            {
                                // For taxpayer type code "08", column 17 = 12 − 13 − 15 − 16. For
                                // example, 1000 − 100 − 400 − 50 gives 450.
                                if (taxpayerTypeCode == "08")
                                {
                                    sv.Cells[i + 10, 17].Text = (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 12].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 13].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 15].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 16].Text)).ToString();
                                }
                                else
                                {
                                    // For other taxpayer types, column 17 = 15 − 16, without
                                    // columns 12 and 13.
                                    sv.Cells[i + 10, 17].Text = (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 15].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 16].Text)).ToString();
                                }
                            }
                            else
                            {
                                // Without a positive column 15, column 17 = 12 − 13 − 16 for every
                                // taxpayer type.
                                sv.Cells[i + 10, 17].Text = (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 12].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 13].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 16].Text)).ToString();
                            }
                        }
                    }
                    // Row RowCount − 6 gets the same column 17 rule, using the column 15 value
                    // already on that row. It runs even when li_cnt is not positive.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 15].Text) > 0)
                    {
                        if (taxpayerTypeCode == "08")
                        {
                            sv.Cells[sv.RowCount - 6, 17].Text = (TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 12].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 13].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 15].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 16].Text)).ToString();
                        }
                        else
                        {
                            sv.Cells[sv.RowCount - 6, 17].Text = (TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 15].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 16].Text)).ToString();
                        }
                    }
                    else
                    {
                        sv.Cells[sv.RowCount - 6, 17].Text = (TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 12].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 13].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 16].Text)).ToString();
                    }
                }
            }
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's checked state drives the splitter, so a checked button shows Panel2 and
            // an unchecked one collapses it.
            this.tsbTBSM.Checked = !this.tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !this.tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // The pending cell edit is committed before the toggle, so the formula switch in the
            // CheckedChanged handler sees the latest value.
            this.fpSpread1.StopCellEditing();
            this.tsbFormula.Checked = !this.tsbFormula.Checked;
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The formula setting for the active sheet's tag is written first and then applied.
            // Reversing the order would enable formulas from the previous setting.
            FpSOperater.Write_FormulaEn(this.pubXMLFileLst, this.fpSpread1, (int)this.fpSpread1.ActiveSheet.Tag, this.tsbFormula.Checked);
            FpSOperater.EnableFormula(this.pubXMLFileLst, this.fpSpread1, (int)this.fpSpread1.ActiveSheet.Tag);

            // Red text marks formula mode as on.
            if (this.tsbFormula.Checked)
            {
                this.tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                this.tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Excel中导入数据
        /// </summary>
        private void ExcelImport()
        {
            // Only the first worksheet of an .xls file is read. Import happens only for tags 911,
            // 912 and 913; any other sheet opens the file and changes nothing.
            OpenFileDialog op = new OpenFileDialog();
            op.Filter = "Excel 文件(*.xls)|*.xls";

            if (op.ShowDialog() == DialogResult.OK)
            {
                FileStream file = new FileStream(op.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook wk = new HSSFWorkbook(file);
                HSSFSheet sheet = (HSSFSheet)wk.GetSheetAt(0);

                if ((int)this.fpSpread1.ActiveSheet.Tag == 911)//利润表
                {
                    // Spreadsheet row i is filled from workbook row i over the fixed range 5–36. A
                    // missing row or cell throws, and tsbExcelImport_Click turns that into a
                    // warning.
                    for (int i = 5; i <= 36; i++)
                    {
                        HSSFRow row = (HSSFRow)sheet.GetRow(i);
                        // A cell showing "--" is not an input cell, so it is skipped and keeps its
                        // text.
                        if (this.fpSpread1.ActiveSheet.Cells[i, 2].Text != "--")
                        {
                            // On this layout, the workbook value comes from the position one to
                            // the right of the spreadsheet column, so column 2 reads index 3.
                            HSSFCell cell1 = (HSSFCell)row.Cells[2 + 1];
                            this.fpSpread1.ActiveSheet.Cells[i, 2].Text = HSSFOp.GetCellString(cell1);
                        }

                        if (this.fpSpread1.ActiveSheet.Cells[i, 3].Text != "--")
                        {
                            HSSFCell cell2 = (HSSFCell)row.Cells[3 + 1];
                            this.fpSpread1.ActiveSheet.Cells[i, 3].Text = HSSFOp.GetCellString(cell2);
                        }
                    }
                    // The operation is logged only after the loop finishes. A failed import stops
                    // before this line and is not logged.
                    new PublicInfo().AddOprLog("财务报表-小企业-利润表-导入数据");
                }

                if ((int)this.fpSpread1.ActiveSheet.Tag == 912)//现金流量表
                {
                    // This is the same column-shifted copy as above, over rows 6–29.
                    for (int i = 6; i <= 29; i++)
                    {
                        HSSFRow row = (HSSFRow)sheet.GetRow(i);
                        if (this.fpSpread1.ActiveSheet.Cells[i, 2].Text != "--")
                        {
                            HSSFCell cell1 = (HSSFCell)row.Cells[2 + 1];
                            this.fpSpread1.ActiveSheet.Cells[i, 2].Text = HSSFOp.GetCellString(cell1);
                        }

                        if (this.fpSpread1.ActiveSheet.Cells[i, 3].Text != "--")
                        {
                            HSSFCell cell2 = (HSSFCell)row.Cells[3 + 1];
                            this.fpSpread1.ActiveSheet.Cells[i, 3].Text = HSSFOp.GetCellString(cell2);
                        }
                    }
                    new PublicInfo().AddOprLog("财务报表-小企业-现金流量表-导入数据");
                }

                if ((int)this.fpSpread1.ActiveSheet.Tag == 913)//资产负债表
                {
                    // This layout copies four columns (2, 3, 6 and 7) at the same positions in the
                    // workbook, with no shift.
                    for (int i = 6; i <= 36; i++)
                    {
                        HSSFRow row = (HSSFRow)sheet.GetRow(i);
                        if (this.fpSpread1.ActiveSheet.Cells[i, 2].Text != "--")
                        {
                            HSSFCell cell2 = (HSSFCell)row.Cells[2 + 0];
                            this.fpSpread1.ActiveSheet.Cells[i, 2].Text = HSSFOp.GetCellString(cell2);
                        }
                        if (this.fpSpread1.ActiveSheet.Cells[i, 3].Text != "--")
                        {
                            HSSFCell cell3 = (HSSFCell)row.Cells[3 + 0];
                            this.fpSpread1.ActiveSheet.Cells[i, 3].Text = HSSFOp.GetCellString(cell3);
                        }
                        if (this.fpSpread1.ActiveSheet.Cells[i, 6].Text != "--")
                        {
                            HSSFCell cell6 = (HSSFCell)row.Cells[6 + 0];
                            this.fpSpread1.ActiveSheet.Cells[i, 6].Text = HSSFOp.GetCellString(cell6);
                        }
                        if (this.fpSpread1.ActiveSheet.Cells[i, 7].Text != "--")
                        {
                            HSSFCell cell7 = (HSSFCell)row.Cells[7 + 0];
                            this.fpSpread1.ActiveSheet.Cells[i, 7].Text = HSSFOp.GetCellString(cell7);
                        }
                    }
                    // The log entry is written only after all rows are copied.
                    new PublicInfo().AddOprLog("财务报表-小企业-资产负债表-导入数据");
                }
            }
        }

        /// <summary>
        /// Excel中导入数据
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the import, including a bad file or a missing row, is
                // swallowed and shown as a generic warning. Cells copied before the failure keep
                // their new values.
                ExcelImport();
            }
            catch
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }

        /// <summary>
        /// Excel中下载模板
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 文件(*.xls)|*.xls";

            // The file content is this fixed text encoded with the system's default code page. It
            // is the same for every sheet; only the suggested file name differs.
            byte[] excelDate = Encoding.Default.GetBytes("财务报表-保险类-下载模板");

            // The tag is checked before the dialog opens. An unsupported sheet throws here, and
            // the click handler shows the message, so no dialog appears.
            switch ((int)this.fpSpread1.ActiveSheet.Tag)
            {
                case 912:
                    {
                        sfd.Title = sfd.FileName = "财务报表-小企业-现金流量表";
                    }
                    break;

                case 21301001:
                    {
                        sfd.Title = sfd.FileName = "财务报表-小企业-资产负债表";
                    }
                    break;
                default:
                    throw new System.Exception("表代号错误");
            }

            // The file is created or overwritten only when the user confirms the save dialog.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(excelDate, 0, excelDate.Length);
                fs.Close();
            }
        }

        /// <summary>
        /// Excel中下载模板
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                // Unlike the import handler, this one adds the exception's message to the warning.
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // After binding, each row is decorated from its bound TS_SB_SBReport, which must be of
            // that type for the property reads to work.
            for (int i = 0; i < this.dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport sbXX = this.dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                // The display column combines the two report fields as "BJC(BSM)".
                this.dgvBXX.Rows[i].Cells[this.colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", sbXX.TS_BB_BXX.BJC, sbXX.TS_BB_BXX.BSM);
                if (sbXX.IsMust)
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "√";
                }
                else
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "";
                }
                // Unsaved reports get a red cross so they stand out in the list.
                if (sbXX.IsSaved)
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "√";
                }
                else
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "×";
                    this.dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // One call both enters and leaves full screen, and it updates the toolbar button
            // passed in.
            FullScreenForm.FullUnFull(this, this.tsbFullScreen);
        }

        private void frmTS_TDSYS_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape reuses the click handler with null arguments, which works because that
                // handler ignores its parameters.
                tsbFullScreen_Click(null, null);
            }
        }

        #region ITS_SB_DeclareState 成员

        public void UpdateSBState()
        {
            // The sheet is locked through FpSOperater with code "10112" and this form's strSQ
            // value. The same code is passed to frmTS_FTC below.
            FpSOperater.DeclareLocked(this.fpSpread1, "10112", this.strSQ);
        }

        #endregion

        private void fpSpread1_EditModeStarting(object sender, EditModeStartingEventArgs e)
        {
            try
            {
                //这里要判断一下，只有标签为21201003时才进行相关处理.
                if ((int)this.fpSpread1.ActiveSheet.Tag == 21201003)
                {
                    // Pending window messages are processed before the active cell is read.
                    Application.DoEvents();

                    //行索引
                    int rowIndex = 0;

                    //列索引
                    int colIndex = 0;

                    //改变量info
                    int ietm = -1;
                    string s = "";

                    rowIndex = this.fpSpread1.ActiveSheet.ActiveRowIndex;

                    //列索引
                    colIndex = this.fpSpread1.ActiveSheet.ActiveColumnIndex;

                    // Cells [13,7] and [14,7] act as a pair where only one holds a value. Both are
                    // reset to −1, and then the value read from the cell being edited is written
                    // back to it.
                    if (rowIndex == 13 && colIndex == 7)
                    {
                        // A null cell Value throws on ToString, and a non-integer text fails
                        // int.Parse. In both cases the empty catch ends the handler before the
                        // pair is reset.
                        s = this.fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Value.ToString();
                        if (s != null)
                        {
                            ietm = int.Parse(this.fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Value.ToString());
                        }

                        this.fpSpread1.ActiveSheet.Cells[13, 7].Value = -1;
                        this.fpSpread1.ActiveSheet.Cells[14, 7].Value = -1;

                        this.fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Value = ietm;
                    }
                    // When row 14 is edited, the same reset-and-restore keeps row 14's value and
                    // clears row 13.
                    if (rowIndex == 14 && colIndex == 7)
                    {
                        s = this.fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Value.ToString();
                        if (s != null)
                        {
                            ietm = int.Parse(this.fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Value.ToString());
                        }
                        this.fpSpread1.ActiveSheet.Cells[13, 7].Value = -1;
                        this.fpSpread1.ActiveSheet.Cells[14, 7].Value = -1;

                        this.fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Value = ietm;
                    }
                }
            }
            catch
            {
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // On this sheet, every click anywhere installs a fresh multi-option cell type on
            // [7,4].
            if ((int)this.fpSpread1.ActiveSheet.Tag == 21201002)
            {
                this.fpSpread1.ActiveSheet.Cells[7, 4].CellType = InitMultiOptionCellType();
            }

            if ((int)this.fpSpread1.ActiveSheet.Tag == 21201003)
            {
                // Clicking the parcel code cell opens a modal picker. Its result fills the header
                // cells of the sheet.
                if (e.Row == 5 && e.Column == 3)
                {
                    frmTS_FTC frm = new frmTS_FTC("10112", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);
                    frm.Owner = this;
                    frm.ShowDialog();
                    // A null CodeName after the dialog closes clears the code cell and stops.
                    if (frm.CodeName == null)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                        return;
                    }
                    else
                    {
                        // The chosen code is matched against tdbh. Only the first match is copied
                        // into four header cells, and if nothing matches, the sheet is left
                        // unchanged.
                        IList<TS_TDSYS_21201003> tempList = BLLFactory.BLLInstance.CreateTS_TDSYS_21201003().GetModelList("tdbh='" + frm.CodeName.Code.ToString().Replace("'", "''") + "'");
                        if (tempList.Count > 0)
                        {
                            this.fpSpread1.ActiveSheet.Cells[3, 6].Text = tempList[0].tbrq;
                            this.fpSpread1.ActiveSheet.Cells[5, 3].Text = tempList[0].tdbh;
                            this.fpSpread1.ActiveSheet.Cells[5, 8].Text = tempList[0].dh;
                            this.fpSpread1.ActiveSheet.Cells[5, 13].Text = tempList[0].tdmc;
                        }
                    }
                }
            }
        }
    }
}
