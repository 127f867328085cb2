/*
 * Adds and removes rows in the sheets of fpSpread1, keeps their row numbers and section labels in
 * step, builds a few formulas and opens picker dialogs when certain cells are clicked. Most
 * handlers first read the active sheet's Tag as an int and act only for the Tags they test, so one
 * form drives several differently laid-out sheets. Sections inside a sheet are located at call
 * time, either by the trimmed text of a heading cell in column 0 or by the first button cell in
 * column 1, with a fixed fallback row when nothing matches. Row additions follow one pattern:
 * insert a row, copy an existing row's cells into the new slot, blank the cells that should start
 * empty and, for some sheets, rerun the matching SetHc method so numbering follows the new layout.
 */
using System;
using System.Collections.Generic;
using CurrencyCodeForm = Pelbevio.eTax.OnlineDeclare.Forms.frmOD_BB_DM_HBDM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_GL : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passes the spread, the text "24" (0x18.ToString() gives the decimal string) and
        /// TS_SB_Date.YearString to FpSOperater.DeclareLocked.
        /// </summary>
        public void UpdateSBState()
        {
            Pelbevio.eTax.TaxService.ClassLib.FpSOperater.DeclareLocked(this.fpSpread1, 0x18.ToString(), Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.YearString);
        }
        /// <summary>
        /// Toolbar handler that routes an add-row request to the AddLine method for the active
        /// sheet's Tag. The six Tags tested are distinct, so at most one method runs, and a sheet
        /// with any other Tag gets no row. The sheet's Tag must hold a boxed int, or the cast
        /// throws.
        /// </summary>
        private void tsbAddLine_Click(object sender, System.EventArgs e)
        {

            // Leaves edit mode before the sheet is changed; with no active sheet there is nothing
            // to add to, so the handler returns.
            this.fpSpread1.StopCellEditing();
            if (this.fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 8002)
            {
                this.AddLineG000000();
            }
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 8003)
            {
                this.AddLineG100000();
            }
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 0x1f44)
            {
                this.AddLineG101000();
            }
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 0x1f4d)
            {
                this.AddLineG110000();
            }
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 0x1f52)
            {
                this.AddLineG114010();
            }
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 0x1f53)
            {
                this.AddLineG114020();
            }
            // Calls the edit-mode handler directly with null arguments; its body below is empty,
            // so the call changes nothing.
            this.fpSpread1_EditModeOn(null, null);
        }

        public void GL_GlgxbAddRow()
        {
        }

        /// <summary>
        /// Picks the section of the Tag 0x1f4d sheet that gets a row from the active row. Rows 5 to
        /// start-1, where start is the section-200 heading row, go to AddLineG110000Jbxx; rows
        /// start+4 to RowCount-3 go to AddLineG110000Cyfxx; a heading or any other row adds
        /// nothing. Example: with the heading at row 6, clicking row 5 adds to the first section.
        /// </summary>
        private void AddLineG110000()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (((int)activeSheet.Tag) == 0x1f4d)
            {
                int rowCount = activeSheet.RowCount;
                int g110000rowStartLJ = this.GetG110000rowStartLJ();
                if ((activeSheet.ActiveRowIndex > 4) && (activeSheet.ActiveRowIndex < g110000rowStartLJ))
                {
                    this.AddLineG110000Jbxx();
                }
                // The two ranges do not overlap and both bounds are read before any insert, so at
                // most one helper runs; SetHcG110000 runs afterwards even when no row was added.
                if ((activeSheet.ActiveRowIndex > (g110000rowStartLJ + 3)) && (activeSheet.ActiveRowIndex < (activeSheet.RowCount - 2)))
                {
                    this.AddLineG110000Cyfxx();
                }
                this.SetHcG110000();
            }
        }

        /// <summary>
        /// Adds a blank row at the end of the first section, directly above the section-200
        /// heading, and renumbers the section.
        /// </summary>
        private void AddLineG110000Jbxx()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            int rowCount = activeSheet.RowCount;
            int g110000rowStartLJ = this.GetG110000rowStartLJ();
            if (((int)activeSheet.Tag) == 0x1f4d)
            {
                // Example with the heading at 8: inserting at 7 pushes the old row 7 to 8 and the
                // heading to 9; the copy puts the old row's cells back into row 7, and row 8 is
                // then cleared, so the blank row sits right above the heading with the copied
                // layout.
                activeSheet.AddRows(g110000rowStartLJ - 1, 1);
                activeSheet.CopyRange(g110000rowStartLJ, 0, g110000rowStartLJ - 1, 0, 1, activeSheet.ColumnCount, false);
                for (int i = 0; i < activeSheet.ColumnCount; i++)
                {
                    // Every column of the shifted copy is cleared, so the new last row starts
                    // empty.
                    activeSheet.Cells[g110000rowStartLJ, i].Text = "";
                }
                this.SetHcG110000();
            }
        }

        /// <summary>
        /// Adds a row near the bottom of the sheet, positioned from the sheet end rather than from
        /// a heading. With N rows before the call, a row is inserted at N-4, the row that moved to
        /// N-3 is copied into it, and row N-3 is then blanked.
        /// </summary>
        private void AddLineG110000Cyfxx()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            int rowCount = activeSheet.RowCount;
            int g110000rowStartLJ = this.GetG110000rowStartLJ();
            int g110000_300rowStartLJ = this.GetG110000_300rowStartLJ();
            if (((int)activeSheet.Tag) == 0x1f4d)
            {
                activeSheet.AddRows(activeSheet.RowCount - 4, 1);
                activeSheet.CopyRange(activeSheet.RowCount - 4, 0, activeSheet.RowCount - 5, 0, 1, activeSheet.ColumnCount, false);
                for (int i = 0; i < activeSheet.ColumnCount; i++)
                {
                    // Columns 9, 12 and 15 of the blanked row keep the copied contents, so
                    // whatever those cells hold carries into the new row.
                    if (((i != 9) && (i != 12)) && (i != 15))
                    {
                        activeSheet.Cells[activeSheet.RowCount - 4, i].Text = "";
                    }
                }
                this.SetHcG110000();
            }
        }

        /// <summary>
        /// Handles the AddRR button on the Tag 0x1f45 sheet. It inserts a row just above the button
        /// row found by GetG107000StartLJ, copies the row that moved down into the new slot, then
        /// blanks columns 2 through ColumnCount-2 of the moved row, which now sits directly above
        /// the button. Columns 0, 1 and the last column keep the copied contents until SetHcG107000
        /// rewrites columns 0 and 1.
        /// </summary>
        private void AddLineG107000RR()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            int rowCount = activeSheet.RowCount;
            int g107000StartLJ = this.GetG107000StartLJ();
            if (((int)activeSheet.Tag) == 0x1f45)
            {
                activeSheet.AddRows(g107000StartLJ - 1, 1);
                activeSheet.CopyRange(g107000StartLJ, 0, g107000StartLJ - 1, 0, 1, activeSheet.ColumnCount, false);
                for (int i = 2; i < (activeSheet.ColumnCount - 1); i++)
                {
                    activeSheet.Cells[g107000StartLJ, i].Text = "";
                }
                this.SetHcG107000();
            }
        }

        /// <summary>
        /// Handles the AddRC button. With N rows it inserts at N-2, so the last row stays last; the
        /// new row N-2 receives the cells of the row that moved to N-1, and its own columns 2
        /// through ColumnCount-3 are then blanked. Unlike AddLineG107000RR, the new row itself is
        /// cleared while the older row at N-1 keeps its values.
        /// </summary>
        private void AddLineG107000RC()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            int rowCount = activeSheet.RowCount;
            int g107000StartLJ = this.GetG107000StartLJ();
            if (((int)activeSheet.Tag) == 0x1f45)
            {
                activeSheet.AddRows(activeSheet.RowCount - 2, 1);
                activeSheet.CopyRange(activeSheet.RowCount - 2, 0, activeSheet.RowCount - 3, 0, 1, activeSheet.ColumnCount, false);
                for (int i = 2; i < (activeSheet.ColumnCount - 2); i++)
                {
                    activeSheet.Cells[activeSheet.RowCount - 3, i].Text = "";
                }
                this.SetHcG107000();
            }
        }

        /// <summary>
        /// Routes an add on the Tag 0x1f42 sheet by active row: rows from the section-200 heading+2
        /// up to the row before the section-300 heading go to AddLineG000000_200, and rows from the
        /// section-300 heading+2 up to the row before the section-400 heading go to
        /// AddLineG000000_300. Each heading and the row after it add nothing, nor does section 400.
        /// Only the caller checks the Tag; on another sheet all three getters return 0 and neither
        /// range can match.
        /// </summary>
        private void AddLineG000000()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            int rowCount = activeSheet.RowCount;
            int g000000_200rowStartLJ = this.GetG000000_200rowStartLJ();
            int g000000_300rowStartLJ = this.GetG000000_300rowStartLJ();
            int g000000_400rowStartLJ = this.GetG000000_400rowStartLJ();
            if ((activeSheet.ActiveRowIndex > (g000000_200rowStartLJ + 1)) && (activeSheet.ActiveRowIndex < g000000_300rowStartLJ))
            {
                this.AddLineG000000_200();
            }
            if ((activeSheet.ActiveRowIndex > (g000000_300rowStartLJ + 1)) && (activeSheet.ActiveRowIndex < g000000_400rowStartLJ))
            {
                this.AddLineG000000_300();
            }
        }

        /// <summary>
        /// Inserts above the section-300 heading, copies the row that moved down into the new slot
        /// and blanks the moved row, so the blank row ends up directly above the heading;
        /// SetHcG000000 then renumbers both sections.
        /// </summary>
        private void AddLineG000000_200()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            int rowCount = activeSheet.RowCount;
            int g000000_200rowStartLJ = this.GetG000000_200rowStartLJ();
            int g000000_300rowStartLJ = this.GetG000000_300rowStartLJ();
            int g000000_400rowStartLJ = this.GetG000000_400rowStartLJ();
            activeSheet.AddRows(g000000_300rowStartLJ - 1, 1);
            activeSheet.CopyRange(g000000_300rowStartLJ, 0, g000000_300rowStartLJ - 1, 0, 1, activeSheet.ColumnCount, false);
            for (int j = 0; j < activeSheet.ColumnCount; j++)
            {
                activeSheet.Cells[g000000_300rowStartLJ, j].Text = "";
            }
            this.SetHcG000000();
        }

        /// <summary>
        /// Same insertion as AddLineG000000_200 but above the section-400 heading; column 3 of the
        /// blank row keeps the copied value while every other column is cleared.
        /// </summary>
        private void AddLineG000000_300()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            int rowCount = activeSheet.RowCount;
            int g000000_200rowStartLJ = this.GetG000000_200rowStartLJ();
            int g000000_300rowStartLJ = this.GetG000000_300rowStartLJ();
            int g000000_400rowStartLJ = this.GetG000000_400rowStartLJ();
            activeSheet.AddRows(g000000_400rowStartLJ - 1, 1);
            activeSheet.CopyRange(g000000_400rowStartLJ, 0, g000000_400rowStartLJ - 1, 0, 1, activeSheet.ColumnCount, false);
            for (int j = 0; j < activeSheet.ColumnCount; j++)
            {
                if (j != 3)
                    activeSheet.Cells[g000000_400rowStartLJ, j].Text = "";
            }
            this.SetHcG000000();
        }

        /// <summary>
        /// Adds a row second to last on the Tag 0x1f43 sheet. With N rows it inserts at N-2, copies
        /// the row that moved to N-1 back into N-2, then clears columns 1 and up of row N-1. The
        /// result is a blank row just above the last row, with column 0 left as copied, and no
        /// renumbering follows.
        /// </summary>
        private void AddLineG100000()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            int rowCount = activeSheet.RowCount;
            int g100000rowStartLJ = this.GetG100000rowStartLJ();
            if (((int)activeSheet.Tag) == 0x1f43)
            {
                activeSheet.AddRows(activeSheet.RowCount - 2, 1);
                activeSheet.CopyRange(activeSheet.RowCount - 2, 0, activeSheet.RowCount - 3, 0, 1, activeSheet.ColumnCount, false);
                for (int i = 1; i < activeSheet.ColumnCount; i++)
                {
                    activeSheet.Cells[activeSheet.RowCount - 2, i].Text = "";
                }
            }
        }

        /// <summary>
        /// Appends a row at the end of the Tag 0x1f44 sheet: it inserts before the old last row,
        /// copies that row (now last) into the inserted slot, clears columns 1 and up of the new
        /// last row and writes RowCount-4 into its column 0. Example: 6 rows before the call become
        /// 7, and the new last row, index 6, is labelled 3, matching data rows that start at index
        /// 4.
        /// </summary>
        private void AddLineG101000()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            int rowCount = activeSheet.RowCount;
            if (((int)activeSheet.Tag) == 0x1f44)
            {
                activeSheet.AddRows(activeSheet.RowCount - 1, 1);
                activeSheet.CopyRange(activeSheet.RowCount - 1, 0, activeSheet.RowCount - 2, 0, 1, activeSheet.ColumnCount, false);
                for (int i = 1; i < activeSheet.ColumnCount; i++)
                {
                    activeSheet.Cells[activeSheet.RowCount - 1, 0].Text = (activeSheet.RowCount - 4).ToString();
                    activeSheet.Cells[activeSheet.RowCount - 1, i].Text = "";
                }
            }
        }

        /// <summary>
        /// Appends a row at the end of the Tag 0x1f52 sheet the same way: the old last row is
        /// copied into the slot before it and the new last row is cleared in every column.
        /// tsbDeleteLine_Click removes the last row again while more than 8 rows remain.
        /// </summary>
        private void AddLineG114010()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            int rowCount = activeSheet.RowCount;
            if (((int)activeSheet.Tag) == 0x1f52)
            {
                activeSheet.AddRows(activeSheet.RowCount - 1, 1);
                activeSheet.CopyRange(activeSheet.RowCount - 1, 0, activeSheet.RowCount - 2, 0, 1, activeSheet.ColumnCount, false);
                for (int i = 0; i < activeSheet.ColumnCount; i++)
                {
                    activeSheet.Cells[activeSheet.RowCount - 1, i].Text = "";
                }
            }
        }

        /// <summary>
        /// Adds a row second to last on the Tag 0x1f53 sheet, keeping the final row in place. The
        /// new row at RowCount-2 takes its cells from fixed row 7 rather than from a neighbour, and
        /// the two loops then clear all of its columns, so the row-7 layout is reused however many
        /// rows lie between.
        /// </summary>
        private void AddLineG114020()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            int rowCount = activeSheet.RowCount;
            if (((int)activeSheet.Tag) == 0x1f53)
            {
                activeSheet.AddRows(activeSheet.RowCount - 1, 1);
                activeSheet.CopyRange(7, 0, activeSheet.RowCount - 2, 0, 1, activeSheet.ColumnCount, false);
                for (int i = 0; i < 3; i++)
                {
                    activeSheet.Cells[activeSheet.RowCount - 2, i].Text = "";
                }
                for (int j = 3; j < activeSheet.ColumnCount; j++)
                {
                    activeSheet.Cells[activeSheet.RowCount - 2, j].Text = "";
                }
            }
        }

        /// <summary>
        /// Writes formulas for three sheet Tags. On Tag 0x1f4d, columns 8 and 9 of the row above
        /// the section-200 heading and of the last row get ROUND ratios K/G and L/H taken from the
        /// same row. On Tag 0x1f52, column D of the rows gets B plus C. On Tag 0x1f45, the button
        /// row and the last row get SUM totals of columns G and H over the rows above and below the
        /// button.
        /// </summary>
        private void AddLineFormula()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (((int)activeSheet.Tag) == 0x1f4d)
            {
                int rowCount = activeSheet.RowCount;
                int g110000rowStartLJ = this.GetG110000rowStartLJ();
                // These literals equal what the general branch below builds for a heading at row 8
                // with 13 rows.
                if (activeSheet.RowCount == 13)
                {
                    for (int n = 0; n < activeSheet.ColumnCount; n++)
                    {
                        if (n == 8)
                        {
                            activeSheet.Cells[g110000rowStartLJ - 1, n].Formula = "ROUND(K8/G8,2)";
                            activeSheet.Cells[activeSheet.RowCount - 1, n].Formula = "ROUND(K13/G13,2)";
                        }
                        else if (n == 9)
                        {
                            activeSheet.Cells[g110000rowStartLJ - 1, n].Formula = "ROUND(L8/H8,2)";
                            activeSheet.Cells[activeSheet.RowCount - 1, n].Formula = "ROUND(L13/H13,2)";
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < activeSheet.ColumnCount; i++)
                    {
                        if (i == 8)
                        {
                            // A 0-based index r is written as r + 1 in a 1-based A1 reference.
                            // Example: start 8 gives row 7 the formula "ROUND(K8/G8,2)".
                            activeSheet.Cells[g110000rowStartLJ - 1, i].Formula = "ROUND(K" + g110000rowStartLJ + "/G" + g110000rowStartLJ + ",2)";
                            // RowCount is the 1-based number of the last row, so the last row
                            // references itself; with 15 rows, index 14 gets ROUND(K15/G15,2).
                            activeSheet.Cells[activeSheet.RowCount - 1, i].Formula = "ROUND(K" + activeSheet.RowCount + "/G" + activeSheet.RowCount + ",2)";
                        }
                        else if (i == 9)
                        {
                            activeSheet.Cells[g110000rowStartLJ - 1, i].Formula = "ROUND(L" + g110000rowStartLJ + "/H" + g110000rowStartLJ + ",2)";
                            activeSheet.Cells[activeSheet.RowCount - 1, i].Formula = "ROUND(L" + activeSheet.RowCount + "/H" + activeSheet.RowCount + ",2)";
                        }
                    }
                }
            }
            if (((int)activeSheet.Tag) == 0x1f52)
            {
                int rowCount = activeSheet.RowCount;
                // Column D of each row from 7 to RowCount-2 is set to B+C of the same row.
                for (int j = 7; j < (rowCount - 1); j++)
                {
                    activeSheet.Cells[j, 3].Formula = "B" + (j + 1) + " + C" + (j + 1);
                }
            }
            if (((int)activeSheet.Tag) == 0x1f45)
            {
                int rowCount = activeSheet.RowCount;
                int g107000StartLJ = this.GetG107000StartLJ();
                // A total above the button is written only when the button row is past index 5;
                // SUM(G5:G{start}) covers 0-based rows 4 to start-1. Example: the button at 7
                // gives SUM(G5:G7), over rows 4, 5 and 6.
                if (g107000StartLJ > 5)
                {
                    activeSheet.Cells[g107000StartLJ, 6].Formula = "SUM(G5:G" + g107000StartLJ + ")";
                    activeSheet.Cells[g107000StartLJ, 7].Formula = "SUM(H5:H" + g107000StartLJ + ")";
                }
                // The lower total spans 1-based rows start+2 to rowCount-1, that is 0-based
                // start+1 to rowCount-2, and is written only when more than three rows run from
                // the button row to the end. Example: the button at 6 with 10 rows puts SUM(G8:G9)
                // in row 9, over rows 7 and 8.
                if ((rowCount - g107000StartLJ) > 3)
                {
                    activeSheet.Cells[rowCount - 1, 6].Formula = "SUM(G" + (g107000StartLJ + 2) + ":G" + (rowCount - 1) + ")";
                    activeSheet.Cells[rowCount - 1, 7].Formula = "SUM(H" + (g107000StartLJ + 2) + ":H" + (rowCount - 1) + ")";
                }
            }
        }

        /// <summary>
        /// Finds the section-200 heading on the Tag 0x1f4d sheet as the first row whose trimmed
        /// column-0 text equals the heading string; returns 6 when no row matches and 0 on any
        /// other sheet. It is recomputed on every call, so it follows rows inserted or removed
        /// above the heading.
        /// </summary>
        private int GetG110000rowStartLJ()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (((int)activeSheet.Tag) != 0x1f4d)
            {
                return 0;
            }
            for (int i = 0; i < activeSheet.RowCount; i++)
            {
                if (activeSheet.Cells[i, 0].Text.Trim() == "200参与方信息")
                {
                    return i;
                }
            }
            return 6;
        }

        /// <summary>
        /// Same search for the section-300 heading of the Tag 0x1f4d sheet, with 13 as the
        /// fallback.
        /// </summary>
        private int GetG110000_300rowStartLJ()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (((int)activeSheet.Tag) != 0x1f4d)
            {
                return 0;
            }
            for (int i = 0; i < activeSheet.RowCount; i++)
            {
                if (activeSheet.Cells[i, 0].Text.Trim() == "300本年度存在非协议参与方使用协议成果情况")
                {
                    return i;
                }
            }
            return 13;
        }

        /// <summary>
        /// Returns the first row whose column-1 cell type is named ButtonCellType, the boundary
        /// between the upper and lower blocks of the Tag 0x1f45 sheet; 5 when no row matches and 0
        /// on other sheets.
        /// </summary>
        private int GetG107000StartLJ()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (((int)activeSheet.Tag) != 0x1f45)
            {
                return 0;
            }
            for (int i = 0; i < activeSheet.RowCount; i++)
            {
                string name = activeSheet.Cells[i, 1].CellType.GetType().Name;
                if (activeSheet.Cells[i, 1].CellType.GetType().Name == "ButtonCellType")
                {
                    return i;
                }
            }
            return 5;
        }

        /// <summary>
        /// Unlike GetG107000StartLJ, this keeps the last button row, because the loop does not stop
        /// at a match, and returns how many rows follow it. Example: 12 rows with the button at 6
        /// give 11 - 6 = 5; with no button it returns RowCount-1.
        /// </summary>
        private int GetRowsAfterButton()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            int buttonRow = 0;
            int lastRow = 0;
            int rowsAfterButton = 0;
            if (((int)activeSheet.Tag) != 0x1f45)
            {
                return 0;
            }
            for (int i = 0; i < activeSheet.RowCount; i++)
            {
                string name = activeSheet.Cells[i, 1].CellType.GetType().Name;
                if (activeSheet.Cells[i, 1].CellType.GetType().Name == "ButtonCellType")
                {
                    buttonRow = i;
                }
            }
            lastRow = activeSheet.RowCount - 1;
            rowsAfterButton = lastRow - buttonRow;
            return rowsAfterButton;
        }

        /// <summary>
        /// Section-200 heading of the Tag 0x1f42 sheet, with 22 (0x16) as the fallback.
        /// </summary>
        private int GetG000000_200rowStartLJ()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (((int)activeSheet.Tag) != 0x1f42)
            {
                return 0;
            }
            for (int i = 0; i < activeSheet.RowCount; i++)
            {
                if (activeSheet.Cells[i, 0].Text.Trim() == "200企业内部部门信息")
                {
                    return i;
                }
            }
            return 0x16;
        }

        /// <summary>
        /// Section-300 heading of the Tag 0x1f42 sheet, with 27 (0x1b) as the fallback.
        /// </summary>
        private int GetG000000_300rowStartLJ()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (((int)activeSheet.Tag) != 0x1f42)
            {
                return 0;
            }
            for (int i = 0; i < activeSheet.RowCount; i++)
            {
                if (activeSheet.Cells[i, 0].Text.Trim() == "300企业高级管理人员信息")
                {
                    return i;
                }
            }
            return 0x1b;
        }

        /// <summary>
        /// Section-400 heading, with 32 (0x20) as the fallback. The row ranges in AddLineG000000
        /// and SetHcG000000 are empty unless the 200, 300 and 400 headings lie in that order.
        /// </summary>
        private int GetG000000_400rowStartLJ()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (((int)activeSheet.Tag) != 0x1f42)
            {
                return 0;
            }
            for (int i = 0; i < activeSheet.RowCount; i++)
            {
                if (activeSheet.Cells[i, 0].Text.Trim() == "400企业股东信息（前五位）")
                {
                    return i;
                }
            }
            return 0x20;
        }

        /// <summary>
        /// Heading lookup on the Tag 0x1f43 sheet, with 23 (0x17) as the fallback.
        /// </summary>
        private int GetG100000rowStartLJ()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (((int)activeSheet.Tag) != 0x1f43)
            {
                return 0;
            }
            for (int i = 0; i < activeSheet.RowCount; i++)
            {
                if (activeSheet.Cells[i, 0].Text.Trim() == "300成本分摊协议信息")
                {
                    return i;
                }
            }
            return 0x17;
        }

        /// <summary>
        /// Section-200 heading of the Tag 0x1f4c sheet, with 18 (0x12) as the fallback.
        /// </summary>
        private int GetG109000_200rowStartLJ()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (((int)activeSheet.Tag) != 0x1f4c)
            {
                return 0;
            }
            for (int i = 0; i < activeSheet.RowCount; i++)
            {
                if (activeSheet.Cells[i, 0].Text.Trim() == "200权益性投资股息、红利分配情况")
                {
                    return i;
                }
            }
            return 0x12;
        }

        /// <summary>
        /// Section-300 heading of the Tag 0x1f4c sheet, with 23 (0x17) as the fallback.
        /// </summary>
        private int GetG109000_300rowStartLJ()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (((int)activeSheet.Tag) != 0x1f4c)
            {
                return 0;
            }
            for (int i = 0; i < activeSheet.RowCount; i++)
            {
                if (activeSheet.Cells[i, 0].Text.Trim() == "300权益性投资股息、红利分配给前5位股东情况")
                {
                    return i;
                }
            }
            return 0x17;
        }

        /// <summary>
        /// Writes 1, 2, 3 and so on into column 0 of the data rows of sections 200 and 300,
        /// skipping each heading and the row after it. Example: headings at 22 and 27 give 27 - 22
        /// - 2 = 3 rows, 24 to 26, numbered 1 to 3. Section 400 is not numbered.
        /// </summary>
        private void SetHcG000000()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            int rowCount = activeSheet.RowCount;
            int g000000_200rowStartLJ = this.GetG000000_200rowStartLJ();
            int g000000_300rowStartLJ = this.GetG000000_300rowStartLJ();
            int g000000_400rowStartLJ = this.GetG000000_400rowStartLJ();
            int g107000StartLJ = this.GetG107000StartLJ();
            if (((int)activeSheet.Tag) == 0x1f42)
            {
                for (int i = 0; i < ((g000000_300rowStartLJ - g000000_200rowStartLJ) - 2); i++)
                {
                    activeSheet.Cells[(g000000_200rowStartLJ + 2) + i, 0].Text = (i + 1).ToString();
                }
                for (int j = 0; j < ((g000000_400rowStartLJ - g000000_300rowStartLJ) - 2); j++)
                {
                    activeSheet.Cells[(g000000_300rowStartLJ + 2) + j, 0].Text = (j + 1).ToString();
                }
            }
        }

        /// <summary>
        /// Numbers column 0 of every row from index 4 to the end, button row and last row included.
        /// It then writes one fixed label into column 1 of each row above the button and a second
        /// fixed label into column 1 of each row between the button row and the last row. Example:
        /// the button at 6 with 10 rows numbers rows 4-9 as 1-6, gives rows 4-5 the first label and
        /// rows 7-8 the second, and leaves the button cell alone.
        /// </summary>
        private void SetHcG107000()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            int rowCount = activeSheet.RowCount;
            int g107000StartLJ = this.GetG107000StartLJ();
            if (((int)activeSheet.Tag) == 0x1f45)
            {
                for (int i = 0; i < (rowCount - 4); i++)
                {
                    activeSheet.Cells[i + 4, 0].Text = (i + 1).ToString();
                }
                for (int j = 0; j < (g107000StartLJ - 4); j++)
                {
                    activeSheet.Cells[j + 4, 1].Text = "关联融入资金（全部）";
                }
                for (int k = g107000StartLJ + 1; k < (rowCount - 1); k++)
                {
                    activeSheet.Cells[k, 1].Text = "关联融出资金（全部）";
                }
            }
        }

        /// <summary>
        /// While the section-200 heading is before row 15, rows 5 to heading-1 get the zero-padded
        /// label "0" + (row - 4), so row 5 becomes "01" and row 13 "09". From 15 on, only rows 14
        /// and up are rewritten, unpadded (row 14 becomes "10"), and rows 5-13 keep their labels.
        /// The last loop numbers rows from heading+4 to the row before the section-300 heading as
        /// 1, 2 and so on; headings at 6 and 13 label rows 10-12 as 1-3.
        /// </summary>
        private void SetHcG110000()
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            int g110000rowStartLJ = this.GetG110000rowStartLJ();
            int g110000_300rowStartLJ = this.GetG110000_300rowStartLJ();
            int rowCount = activeSheet.RowCount;
            if (((int)activeSheet.Tag) == 0x1f4d)
            {
                if (g110000rowStartLJ < 15)
                {
                    for (int j = 5; j < g110000rowStartLJ; j++)
                    {
                        activeSheet.Cells[j, 0].Text = string.Format("0{0}", j - 4);
                    }
                }
                else
                {
                    for (int i = 14; i < g110000rowStartLJ; i++)
                    {
                        activeSheet.Cells[i, 0].Text = (i - 4).ToString();
                    }
                }
                for (int k = 1; k < ((g110000_300rowStartLJ - g110000rowStartLJ) - 3); k++)
                {
                    activeSheet.Cells[(g110000rowStartLJ + 3) + k, 0].Text = k.ToString();
                }
            }
        }

        /// <summary>
        /// Returns 0 whatever the sheet state.
        /// </summary>
        private int GetCKFGLIndex()
        {
            FarPoint.Win.Spread.SheetView sheetView = new FarPoint.Win.Spread.SheetView();
            return 0;
        }
        /// <summary>
        /// Toolbar handler that removes one row from the active sheet according to its Tag. The row
        /// removed is always at a fixed position, such as the last row of a section, never the
        /// clicked row, and nothing is removed at the sheet's minimum size. For Tags 0x1f44,
        /// 0x1f43, 0x1f52 and 0x1f53 a refusal shows an info message; the 0x1f42 and 0x1f4d
        /// branches remove nothing and show no message.
        /// </summary>
        private void tsbDeleteLine_Click(object sender, System.EventArgs e)
        {

            this.fpSpread1.StopCellEditing();
            if (this.fpSpread1.ActiveSheet == null)
            {
                return;
            }
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (((int)activeSheet.Tag) == 0x1f42)
            {
                int g000000_200rowStartLJ = this.GetG000000_200rowStartLJ();
                int g000000_300rowStartLJ = this.GetG000000_300rowStartLJ();
                int g000000_400rowStartLJ = this.GetG000000_400rowStartLJ();
                // Section 200 keeps at least three data rows. With the default headings at 22 and
                // 27 the gap is 5 and nothing is removed; with the headings at 22 and 28, row 27,
                // just above the section-300 heading, is removed.
                if ((g000000_300rowStartLJ - g000000_200rowStartLJ) > 5)
                {
                    if ((activeSheet.ActiveRowIndex > (g000000_200rowStartLJ + 1)) && (activeSheet.ActiveRowIndex < g000000_300rowStartLJ))
                    {
                        activeSheet.RemoveRows(g000000_300rowStartLJ - 1, 1);
                    }
                }
                this.fpSpread1.StopCellEditing();
            }
            // The Tag 0x1f44 sheet keeps at least 5 rows, that is one data row at index 4, and
            // loses its last row.
            if (((int)activeSheet.Tag) == 0x1f44)
            {
                if (activeSheet.RowCount > 5)
                {
                    activeSheet.RemoveRows(activeSheet.RowCount - 1, 1);
                }
                else
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
                this.fpSpread1.StopCellEditing();
            }
            if (((int)activeSheet.Tag) == 0x1f43)
            {
                // 27 rows is the floor here; the row removed is the one before the last, where
                // AddLineG100000 inserts.
                if (activeSheet.RowCount > 0x1b)
                {
                    activeSheet.RemoveRows(activeSheet.RowCount - 2, 1);
                }
                else
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
                this.fpSpread1.StopCellEditing();
            }
            if (((int)activeSheet.Tag) == 0x1f4d)
            {
                int g110000rowStartLJ = this.GetG110000rowStartLJ();
                int g110000_300rowStartLJ = this.GetG110000_300rowStartLJ();
                // Removes the row just above the section-200 heading only when the active row is
                // inside the first section, the sheet has more than 14 rows and the heading sits
                // past row 6, so at least one data row from index 5 remains.
                if ((((activeSheet.RowCount > 14) && (g110000rowStartLJ > 6)) && (activeSheet.ActiveRowIndex >= 5)) && (activeSheet.ActiveRowIndex < g110000rowStartLJ))
                {
                    if ((g110000rowStartLJ - 5) > 1)
                    {
                        activeSheet.RemoveRows(g110000rowStartLJ - 1, 1);
                    }
                }
                // For the lower part, the active row must lie from the section-200 heading+3 up to
                // the section-300 heading and the gap between the headings must exceed 7; the row
                // removed is the one two above the section-300 heading.
                if ((((g110000_300rowStartLJ > 13) && ((g110000_300rowStartLJ - g110000rowStartLJ) > 7)) && (activeSheet.ActiveRowIndex >= (this.GetG110000rowStartLJ() + 3))) && (activeSheet.ActiveRowIndex < this.GetG110000_300rowStartLJ()))
                {
                    if (((g110000_300rowStartLJ - g110000rowStartLJ) - 3) > 2)
                    {
                        activeSheet.RemoveRows(g110000_300rowStartLJ - 2, 1);
                    }
                }
                this.fpSpread1.StopCellEditing();
            }
            if (((int)activeSheet.Tag) == 0x1f52)
            {
                // Keeps at least 8 rows and removes the last, which undoes AddLineG114010.
                if (activeSheet.RowCount > 8)
                {
                    activeSheet.RemoveRows(activeSheet.RowCount - 1, 1);
                }
                else
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
                this.fpSpread1.StopCellEditing();
            }
            if (((int)activeSheet.Tag) == 0x1f53)
            {
                // Keeps at least 9 rows and removes the row before the last, where AddLineG114020
                // inserts.
                if (activeSheet.RowCount > 9)
                {
                    activeSheet.RemoveRows(activeSheet.RowCount - 2, 1);
                }
                else
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
                this.fpSpread1.StopCellEditing();
            }
        }
        private void fpSpread1_EditModeOn(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Opens a modal dialog when the clicked cell falls in one of the ranges listed for the
        /// sheet's Tag: frmTS_BB_DM_Country, CurrencyCodeForm or frmTS_BB_DM_HYDM. Each dialog gets
        /// the spread and the clicked row and column, is owned by this form and blocks until it is
        /// closed. Within each Tag the tested cells do not overlap, so one click opens at most one
        /// dialog.
        /// </summary>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 0x1f42)
            {
                int numRows = activeSheet.RowCount;
                int g000000_200rowStartLJ = this.GetG000000_200rowStartLJ();
                int g000000_300rowStartLJ = this.GetG000000_300rowStartLJ();
                int g000000_400rowStartLJ = this.GetG000000_400rowStartLJ();
                if ((e.Column == 2) && (e.Row == 20))
                {
                    frmTS_BB_DM_Country country = new frmTS_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    country.Owner = this;
                    country.ShowDialog();
                }
                if ((e.Column == 4) && ((e.Row >= 4) && (e.Row <= 5)))
                {
                    frmTS_BB_DM_Country country2 = new frmTS_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    country2.Owner = this;
                    country2.ShowDialog();
                }
                // Column 3 opens frmTS_BB_DM_Country from two rows below the section-300 heading
                // through the section-400 heading row, or from two rows below the section-400
                // heading through the last row.
                if (((e.Column == 3) && (((e.Row >= (g000000_300rowStartLJ + 2)) && (e.Row <= g000000_400rowStartLJ)) || ((e.Row >= (g000000_400rowStartLJ + 2)) && (e.Row <= (activeSheet.RowCount - 1))))))
                {
                    frmTS_BB_DM_Country country3 = new frmTS_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    country3.Owner = this;
                    country3.ShowDialog();
                }
                if ((e.Column == 4) && ((e.Row >= 7) && (e.Row <= 8)))
                {
                    CurrencyCodeForm hbdm4 = new CurrencyCodeForm(this.fpSpread1, e.Row, e.Column);
                    hbdm4.Owner = this;
                    hbdm4.ShowDialog();
                }
                if ((e.Column == 8) && (e.Row == 0x12))
                {
                    CurrencyCodeForm hbdm2 = new CurrencyCodeForm(this.fpSpread1, e.Row, e.Column);
                    hbdm2.Owner = this;
                    hbdm2.ShowDialog();
                }
                if ((e.Column == 8) && (e.Row == 8))
                {
                    frmTS_BB_DM_HYDM hydm2 = new frmTS_BB_DM_HYDM(this.fpSpread1, e.Row, e.Column);
                    hydm2.Owner = this;
                    hydm2.ShowDialog();
                }
            }
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 0x1f44)
            {
                if ((e.Column == 3) && (e.Row > 3))
                {
                    frmTS_BB_DM_Country country4 = new frmTS_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    country4.Owner = this;
                    country4.ShowDialog();
                }
            }
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 0x1f4c)
            {
                if ((e.Column == 3) && ((e.Row >= 0x19) && (e.Row <= 0x1d)))
                {
                    frmTS_BB_DM_Country country5 = new frmTS_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    country5.Owner = this;
                    country5.ShowDialog();
                }
            }
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 0x1f4d)
            {
                int g110000rowStartLJ = this.GetG110000rowStartLJ();
                int g110000_300rowStartLJ = this.GetG110000_300rowStartLJ();
                int rowCount = this.fpSpread1.ActiveSheet.RowCount;
                if ((e.Column == 3) && (e.Row > (g110000rowStartLJ + 3)))
                {
                    frmTS_BB_DM_Country country6 = new frmTS_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    country6.Owner = this;
                    country6.ShowDialog();
                }
                // Columns 7, 10 and 13 open CurrencyCodeForm in rows 5 to heading-1 and in rows
                // from heading+4 to RowCount-4.
                if ((((e.Column == 7) || (e.Column == 10)) || (e.Column == 13)) && (((e.Row > 4) && (e.Row < g110000rowStartLJ)) || ((e.Row > (g110000rowStartLJ + 3)) && (e.Row < (rowCount - 3)))))
                {
                    CurrencyCodeForm hbdm3 = new CurrencyCodeForm(this.fpSpread1, e.Row, e.Column);
                    hbdm3.Owner = this;
                    hbdm3.ShowDialog();
                }
            }
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 0x1f4f)
            {
                if ((e.Row == 9) && (e.Column == 12))
                {
                    CurrencyCodeForm hbdm4 = new CurrencyCodeForm(this.fpSpread1, e.Row, e.Column);
                    hbdm4.Owner = this;
                    hbdm4.ShowDialog();
                }
                if ((e.Column == 7) && ((e.Row == 2) || (e.Row == 3)))
                {
                    frmTS_BB_DM_Country country7 = new frmTS_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    country7.Owner = this;
                    country7.ShowDialog();
                }
                if ((e.Row == 5) && ((e.Column == 6) || (e.Column == 11)))
                {
                    CurrencyCodeForm hbdm2 = new CurrencyCodeForm(this.fpSpread1, e.Row, e.Column);
                    hbdm2.Owner = this;
                    hbdm2.ShowDialog();
                }
                if ((e.Column == 1) && (e.Row == 7))
                {
                    frmTS_BB_DM_HYDM hydm3 = new frmTS_BB_DM_HYDM(this.fpSpread1, e.Row, e.Column);
                    hydm3.Owner = this;
                    hydm3.ShowDialog();
                }
            }
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 0x1f52)
            {
                if ((e.Column == 0) && (e.Row > 6))
                {
                    frmTS_BB_DM_Country country8 = new frmTS_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    country8.Owner = this;
                    country8.ShowDialog();
                }
            }
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 0x1f53)
            {
                // Only rows 7 to RowCount-2 qualify, so clicking the final row opens nothing.
                if (((e.Column == 0) && (e.Row > 6)) && (e.Row < (activeSheet.RowCount - 1)))
                {
                    frmTS_BB_DM_Country country9 = new frmTS_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    country9.Owner = this;
                    country9.ShowDialog();
                }
            }
        }
        /// <summary>
        /// On the Tag 0x1f45 sheet, a button cell's Tag holds an action name. AddRR and AddRC add a
        /// row to the upper or lower block through AddLineG107000RR and AddLineG107000RC. DelRR
        /// removes the row just above the button while the button is past row 5, and DelRC removes
        /// the row before the last while more than three rows run from the button to the end, so
        /// each block keeps at least one data row. SetHcG107000 then renumbers and relabels after
        /// any action.
        /// </summary>
        private void fpSpread1_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            FarPoint.Win.Spread.SheetView sheet = this.fpSpread1.ActiveSheet;
            if (((int)sheet.Tag) == 0x1f45)
            {
                int g107000StartLJ = this.GetG107000StartLJ();
                if (e != null)
                {
                    string action;
                    if ((action = this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag.ToString()) != null)
                    {
                        if (!(action == "AddRR"))
                        {
                            if (!(action == "DelRR"))
                            {
                                if (action == "AddRC")
                                {
                                    this.AddLineG107000RC();
                                }
                                else if (action == "DelRC")
                                {
                                    if ((sheet.RowCount - this.GetG107000StartLJ()) > 3)
                                    {
                                        sheet.RemoveRows(sheet.RowCount - 2, 1);
                                    }
                                }
                            }
                            else if (this.GetG107000StartLJ() > 5)
                            {
                                sheet.RemoveRows(this.GetG107000StartLJ() - 1, 1);
                            }
                        }
                        else
                        {
                            this.AddLineG107000RR();
                        }
                    }
                    this.SetHcG107000();
                }
                this.fpSpread1.StopCellEditing();
            }
        }
        /// <summary>
        /// On the Tag 0x1f42 sheet, starting an edit in column 1 or 2 of rows 10 to 17 sets a fixed
        /// group of eight cells, one per row, to -1 and then restores the value of the cell being
        /// edited. Of those eight cells, only the one being edited, if it is one of them, keeps its
        /// value. The current value is parsed before anything is written, so a non-integer or empty
        /// value throws, the catch swallows it and no cell changes.
        /// </summary>
        private void fpSpread1_EditModeStarting(object sender, FarPoint.Win.Spread.EditModeStartingEventArgs e)
        {
            try
            {
                if (((int)this.fpSpread1.ActiveSheet.Tag) == 0x1f42)
                {
                    int n = 0;
                    int activeCol = 0;
                    n = this.fpSpread1.ActiveSheet.ActiveRowIndex;
                    activeCol = this.fpSpread1.ActiveSheet.ActiveColumnIndex;
                    // Example: editing row 12, column 1 while it holds 3 sets the eight cells to
                    // -1 and then writes 3 back to row 12, column 1.
                    if ((n >= 10) && (n <= 0x11))
                    {
                        if ((activeCol == 1) || (activeCol == 2))
                        {
                            int editedValue = int.Parse(this.fpSpread1.ActiveSheet.Cells[n, activeCol].Value.ToString());
                            this.fpSpread1.ActiveSheet.Cells[10, 2].Value = -1;
                            this.fpSpread1.ActiveSheet.Cells[11, 1].Value = -1;
                            this.fpSpread1.ActiveSheet.Cells[12, 1].Value = -1;
                            this.fpSpread1.ActiveSheet.Cells[13, 2].Value = -1;
                            this.fpSpread1.ActiveSheet.Cells[14, 1].Value = -1;
                            this.fpSpread1.ActiveSheet.Cells[15, 1].Value = -1;
                            this.fpSpread1.ActiveSheet.Cells[0x10, 1].Value = -1;
                            this.fpSpread1.ActiveSheet.Cells[0x11, 1].Value = -1;
                            this.fpSpread1.ActiveSheet.Cells[n, activeCol].Value = editedValue;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the smaller value rounded to 2 places as text. Math.Round on decimal rounds
        /// halves to even, so 1.005 gives "1.00" and 1.015 gives "1.02"; ToString uses the current
        /// culture's decimal separator.
        /// </summary>
        private string MinData(decimal s1, decimal s2)
        {
            if (s1 >= s2)
            {
                return Math.Round(s2, 2).ToString();
            }
            return Math.Round(s1, 2).ToString();
        }

        /// <summary>
        /// Returns the larger value, rounded the same way; equal inputs return s1, which is the
        /// same number.
        /// </summary>
        private string MaxData(decimal s1, decimal s2)
        {
            if (s1 >= s2)
            {
                return Math.Round(s1, 2).ToString();
            }
            return Math.Round(s2, 2).ToString();
        }

        /// <summary>
        /// On the Tag 0x1f44 sheet, gathers column 1 from row 4 to the end and returns true when
        /// any two gathered texts are equal, compared ordinally and case-sensitively after
        /// trimming. Example: A, B, A returns true and A, B returns false; any other sheet returns
        /// false.
        /// </summary>
        private bool HasDuplicateEntries(FarPoint.Win.Spread.SheetView sv)
        {
            if (((int)sv.Tag) == 0x1f44)
            {
                List<string> list = this.GetMCList(sv, 4, sv.RowCount, 1, 2);
                int count = list.Count;
                if ((list != null) && (list.Count > 1))
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        for (int j = i + 1; j < list.Count; j++)
                        {
                            if (list[i] == list[j])
                            {
                                count = list.Count - 1;
                            }
                        }
                    }
                    if (count < list.Count)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Collects the trimmed text of each cell in rows [fromRow, toRow) and columns [fromColumn,
        /// toColumn), row by row, skipping cells whose untrimmed text is empty or exactly "--". The
        /// test runs before Trim, so a cell holding only spaces is added as an empty string. The
        /// list returned is empty, not null, when no cell qualifies.
        /// </summary>
        private List<string> GetMCList(FarPoint.Win.Spread.SheetView sheet, int fromRow, int toRow, int fromColumn, int toColumn)
        {
            List<string> list = new List<string>();
            for (int i = fromRow; i < toRow; i++)
            {
                for (int j = fromColumn; j < toColumn; j++)
                {
                    if ((sheet.Cells[i, j].Text != "") && (sheet.Cells[i, j].Text != "--"))
                    {
                        string item = sheet.Cells[i, j].Text.Trim();
                        list.Add(item);
                    }
                }
            }
            if (list != null)
            {
                return list;
            }
            return null;
        }
    }
}
