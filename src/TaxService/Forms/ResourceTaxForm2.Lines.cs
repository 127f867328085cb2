/*
 * Manages the variable-length detail rows of the resource-tax declaration spreadsheets. It adds
 * blank lines, sizes a sheet to the number of stored detail records, deletes a line and renumbers
 * the rest, and rewrites the column totals. Sheets are found by matching their Tag against
 * CST_BBID table ids, but the rows are then read through fixed sheet indices 0 to 3. Two row
 * layouts are used, both with detail rows starting at index 7. For oil, gas and coal the totals
 * row sits six rows from the bottom (RowCount - 6). For the 20703002, 20703003 and 20703004 tables
 * the details run to RowCount - 2 and the totals take the last row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Microsoft.VisualBasic;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;

namespace Pelbevio.eTax.TaxService.Forms
{
    #region 资源税
    /// <summary>
    /// 申报页面
    /// </summary>
    /// <modify createdate="2015-12-29" />

    public partial class frmTS_ZYS : IFormState, ITS_SB_DeclareState
    {

        #region 删除行

        /// <summary>
        /// Runs the delete branch that matches the active sheet's Tag; each branch checks the
        /// active row and the row count before any row is removed.
        /// </summary>
        private void tsbDeleteLine_Click(System.Object sender, System.EventArgs e)
        {
            // Ends any open cell edit first, so a typed value is committed before the row is
            // checked, removed or summed.
            fpSpread1.StopCellEditing();
            if ((fpSpread1.ActiveSheet == null))
            {
                return;
            }
            //开采矿产品

            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == CST_BBID.CONST_SBQX18_ZYS11_20703002)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
                // Detail rows for this table run from index 7 to RowCount - 2, and RowCount - 9 >
                // 0 keeps at least one of them. With RowCount 9 only row 7 is a detail row, so it
                // is refused; with RowCount 10, rows 7 and 8 may be deleted.
                if (sheetView.ActiveCell.Row.Index >= 7 && sheetView.ActiveCell.Row.Index <= (fpSpread1.ActiveSheet.RowCount - 2)
                                        && fpSpread1.ActiveSheet.RowCount - 9 > 0)
                {
                    RefreshRowNumbersForm20703002();
                }
                else
                {
                    // The branch returns after the warning, so no later Tag branch runs for this
                    // click.
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }
            }

            //生产盐
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == CST_BBID.CONST_SBQX18_ZYS12_20703003)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
                // Same bounds as the mining-products table: detail rows 7 to RowCount - 2, and the
                // last remaining detail row cannot be deleted.
                if (sheetView.ActiveCell.Row.Index >= 7 && sheetView.ActiveCell.Row.Index <= (fpSpread1.ActiveSheet.RowCount - 2)
                                         && fpSpread1.ActiveSheet.RowCount - 9 > 0)
                {
                    RefreshRowNumbersForm20703003();
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }
            }

            //矿井
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == CST_BBID.CONST_SBQX18_ZYS13_20703004)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
                // Same bounds again, for the mine table.
                if (sheetView.ActiveCell.Row.Index >= 7 && sheetView.ActiveCell.Row.Index <= (fpSpread1.ActiveSheet.RowCount - 2)
                                       && fpSpread1.ActiveSheet.RowCount - 9 > 0)
                {
                    RefreshRowNumbersForm20703004();
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }
            }

            //开采石油
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == CST_BBID.CONST_SBQX18_ZYS1_20701001)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
                // In the oil layout the detail rows run from 7 to RowCount - 7, and RowCount - 14
                // > 0 keeps one of them. With RowCount 14 only row 7 is a detail row and is
                // refused; with 15, rows 7 and 8 qualify.
                if (sheetView.ActiveCell.Row.Index >= 7 && sheetView.ActiveCell.Row.Index <= (fpSpread1.ActiveSheet.RowCount - 7)
                    && fpSpread1.ActiveSheet.RowCount - 14 > 0)
                {
                    // Refresh_20701001 removes the active row, renumbers the remaining lines and
                    // recomputes the totals.
                    Refresh_20701001();
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }
            }

            //开采天然气
            fpSpread1.StopCellEditing();
            // This gas section has no enclosing Tag check, so the cell-edit stop and the sheet
            // lookup run for every sheet that reached this point; only the Tag test below gates
            // the deletion.
            FarPoint.Win.Spread.SheetView sheetView1 = fpSpread1.ActiveSheet;
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == CST_BBID.CONST_SBQX18_ZYS2_20702001)
            {
                // Same bounds as the oil branch: detail rows 7 to RowCount - 7, with at least two
                // detail rows needed before one can go.
                if (sheetView1.ActiveCell.Row.Index >= 7 && sheetView1.ActiveCell.Row.Index <= (fpSpread1.ActiveSheet.RowCount - 7)
                                            && fpSpread1.ActiveSheet.RowCount - 14 > 0)
                {
                    Refresh_20702001();
                }
                else
                {
                    // This warning has no return after it, but it is the last statement of the
                    // handler anyway.
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                }
            }
        }
        #endregion

        #region 计算少报明细的合计

        /// <summary>
        /// 开采原油资源税计算
        /// </summary>
        private void Hz_20701001()
        {
            // Holds one running total per summed column; each total is written back to the totals
            // row.
            decimal hj1, hj2, hj3, hj4, hj5, hj6;
            // A decimal zero with scale 2 makes an empty sum print as "0.00". Decimal addition
            // keeps the larger scale, so 0.00 + 12.5 prints as 12.50.
            hj1 = new decimal(0, 0, 0, false, 2);
            hj2 = new decimal(0, 0, 0, false, 2);
            hj3 = new decimal(0, 0, 0, false, 2);
            hj4 = new decimal(0, 0, 0, false, 2);
            hj5 = new decimal(0, 0, 0, false, 2);
            hj6 = new decimal(0, 0, 0, false, 2);
            // Always sums the first sheet, whichever sheet is active.
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.Sheets[0];
            // The bound is inclusive: detail rows 7 through RowCount - 7. With RowCount 15 it sums
            // rows 7 and 8.
            for (int i = 7; i <= sheetView.RowCount - 7; i++)
            {
                // GetDecimalFromCellText turns each cell's display text into a decimal, so the
                // sums read what the grid shows, not a stored model.
                hj1 = hj1 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 4].Text);
                hj2 = hj2 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 5].Text);
                hj3 = hj3 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 10].Text);
                hj4 = hj4 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 12].Text);
                hj5 = hj5 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 15].Text);
                hj6 = hj6 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 18].Text);
            }
            // The totals row is the one just below the last detail row; writing Text here
            // overwrites whatever it held before.
            sheetView.Cells[sheetView.RowCount - 6, 4].Text = hj1.ToString();
            sheetView.Cells[sheetView.RowCount - 6, 5].Text = hj2.ToString();
            sheetView.Cells[sheetView.RowCount - 6, 10].Text = hj3.ToString();
            sheetView.Cells[sheetView.RowCount - 6, 12].Text = hj4.ToString();
            sheetView.Cells[sheetView.RowCount - 6, 15].Text = hj5.ToString();
            sheetView.Cells[sheetView.RowCount - 6, 18].Text = hj6.ToString();

        }

        /// <summary>
        /// 开采天然气资源税计算
        /// </summary>
        private void Hz_20702001()
        {
            // The hj names do not follow column order here: hj7 holds column 7 and hj2 holds
            // column 8, so match each sum by its column when editing.
            decimal hj1, hj2, hj3, hj4, hj5, hj6, hj7;
            hj1 = new decimal(0, 0, 0, false, 2);
            hj2 = new decimal(0, 0, 0, false, 2);
            hj3 = new decimal(0, 0, 0, false, 2);
            hj4 = new decimal(0, 0, 0, false, 2);
            hj5 = new decimal(0, 0, 0, false, 2);
            hj6 = new decimal(0, 0, 0, false, 2);
            hj7 = new decimal(0, 0, 0, false, 2);
            // Totals for the gas table are always taken from the second sheet.
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.Sheets[1];
            // Same row span as the oil table: detail rows 7 through RowCount - 7, totals written
            // to RowCount - 6.
            for (int i = 7; i <= sheetView.RowCount - 7; i++)
            {
                hj1 = hj1 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 5].Text);
                hj7 = hj7 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 7].Text);
                hj2 = hj2 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 8].Text);
                hj3 = hj3 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 10].Text);
                hj4 = hj4 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 11].Text);
                hj5 = hj5 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 15].Text);
                hj6 = hj6 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 16].Text);
            }
            sheetView.Cells[sheetView.RowCount - 6, 5].Text = hj1.ToString();
            sheetView.Cells[sheetView.RowCount - 6, 7].Text = hj7.ToString();
            sheetView.Cells[sheetView.RowCount - 6, 8].Text = hj2.ToString();
            sheetView.Cells[sheetView.RowCount - 6, 10].Text = hj3.ToString();
            sheetView.Cells[sheetView.RowCount - 6, 11].Text = hj4.ToString();
            sheetView.Cells[sheetView.RowCount - 6, 15].Text = hj5.ToString();
            sheetView.Cells[sheetView.RowCount - 6, 16].Text = hj6.ToString();
        }

        /// <summary>
        /// 煤炭资源税计算
        /// </summary>
        private void Hz_20703001()
        {
            // Sums seven columns of the coal table: 4, 5 and 7 through 11.
            decimal hj1, hj2, hj3, hj4, hj5, hj6, hj7;
            hj1 = new decimal(0, 0, 0, false, 2);
            hj2 = new decimal(0, 0, 0, false, 2);
            hj3 = new decimal(0, 0, 0, false, 2);
            hj4 = new decimal(0, 0, 0, false, 2);
            hj5 = new decimal(0, 0, 0, false, 2);
            hj6 = new decimal(0, 0, 0, false, 2);
            hj7 = new decimal(0, 0, 0, false, 2);
            // Coal also uses the first sheet, the same index the oil method uses, so the two
            // tables are not expected on the form together.
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.Sheets[0];
            // Unlike oil and gas, coal starts summing at row 8, so row 7 is left out of the
            // totals.
            for (int i = 8; i <= sheetView.RowCount - 7; i++)
            {
                hj1 = hj1 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 4].Text);
                hj2 = hj2 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 5].Text);
                hj3 = hj3 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 7].Text);

                hj4 = hj4 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 8].Text);
                hj5 = hj5 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 9].Text);
                hj6 = hj6 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 10].Text);
                hj7 = hj7 + TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 11].Text);

            }
            sheetView.Cells[sheetView.RowCount - 6, 4].Text = hj1.ToString();
            sheetView.Cells[sheetView.RowCount - 6, 5].Text = hj2.ToString();
            sheetView.Cells[sheetView.RowCount - 6, 7].Text = hj3.ToString();

            sheetView.Cells[sheetView.RowCount - 6, 8].Text = hj4.ToString();
            sheetView.Cells[sheetView.RowCount - 6, 9].Text = hj5.ToString();
            sheetView.Cells[sheetView.RowCount - 6, 10].Text = hj6.ToString();
            sheetView.Cells[sheetView.RowCount - 6, 11].Text = hj7.ToString();
        }

        /// <summary>
        /// 0703002表格内数据的计算
        /// </summary>
        private void Hz_20703002()
        {
            // Ten running totals: hj1 to hj9 and hj0 map to columns 3, 4, 6, 7, 8, 9, 11, 12, 14
            // and 15.
            decimal hj1, hj2, hj3, hj4, hj5, hj6, hj7, hj8, hj9, hj0;
            hj1 = new decimal(0, 0, 0, false, 2);
            hj2 = new decimal(0, 0, 0, false, 2);
            hj3 = new decimal(0, 0, 0, false, 2);
            hj4 = new decimal(0, 0, 0, false, 2);
            hj5 = new decimal(0, 0, 0, false, 2);
            hj6 = new decimal(0, 0, 0, false, 2);
            hj7 = new decimal(0, 0, 0, false, 2);
            hj8 = new decimal(0, 0, 0, false, 2);
            hj9 = new decimal(0, 0, 0, false, 2);
            hj0 = new decimal(0, 0, 0, false, 2);
            // Totals for table 20703002 are always read from the second sheet.
            FarPoint.Win.Spread.SheetView field = fpSpread1.Sheets[1];
            // Detail rows run from 7 to RowCount - 2 inclusive; the last row is the totals row.
            // With RowCount 10, rows 7 and 8 are summed into row 9.
            for (int J = 7; J <= field.RowCount - 2; J++)
            {
                hj1 = hj1 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 3].Text);
                hj2 = hj2 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 4].Text);
                hj3 = hj3 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 6].Text);
                hj4 = hj4 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 7].Text);
                hj5 = hj5 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 8].Text);
                hj6 = hj6 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 9].Text);
                hj7 = hj7 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 11].Text);
                hj8 = hj8 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 12].Text);
                hj9 = hj9 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 14].Text);
                hj0 = hj0 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 15].Text);
            }
            // The totals go into the final row, unlike the oil and gas layout, which keeps rows
            // below its totals.
            field.Cells[field.RowCount - 1, 3].Text = hj1.ToString();
            field.Cells[field.RowCount - 1, 4].Text = hj2.ToString();
            field.Cells[field.RowCount - 1, 6].Text = hj3.ToString();
            field.Cells[field.RowCount - 1, 7].Text = hj4.ToString();
            field.Cells[field.RowCount - 1, 8].Text = hj5.ToString();
            field.Cells[field.RowCount - 1, 9].Text = hj6.ToString();
            field.Cells[field.RowCount - 1, 11].Text = hj7.ToString();
            field.Cells[field.RowCount - 1, 12].Text = hj8.ToString();
            field.Cells[field.RowCount - 1, 14].Text = hj9.ToString();
            field.Cells[field.RowCount - 1, 15].Text = hj0.ToString();
        }

        /// <summary>
        /// 0703003表格内数据的计算
        /// </summary>
        private void Hz_20703003()
        {
            // Same ten columns and row span as Hz_20703002, applied to the third sheet.
            decimal hj1, hj2, hj3, hj4, hj5, hj6, hj7, hj8, hj9, hj0;
            hj1 = new decimal(0, 0, 0, false, 2);
            hj2 = new decimal(0, 0, 0, false, 2);
            hj3 = new decimal(0, 0, 0, false, 2);
            hj4 = new decimal(0, 0, 0, false, 2);
            hj5 = new decimal(0, 0, 0, false, 2);
            hj6 = new decimal(0, 0, 0, false, 2);
            hj7 = new decimal(0, 0, 0, false, 2);
            hj8 = new decimal(0, 0, 0, false, 2);
            hj9 = new decimal(0, 0, 0, false, 2);
            hj0 = new decimal(0, 0, 0, false, 2);
            // Table 20703003 is read from sheet index 2.
            FarPoint.Win.Spread.SheetView field = fpSpread1.Sheets[2];
            for (int J = 7; J <= field.RowCount - 2; J++)
            {
                hj1 = hj1 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 3].Text);
                hj2 = hj2 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 4].Text);
                hj3 = hj3 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 6].Text);
                hj4 = hj4 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 7].Text);
                hj5 = hj5 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 8].Text);
                hj6 = hj6 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 9].Text);
                hj7 = hj7 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 11].Text);
                hj8 = hj8 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 12].Text);
                hj9 = hj9 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 14].Text);
                hj0 = hj0 + TS_DataConvert.GetDecimalFromCellText(field.Cells[J, 15].Text);
            }
            field.Cells[field.RowCount - 1, 3].Text = hj1.ToString();
            field.Cells[field.RowCount - 1, 4].Text = hj2.ToString();
            field.Cells[field.RowCount - 1, 6].Text = hj3.ToString();
            field.Cells[field.RowCount - 1, 7].Text = hj4.ToString();
            field.Cells[field.RowCount - 1, 8].Text = hj5.ToString();
            field.Cells[field.RowCount - 1, 9].Text = hj6.ToString();
            field.Cells[field.RowCount - 1, 11].Text = hj7.ToString();
            field.Cells[field.RowCount - 1, 12].Text = hj8.ToString();
            field.Cells[field.RowCount - 1, 14].Text = hj9.ToString();
            field.Cells[field.RowCount - 1, 15].Text = hj0.ToString();
        }

        /// <summary>
        /// 0703004表格内数据的计算
        /// </summary>
        private void Hz_20703004()
        {
            // Only three columns are totalled here, and hj3 holds the first one (column 5), so the
            // names do not follow column order.
            decimal hj1, hj2, hj3;
            hj1 = new decimal(0, 0, 0, false, 2);
            hj2 = new decimal(0, 0, 0, false, 2);
            hj3 = new decimal(0, 0, 0, false, 2);
            // Table 20703004 is read from sheet index 3 and uses the same last-row totals layout.
            FarPoint.Win.Spread.SheetView field = fpSpread1.Sheets[3];
            for (int I = 7; I <= field.RowCount - 2; I++)
            {
                hj3 = hj3 + TS_DataConvert.GetDecimalFromCellText(field.Cells[I, 5].Text);
                hj1 = hj1 + TS_DataConvert.GetDecimalFromCellText(field.Cells[I, 6].Text);
                hj2 = hj2 + TS_DataConvert.GetDecimalFromCellText(field.Cells[I, 10].Text);
            }
            field.Cells[field.RowCount - 1, 5].Text = hj3.ToString();
            field.Cells[field.RowCount - 1, 6].Text = hj1.ToString();
            field.Cells[field.RowCount - 1, 10].Text = hj2.ToString();
        }

        #endregion

        #region 增加行

        /// <summary>
        /// 开采石油进行增行操作
        /// </summary>
        private void AddLine_20701001()
        {
            // Scans the sheets for the oil table's Tag only to decide whether to act; the row
            // insert itself always targets sheet index 0.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                //开采石油
                if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == CST_BBID.CONST_SBQX18_ZYS1_20701001)
                {
                    FarPoint.Win.Spread.SheetView field = fpSpread1.Sheets[0];
                    // With N rows before the call, the last detail row is N - 7. Inserting at N -
                    // 7 pushes that row and the totals down one, and RowCount becomes N + 1.
                    field.AddRows(field.RowCount - 7, 1);
                    // Copies the old last detail row (now RowCount - 7) up into the inserted row
                    // at RowCount - 8, along with its formatting. Because dataOnly is false, cell
                    // types and formulas travel with it.
                    field.CopyRange(field.RowCount - 7, 0, field.RowCount - 8, 0, 1, field.ColumnCount, false);
                    // The bottom detail row gets the next sequence number, RowCount - 13. From 14
                    // rows: insert at 7, the old row moves to 8 and is copied back into 7, then
                    // row 8 is numbered 15 - 13 = 2.
                    field.Cells[field.RowCount - 7, 0].Text = Convert.ToString(field.RowCount - 13);
                    // Clears columns 1 to ColumnCount - 1 of the new bottom row, so the sequence
                    // number in column 0 stays while the copied values are wiped.
                    for (int i1 = 0; i1 < field.ColumnCount - 1; i1++)
                    {
                        field.Cells[field.RowCount - 7, i1 + 1].Text = "";
                    }
                    // Stops after the first matching sheet, so at most one line is added per call.
                    break;
                }
            }
        }

        /// <summary>
        /// 开采天然气进行增行操作
        /// </summary>
        private void AddLine_20702001()
        {
            // Same insert, copy, number and clear sequence as the oil table, applied to sheet
            // index 1 when a sheet carries the gas Tag.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == CST_BBID.CONST_SBQX18_ZYS2_20702001)
                {

                    FarPoint.Win.Spread.SheetView field = fpSpread1.Sheets[1];
                    field.AddRows(field.RowCount - 7, 1);
                    field.CopyRange(field.RowCount - 7, 0, field.RowCount - 8, 0, 1, field.ColumnCount, false);
                    field.Cells[field.RowCount - 7, 0].Text = Convert.ToString(field.RowCount - 13);
                    for (int i1 = 0; i1 < field.ColumnCount - 1; i1++)
                    {
                        field.Cells[field.RowCount - 7, i1 + 1].Text = "";
                    }
                    break;
                }
            }
        }


        /// <summary>
        /// 煤炭进行增行操作
        /// </summary>
        private void AddLine_20703001()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == CST_BBID.CONST_SBQX18_ZYS10_20703001)
                {
                    // Coal uses the same insert-before-RowCount-7 and copy sequence on sheet index
                    // 0, but sets no sequence number.
                    FarPoint.Win.Spread.SheetView field = fpSpread1.Sheets[0];
                    field.AddRows(field.RowCount - 7, 1);
                    field.CopyRange(field.RowCount - 7, 0, field.RowCount - 8, 0, 1, field.ColumnCount, false);
                    // This loop clears columns 0 to ColumnCount - 2, so column 0 is blanked and
                    // the last column keeps its copied value.
                    for (int i1 = 0; i1 < field.ColumnCount - 1; i1++)
                    {
                        field.Cells[field.RowCount - 7, i1].Text = "";
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 0703002表格内数据增行操作
        /// </summary>
        private void AddLine_20703002()
        {
            // For the three last-row-totals tables the new line goes just above the final totals
            // row rather than seven rows from the bottom.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == CST_BBID.CONST_SBQX18_ZYS11_20703002)
                {

                    FarPoint.Win.Spread.SheetView field = fpSpread1.Sheets[1];
                    // With N rows the totals sit at N - 1. Inserting at N - 2 pushes the last
                    // detail row to N - 1 and the totals to N.
                    field.AddRows(field.RowCount - 2, 1);
                    field.CopyRange(field.RowCount - 2, 0, field.RowCount - 3, 0, 1, field.ColumnCount, false);
                    // The row count rises by one, so the new bottom detail row is numbered
                    // RowCount - 8. From 9 rows it becomes 10, and row 8 is numbered 2.
                    field.Cells[field.RowCount - 2, 0].Text = Convert.ToString(field.RowCount - 8);
                    for (int i1 = 0; i1 < field.ColumnCount - 1; i1++)
                    {
                        field.Cells[field.RowCount - 2, i1 + 1].Text = "";
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 0703003表格内数据增行操作
        /// </summary>
        private void AddLine_20703003()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == CST_BBID.CONST_SBQX18_ZYS12_20703003)
                {
                    // Same insert-above-totals sequence, on sheet index 2 for table 20703003.
                    FarPoint.Win.Spread.SheetView field = fpSpread1.Sheets[2];
                    field.AddRows(field.RowCount - 2, 1);
                    field.CopyRange(field.RowCount - 2, 0, field.RowCount - 3, 0, 1, field.ColumnCount, false);
                    field.Cells[field.RowCount - 2, 0].Text = Convert.ToString(field.RowCount - 8);
                    for (int i1 = 0; i1 < field.ColumnCount - 1; i1++)
                    {
                        field.Cells[field.RowCount - 2, i1 + 1].Text = "";
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 0703004表格内数据增行操作
        /// </summary>
        private void AddLine_20703004()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == CST_BBID.CONST_SBQX18_ZYS13_20703004)
                {
                    // Same insert-above-totals sequence, on sheet index 3 for table 20703004.
                    FarPoint.Win.Spread.SheetView field = fpSpread1.Sheets[3];
                    field.AddRows(field.RowCount - 2, 1);
                    field.CopyRange(field.RowCount - 2, 0, field.RowCount - 3, 0, 1, field.ColumnCount, false);
                    field.Cells[field.RowCount - 2, 0].Text = Convert.ToString(field.RowCount - 8);
                    for (int i1 = 0; i1 < field.ColumnCount - 1; i1++)
                    {
                        field.Cells[field.RowCount - 2, i1 + 1].Text = "";
                    }
                    break;
                }
            }
        }
        #endregion

        #region 整行导入

        /// <summary>
        /// 开采石油进行增行操作
        /// </summary>
        private void AddRow_20701001()
        {
            // Extra rows to add: the number of stored detail records for this declaration, minus
            // 2.
            int int_Rowcount = 0;

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == CST_BBID.CONST_SBQX18_ZYS1_20701001) //开采石油
                {
                    FarPoint.Win.Spread.SheetView field = fpSpread1.Sheets[0];
                    // Loads the header record for this company, table id and period value strSQ.
                    // Its BXH key selects the detail records below.
                    TS_BB_BSY BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, CST_BBID.CONST_SBQX18_ZYS1_20701001,strSQ);
                    // The filter is a text condition built by appending BXH to "BXH=".
                    IList<TS_ZYS_20701001> MX_BWH = BLLInstance.CreateTS_ZYS_20701001().GetModelList("BXH=" + BSY.BXH);
                    // Subtracts 2 from the record count; with 2 or fewer records the loop below
                    // does not run and no rows are added.
                    int_Rowcount = MX_BWH.Count - 2;
                    for (int i1 = 0; i1 <= int_Rowcount - 1; i1++)
                    {
                        // RowCount grows by one each pass while the offset grows by i1, so
                        // RowCount - 7 - i1 points at the same index every time. From N rows, each
                        // insert lands at N - 7, just above the rows added earlier.
                        field.AddRows(field.RowCount - 7 - i1, 1);
                        field.CopyRange(field.RowCount - 7 - i1, 0, field.RowCount - 8 - i1, 0, 1, field.ColumnCount, false);
                        // Column 0 of the row under the insertion point is given RowCount - 13 as
                        // it stands after that pass's insert.
                        field.Cells[field.RowCount - 7 - i1, 0].Text = Convert.ToString(field.RowCount - 13);
                    }
                    // After the loop, the bottom detail row (RowCount - 7) is cleared from column
                    // 1 onward, leaving its sequence number.
                    for (int i2 = 0; i2 < field.ColumnCount - 1; i2++)
                    {
                        field.Cells[field.RowCount - 7, i2 + 1].Text = "";
                    }
                    break;
                }
            }
        }


        /// <summary>
        /// 天然气进行增行操作
        /// </summary>
        private void AddRow_20702001()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // This test reads sheet index 1 rather than the loop's sheet. Whenever that sheet
                // carries the gas Tag, the body runs on the first pass and then breaks.
                if (Convert.ToInt32(fpSpread1.Sheets[1].Tag) == CST_BBID.CONST_SBQX18_ZYS2_20702001)
                {
                    FarPoint.Win.Spread.SheetView field = fpSpread1.Sheets[1];
                    TS_BB_BSY BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, CST_BBID.CONST_SBQX18_ZYS2_20702001,strSQ);
                    IList<TS_ZYS_20702001> MX_BWH = BLLInstance.CreateTS_ZYS_20702001().GetModelList("BXH=" + BSY.BXH);
                    // Written as Count - 2 directly in the loop bound; the effect matches the
                    // int_Rowcount form used by the other AddRow methods.
                    for (int i1 = 0; i1 < MX_BWH.Count - 2; i1++)
                    {
                        field.AddRows(field.RowCount - 7 - i1, 1);
                        field.CopyRange(field.RowCount - 7 - i1, 0, field.RowCount - 8 - i1, 0, 1, field.ColumnCount, false);
                        field.Cells[field.RowCount - 7 - i1, 0].Text = Convert.ToString(field.RowCount - 13);
                    }
                    for (int i2 = 0; i2 < field.ColumnCount - 1; i2++)
                    {
                        field.Cells[field.RowCount - 7, i2 + 1].Text = "";
                    }
                    break;
                }
            }
        }


        /// <summary>
        /// 煤炭进行增行操作
        /// </summary>
        private void AddRow_20703001()
        {
            int int_Rowcount = 0;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == CST_BBID.CONST_SBQX18_ZYS10_20703001)
                {
                    FarPoint.Win.Spread.SheetView field = fpSpread1.Sheets[0];
                    TS_BB_BSY BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, CST_BBID.CONST_SBQX18_ZYS10_20703001,strSQ);
                    // The coal detail records only set the number of rows to insert; no values
                    // from them are written here.
                    IList<TS_ZYS_20703001> MX_BWH = BLLInstance.CreateTS_ZYS_20703001().GetModelList("BXH=" + BSY.BXH);
                    int_Rowcount = MX_BWH.Count - 2;
                    for (int i1 = 0; i1 <= int_Rowcount - 1; i1++)
                    {
                        // Coal inserts and copies like oil but writes no sequence numbers during
                        // the loop.
                        field.AddRows(field.RowCount - 7 - i1, 1);
                        field.CopyRange(field.RowCount - 7 - i1, 0, field.RowCount - 8 - i1, 0, 1, field.ColumnCount, false);
                    }
                    // Clears columns 0 to ColumnCount - 2 of the bottom detail row, the same
                    // column range AddLine_20703001 uses.
                    for (int i1 = 0; i1 < field.ColumnCount - 1; i1++)
                    {
                        field.Cells[field.RowCount - 7, i1].Text = "";
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 0703002导入表格内值增行
        /// </summary>
        private void AddRow_20703002()
        {
            int int_Rowcount = 0;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == CST_BBID.CONST_SBQX18_ZYS11_20703002)
                {
                    // Table 20703002 is sized on sheet index 1 from its stored records.
                    FarPoint.Win.Spread.SheetView field = fpSpread1.Sheets[1];
                    TS_BB_BSY BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, CST_BBID.CONST_SBQX18_ZYS11_20703002,strSQ);
                    IList<TS_ZYS_20703002> MX_BWH = BLLInstance.CreateTS_ZYS_20703002().GetModelList("BXH=" + BSY.BXH);
                    int_Rowcount = MX_BWH.Count - 2;
                    for (int i1 = 0; i1 <= int_Rowcount - 1; i1++)
                    {
                        // From N rows, RowCount - 2 - i1 is N - 2 on every pass, so each insert
                        // goes directly above the rows added before it and above the totals row.
                        field.AddRows(field.RowCount - 2 - i1, 1);
                        field.CopyRange(field.RowCount - 2 - i1, 0, field.RowCount - 3 - i1, 0, 1, field.ColumnCount, false);
                        // Sequence numbers follow RowCount - 8, the numbering used by
                        // AddLine_20703002.
                        field.Cells[field.RowCount - 2 - i1, 0].Text = Convert.ToString(field.RowCount - 8);
                    }
                    // After sizing, only the detail row just above the totals is cleared from
                    // column 1 onward.
                    for (int i2 = 0; i2 < field.ColumnCount - 1; i2++)
                    {
                        field.Cells[field.RowCount - 2, i2 + 1].Text = "";
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 0703003导入表格内值增行
        /// </summary>
        private void AddRow_20703003()
        {
            int int_Rowcount = 0;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == CST_BBID.CONST_SBQX18_ZYS12_20703003)
                {
                    // Same sizing on sheet index 2 for table 20703003, driven by its own stored
                    // record count.
                    FarPoint.Win.Spread.SheetView field = fpSpread1.Sheets[2];
                    TS_BB_BSY BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, CST_BBID.CONST_SBQX18_ZYS12_20703003,strSQ);
                    IList<TS_ZYS_20703003> MX_BWH = BLLInstance.CreateTS_ZYS_20703003().GetModelList("BXH=" + BSY.BXH);
                    int_Rowcount = MX_BWH.Count - 2;
                    for (int i1 = 0; i1 <= int_Rowcount - 1; i1++)
                    {
                        field.AddRows(field.RowCount - 2 - i1, 1);
                        field.CopyRange(field.RowCount - 2 - i1, 0, field.RowCount - 3 - i1, 0, 1, field.ColumnCount, false);
                        field.Cells[field.RowCount - 2 - i1, 0].Text = Convert.ToString(field.RowCount - 8);
                    }
                    for (int i2 = 0; i2 < field.ColumnCount - 1; i2++)
                    {
                        field.Cells[field.RowCount - 2, i2 + 1].Text = "";
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 0703004导入表格内值增行
        /// </summary>
        private void AddRow_20703004()
        {
            int int_Rowcount = 0;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == CST_BBID.CONST_SBQX18_ZYS13_20703004)
                {
                    // Same sizing on sheet index 3 for table 20703004.
                    FarPoint.Win.Spread.SheetView field = fpSpread1.Sheets[3];
                    TS_BB_BSY BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, CST_BBID.CONST_SBQX18_ZYS13_20703004,strSQ);
                    IList<TS_ZYS_20703004> MX_BWH = BLLInstance.CreateTS_ZYS_20703004().GetModelList("BXH=" + BSY.BXH);
                    int_Rowcount = MX_BWH.Count - 2;
                    for (int i1 = 0; i1 <= int_Rowcount - 1; i1++)
                    {
                        field.AddRows(field.RowCount - 2 - i1, 1);
                        field.CopyRange(field.RowCount - 2 - i1, 0, field.RowCount - 3 - i1, 0, 1, field.ColumnCount, false);
                        field.Cells[field.RowCount - 2 - i1, 0].Text = Convert.ToString(field.RowCount - 8);
                    }
                    for (int i2 = 0; i2 < field.ColumnCount - 1; i2++)
                    {
                        field.Cells[field.RowCount - 2, i2 + 1].Text = "";
                    }
                    break;
                }
            }
        }
        #endregion

        #region 删除行 刷新

        /// <summary>
        /// 开采原油资源税进行删除行刷新操作
        /// </summary>
        private void Refresh_20701001()
        {
            // The Tag is checked on each sheet, but removal and renumbering always act on the
            // active sheet; the outer loop runs once per sheet.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == CST_BBID.CONST_SBQX18_ZYS1_20701001)
                {
                    FarPoint.Win.Spread.SheetView field = fpSpread1.ActiveSheet;
                    // Removal is skipped when RowCount is 14, which leaves the single oil detail
                    // row in place. The click handler already refuses that case before calling
                    // here.
                    if (field.RowCount - 1 != 13)
                    {
                        // Deletes the row under the active cell; the totals and trailing rows move
                        // up one.
                        field.RemoveRows(field.ActiveCell.Row.Index, 1);
                    }
                    // Renumbers detail rows 7 to RowCount - 7; the break below ends the loop once
                    // it passes the last detail row.
                    for (int i1 = 0; i1 <= (field.RowCount - 7); i1++)
                    {
                        if (7 + i1 > (field.RowCount - 7))
                        {
                            break;
                        }
                        // RowCount - (RowCount - 1) is always 1, so row 7 + i1 is numbered i1 + 1.
                        // After a delete leaves 15 rows, rows 7 and 8 become 1 and 2.
                        field.Cells[7 + i1, 0].Text = Convert.ToString((field.RowCount - (field.RowCount - 1)) + i1);
                    }
                }
                // The totals are recomputed on every pass of the sheet loop, whether or not that
                // sheet matched.
                Hz_20701001();
            }
        }


        /// <summary>
        /// 天然气进行删除行刷新操作
        /// </summary>
        private void Refresh_20702001()
        {
            // The loop runs exactly once; the whole body works on the active sheet.
            for (int i = 0; i <= 0; i++)
            {
                // Acts only when the active sheet carries the gas Tag; otherwise just the totals
                // below are recomputed.
                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == CST_BBID.CONST_SBQX18_ZYS2_20702001)
                {
                    FarPoint.Win.Spread.SheetView field = fpSpread1.ActiveSheet;
                    // Same 14-row floor as the oil refresh: removal happens only when more than
                    // one detail row exists.
                    if (field.RowCount - 1 != 13)
                    {
                        field.RemoveRows(field.ActiveCell.Row.Index, 1);
                    }
                    for (int i1 = 0; i1 <= (field.RowCount - 7); i1++)
                    {
                        if (7 + i1 > (field.RowCount - 7))
                        {
                            break;
                        }
                        field.Cells[7 + i1, 0].Text = Convert.ToString((field.RowCount - (field.RowCount - 1)) + i1);
                    }
                }
                // Recomputes the gas totals on sheet index 1 after removal and renumbering.
                Hz_20702001();
            }
        }
        #endregion

    }

    #endregion
}
