/*
 * Adds and deletes detail rows in the spreadsheet sheets of this declaration form and refills
 * their total rows. Each sheet is identified by the integer held in its Tag. Most layouts keep one
 * block of detail rows followed by a fixed number of footer rows, so every insert and delete works
 * at a fixed offset from RowCount. An add method inserts a row, copies the neighbouring detail
 * row's formatting and content into it, blanks the displaced row, then calls that sheet's total
 * routine. tsbDeleteLine_Click removes the active row only inside the detail block and only while
 * at least two detail rows exist, then recomputes totals. The AddRow_ methods instead grow a sheet
 * to fit the records stored for the current month.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_YINGYS : System.Windows.Forms.Form, IFormState, ITS_SB_DeclareState
    {
        #region 添加行的方法
        //单位为"20302010"时的添加行方法
        private void AddLine_20302010()
        {
            // Walks up to the sheet count but tests the active sheet on each pass. When that sheet
            // carries tag 20302010, a row is inserted three rows above the bottom, so the new line
            // lands at the end of the detail block, just above the footer rows.
            int i = 0;
            while (i < fpSpread1.Sheets.Count)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 20302010)
                {
                    FarPoint.Win.Spread.SheetView SheetView = fpSpread1.ActiveSheet;
                    SheetView.AddRows(SheetView.RowCount - 3, 1);
                    if (SheetView.RowCount != 8)
                    {
                        // The last argument false makes CopyRange copy formatting as well as data.
                        // The row pushed down by the insert is copied back into the new row, so
                        // the new row holds the former last detail line and the pushed-down row
                        // then becomes the blank one. Example: with 10 rows the insert is at 7,
                        // the old row 7 moves to 8, is copied into 7, and row 8 is cleared.
                        SheetView.CopyRange(SheetView.RowCount - 3, 0, SheetView.RowCount - 4, 0, 1, SheetView.ColumnCount, false);
                        for (int i1 = 0; i1 < SheetView.ColumnCount - 1; i1++)
                        {
                            // The loop stops before the last column, so that cell of the
                            // pushed-down row keeps the value it already had.
                            SheetView.Cells[SheetView.RowCount - 3, i1].Text = "";
                        }
                        break;
                    }
                }
                i++;
            }
        }

        //单位为"20302011"时的添加行方法
        private void AddLine_20302011()
        {
            // Performs the same insert, copy and blank sequence as AddLine_20302010, once, on the
            // active sheet when it is tagged 20302011. No totals are recomputed here.
            if ((int)fpSpread1.ActiveSheet.Tag == 20302011)
            {
                FarPoint.Win.Spread.SheetView SheetView = fpSpread1.ActiveSheet;
                SheetView.AddRows(SheetView.RowCount - 3, 1);
                // Example: with 9 rows the new row is inserted at 6, the old row 6 shifts to 7 and
                // is copied back into 6, and row 7 is then cleared except for its last column.
                SheetView.CopyRange(SheetView.RowCount - 3, 0, SheetView.RowCount - 4, 0, 1, SheetView.ColumnCount, false);
                for (int i1 = 0; i1 < SheetView.ColumnCount - 1; i1++)
                {
                    SheetView.Cells[SheetView.RowCount - 3, i1].Text = "";
                }
            }
        }


        //单位为"20302008"时的添加行方法
        private void AddRow_20302008()
        {
            // The current declaration month is the period key used to look up the stored header
            // record.
            string m_Date = TS_SB_Date.MonthString;
            if ((int)fpSpread1.ActiveSheet.Tag == 20302008)
            {
                FarPoint.Win.Spread.SheetView SheetView = fpSpread1.ActiveSheet;
                // Fetches the header record for this taxpayer's G3_djxh, table number 20302008 and
                // month. Its BXH value is then used in the filter string for the saved detail
                // records.
                TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302008, m_Date);
                IList<TS_YYS_20302008> m_TS_YYS_20302008 = BLLFactory.BLLInstance.CreateTS_YYS_20302008().GetModelList("BXH=" + BSY.BXH);
                // Adds Count - 2 rows, so the sheet grows only when more than two records are
                // saved. With 5 records three rows are inserted; with 2 or fewer the loop does not
                // run.
                for (int i = 0; i < m_TS_YYS_20302008.Count - 2; i++)
                {
                    // Inserts five rows above the bottom, the same point where the 20302008 delete
                    // rule ends its detail block. The pushed-down row is copied into each new row
                    // so the new row gets the same cell formats. Unlike the AddLine methods, no
                    // cells are cleared here.
                    SheetView.AddRows(SheetView.RowCount - 5, 1);
                    SheetView.CopyRange(SheetView.RowCount - 5, 0, SheetView.RowCount - 6, 0, 1, SheetView.ColumnCount, false);

                }
            }
        }





        //单位为"20302009"时的添加行方法
        private void AddRow_20302009()
        {
            // Follows the same pattern as AddRow_20302008, for the active sheet tagged 20302009,
            // with the insert point three rows above the bottom.
            string m_Date = TS_SB_Date.MonthString;
            if ((int)fpSpread1.ActiveSheet.Tag == 20302009)
            {
                FarPoint.Win.Spread.SheetView SheetView = fpSpread1.ActiveSheet;
                TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302009, m_Date);
                IList<TS_YYS_20302009> m_TS_YYS_20302009 = BLLFactory.BLLInstance.CreateTS_YYS_20302009().GetModelList("BXH=" + BSY.BXH);
                // Example: with 8 rows and 4 saved records, two rows are inserted, first at 5 and
                // then at 6, and each takes the cells of the row pushed below it.
                for (int i = 0; i < m_TS_YYS_20302009.Count - 2; i++)
                {
                    SheetView.AddRows(SheetView.RowCount - 3, 1);
                    SheetView.CopyRange(SheetView.RowCount - 3, 0, SheetView.RowCount - 4, 0, 1, SheetView.ColumnCount, false);

                }
            }
        }

        //单位为"20302010"时的添加行方法
        private void AddRow_20302010()
        {
            // Follows the same pattern for the active sheet tagged 20302010.
            string m_Date = TS_SB_Date.MonthString;
            if ((int)fpSpread1.ActiveSheet.Tag == 20302010)
            {
                FarPoint.Win.Spread.SheetView SheetView = fpSpread1.ActiveSheet;
                TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302010, m_Date);
                // The header is looked up under 20302010, but the detail records are counted
                // through the TS_YYS_20302009 business object, filtered by that header's BXH.
                IList<TS_YYS_20302009> m_TS_YYS_20302009 = BLLFactory.BLLInstance.CreateTS_YYS_20302009().GetModelList("BXH=" + BSY.BXH);
                for (int i = 0; i < m_TS_YYS_20302009.Count - 2; i++)
                {
                    SheetView.AddRows(SheetView.RowCount - 3, 1);
                    SheetView.CopyRange(SheetView.RowCount - 3, 0, SheetView.RowCount - 4, 0, 1, SheetView.ColumnCount, false);

                }
            }
        }



        //单位为"20302011"时的添加行方法
        private void AddRow_20302011()
        {
            // Follows the same pattern for tag 20302011, again counting records through the
            // TS_YYS_20302009 business object.
            string m_Date = TS_SB_Date.MonthString;
            if ((int)fpSpread1.ActiveSheet.Tag == 20302011)
            {
                FarPoint.Win.Spread.SheetView SheetView = fpSpread1.ActiveSheet;
                TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302011, m_Date);
                IList<TS_YYS_20302009> m_TS_YYS_20302009 = BLLFactory.BLLInstance.CreateTS_YYS_20302009().GetModelList("BXH=" + BSY.BXH);
                for (int i = 0; i < m_TS_YYS_20302009.Count - 2; i++)
                {
                    SheetView.AddRows(SheetView.RowCount - 3, 1);
                    SheetView.CopyRange(SheetView.RowCount - 3, 0, SheetView.RowCount - 4, 0, 1, SheetView.ColumnCount, false);

                }
            }
        }




        //单位为"20301006"时的添加行方法
        private void AddLine_20301006()
        {
            // Sheet 20301006 has two detail sections, each with its own total row. The first runs
            // from row 8 up to the row whose first cell reads 合计 (total); the second runs after
            // that row up to RowCount - 4.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20301006)
                {
                    int RowIndex = 0;
                    int HeJi_RowIndex = 0;
                    string CellText = "";
                    FarPoint.Win.Spread.SheetView SheetView = this.fpSpread1.Sheets[i];

                    #region 得到点击的是哪一行
                    // The row of this sheet's active cell decides which section receives the new
                    // line.
                    RowIndex = SheetView.ActiveCell.Row.Index;
                    for (i = 0; i <= SheetView.RowCount - 4; i++)
                    {
                        CellText = SheetView.Cells[i, 0].Text;
                        if (CellText == "合计")
                        {
                            HeJi_RowIndex = i;
                        }
                    }
                    #endregion

                    // For an active row above the total row, the insert is made at the total row's
                    // index so the total shifts down one row. The last upper detail row is copied
                    // into the new row, and then every column of the new row is cleared. Example:
                    // with 合计 at row 12, the new row 12 receives row 11's cells and is cleared,
                    // and 合计 moves to 13.
                    if (RowIndex < HeJi_RowIndex)
                    {
                        SheetView.AddRows(HeJi_RowIndex, 1);
                        SheetView.CopyRange(HeJi_RowIndex - 1, 0, HeJi_RowIndex, 0, 1, SheetView.ColumnCount, false);
                        for (int i1 = 0; i1 < SheetView.ColumnCount; i1++)
                        {
                            SheetView.Cells[HeJi_RowIndex, i1].Text = "";
                        }

                        // Both section totals are recomputed because the total row has moved.
                        Cumulative_20301006();
                    }
                    // A click on the total row itself is refused with a message that a line cannot
                    // be added at the total row.
                    if (RowIndex == HeJi_RowIndex)
                    {
                        MessageEx.ShowOkMsg("系统提示", "合计行不允许添加！");
                    }
                    // For an active row below the total, the insert is made four rows above the
                    // bottom. The last lower detail row is copied into the new row and the
                    // pushed-down row is blanked, so the empty line closes the lower section just
                    // before its footer.
                    if (RowIndex > HeJi_RowIndex)
                    {
                        SheetView.AddRows(SheetView.RowCount - 4, 1);
                        SheetView.CopyRange(SheetView.RowCount - 4, 0, SheetView.RowCount - 5, 0, 1, SheetView.ColumnCount, false);
                        for (int i1 = 0; i1 < SheetView.ColumnCount; i1++)
                        {
                            SheetView.Cells[SheetView.RowCount - 4, i1].Text = "";
                        }
                        Cumulative_20301006();
                    }
                    break;
                }
            }
        }

        //单位为"20302002"时的添加行方法
        private void AddLine_20302002()
        {
            // Sheet 20302002 keeps its detail rows from 5 to RowCount - 4 and its total at
            // RowCount - 3.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20302002)
                {

                    FarPoint.Win.Spread.SheetView SheetView = fpSpread1.Sheets[i];
                    // Example: with 9 rows the insert is at 5, the old row 5 moves to 6 and is
                    // copied back into 5, then row 6 is blanked and becomes the last detail line.
                    // The total is now at row 7 of 10.
                    SheetView.AddRows(SheetView.RowCount - 4, 1);
                    SheetView.CopyRange(SheetView.RowCount - 4, 0, SheetView.RowCount - 5, 0, 1, SheetView.ColumnCount, false);
                    for (int j = 0; j < SheetView.ColumnCount; j++)
                    {
                        SheetView.Cells[SheetView.RowCount - 4, j].Text = "";
                    }
                    // Refills the total row so that it covers the added line.
                    Cumulative_20302002();

                    break;
                }
            }
        }
        //单位为"20302003"时的添加行方法
        private void AddLine_20302003()
        {
            // Sheet 20302003 keeps its detail rows from 5 to RowCount - 5 and its total at
            // RowCount - 4, hence the offset of five.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20302003)
                {

                    FarPoint.Win.Spread.SheetView SheetView = fpSpread1.Sheets[i];
                    SheetView.AddRows(SheetView.RowCount - 5, 1);
                    SheetView.CopyRange(SheetView.RowCount - 5, 0, SheetView.RowCount - 6, 0, 1, SheetView.ColumnCount, false);
                    for (int j = 0; j < SheetView.ColumnCount; j++)
                    {
                        SheetView.Cells[SheetView.RowCount - 5, j].Text = "";
                    }
                    Cumulative_20302003();
                    break;
                }
            }
        }
        //单位为"20302004"时的添加行方法
        private void AddLine_20302004()
        {
            // Sheet 20302004 keeps its detail rows from 5 to RowCount - 3 and its total at
            // RowCount - 2, hence the offset of three.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20302004)
                {

                    FarPoint.Win.Spread.SheetView SheetView = fpSpread1.Sheets[i];
                    SheetView.AddRows(SheetView.RowCount - 3, 1);
                    SheetView.CopyRange(SheetView.RowCount - 3, 0, SheetView.RowCount - 4, 0, 1, SheetView.ColumnCount, false);
                    for (int j = 0; j < SheetView.ColumnCount; j++)
                    {
                        SheetView.Cells[SheetView.RowCount - 3, j].Text = "";
                    }
                    Cumulative_20302004();
                    break;
                }
            }
        }
        //单位为"20302005"时的添加行方法
        private void AddLine_20302005()
        {
            // Applies the same three-from-bottom insert to sheet 20302005. The last column of the
            // pushed-down row is not cleared, and the totals are redone afterwards by
            // AccumulateTotalsSheet20302005.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20302005)
                {

                    FarPoint.Win.Spread.SheetView SheetView = fpSpread1.Sheets[i];
                    SheetView.AddRows(SheetView.RowCount - 3, 1);
                    SheetView.CopyRange(SheetView.RowCount - 3, 0, SheetView.RowCount - 4, 0, 1, SheetView.ColumnCount, false);
                    for (int j = 0; j < SheetView.ColumnCount - 1; j++)
                    {
                        SheetView.Cells[SheetView.RowCount - 3, j].Text = "";
                    }
                    AccumulateTotalsSheet20302005();
                    break;
                }
            }
        }
        //单位为"20302006"时的添加行方法
        private void AddLine_20302006()
        {
            // Applies the same insert to sheet 20302006, again leaving the last column uncleared.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20302006)
                {

                    FarPoint.Win.Spread.SheetView SheetView = fpSpread1.Sheets[i];
                    SheetView.AddRows(SheetView.RowCount - 3, 1);
                    SheetView.CopyRange(SheetView.RowCount - 3, 0, SheetView.RowCount - 4, 0, 1, SheetView.ColumnCount, false);
                    for (int j = 0; j < SheetView.ColumnCount - 1; j++)
                    {
                        SheetView.Cells[SheetView.RowCount - 3, j].Text = "";
                    }
                    AccumulateTotalsSheet20302006();
                    break;
                }
            }
        }
        //单位为"20302007"时的添加行方法
        private void AddLine_20302007()
        {
            // Applies the same insert to sheet 20302007; this one clears every column of the
            // pushed-down row.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20302007)
                {

                    FarPoint.Win.Spread.SheetView SheetView = fpSpread1.Sheets[i];
                    SheetView.AddRows(SheetView.RowCount - 3, 1);
                    SheetView.CopyRange(SheetView.RowCount - 3, 0, SheetView.RowCount - 4, 0, 1, SheetView.ColumnCount, false);
                    for (int j = 0; j < SheetView.ColumnCount; j++)
                    {
                        SheetView.Cells[SheetView.RowCount - 3, j].Text = "";
                    }
                    AccumulateTotalsSheet20302007();
                    break;
                }
            }
        }

        //单位为"20302012"时的添加行方法
        private void AddLine_20302012()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20302012)
                {

                    FarPoint.Win.Spread.SheetView SheetView = fpSpread1.Sheets[i];
                    SheetView.AddRows(SheetView.RowCount - 3, 1);
                    // Only ColumnCount - 2 columns are copied, so the new row's last two cells are
                    // not filled from the neighbour row. The clearing below still skips only the
                    // last column.
                    SheetView.CopyRange(SheetView.RowCount - 3, 0, SheetView.RowCount - 4, 0, 1, SheetView.ColumnCount-2, false);
                    for (int j = 0; j < SheetView.ColumnCount - 1; j++)
                    {
                        SheetView.Cells[SheetView.RowCount - 3, j].Text = "";
                    }
                    AccumulateTotalsSheet20302012();
                    break;
                }
            }
        }



        //单位为"20303001"时的添加行方法
        private void AddLine_20303001()
        {
            // Sheet 20303001 ends its detail block at RowCount - 2, so the insert is two rows
            // above the bottom.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20303001)
                {

                    FarPoint.Win.Spread.SheetView SheetView = fpSpread1.Sheets[i];
                    SheetView.AddRows(SheetView.RowCount - 2, 1);
                    SheetView.CopyRange(SheetView.RowCount - 2, 0, SheetView.RowCount - 3, 0, 1, SheetView.ColumnCount, false);
                    for (int j = 0; j < SheetView.ColumnCount; j++)
                    {
                        SheetView.Cells[SheetView.RowCount - 2, j].Text = "";
                    }
                    AccumulateRowsWithSequence20303001();
                    break;
                }
            }
        }

      
        #endregion

        #region 删除行的方法
        /// <summary>
        /// Removes the active row from whichever tagged sheet is active. Every block below tests
        /// the same Tag, so at most one block acts. An out-of-range row shows 不能删除该行数据 (this row
        /// cannot be deleted) and returns. On most sheets, a row that is in range on a sheet with
        /// too few rows is left alone without a message.
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            // Ends any cell edit first, so the totals recomputed after a removal read the
            // committed cell text.
            fpSpread1.StopCellEditing();
            // Returns when no sheet is active. A Tag that is null or not a boxed int makes each
            // (int) cast below throw.
            if (fpSpread1.ActiveSheet == null) return;
            //纳税申报表 20301006
            if ((int)fpSpread1.ActiveSheet.Tag == 20301006)
            {
                fpSpread1.StopCellEditing();

                FarPoint.Win.Spread.SheetView SheetView = this.fpSpread1.ActiveSheet;
                int HeJi_RowIndex = 0;


                // Finds the last 合计 row at or above RowCount - 4, the same scan
                // Cumulative_20301006 uses. If no row matches, the index stays 0.
                for (int i = 0; i <= SheetView.RowCount - 4; i++)
                {

                    if (SheetView.Cells[i, 0].Text == "合计")
                    {
                        HeJi_RowIndex = i;
                    }

                }


                if (SheetView.ActiveCell.Row.Index < HeJi_RowIndex)
                {
                    // Rows above 8 in the upper section are fixed. With 合计 at row 9 or earlier,
                    // the section holds at most row 8, which must stay. Example: 合计 at row 10
                    // gives rows 8 and 9, and either may be deleted.
                    if (SheetView.ActiveCell.Row.Index < 8 || HeJi_RowIndex <= 9)
                    {
                        MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
                        return;
                    }

                    SheetView.RemoveRows(SheetView.ActiveCell.Row.Index, 1);
                    // Totals are recomputed because 合计 has moved up one row.
                    this.Cumulative_20301006();
                }
                // The lower section spans the row after 合计 through RowCount - 4. An active cell on
                // the 合计 row or in the footer matches neither branch, and nothing happens.
                if (SheetView.ActiveCell.Row.Index > HeJi_RowIndex && SheetView.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 4)
                {
                    // When RowCount - 5 equals the total row index, the lower section has exactly
                    // one row, and that row is kept.
                    if (SheetView.RowCount - 5 == HeJi_RowIndex)
                    {
                        MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
                        return;
                    }

                    SheetView.RemoveRows(SheetView.ActiveCell.Row.Index, 1);
                    this.Cumulative_20301006();
                }

            }


            #region 删除20302002
            //删除行的方法
            if ((int)fpSpread1.ActiveSheet.Tag == 20302002)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView SheetView = fpSpread1.ActiveSheet;
                // Rows 5 through RowCount - 4 can be deleted. With 9 rows only row 5 exists, so
                // removal needs more than 9 rows.
                if (SheetView.ActiveCell.Row.Index > 4 && SheetView.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 4)
                {
                    if (SheetView.RowCount > 9)
                    {
                        SheetView.RemoveRows(SheetView.ActiveCell.Row.Index, 1);
                        Cumulative_20302002();
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
                    return;
                }
            }
            #endregion

            #region 20302003
            if ((int)fpSpread1.ActiveSheet.Tag == 20302003)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView SheetView = fpSpread1.ActiveSheet;

                // Rows 5 through RowCount - 5 can be deleted. More than 10 rows means at least two
                // detail rows exist before removal.
                if (SheetView.ActiveCell.Row.Index > 4 && SheetView.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 5)
                {
                    if (SheetView.RowCount > 10)
                    {
                        SheetView.RemoveRows(SheetView.ActiveCell.Row.Index, 1);
                        Cumulative_20302003();
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
                    return;
                }
            }

            #endregion


            #region 20302004
            if ((int)fpSpread1.ActiveSheet.Tag == 20302004)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView SheetView = fpSpread1.ActiveSheet;

                // Rows 5 through RowCount - 3 can be deleted. RowCount above 8 means at least two
                // detail rows; with 8 rows only row 5 exists.
                if (SheetView.ActiveCell.Row.Index > 4 && SheetView.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 3)
                {
                    if (SheetView.RowCount > 8)
                    {
                        SheetView.RemoveRows(SheetView.ActiveCell.Row.Index, 1);
                        Cumulative_20302004();
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
                    return;
                }
            }

            #endregion


            #region 20302005
            if ((int)fpSpread1.ActiveSheet.Tag == 20302005)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView SheetView = fpSpread1.ActiveSheet;

                // Uses the same bounds as 20302004, with the totals redone by
                // AccumulateTotalsSheet20302005.
                if (SheetView.ActiveCell.Row.Index > 4 && SheetView.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 3)
                {
                    if (SheetView.RowCount > 8)
                    {
                        SheetView.RemoveRows(SheetView.ActiveCell.Row.Index, 1);
                        AccumulateTotalsSheet20302005();
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
                    return;
                }
            }

            #endregion


            #region 20302006
            if ((int)fpSpread1.ActiveSheet.Tag == 20302006)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView SheetView = fpSpread1.ActiveSheet;

                // Sheet 20302006 starts its editable block at row 32. With 35 rows the block holds
                // row 32 alone, so a larger sheet is needed before a row can be deleted.
                if (SheetView.ActiveCell.Row.Index > 31 && SheetView.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 3)
                {
                    if (SheetView.RowCount > 35)
                    {
                        SheetView.RemoveRows(SheetView.ActiveCell.Row.Index, 1);
                        AccumulateTotalsSheet20302006();
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
                    return;
                }
            }

            #endregion


            #region 20302007
            if ((int)fpSpread1.ActiveSheet.Tag == 20302007)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView SheetView = fpSpread1.ActiveSheet;

                // Sheet 20302007 starts its block at row 31. With 34 rows only row 31 exists.
                if (SheetView.ActiveCell.Row.Index > 30 && SheetView.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 3)
                {
                    if (SheetView.RowCount > 34)
                    {
                        SheetView.RemoveRows(SheetView.ActiveCell.Row.Index, 1);
                        AccumulateTotalsSheet20302007();
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
                    return;
                }
            }

            #endregion


            #region 20302012
            if ((int)fpSpread1.ActiveSheet.Tag == 20302012)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView SheetView = fpSpread1.ActiveSheet;

                // Uses the same bounds as 20302004: rows 5 through RowCount - 3, with at least two
                // detail rows required.
                if (SheetView.ActiveCell.Row.Index > 4 && SheetView.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 3)
                {
                    if (SheetView.RowCount > 8)
                    {
                        SheetView.RemoveRows(SheetView.ActiveCell.Row.Index, 1);
                        AccumulateTotalsSheet20302012();
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
                    return;
                }
            }

            #endregion


            #region 20303001
            //删除行的方法
            if ((int)fpSpread1.ActiveSheet.Tag == 20303001)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView SheetView = fpSpread1.ActiveSheet;
                // Rows 6 through RowCount - 2 can be deleted. With 8 rows only row 6 exists.
                if (SheetView.ActiveCell.Row.Index > 5 && SheetView.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 2)
                {
                    if (SheetView.RowCount > 8)
                    {
                        SheetView.RemoveRows(SheetView.ActiveCell.Row.Index, 1);
                        AccumulateRowsWithSequence20303001();
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
                    return;
                }
            }
            #endregion


            #region 20302008
            if ((int)fpSpread1.ActiveSheet.Tag == 20302008)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView SheetView = fpSpread1.ActiveSheet;

                // Rows 6 through RowCount - 5 can be deleted, matching the insert point used by
                // AddRow_20302008. More than 11 rows means at least two detail rows.
                if (SheetView.ActiveCell.Row.Index > 5 && SheetView.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 5 && (fpSpread1.ActiveSheet.RowCount - 5) > 2)
                {
                    if (SheetView.RowCount > 11)
                    {
                        SheetView.RemoveRows(SheetView.ActiveCell.Row.Index, 1);
                        SumSparseColumnTotals();
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
                    return;
                }
            }
            #endregion


            #region 20302009
            fpSpread1.StopCellEditing();

            FarPoint.Win.Spread.SheetView SheetView1 = fpSpread1.ActiveSheet;
            // These last blocks have no braces around their inner if. The else binds to that inner
            // if, so the message appears only for a 20302009 sheet whose active row is out of
            // range, and other sheets pass through.
            if ((int)fpSpread1.ActiveSheet.Tag == 20302009)
                if (SheetView1.ActiveCell.Row.Index > 4 && SheetView1.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 3 && (fpSpread1.ActiveSheet.RowCount - 5) > 2)
                {
                    if (SheetView1.RowCount > 8)
                    {
                        SheetView1.RemoveRows(SheetView1.ActiveCell.Row.Index, 1);
                        SumColumns678Totals();
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
                    return;
                }
            #endregion


            #region 20302010
            fpSpread1.StopCellEditing();

            FarPoint.Win.Spread.SheetView SheetView2 = fpSpread1.ActiveSheet;
            // Applies the same rules to the sheet tagged 20302010.
            if ((int)fpSpread1.ActiveSheet.Tag == 20302010)
                if (SheetView2.ActiveCell.Row.Index > 4 && SheetView2.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 3 && (fpSpread1.ActiveSheet.RowCount - 5) > 2)
                {
                    if (SheetView2.RowCount > 8)
                    {
                        SheetView2.RemoveRows(SheetView2.ActiveCell.Row.Index, 1);
                        SumColumns678TotalsVariant();
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
                    return;
                }
            #endregion


            #region 20302011
            fpSpread1.StopCellEditing();

            FarPoint.Win.Spread.SheetView SheetView3 = fpSpread1.ActiveSheet;
            // Applies the same rules to 20302011. As the final block, it shows the message without
            // a return.
            if ((int)fpSpread1.ActiveSheet.Tag == 20302011)
                if (SheetView3.ActiveCell.Row.Index > 4 && SheetView3.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 3 && (fpSpread1.ActiveSheet.RowCount - 5) > 2)
                {
                    if (SheetView3.RowCount > 8)
                    {
                        SheetView3.RemoveRows(SheetView3.ActiveCell.Row.Index, 1);
                        SumColumns1To5Totals();
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
                }
            #endregion




        }

        #endregion


        #region 生成套表纳税申报表(20301006)

        /// <summary>
        /// Covers every sheet tagged 20301006. Columns 1, 3, 8 and 12 of rows 8 up to the row
        /// before 合计 are summed into the 合计 row. The same columns of the rows after 合计 up to
        /// RowCount - 4 are summed into row RowCount - 3.
        /// </summary>
        private void Cumulative_20301006()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20301006)
                {
                    int HeJi_RowIndex = 0;
                    string CellText = "";
                    FarPoint.Win.Spread.SheetView SheetView = this.fpSpread1.Sheets[i];


                    for (int k = 0; k <= SheetView.RowCount - 4; k++)
                    {
                        CellText = SheetView.Cells[k, 0].Text;
                        if (CellText == "合计")
                        {
                            HeJi_RowIndex = k;
                        }
                    }
                    // With a period as the culture's decimal separator, starting from 0.00 gives
                    // every sum two decimal places. For example, 0.00 + 5 + 2.5 is written as
                    // "7.50".
                    decimal dec_1 = Convert.ToDecimal("0.00");
                    decimal dec_3 = Convert.ToDecimal("0.00");
                    decimal dec_8 = Convert.ToDecimal("0.00");
                    decimal dec_12 = Convert.ToDecimal("0.00");
                    // The upper section starts at row 8; rows above it are never summed.
                    for (int j = 8; j <= HeJi_RowIndex - 1; j++)
                    {
                        dec_1 = dec_1 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 1].Text);
                        dec_3 = dec_3 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 3].Text);
                        dec_8 = dec_8 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 8].Text);
                        dec_12 = dec_12 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 12].Text);
                    }
                    SheetView.Cells[HeJi_RowIndex, 1].Text = Convert.ToString(dec_1);
                    SheetView.Cells[HeJi_RowIndex, 3].Text = Convert.ToString(dec_3);
                    SheetView.Cells[HeJi_RowIndex, 8].Text = Convert.ToString(dec_8);
                    SheetView.Cells[HeJi_RowIndex, 12].Text = Convert.ToString(dec_12);
                    // The sums are reset so that the lower section's totals exclude the upper
                    // rows.
                    dec_1 = Convert.ToDecimal("0.00");
                    dec_3 = Convert.ToDecimal("0.00");
                    dec_8 = Convert.ToDecimal("0.00");
                    dec_12 = Convert.ToDecimal("0.00");
                    for (int j = HeJi_RowIndex + 1; j <= SheetView.RowCount - 4; j++)
                    {
                        dec_1 = dec_1 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 1].Text);
                        dec_3 = dec_3 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 3].Text);
                        dec_8 = dec_8 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 8].Text);
                        dec_12 = dec_12 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 12].Text);
                    }
                    // The lower total is written on RowCount - 3, the row just after the last row
                    // summed.
                    SheetView.Cells[SheetView.RowCount - 3, 1].Text = Convert.ToString(dec_1);
                    SheetView.Cells[SheetView.RowCount - 3, 3].Text = Convert.ToString(dec_3);
                    SheetView.Cells[SheetView.RowCount - 3, 8].Text = Convert.ToString(dec_8);
                    SheetView.Cells[SheetView.RowCount - 3, 12].Text = Convert.ToString(dec_12);
                }
            }
        }

        #endregion

        #region 生成套申报表二（20302002）

        /// <summary>
        /// Sums columns 5, 8, 10, 12 and 13 over detail rows 5 to RowCount - 4 and writes each sum
        /// into the total row at RowCount - 3. Every sheet carrying this tag is processed, because
        /// the loop has no break.
        /// </summary>
        private void Cumulative_20302002()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20302002)
                {

                    FarPoint.Win.Spread.SheetView SheetView = this.fpSpread1.Sheets[i];
                    decimal dec_5 = Convert.ToDecimal("0.00");
                    decimal dec_8 = Convert.ToDecimal("0.00");
                    decimal dec_10 = Convert.ToDecimal("0.00");
                    decimal dec_12 = Convert.ToDecimal("0.00");
                    decimal dec_13 = Convert.ToDecimal("0.00");
                    // Example: with 10 rows the loop covers rows 5 and 6, and the totals go to row
                    // 7.
                    for (int j = 5; j <= SheetView.RowCount - 4; j++)
                    {
                        dec_5 = dec_5 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 5].Text);
                        dec_8 = dec_8 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 8].Text);
                        dec_10 = dec_10 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 10].Text);
                        dec_12 = dec_12 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 12].Text);
                        dec_13 = dec_13 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 13].Text);
                    }
                    SheetView.Cells[SheetView.RowCount - 3, 5].Text = Convert.ToString(dec_5);
                    SheetView.Cells[SheetView.RowCount - 3, 8].Text = Convert.ToString(dec_8);
                    SheetView.Cells[SheetView.RowCount - 3, 10].Text = Convert.ToString(dec_10);
                    SheetView.Cells[SheetView.RowCount - 3, 12].Text = Convert.ToString(dec_12);
                    SheetView.Cells[SheetView.RowCount - 3, 13].Text = Convert.ToString(dec_13);
                }
            }

        }

        #endregion

        #region 生成套申报表二（20302003）
        /// <summary>
        /// Sums the same five columns for sheet 20302003 over rows 5 to RowCount - 5 and writes
        /// them to RowCount - 4, one row higher than 20302002 uses.
        /// </summary>
        private void Cumulative_20302003()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20302003)
                {

                    FarPoint.Win.Spread.SheetView SheetView = this.fpSpread1.Sheets[i];
                    decimal dec_5 = Convert.ToDecimal("0.00");
                    decimal dec_8 = Convert.ToDecimal("0.00");
                    decimal dec_10 = Convert.ToDecimal("0.00");
                    decimal dec_12 = Convert.ToDecimal("0.00");
                    decimal dec_13 = Convert.ToDecimal("0.00");
                    for (int j = 5; j <= SheetView.RowCount - 5; j++)
                    {
                        dec_5 = dec_5 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 5].Text);
                        dec_8 = dec_8 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 8].Text);
                        dec_10 = dec_10 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 10].Text);
                        dec_12 = dec_12 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 12].Text);
                        dec_13 = dec_13 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 13].Text);
                    }
                    SheetView.Cells[SheetView.RowCount - 4, 5].Text = Convert.ToString(dec_5);
                    SheetView.Cells[SheetView.RowCount - 4, 8].Text = Convert.ToString(dec_8);
                    SheetView.Cells[SheetView.RowCount - 4, 10].Text = Convert.ToString(dec_10);
                    SheetView.Cells[SheetView.RowCount - 4, 12].Text = Convert.ToString(dec_12);
                    SheetView.Cells[SheetView.RowCount - 4, 13].Text = Convert.ToString(dec_13);
                }
            }
        }
        #endregion

        #region 生成套申报表二（20302004）
        /// <summary>
        /// Sheet 20302004 sums only columns 6, 8 and 9.
        /// </summary>
        private void Cumulative_20302004()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20302004)
                {

                    FarPoint.Win.Spread.SheetView SheetView = this.fpSpread1.Sheets[i];
                    decimal dec_6 = Convert.ToDecimal("0.00");
                    decimal dec_8 = Convert.ToDecimal("0.00");
                    decimal dec_9 = Convert.ToDecimal("0.00");
                    // Sums rows 5 through RowCount - 3. With 8 rows that is row 5 alone, and its
                    // values are copied into row 6.
                    for (int j = 5; j <= SheetView.RowCount - 3; j++)
                    {
                        dec_6 = dec_6 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 6].Text);
                        dec_8 = dec_8 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 8].Text);
                        dec_9 = dec_9 + TS_DataConvert.GetDecimalFromCellText(SheetView.Cells[j, 9].Text);
                    }
                    // The total row sits two rows above the bottom, directly below the last detail
                    // row.
                    SheetView.Cells[SheetView.RowCount - 2, 6].Text = Convert.ToString(dec_6);
                    SheetView.Cells[SheetView.RowCount - 2, 8].Text = Convert.ToString(dec_8);
                    SheetView.Cells[SheetView.RowCount - 2, 9].Text = Convert.ToString(dec_9);
                }
            }
        }
        #endregion
    }
}
