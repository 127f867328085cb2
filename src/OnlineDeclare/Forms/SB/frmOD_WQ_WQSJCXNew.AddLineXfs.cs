/*
 * Adds rows to the FarPoint spread's declaration sheets and handles sheet switching, clearing,
 * period selection and printing. Each add-row method is tied to one integer sheet Tag, found
 * either by scanning all sheets or by checking the active sheet. It inserts a row at a fixed
 * distance from the bottom so the closing rows stay below it, copies a neighbouring row's layout
 * with CopyRange, blanks the text, and sometimes renumbers column 0 or rewrites SUM formulas. The
 * bIsClickSheet flag is shared state: a tab click or tsbSelect_Click sets it, fpSpread1_Change
 * reads it, and fpSpread1_ActiveSheetChanged reads and clears it. The sheet data is loaded only
 * when that flag is set.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Interface;
#endregion
namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form,System.Windows.Forms.IMessageFilter
    {
        /// <summary>
        /// Returns the row whose trimmed column 0 text equals the fixed section heading on an
        /// active sheet tagged 520. It returns 0 when the active sheet has any other tag and 6 when
        /// no row matches.
        /// </summary>
        private int GetHZNSFZJGFPBIndex()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            // Unboxing Tag needs a boxed int; a null or non-int Tag throws here, and the same
            // holds for every Tag check in this class.
            if ((int)sv.Tag != 520)
                return 0;

            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == @"企业所得税汇总纳税分支机构分配表--分支机构情况")
                    return i;
            }
            return 6;

        }
        /// <summary>
        /// Adds a numbered row just above the last row of the first sheet tagged 544.
        /// </summary>
        private void AddLineFPBFZJGNB()
        {
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 544)
                {
                    SheetView sv = fpSpread1.Sheets[k];
                    // Inserting at RowCount - 1 puts the new row directly above the final row,
                    // which stays at the bottom.
                    sv.AddRows(sv.RowCount - 1, 1);//当前活动sheet增加一行
                    // The source is the fixed row 10, not the row above, so the inserted row
                    // always takes row 10's layout and content before it is blanked.
                    sv.CopyRange(10, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
                    // Column 0 is skipped because it gets a sequence number just below.
                    for (int i = 1; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.RowCount - 2, i].Text = "";
                    }
                    // The number continues from the row above: if that row's column 0 reads 3, the
                    // new row gets 4.
                    sv.Cells[sv.RowCount - 2, 0].Text = (OD_DataConvert.GetInt32FromCellText(sv.Cells[sv.RowCount - 3, 0].Text) + 1).ToString();

                    break;
                }
            }
        }
        /// <summary>
        /// Adds a blank row above the last row of the first sheet tagged 211.
        /// </summary>
        private void AddLine01()
        {
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 211)
                {
                    SheetView sv = fpSpread1.Sheets[k];
                    // With 10 rows, AddRows(8, 1) inserts a blank row 8 and pushes old rows 8 and
                    // 9 to 9 and 10. The copy then moves old row 8 (now at 9) into the new row 8,
                    // and the loop empties row 9. Existing content stays, and a blank row with the
                    // same layout appears just above the last row.
                    sv.AddRows(sv.RowCount - 2, 1);//当前活动sheet增加一行
                    // Both the copy and the clear start at column 1, so the inserted row gets no
                    // column 0 value from the copy and the emptied row keeps its column 0 text.
                    sv.CopyRange(sv.RowCount - 2, 1, sv.RowCount - 3, 1, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
                    for (int i = 1; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.RowCount - 2, i].Text = "";
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Same insert, copy and clear as AddLine01, for the sheet tagged 213. Here every column
        /// from 0 is copied and emptied.
        /// </summary>
        private void AddLine03XFSCPY()
        {
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 213)
                {
                    SheetView sv = fpSpread1.Sheets[k];
                    sv.AddRows(sv.RowCount - 2, 1);//当前活动sheet增加一行
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.RowCount - 2, i].Text = "";
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Same full-width insert as AddLine03XFSCPY, for the sheet tagged 215.
        /// </summary>
        private void AddLine05()
        {
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 215)
                {
                    SheetView sv = fpSpread1.Sheets[k];
                    sv.AddRows(sv.RowCount - 2, 1);//当前活动sheet增加一行
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.RowCount - 2, i].Text = "";
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Adds a blank row to the sheet tagged 216, anchored at RowCount - 4 so the last three
        /// rows stay below it.
        /// </summary>
        private void AddLine_DKSKTZ()
        {
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 216)
                {
                    SheetView sv = fpSpread1.Sheets[k];
                    // With 12 rows, the row is inserted at 8 and old row 8 moves to 9. The copy
                    // fills row 8 from row 9, and row 9 is emptied, leaving the three closing rows
                    // at 10 to 12.
                    sv.AddRows(sv.RowCount - 4, 1);//当前活动sheet增加一行
                    sv.CopyRange(sv.RowCount - 4, 0, sv.RowCount - 5, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.RowCount - 4, i].Text = "";
                        // Formulas are cleared along with the text, so the emptied row holds
                        // neither a value nor a calculation.
                        sv.Cells[sv.RowCount - 4, i].Formula = string.Empty;
                    }

                    break;
                }
            }
        }
        /// <summary>
        /// Works only when the active sheet is tagged 218, unlike the Tag scans above, and adds the
        /// blank row just above the last row.
        /// </summary>
        private void AddLineJmmxbXFSCPY()
        {
            // Ending the edit first commits any value being typed before the rows shift.
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 218)
                return;
            sv.AddRows(sv.RowCount - 2, 1);//当前活动sheet增加一行
            sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
            // The emptied row gets a height of 20.
            sv.Rows[sv.RowCount - 2].Height = 20;
            for (int i = 0; i < sv.ColumnCount; i++)
            {
                sv.Cells[sv.RowCount - 2, i].Text = "";
            }
            // This runs only when the sheet reaches exactly 10 rows. The data rows are then
            // indices 7 and 8 (A1 rows 8 and 9), so column J of the last row gets SUM(J8:J9). At
            // any other row count the existing formula is left as it is.
            if (sv.RowCount == 10)
            {
                sv.Cells[sv.RowCount - 1, 9].Formula = "SUM(J8:J9)";
                // The formula text is also stored as the cell's note.
                sv.Cells[sv.RowCount - 1, 9].Note = sv.Cells[sv.RowCount - 1, 9].Formula;
            }
        }
        /// <summary>
        /// Same full-width insert above the last row as AddLine03XFSCPY, for the sheet tagged 233.
        /// </summary>
        private void AddRows03YL()
        {
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 233)
                {
                    SheetView sv = fpSpread1.Sheets[k];
                    sv.AddRows(sv.RowCount - 2, 1);//当前活动sheet增加一行
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.RowCount - 2, i].Text = "";
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Same full-width insert above the last row, for the sheet tagged 234.
        /// </summary>
        private void AddRows04YL()
        {
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 234)
                {
                    SheetView sv = fpSpread1.Sheets[k];
                    sv.AddRows(sv.RowCount - 2, 1);//当前活动sheet增加一行
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.RowCount - 2, i].Text = "";
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Same steps as AddLineJmmxbXFSCPY, including the 10-row total in column J, for an active
        /// sheet tagged 235.
        /// </summary>
        private void AddLineJmmxbYL()
        {
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 235)
                return;
            sv.AddRows(sv.RowCount - 2, 1);//当前活动sheet增加一行
            sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
            sv.Rows[sv.RowCount - 2].Height = 20;
            for (int i = 0; i < sv.ColumnCount; i++)
            {
                sv.Cells[sv.RowCount - 2, i].Text = "";
            }
            if (sv.RowCount == 10)
            {
                sv.Cells[sv.RowCount - 1, 9].Formula = "SUM(J8:J9)";
                sv.Cells[sv.RowCount - 1, 9].Note = sv.Cells[sv.RowCount - 1, 9].Formula;
            }
        }
        /// <summary>
        /// Adds a blank row above the last row of the sheet tagged 241 and renumbers the two rows
        /// around it.
        /// </summary>
        private void AddRowsXFSJYPF()
        {
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 241)
                {
                    SheetView sv = fpSpread1.Sheets[k];
                    sv.AddRows(sv.RowCount - 2, 1);//当前活动sheet增加一行
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
                    // Numbers equal the row index minus 2. With 8 rows, the insert lands at 6 and
                    // the count becomes 9, so row 7 gets 5 and row 6 gets 4. Column 0 is then
                    // excluded from the clear.
                    sv.Cells[sv.RowCount - 2, 0].Text = (sv.RowCount - 4).ToString();//序号
                    sv.Cells[sv.RowCount - 3, 0].Text = (sv.RowCount - 5).ToString();//序号
                    for (int i = 1; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.RowCount - 2, i].Text = "";
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Same insert, height and clear as AddLineJmmxbXFSCPY for an active sheet tagged 223, with
        /// no total formula.
        /// </summary>
        private void AddLineJmmxbXQC()
        {
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 223)
                return;
            sv.AddRows(sv.RowCount - 2, 1);//当前活动sheet增加一行
            sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
            sv.Rows[sv.RowCount - 2].Height = 20;
            for (int i = 0; i < sv.ColumnCount; i++)
            {
                sv.Cells[sv.RowCount - 2, i].Text = "";
            }
        }
        /// <summary>
        /// Adds a numbered blank row at the very bottom of the sheet tagged 254.
        /// </summary>
        private void AddLine5JJJJ()
        {
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 254)
                {
                    SheetView sv = fpSpread1.Sheets[k];

                    // With 7 rows, a row is inserted at 6 and the old last row moves to 7. The
                    // copy fills row 6 from it, and row 7, now the last row, is emptied from
                    // column 1 on, so the blank row ends up at the bottom.
                    sv.AddRows(sv.RowCount - 1, 1);//当前活动sheet增加一行
                    sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
                    // Numbers equal the row index minus 4: in the 7-row case, row 7 gets 3 and row
                    // 6 gets 2.
                    sv.Cells[sv.RowCount - 1, 0].Text = (sv.RowCount - 5).ToString();
                    sv.Cells[sv.RowCount - 2, 0].Text = (sv.RowCount - 6).ToString();
                    for (int i = 1; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.RowCount - 1, i].Text = "";
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Same bottom insert as AddLine5JJJJ for the sheet tagged 255, but numbers equal the row
        /// index minus 3.
        /// </summary>
        private void AddLine6JJJJ()
        {
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 255)
                {
                    SheetView sv = fpSpread1.Sheets[k];

                    sv.AddRows(sv.RowCount - 1, 1);//当前活动sheet增加一行
                    sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
                    sv.Cells[sv.RowCount - 1, 0].Text = (sv.RowCount - 4).ToString();
                    sv.Cells[sv.RowCount - 2, 0].Text = (sv.RowCount - 5).ToString();
                    for (int i = 1; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.RowCount - 1, i].Text = "";
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Same steps as AddLineJmmxbXFSCPY, including the 10-row total in column J, for an active
        /// sheet tagged 256.
        /// </summary>
        private void AddLineJmmxbJJJJ()
        {
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 256)
                return;
            sv.AddRows(sv.RowCount - 2, 1);//当前活动sheet增加一行
            sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
            sv.Rows[sv.RowCount - 2].Height = 20;
            for (int i = 0; i < sv.ColumnCount; i++)
            {
                sv.Cells[sv.RowCount - 2, i].Text = "";
            }
            if (sv.RowCount == 10)
            {
                sv.Cells[sv.RowCount - 1, 9].Formula = "SUM(J8:J9)";
                sv.Cells[sv.RowCount - 1, 9].Note = sv.Cells[sv.RowCount - 1, 9].Formula;
            }
        }



        //summary:取葡萄酒所在的表格行下标
        private int GetPuTaoJiuIndex()
        {
            // Returns one past the row whose column 0 exactly equals the label, without trimming.
            // It searches the last sheet tagged 252, because the scan does not stop at the first
            // match. Without such a sheet, the new empty SheetView has no rows; without the label,
            // the result is 0 + 1 = 1.
            SheetView sv = new SheetView();
            for (int k = 0; k < this.fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 252)
                {
                    sv = fpSpread1.Sheets[k];
                }
            }
            int i = 0;
            string s = string.Empty;
            int PuTaoJiuIndex = 0;
            for (i = 0; i < sv.Rows.Count; i++)
            {
                if (sv.Cells[i, 0].Text == "葡萄酒（海关进口消费税专用缴款书）")
                {
                    PuTaoJiuIndex = i;
                    break;
                }
            }
            PuTaoJiuIndex += 1;
            return PuTaoJiuIndex;
        }
        //summary:啤酒添加一行
        public void AddLinePiJiu()
        {
            // Runs for every sheet tagged 252, because the loop has no break, and calls
            // GetPuTaoJiuIndex again at each use, so the positions move with the insert.
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 252)
                {
                    SheetView sv = fpSpread1.Sheets[k];

                    // If the label is at row 10, the first call returns 11 and the row goes in at
                    // 8. The label moves to 11, so later calls return 12. The copy goes from row 9
                    // (old row 8) into row 8, and the clear empties row 9 from column 1 on.
                    sv.AddRows(this.GetPuTaoJiuIndex() - 3, 1);//当前活动sheet增加一行
                    sv.CopyRange(this.GetPuTaoJiuIndex() - 3, 1, this.GetPuTaoJiuIndex() - 4, 1, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
                    for (int i = 1; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[this.GetPuTaoJiuIndex() - 3, i].Text = "";
                    }
                }
            }
        }
        //summary:葡萄酒添加一行
        public void AddLinePuTaoJiu()
        {
            // Adds a blank row above the last row of each sheet tagged 252, with the same copy and
            // clear from column 1 as AddLine01.
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 252)
                {
                    SheetView sv = fpSpread1.Sheets[k];

                    sv.AddRows(sv.Rows.Count - 2, 1);//当前活动sheet增加一行
                    sv.CopyRange(sv.Rows.Count - 2, 1, sv.Rows.Count - 3, 1, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
                    for (int i = 1; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.Rows.Count - 2, i].Text = "";
                    }
                }
            }
        }


        /// <summary>
        /// Adds a blank row to the sheet tagged 280 and rewrites the column E total.
        /// </summary>
        private void AddRows01XFSQT()
        {
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 280)
                {
                    SheetView sv = fpSpread1.Sheets[k];
                    // Anchoring at RowCount - 10 keeps the nine closing rows below the new one.
                    sv.AddRows(sv.RowCount - 10, 1);//当前活动sheet增加一行
                    sv.CopyRange(sv.RowCount - 10, 0, sv.RowCount - 11, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.RowCount - 10, i].Text = "";
                    }
                    // From 16 rows on, the first closing row (RowCount - 9) gets a column E total
                    // from row 6 down to the emptied row: at 16 rows that is row index 7 with
                    // SUM(E6:E7). At 15 rows or fewer, column E of the last row is set to E6
                    // instead.
                    if (sv.RowCount > 15)
                    {
                        // The column loop acts only at index 4, column E.
                        for (int j = 0; j < sv.ColumnCount; j++)
                        {
                            if (j == 4)
                                sv.Cells[sv.RowCount - 9, j].Formula = "SUM(E6:E" + (sv.RowCount - 9).ToString() + ")";
                        }
                    }
                    else
                    {
                        for (int j = 0; j < sv.ColumnCount; j++)
                        {
                            if (j == 4)
                                sv.Cells[sv.RowCount - 1, j].Formula = "E6";
                        }
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Adds a blank row above the last row of the sheet tagged 281 and rewrites the column H
        /// total.
        /// </summary>
        private void AddRows02XFSQT()
        {
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 281)
                {
                    SheetView sv = fpSpread1.Sheets[k];
                    sv.AddRows(sv.RowCount - 2, 1);//当前活动sheet增加一行
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.RowCount - 2, i].Text = "";
                    }
                    // Above 7 rows, the last row's column H sums from row 6 down to the row above
                    // it; at 8 rows that is SUM(H6:H7), covering indices 5 and 6. At 7 rows or
                    // fewer it is a plain reference to H6.
                    if (sv.RowCount > 7)
                    {
                        for (int j = 0; j < sv.ColumnCount; j++)
                        {
                            if (j == 7)
                                sv.Cells[sv.RowCount - 1, j].Formula = "SUM(H6:H" + (sv.RowCount - 1).ToString() + ")";
                        }
                    }
                    else
                    {
                        for (int j = 0; j < sv.ColumnCount; j++)
                        {
                            if (j ==7)
                                sv.Cells[sv.RowCount - 1, j].Formula = "H6";
                        }
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Adds a blank row above the last row of the sheet tagged 282 and rewrites three totals in
        /// the last row.
        /// </summary>
        private void AddRows03XFSQT()
        {
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 282)
                {
                    SheetView sv = fpSpread1.Sheets[k];
                    sv.AddRows(sv.RowCount - 2, 1);//当前活动sheet增加一行
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.RowCount - 2, i].Text = "";
                    }
                    // Above 8 rows, columns E, J and K of the last row each sum from row 7 down to
                    // the row above; at 9 rows that gives SUM(E7:E8). Otherwise each column refers
                    // to its row-7 cell alone.
                    if (sv.RowCount > 8)
                    {
                        for (int j = 0; j < sv.ColumnCount; j++)
                        {
                            // continue skips the remaining branch tests; columns other than 4, 9
                            // and 10 are not touched.
                            if (j == 4)
                            {
                                sv.Cells[sv.RowCount - 1, j].Formula = "SUM(E7:E" + (sv.RowCount - 1).ToString() + ")";
                                continue;
                            }
                            else if (j == 9)
                            {
                                sv.Cells[sv.RowCount - 1, 9].Formula = "SUM(J7:J" + (sv.RowCount - 1).ToString() + ")";
                                continue;
                            }
                            else if (j == 10)
                            {
                                sv.Cells[sv.RowCount - 1, j].Formula = "SUM(K7:K" + (sv.RowCount - 1).ToString() + ")";
                                continue;
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < sv.ColumnCount; j++)
                        {
                            if (j == 4)
                            {
                                sv.Cells[sv.RowCount - 1, j].Formula = "E7";
                                continue;
                            }
                            else if (j == 9)
                            {
                                sv.Cells[sv.RowCount - 1, 9].Formula = "J7";
                                continue;
                            }
                            else if (j == 10)
                            {
                                sv.Cells[sv.RowCount - 1, j].Formula = "K7";
                                continue;
                            }
                        }
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Adds an emptied row at the very bottom of the sheet tagged 283. The old last row moves
        /// down, is copied into the inserted row, and is then cleared across all columns.
        /// </summary>
        private void AddRows04XFSQT()
        {
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 283)
                {
                    SheetView sv = fpSpread1.Sheets[k];
                    sv.AddRows(sv.RowCount - 1, 1);//当前活动sheet增加一行
                    sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.RowCount - 1, i].Text = "";
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Same insert and column H total as AddRows02XFSQT, for the sheet tagged 284.
        /// </summary>
        private void AddRows05XFSQT()
        {
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 284)
                {
                    SheetView sv = fpSpread1.Sheets[k];
                    sv.AddRows(sv.RowCount - 2, 1);//当前活动sheet增加一行
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.RowCount - 2, i].Text = "";
                    }
                    if (sv.RowCount > 7)
                    {
                        for (int j = 0; j < sv.ColumnCount; j++)
                        {
                            if (j == 7)
                                sv.Cells[sv.RowCount - 1, j].Formula = "SUM(H6:H" + (sv.RowCount - 1).ToString() + ")";
                        }
                    }
                    else
                    {
                        for (int j = 0; j < sv.ColumnCount; j++)
                        {
                            if (j == 7)
                                sv.Cells[sv.RowCount - 1, j].Formula = "H6";
                        }
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Same steps as AddLineJmmxbXFSCPY, including the 10-row total in column J, for an active
        /// sheet tagged 285.
        /// </summary>
        private void AddLineJmmxbXFSQT()
        {
            fpSpread1.StopCellEditing();
            SheetView sv = this.fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 285)
                return;
            sv.AddRows(sv.RowCount - 2, 1);//当前活动sheet增加一行
            sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
            sv.Rows[sv.RowCount - 2].Height = 20;
            for (int i = 0; i < sv.ColumnCount; i++)
            {
                sv.Cells[sv.RowCount - 2, i].Text = "";
            }
            if (sv.RowCount == 10)
            {
                sv.Cells[sv.RowCount - 1, 9].Formula = "SUM(J8:J9)";
                sv.Cells[sv.RowCount - 1, 9].Note = sv.Cells[sv.RowCount - 1, 9].Formula;
            }
        }
        /// <summary>
        /// Same steps as AddLineJmmxbXFSCPY, including the 10-row total in column J, for an active
        /// sheet tagged 263.
        /// </summary>
        private void AddLineJmmxbXFSDC()
        {
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 263)
                return;
            sv.AddRows(sv.RowCount - 2, 1);//当前活动sheet增加一行
            sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
            sv.Rows[sv.RowCount - 2].Height = 20;
            for (int i = 0; i < sv.ColumnCount; i++)
            {
                sv.Cells[sv.RowCount - 2, i].Text = "";
            }
            if (sv.RowCount == 10)
            {
                sv.Cells[sv.RowCount - 1, 9].Formula = "SUM(J8:J9)";
                sv.Cells[sv.RowCount - 1, 9].Note = sv.Cells[sv.RowCount - 1, 9].Formula;
            }
        }
        /// <summary>
        /// Runs only on an active sheet tagged 263 and performs the same steps as
        /// AddLineJmmxbXFSDC.
        /// </summary>
        private void AddLineJmmxbXFSTL()
        {
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 263)
                return;
            sv.AddRows(sv.RowCount - 2, 1);//当前活动sheet增加一行
            sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
            sv.Rows[sv.RowCount - 2].Height = 20;
            for (int i = 0; i < sv.ColumnCount; i++)
            {
                sv.Cells[sv.RowCount - 2, i].Text = "";
            }
            if (sv.RowCount == 10)
            {
                sv.Cells[sv.RowCount - 1, 9].Formula = "SUM(J8:J9)";
                sv.Cells[sv.RowCount - 1, 9].Note = sv.Cells[sv.RowCount - 1, 9].Formula;
            }
        }
        /// <summary>
        /// Adds a blank row above the last row of the sheet tagged 311.
        /// </summary>
        private void AddLineWHSY()
        {
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 311)
                {
                    SheetView sv = fpSpread1.Sheets[k];
                    sv.AddRows(sv.RowCount - 2, 1);//当前活动sheet增加一行
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);//复制上一行--sheet sheetIndex <行index sheetIndex>列index sheetIndex 复制行数量 复制的列数量 是否操作扩展列
                    // Only columns 0 to 5 are cleared, so any columns past index 5 in the emptied
                    // row keep their original values.
                    for (int i = 0; i <= 5; i++)
                    {
                        sv.Cells[sv.RowCount - 2, i].Text = "";
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Adds a blank row just above the row found by GetZycpyssxxbLJRowStartLJ on an active
        /// sheet tagged 803.
        /// </summary>
        private void AddLineBY()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int iRow = sv.RowCount;
            int i = GetZycpyssxxbLJRowStartLJ();
            if ((int)sv.Tag == 803)
            {
                // If 累计 is at row 8, the insert goes in at 7 and old row 7 moves to 8. Row 8 is
                // copied into row 7 and then emptied, and 累计 moves down to 9.
                sv.AddRows(i - 1, 1);//当前活动sheet增加一行
                sv.CopyRange(i, 0, i - 1, 0, 1, sv.ColumnCount, false);

                for (int k = 0; k < sv.ColumnCount; k++)
                {
                    sv.Cells[i, k].Text = "";
                }
            }


        }
        /// <summary>
        /// Adds an emptied row at the very bottom of an active sheet tagged 803, in the same way as
        /// AddRows04XFSQT.
        /// </summary>
        private void AddLineLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int iRow = sv.RowCount;
            int i = GetZycpyssxxbLJRowStartLJ();
            if ((int)sv.Tag == 803)
            {
                sv.AddRows(sv.RowCount - 1, 1);//当前活动sheet增加一行
                sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);

                for (int k = 0; k < sv.ColumnCount; k++)
                {
                    sv.Cells[sv.RowCount - 1, k].Text = "";
                }
            }


        }
        /// <summary>
        /// Returns the first row whose trimmed column 2 text is 累计 on an active sheet tagged 803.
        /// It returns 0 for any other sheet and 8 when no row matches.
        /// </summary>
        private int GetZycpyssxxbLJRowStartLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != 803)
                return 0;

            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 2].Text.Trim() == "累计")
                    return i;
            }
            return 8;

        }
        /// <summary>
        /// Adds an emptied row at the bottom of an active sheet tagged 806.
        /// </summary>
        private void tsbAddLine_ZDSY_SHResult()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 806)
            {
                // iRow is the count before inserting, so after AddRows(iRow - 1) the moved last
                // row sits at iRow. It is copied into the inserted row iRow - 1 and then emptied.
                int iRow = sv.RowCount;
                sv.AddRows(iRow - 1, 1);//当前活动sheet增加一行
                sv.CopyRange(iRow, 0, iRow - 1, 0, 1, sv.ColumnCount, false);//复制上一行

                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    sv.Cells[iRow, i].Text = "";
                }
            }
        }

        /// <summary>
        /// Returns the first row whose trimmed column 0 text is 合计 on an active sheet tagged 1501.
        /// It returns 0 for any other sheet and 7 when no row matches.
        /// </summary>
        private int GetWtdzBgbIndex()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != 1501)
                return 0;

            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == @"合计")
                    return i;
            }
            return 7;

        }
        /// <summary>
        /// On an active sheet tagged 1501, anchoring at RowCount - 8 puts the blank row above the
        /// last seven rows.
        /// </summary>
        private void tsbAddLine_OD_WTDZSK_BGB()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 1501)
            {
                int iRow = sv.RowCount;
                sv.AddRows(sv.RowCount - 8, 1);//当前活动sheet增加一行
                sv.CopyRange(sv.RowCount - 8, 0, sv.RowCount - 9, 0, 1, sv.ColumnCount, false);

                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    sv.Cells[sv.RowCount - 8, i].Text = "";
                }
            }
        }

        /// <summary>
        /// On an active sheet tagged 1502, anchoring at RowCount - 3 puts the blank row above the
        /// last two rows.
        /// </summary>
        private void tsbAddLine_OD_WTDZSK_MXBGB()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 1502)
            {
                int iRow = sv.RowCount;
                sv.AddRows(sv.RowCount - 3, 1);//当前活动sheet增加一行
                sv.CopyRange(sv.RowCount - 3, 0, sv.RowCount - 4, 0, 1, sv.ColumnCount, false);

                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    sv.Cells[sv.RowCount - 3, i].Text = "";
                }
            }
        }




        /// <summary>
        /// 切换sheet事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_ActiveSheetChanged(object sender, System.EventArgs e)
        {
            // Loads the newly shown sheet only when bIsClickSheet has been set by a tab click or
            // by tsbSelect_Click; any other activation returns at once.
            try
            {

                if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
                {
                    return;
                }
                SheetView sv = this.fpSpread1.ActiveSheet;

                // The flag is cleared before loading, so any further activation raised during the
                // load returns early instead of loading again.
                bIsClickSheet = false;
                // The form file list is read only when it is missing or empty.
                if (pubXMLFileLst == null || pubXMLFileLst.Count == 0)
                {
                    LoadOD_XMLFileInfo();
                }
                FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
                // Load_SB_Data receives the sheet's Tag. A Tag that is not an int throws here, and
                // the catch below logs it.
                Load_SB_Data((int)sv.Tag);

                // The spread and the selected tax-kind text are then passed to WangQiLocked.
                FpSOperater.WangQiLocked(this.fpSpread1, this.cmbShuizhong.Text);

                //当前表单号
                if (this.fpSpread1.ActiveSheet.Tag != null)
                {
                    // activeSheetBDH records the active sheet's Tag whenever that Tag is not null.
                    activeSheetBDH = (int)this.fpSpread1.ActiveSheet.Tag;
                }
            }
            catch (System.Exception ex)
            {
                // Errors are logged and not rethrown, so a failed load leaves the sheet as it was.
                Common.Utility.Log.Error(ex);
            }
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // Acts only while bIsClickSheet is set and a sheet is active.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
                return;

            // 为了在切换工作簿时，可以选中当前工作簿的第一个单元格；
            // 在切换工作簿时，会触发spread控件的change事件
            SheetView sv = this.fpSpread1.ActiveSheet;
            // Every cell of the active sheet is made unfocusable and painted grey (238, 238, 238).
            // Editing is stopped and the active cell is reset to 0,0 once per cell, so the work
            // grows with rows times columns.
            for (int i = 0; i < this.fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    this.fpSpread1.StopCellEditing();
                    this.fpSpread1.ActiveSheet.SetActiveCell(0, 0);
                    this.fpSpread1.ActiveSheet.Cells[i, j].CanFocus = false;
                    this.fpSpread1.ActiveSheet.Cells[i, j].BackColor = Color.FromArgb(238, 238, 238);
                }
            }
        }
        /// <summary>
        /// 切换sheet事件,不触发主表数据的读取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Only raises the flag; fpSpread1_Change and fpSpread1_ActiveSheetChanged read it, and
            // the latter clears it.
            this.bIsClickSheet = true;
        }


        /// <summary>
        /// 税种选中改变
        /// </summary>
        private void cmbShuizhong_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #region IMessageFilter 成员
        /// <summary>
        /// 屏蔽滚轮
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public bool PreFilterMessage(ref Message m)
        {
            // When the form is registered as an application message filter, returning true
            // discards mouse-wheel messages before any control handles them; every other message
            // passes through.
            if (m.Msg == 0x020A) // WM_MOUSEWHEEL
            {
                // trap scroll wheel otherwise we get unwanted totals. Wheel scrolling is disabled for the current Sheet anyway
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        /// <summary>
        /// 清空当前工作簿中，所有的填报信息
        /// </summary>
        private void ClearData()
        {
            // Only unlocked cells are blanked, so locked cells keep their text.
            for (int i = 0; i < this.fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (!this.fpSpread1.ActiveSheet.Cells[i, j].Locked)// 非锁定状态的单元格
                    {
                        this.fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                    }
                }
            }

            //清空所有单元格值后，初始化时当前单元格会跑偏到下一行，这里移动一次再移回来
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            // Moving back by the same one row and one column returns to the cell that was active
            // before.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }



        //选择往期申报表
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // Needs an active sheet and a non-blank tax kind; Check_Data runs before the dialog
            // opens.
            if (this.fpSpread1.ActiveSheet == null || this.cmbShuizhong.Text.Trim() == "")
            {
                return;
            }
            Check_Data();
            List<OD_XMLFileInfoEx> bgbList = new List<OD_XMLFileInfoEx>();
            // The period key is the GetShuiQi value, an asterisk, the GetShuiQi_XZ value and the
            // _WQSJ suffix. It goes both to the constructor and to wangqiSSSQ.
            string sSSSQ = GetShuiQi()+"*"+GetShuiQi_XZ()+"_WQSJ";
            frmOD_BB_SelEx fbs = new frmOD_BB_SelEx(sSSSQ);

            fbs.isWangqishuju = true;
            fbs.wangqiSSSQ = sSSSQ;
            // The list is cleared and reloaded before the dialog gets it. The first entry's UISZDM
            // sets the dialog's tax code, so the reload must return at least one entry.
            pubXMLFileLst.Clear();
            LoadOD_XMLFileInfo();
            if (pubXMLFileLst != null)
            {
                fbs.pubXMLFileInfoLst = pubXMLFileLst;
            }
            fbs.pubOD_SB_UISZDM = (EnumOD_SB_UISZDM)(pubXMLFileLst[0].OD_BB_BXX.UISZDM);
            if (fbs.ShowDialog() == DialogResult.OK)//申报tab档，显示报表选择框
            {
                IList<OD_XMLFileInfoEx> lst = fbs.pubXMLFileInfoLst;
                // Visible dialog entries that share a BJC with an entry in the reloaded list are
                // collected into bgbList; the sheets are then rebuilt from the dialog's list as
                // returned.
                for (int i = 0; i < lst.Count; i++)
                {
                    if (!lst[i].IsVisible)
                        continue;
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == lst[i].OD_BB_BXX.BJC)
                        {
                            if (pubXMLFileLst[i].IsVisible)
                            {
                                // 需要保留的可见表单不再重复加入
                                continue;
                            }
                            bgbList.Add(lst[i]);
                            break;
                        }
                    }
                }
                pubXMLFileLst = lst;

                // After the sheets are rebuilt, the flag is set and the activation handler is
                // called directly, so the active sheet loads its data just as it would after a tab
                // click.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
                bIsClickSheet = true;
                this.fpSpread1_ActiveSheetChanged(null, null);
            }

        }

        //申报打印
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Printing is skipped when no sheet is active.
            if (this.fpSpread1.ActiveSheet != null)
            {
                FpSOperater.PrintFPActiveSheet(this.fpSpread1);
            }
        }



    }
}
