/*
 * Handles the add-row toolbar action for a multi-sheet spreadsheet form, where each sheet is
 * identified by the integer boxed in its Tag. The click handler commits any pending cell edit and
 * dispatches on the active sheet's Tag to a sheet-specific routine. That routine inserts one row
 * ahead of the sheet's trailing rows, fills it from a template or neighbouring row, blanks its
 * input cells and, where the sheet has totals, rewrites the SUM ranges so they reach the new row.
 * SetHc and AddLineFormula then renumber rows and rebuild per-row formulas for tags 126 to 129.
 * For tag 119 the summed columns are recomputed.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 在线申报纳税人基础数据采集-增值税一般纳税人纳税申报表
    /// </summary>
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 初始化数据（新行）

        /// <summary>
        /// Rewrites the bottom-row expressions in columns J, K and L (indices 9 to 11) of the
        /// active sheet, only when its Tag is 109; nothing is inserted here.
        /// </summary>
        private void tsbAddLine_9Formula()
        {
            FarPoint.Win.Spread.SheetView pSheetView = fpSpread1.ActiveSheet;
            if ((Int32)pSheetView.Tag == 109)
            {
                // When tsbFormula is checked, the expression goes into both Formula and Note;
                // otherwise Formula is cleared and only Note keeps the expression text, so the
                // cell shows no computed value.
                if (tsbFormula.Checked)
                {
                    // At seven rows or fewer only one data row exists, at index 5, so the total
                    // simply mirrors A1 row 6.
                    if (pSheetView.RowCount <= 7)
                    {
                        for (int j = 0; j < pSheetView.ColumnCount; j++)
                        {
                            if (j == 9)
                            {
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Formula = "J6";
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Note = "J6";
                            }
                            else if (j == 10)
                            {
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Formula = "K6";
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Note = "K6";
                            }
                            else if (j == 11)
                            {
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Formula = "L6";
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Note = "L6";
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < pSheetView.ColumnCount; j++)
                        {
                            if (j == 9)
                            {
                                // A1 rows are one-based, so RowCount - 1 names the last data row.
                                // For example, with 9 rows the bottom row at index 8 gets
                                // SUM(J6:J8), which covers indices 5 to 7.
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Formula = "SUM(J6:J" + (pSheetView.RowCount - 1).ToString() + ")";
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Note = "SUM(J6:J" + (pSheetView.RowCount - 1).ToString() + ")";
                            }
                            else if (j == 10)
                            {
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Formula = "SUM(K6:K" + (pSheetView.RowCount - 1).ToString() + ")";
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Note = "SUM(K6:K" + (pSheetView.RowCount - 1).ToString() + ")";
                            }
                            else if (j == 11)
                            {
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Formula = "SUM(L6:L" + (pSheetView.RowCount - 1).ToString() + ")";
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Note = "SUM(L6:L" + (pSheetView.RowCount - 1).ToString() + ")";
                            }
                        }
                    }
                }
                else
                {
                    // Same row-count split as the checked branch, but only the Note is written.
                    if (pSheetView.RowCount <= 7)
                    {
                        for (int j = 0; j < pSheetView.ColumnCount; j++)
                        {
                            if (j == 9)
                            {
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Formula = "";
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Note = "J6";
                            }
                            else if (j == 10)
                            {
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Formula = "";
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Note = "K6";
                            }
                            else if (j == 11)
                            {
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Formula = "";
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Note = "L6";
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < pSheetView.ColumnCount; j++)
                        {
                            if (j == 9)
                            {
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Formula = "";
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Note = "SUM(J6:J" + (pSheetView.RowCount - 1).ToString() + ")";
                            }
                            else if (j == 10)
                            {
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Formula = "";
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Note = "SUM(K6:K" + (pSheetView.RowCount - 1).ToString() + ")";
                            }
                            else if (j == 11)
                            {
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Formula = "";
                                pSheetView.Cells[pSheetView.RowCount - 1, j].Note = "SUM(L6:L" + (pSheetView.RowCount - 1).ToString() + ")";
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a row to every sheet tagged 118, not just the active one, so it also works when
        /// another sheet is showing.
        /// </summary>
        private void tsbAddLine_Hznsqyfpb()
        {
            for (var i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((Int32)(fpSpread1.Sheets[i].Tag) == 118)
                {
                    FarPoint.Win.Spread.SheetView pSheetView = fpSpread1.Sheets[i];
                    // Inserts before the last two rows. After this the new row sits at RowCount -
                    // 3 and the totals row at RowCount - 2.
                    pSheetView.AddRows(pSheetView.RowCount - 2, 1);
                    // Fills the new row from template row 7 for columns 1 onward, then blanks the
                    // copied text; column 0 is left as inserted.
                    pSheetView.CopyRange(7, 1, pSheetView.RowCount - 3, 1, 1, pSheetView.ColumnCount - 1, false);
                    for (var j = 1; j < pSheetView.ColumnCount; j++)
                    {
                        pSheetView.Cells[pSheetView.RowCount - 3, j].Text = "";
                    }
                    // The totals start at A1 row 8 (index 7) and end at the new row. For example,
                    // 12 rows grow to 13, the new row is index 10, and the totals row at index 11
                    // gets SUM(E8:E11).
                    pSheetView.Cells[pSheetView.RowCount - 2, 4].Formula = "SUM(E8:E" + (pSheetView.RowCount - 2).ToString() + ")";
                    pSheetView.Cells[pSheetView.RowCount - 2, 5].Formula = "SUM(F8:F" + (pSheetView.RowCount - 2).ToString() + ")";
                    pSheetView.Cells[pSheetView.RowCount - 2, 6].Formula = "SUM(G8:G" + (pSheetView.RowCount - 2).ToString() + ")";
                    pSheetView.Cells[pSheetView.RowCount - 2, 7].Formula = "SUM(H8:H" + (pSheetView.RowCount - 2).ToString() + ")";
                    pSheetView.Cells[pSheetView.RowCount - 2, 12].Formula = "SUM(M8:M" + (pSheetView.RowCount - 2).ToString() + ")";
                    pSheetView.Cells[pSheetView.RowCount - 2, 13].Formula = "SUM(N8:N" + (pSheetView.RowCount - 2).ToString() + ")";
                    pSheetView.Cells[pSheetView.RowCount - 2, 14].Formula = "SUM(O8:O" + (pSheetView.RowCount - 2).ToString() + ")";
                    pSheetView.Cells[pSheetView.RowCount - 2, 15].Formula = "SUM(P8:P" + (pSheetView.RowCount - 2).ToString() + ")";
                }
            }
        }

        #region 添加新行
        //新增行-笛笑表二
        private void tableDX2()
        {
            // The active sheet is only an initial value; the loop below replaces it with each
            // sheet tagged 7004.
            FarPoint.Win.Spread.SheetView pSheetView = fpSpread1.ActiveSheet;

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((Int32)(fpSpread1.Sheets[i].Tag) == 7004)
                {
                    pSheetView = fpSpread1.Sheets[i];
                    // Inserts above the last two rows, then fills the new row at RowCount - 3 from
                    // template row 16 across all columns.
                    pSheetView.AddRows(pSheetView.RowCount - 2, 1);
                    pSheetView.CopyRange(16, 0, pSheetView.RowCount - 3, 0, 1, pSheetView.ColumnCount, false);
                    int m = int.Parse(pSheetView.Cells[pSheetView.RowCount - 3, 0].Text);
                    // Row numbers count from index 16 as 1. For example, 20 rows grow to 21, the
                    // new row is index 18 and is numbered 3.
                    pSheetView.Cells[pSheetView.RowCount - 3, 0].Text = (pSheetView.RowCount - 18).ToString();
                    pSheetView.Cells[pSheetView.RowCount - 3, 1].Text = "";
                    pSheetView.Cells[pSheetView.RowCount - 3, 3].Text = "";
                    pSheetView.Cells[pSheetView.RowCount - 3, 4].Text = "";
                    pSheetView.Cells[pSheetView.RowCount - 3, 6].Text = "";
                    pSheetView.Cells[pSheetView.RowCount - 3, 7].Text = "";
                    pSheetView.Cells[pSheetView.RowCount - 3, 8].Text = "";
                    // The totals row at RowCount - 2 sums from A1 row 17 (index 16) through the
                    // new row for columns D, E and G.
                    pSheetView.Cells[pSheetView.RowCount - 2, 3].Formula = "SUM(D17:D" + (pSheetView.RowCount - 2).ToString() + ")";
                    pSheetView.Cells[pSheetView.RowCount - 2, 4].Formula = "SUM(E17:E" + (pSheetView.RowCount - 2).ToString() + ")";
                    pSheetView.Cells[pSheetView.RowCount - 2, 6].Formula = "SUM(G17:G" + (pSheetView.RowCount - 2).ToString() + ")";
                }
            }
        }
        //新增行-汇算表一、二
        private void tableHK()
        {
            // Handles every sheet tagged 7005; the active sheet is overwritten inside the loop.
            FarPoint.Win.Spread.SheetView pSheetView = fpSpread1.ActiveSheet;

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((Int32)(fpSpread1.Sheets[i].Tag) == 7005)
                {
                    pSheetView = fpSpread1.Sheets[i];
                    int rowCount = pSheetView.RowCount;
                    // Inserts just above the last row, copies template row 10 into the new row at
                    // RowCount - 2, and clears columns 0 to 4. No totals are maintained on this
                    // sheet.
                    pSheetView.AddRows(pSheetView.RowCount - 1, 1);
                    pSheetView.CopyRange(10, 0, pSheetView.RowCount - 2, 0, 1, pSheetView.ColumnCount, false);
                    pSheetView.Cells[pSheetView.RowCount - 2, 0].Text = "";
                    pSheetView.Cells[pSheetView.RowCount - 2, 1].Text = "";
                    pSheetView.Cells[pSheetView.RowCount - 2, 2].Text = "";
                    pSheetView.Cells[pSheetView.RowCount - 2, 3].Text = "";
                    pSheetView.Cells[pSheetView.RowCount - 2, 4].Text = "";
                }
            }
        }

        //新增行-同联企业分配表
        private void tableTL()
        {
            // Same mechanics as tableHK, applied to sheets tagged 7007: insert above the last row,
            // copy template row 10, blank columns 0 to 4.
            FarPoint.Win.Spread.SheetView pSheetView = fpSpread1.ActiveSheet;

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((Int32)(fpSpread1.Sheets[i].Tag) == 7007)
                {
                    pSheetView = fpSpread1.Sheets[i];
                    int rowCount = pSheetView.RowCount;
                    pSheetView.AddRows(pSheetView.RowCount - 1, 1);
                    pSheetView.CopyRange(10, 0, pSheetView.RowCount - 2, 0, 1, pSheetView.ColumnCount, false);
                    pSheetView.Cells[pSheetView.RowCount - 2, 0].Text = "";
                    pSheetView.Cells[pSheetView.RowCount - 2, 1].Text = "";
                    pSheetView.Cells[pSheetView.RowCount - 2, 2].Text = "";
                    pSheetView.Cells[pSheetView.RowCount - 2, 3].Text = "";
                    pSheetView.Cells[pSheetView.RowCount - 2, 4].Text = "";
                }
            }
        }
        //新增行-延期缴纳税款申报核准表
        private void tableYZ()
        {
            // For each sheet tagged 7008, inserts above the last two rows and fills the new row
            // from template row 18.
            FarPoint.Win.Spread.SheetView pSheetView = fpSpread1.ActiveSheet;

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((Int32)(fpSpread1.Sheets[i].Tag) == 7008)
                {
                    pSheetView = fpSpread1.Sheets[i];
                    int rowCount = pSheetView.RowCount;
                    pSheetView.AddRows(pSheetView.RowCount - 2, 1);
                    pSheetView.CopyRange(18, 0, pSheetView.RowCount - 3, 0, 1, pSheetView.ColumnCount, false);
                    // Numbering starts at index 18 as 1. For example, 22 rows grow to 23, the new
                    // row is index 20 and is numbered 3.
                    pSheetView.Cells[pSheetView.RowCount - 3, 0].Text = (pSheetView.RowCount - 20).ToString();
                    pSheetView.Cells[pSheetView.RowCount - 3, 1].Text = "";
                    pSheetView.Cells[pSheetView.RowCount - 3, 3].Text = "";
                    pSheetView.Cells[pSheetView.RowCount - 3, 5].Text = "";
                    pSheetView.Cells[pSheetView.RowCount - 3, 7].Text = "";
                    // The totals in columns D and F run from A1 row 19 (index 18) down to the new
                    // row at A1 row RowCount - 2.
                    pSheetView.Cells[pSheetView.RowCount - 2, 3].Formula = "SUM(D19:D" + (pSheetView.RowCount - 2).ToString() + ")";
                    pSheetView.Cells[pSheetView.RowCount - 2, 5].Formula = "SUM(F19:F" + (pSheetView.RowCount - 2).ToString() + ")";
                }
            }
        }
        //新增行--航道养护-表2
        private void tsbAddLine_Hdkcsbbfj2()
        {
            FarPoint.Win.Spread.SheetView pSheetView = fpSpread1.ActiveSheet;

            // Acts only when the active sheet's Tag is 126; the dispatcher in tsbAddLine_Click
            // also checks this before calling.
            if ((Int32)pSheetView.Tag == 126)
            {               
                int rowCount = pSheetView.RowCount;
                // Inserting at RowCount - 2 pushes the last data row down one. That row's contents
                // are copied up into the inserted row and the pushed-down row is then blanked, so
                // the empty row ends up just above the totals row. For example, 7 rows (data at 5,
                // total at 6) become 8, with data at 5, a blank row at 6 and the total at 7.
                pSheetView.AddRows(pSheetView.RowCount - 2, 1);
                pSheetView.CopyRange(pSheetView.RowCount - 2, 0, pSheetView.RowCount - 3, 0, 1, pSheetView.ColumnCount, false);
                for (int j = 0; j < pSheetView.ColumnCount; j++)
                {   
                    pSheetView.Cells[pSheetView.RowCount - 2, j].Text = "";
                }

                // Rebuilds the per-row and total formulas for the new row count; tsbAddLine_Click
                // calls AddLineFormula again afterwards.
                AddLineFormula();
                foreach (OD_XMLFileInfoEx f in pubXMLFileLst)
                {
                    // Only XML file entries whose BDH equals this sheet's Tag are passed to
                    // CacheFPSFormula, and only while tsbFormula is checked.
                    if (f.OD_BB_BXX.BDH == (Int32)pSheetView.Tag && tsbFormula.Checked)
                    {
                        FpSOperater.CacheFPSFormula(pSheetView, f);
                    }
                }
            }
        }
        //新增行--航道养护-表3
        private void tsbAddLine_Hdkcsbbfj3()
        {
            // Uses the same insert, copy-down and blank steps as the tag 126 routine, without a
            // Tag check or any formula handling; the caller restricts it to Tag 127.
            FarPoint.Win.Spread.SheetView pSheetView = fpSpread1.ActiveSheet;
                
            int rowCount = pSheetView.RowCount;
            pSheetView.AddRows(pSheetView.RowCount - 2, 1);
            pSheetView.CopyRange(pSheetView.RowCount - 2, 0, pSheetView.RowCount - 3, 0, 1, pSheetView.ColumnCount, false);
            for (int j = 0; j < pSheetView.ColumnCount; j++)
            {
                pSheetView.Cells[pSheetView.RowCount - 2, j].Text = "";
            }
         }
        //新增行--航道养护-表4
        private void tsbAddLine_Hdkcsbbfj4()
        {
            // Same insert, copy-down and blank sequence, dispatched for Tag 128; formulas are
            // rebuilt later by tsbAddLine_Click.
            FarPoint.Win.Spread.SheetView pSheetView = fpSpread1.ActiveSheet;
         
            int rowCount = pSheetView.RowCount;
            pSheetView.AddRows(pSheetView.RowCount - 2, 1);
            pSheetView.CopyRange(pSheetView.RowCount - 2, 0, pSheetView.RowCount - 3, 0, 1, pSheetView.ColumnCount, false);
            for (int j = 0; j < pSheetView.ColumnCount; j++)
            {
                pSheetView.Cells[pSheetView.RowCount - 2, j].Text = "";
            }
        }
        //新增行--航道养护-表5
        private void tsbAddLine_Hdkcsbbfj5() 
        {
            // Same insert, copy-down and blank sequence, dispatched for Tag 129.
            FarPoint.Win.Spread.SheetView pSheetView = fpSpread1.ActiveSheet;
                
            int rowCount = pSheetView.RowCount;
            pSheetView.AddRows(pSheetView.RowCount - 2, 1);
            pSheetView.CopyRange(pSheetView.RowCount - 2, 0, pSheetView.RowCount - 3, 0, 1, pSheetView.ColumnCount, false);
            for (int j = 0; j < pSheetView.ColumnCount; j++)
            {                    
                pSheetView.Cells[pSheetView.RowCount - 2, j].Text = "";
            }
        }


        /// <summary>
        /// Writes the per-row formulas and the bottom total for sheets tagged 126 to 129. The data
        /// rows run from a fixed first row to RowCount - 2, and the last row holds the total. Other
        /// tags are left untouched.
        /// </summary>
        private void AddLineFormula()
        {
            FarPoint.Win.Spread.SheetView pSheetView = fpSpread1.ActiveSheet;
            Int32 nBDH = 0;
            int rowCount = 0;
            if ((Int32)pSheetView.Tag == 126)
            {
                nBDH = 126;
                rowCount = pSheetView.RowCount;
                // Seven rows means a single data row at index 5 (A1 row 6), so the total mirrors
                // L6 instead of summing. IFERROR returns 0 when E6 + G6 is zero.
                if (rowCount == 7)
                {
                    pSheetView.Cells[5, 8].Formula = "IFERROR(ROUND((E6 *F6 + G6*H6)/(E6+G6),2),0)";
                    pSheetView.Cells[5, 11].Formula = "ROUND((J6 *D6 * I6*K6)/(1+K6),2)";
                    pSheetView.Cells[6, 11].Formula = "L6";
                }
                else
                {

                    // j runs from 1 to RowCount - 6, which maps to indices j + 4 and A1 rows j +
                    // 5. For example, with 9 rows it writes indices 5 to 7 (A1 rows 6 to 8), and
                    // the total at index 8 becomes SUM(L6:L8).
                    for (int j = 1; j < pSheetView.RowCount - 5; j++)
                    {
                        pSheetView.Cells[j + 4, 8].Formula = "IFERROR(ROUND((E" + (j + 5).ToString() + "*F" + (j + 5).ToString() + "+G" + (j + 5).ToString() + "*H" + (j + 5).ToString() + ")/(E" + (j + 5).ToString() + "+G" + (j + 5).ToString() + "),2),0)";
                        pSheetView.Cells[j + 4, 11].Formula = "ROUND((J" + (j + 5).ToString() + "*D" + (j + 5).ToString() + "*I" + (j + 5).ToString() + "*K" + (j + 5).ToString() + ")/(1+K" + (j + 5).ToString() + "),2)";
                        pSheetView.Cells[rowCount - 1, 11].Formula = "SUM(L6" + ":L" + (rowCount - 1).ToString() + ")";
                    }
                }
            }
            else if ((Int32)pSheetView.Tag == 127)
            {
                nBDH = 127;
                rowCount = pSheetView.RowCount;
                // This sheet has one fewer header row: data starts at index 4 (A1 row 5), so six
                // rows mean a single data row.
                if (rowCount == 6)
                {
                    pSheetView.Cells[4, 5].Formula = "ROUND((C5*D5*E5)/(1+C5),2)";
                    pSheetView.Cells[5, 5].Formula = "F5";
                }
                else
                {
                    // j runs from 1 to RowCount - 5, covering indices 4 to RowCount - 2. For
                    // example, 8 rows give indices 4 to 6 and a total of SUM(F5:F7) at index 7.
                    for (int j = 1; j < pSheetView.RowCount - 4; j++)
                    {
                        pSheetView.Cells[j + 3, 5].Formula = "ROUND((C" + (j + 4).ToString() + "*D" + (j + 4).ToString() + "*E" + (j + 4).ToString() + ")/(1+C" + (j + 4).ToString() + "),2)";
                        pSheetView.Cells[rowCount - 1, 5].Formula = "SUM(F5" + ":F" + (rowCount - 1).ToString() + ")";
                    }
                }
            }
            else if ((Int32)pSheetView.Tag == 128)
            {
                nBDH = 128;
                rowCount = pSheetView.RowCount;
                if (rowCount == 7)
                {
                    // The first data row is index 5. Column F divides D by E, and column M uses F
                    // in 1 - F6. Each is wrapped in IFERROR so that a zero divisor yields 0.
                    pSheetView.Cells[5, 5].Formula = "IFERROR(ROUND(D6/E6 ,2),0)";
                    pSheetView.Cells[5, 10].Formula = "IFERROR(ROUND((G6*H6+I6*J6)/(G6+I6),2),0)";
                    pSheetView.Cells[5, 12].Formula = "IFERROR(ROUND(C6/(1-F6)*K6*L6/(1+L6),2),0)";
                    pSheetView.Cells[6, 12].Formula = "M6";
                }
                else
                {
                    for (int j = 1; j < pSheetView.RowCount - 5; j++)
                    {
                        // Same row mapping as Tag 126, with columns F, K and M built per row and
                        // the total placed in column M of the last row.
                        pSheetView.Cells[j + 4, 5].Formula = "IFERROR(ROUND(D" + (j + 5).ToString() + "/E" + (j + 5).ToString() + ",2),0)";
                        pSheetView.Cells[j + 4, 10].Formula = "IFERROR(ROUND((G" + (j + 5).ToString() + "*H" + (j + 5).ToString() + "+I" + (j + 5).ToString() + "*J" + (j + 5).ToString() + ")/(G" + (j + 5).ToString() + "+I" + (j + 5).ToString() + "),2),0)";
                        pSheetView.Cells[j + 4, 12].Formula = "IFERROR(ROUND(C" + (j + 5).ToString() + "/(1-F" + (j + 5).ToString() + ")*K" + (j + 5).ToString() + "*L" + (j + 5).ToString() + "/(1+L" + (j + 5).ToString() + "),2),0)";
                        pSheetView.Cells[rowCount - 1, 12].Formula = "SUM(M6" + ":M" + (rowCount - 1).ToString() + ")";
                    }
                }
            }
            else if ((Int32)pSheetView.Tag == 129)
            {
                nBDH = 129;
                rowCount = pSheetView.RowCount;
                if (rowCount == 7)
                {
                    pSheetView.Cells[5, 8].Formula = "IFERROR(ROUND((E6*F6+G6*H6)/(E6+G6),2),0)";
                    pSheetView.Cells[5, 10].Formula = "ROUND((D6*I6*J6)/(1+J6),2)";
                    pSheetView.Cells[6, 10].Formula = "K6";
                }
                else
                {
                    for (int j = 1; j < pSheetView.RowCount - 5; j++)
                    {
                        pSheetView.Cells[j + 4, 8].Formula = "IFERROR(ROUND((E" + (j + 5).ToString() + "*F" + (j + 5).ToString() + "+G" + (j + 5).ToString() + "*H" + (j + 5).ToString() + ")/(E" + (j + 5).ToString() + "+G" + (j + 5).ToString() + "),2),0)";
                        pSheetView.Cells[j + 4, 10].Formula = "ROUND((D" + (j + 5).ToString() + "*I" + (j + 5).ToString() + "*J" + (j + 5).ToString() + ")/(1+J" + (j + 5).ToString() + "),2)";
                        pSheetView.Cells[rowCount - 1, 10].Formula = "SUM(K6" + ":K" + (rowCount - 1).ToString() + ")";
                    }
                }
            }
        }
        /// <summary>
        /// Renumbers column 0 of the data rows from 1 for Tags 126 to 129, so that the numbering
        /// stays sequential after insert-and-shift. Other tags are left unchanged.
        /// </summary>
        private void SetHc()
        {
            FarPoint.Win.Spread.SheetView pSheetView = fpSpread1.ActiveSheet;
            Int32 nBDH = 0;
            int rowCount = 0;
            if ((Int32)pSheetView.Tag == 126)
            {
                nBDH = 126;
                rowCount = pSheetView.RowCount;
                // Data rows are indices 5 to RowCount - 2. For example, 9 rows number indices 5, 6
                // and 7 as 1, 2 and 3.
                for (int j = 1; j < pSheetView.RowCount - 5; j++)
                {
                    pSheetView.Cells[j + 4, 0].Text = j.ToString();

                }
            }

            if ((Int32)pSheetView.Tag == 127)
            {
                nBDH = 127;
                rowCount = pSheetView.RowCount;
                // Tag 127 data starts one row earlier, at index 4, so the bound is RowCount - 4.
                for (int j = 1; j < pSheetView.RowCount - 4; j++)
                {
                    pSheetView.Cells[j + 3, 0].Text = j.ToString();
                }
            }

            if ((Int32)pSheetView.Tag == 128)
            {
                nBDH = 128;
                rowCount = pSheetView.RowCount;
                for (int j = 1; j < pSheetView.RowCount - 5; j++)
                {
                    pSheetView.Cells[j + 4, 0].Text = j.ToString();
                }
            }

            if ((Int32)pSheetView.Tag == 129)
            {
                nBDH = 129;
                rowCount = pSheetView.RowCount;
                for (int j = 1; j < pSheetView.RowCount - 5; j++)
                {
                    pSheetView.Cells[j + 4, 0].Text = j.ToString();
                }
            }

        }
        //新增行--运费收入-附加税申报
        private void tsbAddLine_OD_ZZ_Com_Fjsfb()
        {
            // Tag 119 keeps seven rows after the data block. The row at RowCount - 7 is pushed
            // down by the insert, its content is copied into the new row at RowCount - 8, and it
            // is then blanked in every column except the last.
            FarPoint.Win.Spread.SheetView pSheetView = fpSpread1.ActiveSheet;

            if ((Int32)pSheetView.Tag == 119)
            {
                pSheetView.AddRows(pSheetView.RowCount - 7, 1);
                pSheetView.CopyRange(pSheetView.RowCount - 7, 0, pSheetView.RowCount - 8, 0, 1, pSheetView.ColumnCount, false);
                for (int j = 0; j < pSheetView.ColumnCount-1; j++)
                {
                    pSheetView.Cells[pSheetView.RowCount - 7, j].Text = "";
                }
            }
        }

        //累计--运费收入-附加税申报
        private void Cumulative_OD_ZZ_Com_Fjsfb()
        {
            // Called right after a row is added to the Tag 119 sheet. It first sums columns 14,
            // 18, 20, 21 and 22 over rows 10 to RowCount - 8 into row RowCount - 7. It then
            // recomputes column 20 row by row according to the selector cell.
            FarPoint.Win.Spread.SheetView pSheetView = fpSpread1.ActiveSheet;
            if ((Int32)pSheetView.Tag == 119)
            {
                // A decimal of zero with scale 2 prints as "0.00", and adding keeps at least two
                // decimals, so an empty range still writes "0.00".
                decimal tsCreditAmount = new decimal(0, 0, 0, false, 2);
                decimal parTsCreditAmount = new decimal(0, 0, 0, false, 2);
                decimal payAmoutCreditAmount = new decimal(0, 0, 0, false, 2);
                decimal unDeductedDebitPay = new decimal(0, 0, 0, false, 2);
                decimal unDeductedDebitPay1 = new decimal(0, 0, 0, false, 2);
                decimal unDeductedDebitPay2 = new decimal(0, 0, 0, false, 2);
                decimal unDeductedDebitPay3 = new decimal(0, 0, 0, false, 2);
                decimal unDeductedDebitPay4 = new decimal(0, 0, 0, false, 2);

                // Read before anything is written. The selector comes from column 9 of row
                // RowCount - 6, and Convert.ToInt32 on it throws if the value is not numeric.
                object obj_unDeductedDebitPay = pSheetView.Cells[pSheetView.RowCount - 6, 9].Value;
                // The upper bound is exclusive, so the row at RowCount - 7 that receives the sums
                // is not itself added. For example, with 18 rows only row 10 is summed, and the
                // result goes into row 11.
                for (int j = 10; j < pSheetView.RowCount - 7; j++)
                {
                    tsCreditAmount += OD_DataConvert.GetDecimalFromCellText(pSheetView.Cells[j, 14].Text);
                    parTsCreditAmount += OD_DataConvert.GetDecimalFromCellText(pSheetView.Cells[j, 18].Text);
                    payAmoutCreditAmount += OD_DataConvert.GetDecimalFromCellText(pSheetView.Cells[j, 20].Text);
                    unDeductedDebitPay3 += OD_DataConvert.GetDecimalFromCellText(pSheetView.Cells[j, 21].Text);
                    unDeductedDebitPay4 += OD_DataConvert.GetDecimalFromCellText(pSheetView.Cells[j, 22].Text);
                }
                pSheetView.Cells[pSheetView.RowCount - 7, 14].Text = Convert.ToString(tsCreditAmount);
                pSheetView.Cells[pSheetView.RowCount - 7, 18].Text = Convert.ToString(parTsCreditAmount);
                pSheetView.Cells[pSheetView.RowCount - 7, 20].Text = Convert.ToString(payAmoutCreditAmount);
                pSheetView.Cells[pSheetView.RowCount - 7, 21].Text = Convert.ToString(unDeductedDebitPay3);
                pSheetView.Cells[pSheetView.RowCount - 7, 22].Text = Convert.ToString(unDeductedDebitPay4);

                if (obj_unDeductedDebitPay != null)
                {
                    // This bound is inclusive, so the row at RowCount - 7 is also recomputed here,
                    // and its column 20 sum is replaced by the per-row rule.
                    for (int j = 10; j <= pSheetView.RowCount - 7; j++)
                    {
                        unDeductedDebitPay1 = OD_DataConvert.GetDecimalFromCellText(pSheetView.Cells[j, 14].Text);
                        unDeductedDebitPay2 = OD_DataConvert.GetDecimalFromCellText(pSheetView.Cells[j, 18].Text);
                        if (Convert.ToInt32(obj_unDeductedDebitPay) == 0) //城建税
                        {
                            // When the selector is 0, column 20 = (column 14 - column 18) × 0.5,
                            // rounded to 2 places with halves away from zero. For example, 100.00
                            // and 20.00 give 40.00.
                            unDeductedDebitPay = Math.Round(((unDeductedDebitPay1 - unDeductedDebitPay2) * 0.5m), 2, MidpointRounding.AwayFromZero);
                        }
                        else if (Convert.ToInt32(obj_unDeductedDebitPay) == 1)//教育费附加
                        {
                            // When the selector is 1 the result is zero. With any other selector
                            // the variable keeps its initial 0.00, because the selector does not
                            // change during the loop.
                            unDeductedDebitPay = Convert.ToDecimal("0");
                        }
                        pSheetView.Cells[j, 20].Text = unDeductedDebitPay.ToString();

                    }
                }
            }
        }

        /// <summary>
        /// 删除行--运费收入-附加税申报
        /// </summary>
        private void RemoveRows_OD_ZZ_Com_Fjsfb()
        {

            // Commits any in-progress edit first, so typed text is not applied to a row that is
            // about to be removed.
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView pSheetView = fpSpread1.ActiveSheet;

            // Removes rows from index 11 onward until the sheet has 17 rows, which leaves row 10
            // as the only data row. Once the first pass has done this, the guard skips the removal
            // on later passes.
            for (int j = 10; j <= pSheetView.RowCount - 6; j++)
            {
                if (fpSpread1.ActiveSheet.RowCount > 17)
                {
                    fpSpread1.ActiveSheet.RemoveRows(11, fpSpread1.ActiveSheet.RowCount - 17);
                }
            }
            // Clears the input columns of the remaining row 10. Columns that are not listed, such
            // as 1, 9 and 21, keep their content.
            fpSpread1.ActiveSheet.Cells[10, 0].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 2].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 3].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 4].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 7].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 8].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 11].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 14].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 15].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 18].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 20].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 22].Text = "";
        }

        /// <summary>
        /// Locks the cells in rows row_begin up to row_end - 1 and columns colum_begin up to
        /// colum_end - 1. Both end bounds are exclusive, and the loop does nothing when a begin
        /// value is not less than its end.
        /// </summary>
        private void LockCell(FarPoint.Win.Spread.SheetView sv, int row_begin, int row_end, int colum_begin, int colum_end)
        {           
            for (int i = row_begin; i < row_end; i++)
            {
                for (int j = colum_begin; j < colum_end; j++)
                {                 
                    sv.Cells[i,j].Locked = true;                 
                }
            }
        }

        #endregion

        /// <summary>
        /// 添加行按钮单击
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            int nType = 2;
            // The edit-permission check is skipped only when Gz equals "1"; in every other case a
            // false result from FxIfCanEditMsg ends the click.
            if (Gz != "1") //没有自动跳转过来
            {
                if (!OD_SB_Declare.FxIfCanEditMsg(1)) return;//非零申报，不允许修改添行，直接返回
            }

            // Commits the pending edit so that formulas and sums below see the latest cell text
            // before rows shift.
            fpSpread1.StopCellEditing();

            FarPoint.Win.Spread.SheetView pSheetView = fpSpread1.ActiveSheet;

            //无数据
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            // The Tag is unboxed as Int32 in each test, which throws if the Tag is not a boxed
            // int. The tests are independent ifs, but the Tags differ, so at most one routine
            // runs.
            if ((Int32)pSheetView.Tag == 108)
            {
                tsbAddLine_8();
            }
            if ((Int32)pSheetView.Tag == 109)
            {
                tsbAddLine_9();
            }
            if ((Int32)pSheetView.Tag == 110)
            {
                tsbAddLine_5();
            }
            if ((Int32)pSheetView.Tag == 124)
            {
                tsbAddLine_6();
            }


            //第十二条表
            if ((Int32)pSheetView.Tag == 117)
            {
                tsbAddLine_Ygzsffx();
            }
            //总机构预缴涉及增值税税款汇总表
            if ((Int32)pSheetView.Tag == 118)
            {
                tsbAddLine_Hznsqyfpb();
            }
            //笛笑表二
            if ((Int32)pSheetView.Tag == 7004)
            {
                tableDX2();
            }
            //延期缴纳税款申报核准表
            if ((Int32)pSheetView.Tag == 7008)
            {
                tableYZ();
            }
            //同联企业分配表
            if ((Int32)pSheetView.Tag == 7007)
            {
                tableTL();
            }
            //汇算表一、二	
            if ((Int32)pSheetView.Tag == 7005)
            {
                tableHK();
            }

            //航道养护-表2
            if ((Int32)pSheetView.Tag == 126)
            {                 
                 tsbAddLine_Hdkcsbbfj2();
            }

            //航道养护-表3
            if ((Int32)pSheetView.Tag == 127)
            {
                tsbAddLine_Hdkcsbbfj3();
              
            }

            //航道养护-表4
            if ((Int32)pSheetView.Tag == 128)
            {
               tsbAddLine_Hdkcsbbfj4();
            }

            //航道养护-表5
            if ((Int32)pSheetView.Tag == 129)
            {
               tsbAddLine_Hdkcsbbfj5();
            }

            //添加行--运费收入-附加税申报
            if ((Int32)pSheetView.Tag == 119)
            {
                // Inserting a row must come before the cumulative step, because the sums are
                // written relative to the new RowCount.
                tsbAddLine_OD_ZZ_Com_Fjsfb();

                Cumulative_OD_ZZ_Com_Fjsfb();
            }

            // Runs for every sheet, but both helpers act only on Tags 126 to 129. SetHc renumbers
            // first, then AddLineFormula rewrites the per-row and total formulas for the new row
            // count.
            SetHc(); 
            AddLineFormula();
            fpSpread1_EditModeOn(null, null);
        }

        #endregion  
    }
}
