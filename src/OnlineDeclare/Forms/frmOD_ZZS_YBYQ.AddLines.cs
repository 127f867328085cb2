/*
 * Adds rows to the pages of this declaration form's FarPoint spreadsheet and keeps their totals in
 * step. A page is found by casting SheetView.Tag to int and comparing it with a ZzsFormEnum value,
 * so every Tag that is compared must hold a boxed int or int-based enum. Some methods change the
 * active sheet and others search fpSpread1.Sheets for the tagged page. The usual steps are the
 * same: AddRows inserts a row a fixed distance above the bottom, CopyRange fills it from a nearby
 * row, and chosen cells are blanked. Several methods then rebuild the total row's SUM formulas
 * from the new RowCount. tsbAddLine_9 hands off to tsbAddLine_9Formula and tsbAddLine_Hdkcsbbfj2
 * to AddLineFormula. tsbAddLine_8, tsbAddLine_9Formula and tsbAddLine_Hdkcsbbfj2 also read the
 * tsbFormula toggle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// Toolbar toggle read through Checked. It decides whether tsbAddLine_9Formula writes live
        /// formulas or only notes, and whether tsbAddLine_8 and tsbAddLine_Hdkcsbbfj2 call
        /// FpSOperater.CacheFPSFormula.
        /// </summary>
        private ToolStripButton tsbFormula;

        /// <summary>
        /// Spreadsheet control that holds every page of the declaration; methods here either work
        /// on its ActiveSheet or scan Sheets for a page by its int Tag.
        /// </summary>
        public FpSpread fpSpread1;


        /// <summary>
        /// 营改增增值税附加税费申报表
        /// </summary>
        private void tsbAddLine_Ygzsffx()
        {            
            // The active sheet is captured first and is the sheet that gets changed. The loop over
            // Sheets only checks that some page carries the 表_Ygzsffx_67 tag, then inserts once
            // and stops.
            SheetView mySheetView = this.fpSpread1.ActiveSheet;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)ZzsFormEnum.表_Ygzsffx_67)
                {
                    // Inserts before the last row. Example: with 9 rows the new row lands at index
                    // 8 and the old last row moves to index 9. CopyRange copies index 9 back into
                    // index 8 and the loop clears index 9, so the blank row ends up last and the
                    // row above it holds the former contents.
                    mySheetView.AddRows(mySheetView.RowCount - 1, 1);

                    mySheetView.CopyRange(mySheetView.RowCount - 1, 0, mySheetView.RowCount - 2, 0, 1, mySheetView.ColumnCount, false);
                    for (int j = 0; j < mySheetView.ColumnCount; j++)
                    {
                        mySheetView.Cells[mySheetView.RowCount - 1, j].Text = "";
                    }
                    break;
                }
            }

            // The total row is index 7 (sheet row 8), and detail rows run from sheet row 9 to the
            // last row. The formulas below cover columns D to Q (indexes 3 to 16).
            if ((int)mySheetView.Tag == (int)ZzsFormEnum.表_Ygzsffx_67)
            {
                // With 9 rows there is a single detail row, so each total just references row 9.
                if (mySheetView.RowCount <= 9)
                {
                    mySheetView.Cells[7, 3].Formula = "D9";
                    mySheetView.Cells[7, 4].Formula = "E9";
                    mySheetView.Cells[7, 5].Formula = "F9";
                    mySheetView.Cells[7, 6].Formula = "G9";
                    mySheetView.Cells[7, 7].Formula = "H9";
                    mySheetView.Cells[7, 8].Formula = "I9";
                    mySheetView.Cells[7, 9].Formula = "J9";
                    mySheetView.Cells[7, 10].Formula = "K9";
                    mySheetView.Cells[7, 11].Formula = "L9";
                    mySheetView.Cells[7, 12].Formula = "M9";
                    mySheetView.Cells[7, 13].Formula = "N9";
                    mySheetView.Cells[7, 14].Formula = "O9";
                    mySheetView.Cells[7, 15].Formula = "P9";
                    mySheetView.Cells[7, 16].Formula = "Q9";
                }
                else if (mySheetView.RowCount > 9)
                {
                    // The upper bound is RowCount itself because the detail block reaches the last
                    // row. With 11 rows this gives SUM(D9:D11), which covers indexes 8 to 10.
                    mySheetView.Cells[7, 3].Formula = string.Format("SUM(D9:D{0})", mySheetView.RowCount);
                    mySheetView.Cells[7, 4].Formula = string.Format("SUM(E9:E{0})", mySheetView.RowCount);
                    mySheetView.Cells[7, 5].Formula = string.Format("SUM(F9:F{0})", mySheetView.RowCount);
                    mySheetView.Cells[7, 6].Formula = string.Format("SUM(G9:G{0})", mySheetView.RowCount);
                    mySheetView.Cells[7, 7].Formula = string.Format("SUM(H9:H{0})", mySheetView.RowCount);
                    mySheetView.Cells[7, 8].Formula = string.Format("SUM(I9:I{0})", mySheetView.RowCount);
                    mySheetView.Cells[7, 9].Formula = string.Format("SUM(J9:J{0})", mySheetView.RowCount);
                    mySheetView.Cells[7, 10].Formula = string.Format("SUM(K9:K{0})", mySheetView.RowCount);
                    mySheetView.Cells[7, 11].Formula = string.Format("SUM(L9:L{0})", mySheetView.RowCount);
                    mySheetView.Cells[7, 12].Formula = string.Format("SUM(M9:M{0})", mySheetView.RowCount);
                    mySheetView.Cells[7, 13].Formula = string.Format("SUM(N9:N{0})", mySheetView.RowCount);
                    mySheetView.Cells[7, 14].Formula = string.Format("SUM(O9:O{0})", mySheetView.RowCount);
                    mySheetView.Cells[7, 15].Formula = string.Format("SUM(P9:P{0})", mySheetView.RowCount);
                    mySheetView.Cells[7, 16].Formula = string.Format("SUM(Q9:Q{0})", mySheetView.RowCount);
                }

                // In design mode every column of the total row has its Formula text copied into
                // its Note, including columns that were given no formula above.
                if (PublicInfo.RunAsMode == (int)RunAsModeEnum.设计模式)
                {
                    for (int i = 0; i < mySheetView.ColumnCount; i++)
                    {
                        mySheetView.Cells[7, i].Note = mySheetView.Cells[7, i].Formula;
                    }                  
                }
            }
        }

        /// <summary>
        /// 生物药品
        /// </summary>
        private void tsbAddLine_8()
        {
            // Acts only when the active sheet is the 表_ZZSJZ_67 page. The second if block repeats
            // the same test, so the insert and the formula rewrite either both run or neither
            // does.
            SheetView mySheetView = this.fpSpread1.ActiveSheet;
            if ((int)mySheetView.Tag == (int)ZzsFormEnum.表_ZZSJZ_67)
            {
                // Inserts above the last three rows. Example: 11 rows → insert at index 8, giving
                // 12 rows. CopyRange copies the pushed-down row at index 9 into the new row at
                // index 8. Index 9 is then blanked except columns 4, 8, 14 and 18 (E, I, O, S),
                // which keep what they held.
                mySheetView.AddRows(mySheetView.RowCount - 3, 1);

                mySheetView.CopyRange(mySheetView.RowCount - 3, 0, mySheetView.RowCount - 4, 0, 1, mySheetView.ColumnCount, false);
                for (int j = 0; j < mySheetView.ColumnCount; j++)
                {
                    if (j != 4 && j != 8 && j != 14 && j != 18)
                    {
                        mySheetView.Cells[mySheetView.RowCount - 3, j].Text = "";
                    }
                }
            }

            if ((int)mySheetView.Tag == (int)ZzsFormEnum.表_ZZSJZ_67)
            {
                // The total row is RowCount - 2, and detail rows run from sheet row 9 to sheet row
                // RowCount - 2. With 11 rows there is one detail row, so columns D, H, K, N and R
                // (indexes 3, 7, 10, 13, 17) just reference row 9. With 12 rows the total at index
                // 10 gets SUM(D9:D10).
                int a = mySheetView.RowCount;
                if (a <= 11)
                {
                    for (int i = 0; i < mySheetView.ColumnCount; i++)
                    {
                        if (i == 3) mySheetView.Cells[mySheetView.RowCount - 2, i].Formula = "D9";
                        else if (i == 7) mySheetView.Cells[mySheetView.RowCount - 2, i].Formula = "H9";
                        else if (i == 10) mySheetView.Cells[mySheetView.RowCount - 2, i].Formula = "K9";
                        else if (i == 13) mySheetView.Cells[mySheetView.RowCount - 2, i].Formula = "N9";
                        else if (i == 17) mySheetView.Cells[mySheetView.RowCount - 2, i].Formula = "R9";
                    }
                }
                else
                {
                    for (int i = 0; i < mySheetView.ColumnCount; i++)
                    {
                        if (i == 3) mySheetView.Cells[mySheetView.RowCount - 2, i].Formula = "SUM(D9:D" + (mySheetView.RowCount - 2).ToString() + ")";
                        else if (i == 7) mySheetView.Cells[mySheetView.RowCount - 2, i].Formula = "SUM(H9:H" + (mySheetView.RowCount - 2).ToString() + ")";
                        else if (i == 10) mySheetView.Cells[mySheetView.RowCount - 2, i].Formula = "SUM(K9:K" + (mySheetView.RowCount - 2).ToString() + ")";
                        else if (i == 13) mySheetView.Cells[mySheetView.RowCount - 2, i].Formula = "SUM(N9:N" + (mySheetView.RowCount - 2).ToString() + ")";
                        else if (i == 17) mySheetView.Cells[mySheetView.RowCount - 2, i].Formula = "SUM(R9:R" + (mySheetView.RowCount - 2).ToString() + ")";                        
                    }
                }

                // Runs after the formulas are rewritten, so FpSOperater.CacheFPSFormula receives
                // the updated sheet. It is called for each pubXMLFileLst entry whose OD_BB_BXX.BDH
                // equals this page's tag, and only while tsbFormula is checked.
                foreach (Pelbevio.eTax.OnlineDeclare.ClassLib.OD_XMLFileInfoEx item in pubXMLFileLst)
                {
                    if (item.OD_BB_BXX.BDH == (int)mySheetView.Tag
                        && tsbFormula.Checked)
                    {
                        FpSOperater.CacheFPSFormula(mySheetView, item);
                    }
                }                
            }
        }

        /// <summary>
        /// 城市维护建设税
        /// </summary>
        private void tsbAddLine_9()
        {
            // Every page tagged 表_OD_ZZ_Com_CJWHJSSb_67 is extended, active or not, because the
            // loop has no break. tsbAddLine_9Formula afterwards works on the active sheet only.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)ZzsFormEnum.表_OD_ZZ_Com_CJWHJSSb_67)
                {
                    SheetView mySheetView = fpSpread1.Sheets[i];
                    // Inserts above the last two rows. Example: 7 rows → insert at index 5, giving
                    // 8 rows. The row pushed to index 6 is copied into index 5; index 6 is
                    // renumbered 2 (8 - 6) and index 5 is renumbered 1 (8 - 7), so numbering
                    // starts at 1 on index 5. Only these two rows are renumbered.
                    mySheetView.AddRows(mySheetView.RowCount - 2, 1);
                    mySheetView.CopyRange(mySheetView.RowCount - 2, 0, mySheetView.RowCount - 3, 0, 1, mySheetView.ColumnCount, false);
                    mySheetView.Cells[mySheetView.RowCount - 2, 0].Text = (mySheetView.RowCount - 6).ToString();
                    mySheetView.Cells[mySheetView.RowCount - 3, 0].Text = (mySheetView.RowCount - 7).ToString();
                    //给添加的行新设置行高
                    for (int a = 5; a <= mySheetView.RowCount - 2; a++)
                    {
                        // Rows from index 5 to the bottom entry row get height 20; rows 0 to 4 and
                        // the last row keep their heights.
                        mySheetView.Rows[a].Height = (float)20;
                    }
                    // Blanks columns 8 onward in the bottom entry row. Columns 1 to 7 keep their
                    // text, and column 0 holds the number just set.
                    for (int j = 8; j < mySheetView.ColumnCount; j++)
                    {
                        mySheetView.Cells[mySheetView.RowCount - 2, j].Text = "";
                    }
                }
            }
            tsbAddLine_9Formula();
        }

        /// <summary>
        /// 9号表添加行的公式计算
        /// </summary>
        private void tsbAddLine_9Formula()
        {
            // Writes the totals for columns J, K and L (indexes 9 to 11) on the last row, summing
            // sheet rows 6 to RowCount - 1 (indexes 5 to RowCount - 2).
            SheetView mySheetView = this.fpSpread1.ActiveSheet;
            if ((int)mySheetView.Tag == (int)ZzsFormEnum.表_OD_ZZ_Com_CJWHJSSb_67)
            {
                // When tsbFormula is checked, both Formula and Note get the expression. Otherwise
                // Formula is cleared and only the Note keeps the expression, so the text stays on
                // the cell in both modes.
                if (tsbFormula.Checked)
                {
                    int a = mySheetView.RowCount;
                    // With 7 rows there is one entry row (sheet row 6) and the totals just
                    // reference it. With 8 rows the else branch writes SUM(J6:J7).
                    if (a <= 7)
                    {
                        for (int j = 0; j < mySheetView.ColumnCount; j++)
                        {
                            if (j == 9)
                            {
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Formula = "J6";
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Note = "J6";
                            }
                            else if (j == 10)
                            {
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Formula = "K6";
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Note = "K6";
                            }
                            else if (j == 11)
                            {
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Formula = "L6";
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Note = "L6";
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < mySheetView.ColumnCount; j++)
                        {
                            if (j == 9)
                            {
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Formula = "SUM(J6:J" + (mySheetView.RowCount - 1).ToString() + ")";
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Note = "SUM(J6:J" + (mySheetView.RowCount - 1).ToString() + ")";
                            }
                            else if (j == 10)
                            {
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Formula = "SUM(K6:K" + (mySheetView.RowCount - 1).ToString() + ")";
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Note = "SUM(K6:K" + (mySheetView.RowCount - 1).ToString() + ")";
                            }
                            else if (j == 11)
                            {
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Formula = "SUM(L6:L" + (mySheetView.RowCount - 1).ToString() + ")";
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Note = "SUM(L6:L" + (mySheetView.RowCount - 1).ToString() + ")";
                            }
                        }
                    }
                }
                else
                {
                    int a = mySheetView.RowCount;
                    if (a <= 7)
                    {
                        for (int j = 0; j < mySheetView.ColumnCount; j++)
                        {
                            if (j == 9)
                            {
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Formula = "";
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Note = "J6";
                            }
                            else if (j == 10)
                            {
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Formula = "";
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Note = "K6";
                            }
                            else if (j == 11)
                            {
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Formula = "";
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Note = "L6";
                            }
                        }
                    }
                    else
                    {
                        // Uses the same RowCount-based bounds as the checked branch, so the Note
                        // range grows with the sheet even while formulas are off.
                        for (int j = 0; j < mySheetView.ColumnCount; j++)
                        {
                            if (j == 9)
                            {
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Formula = "";
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Note = "SUM(J6:J" + (mySheetView.RowCount - 1).ToString() + ")";
                            }
                            else if (j == 10)
                            {
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Formula = "";
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Note = "SUM(K6:K" + (mySheetView.RowCount - 1).ToString() + ")";
                            }
                            else if (j == 11)
                            {
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Formula = "";
                                mySheetView.Cells[mySheetView.RowCount - 1, j].Note = "SUM(L6:L" + (mySheetView.RowCount - 1).ToString() + ")";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 汇总纳税企业分配表
        /// </summary>
        private void tsbAddLine_Hznsqyfpb()
        {
            // Extends each page tagged 表_Hznsqyfpb_67, not only the active one.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)ZzsFormEnum.表_Hznsqyfpb_67)
                {
                    SheetView mySheetView = fpSpread1.Sheets[i];
                    // Inserts above the last two rows, then fills the new row (RowCount - 3) from
                    // row index 7, the first summed row, for columns 1 onward. Column 0 is neither
                    // copied nor cleared. Example: 10 rows → insert at index 8, giving 11 rows,
                    // and index 7 is copied into index 8.
                    mySheetView.AddRows(mySheetView.RowCount - 2, 1);
                    mySheetView.CopyRange(7, 1, mySheetView.RowCount - 3, 1, 1, mySheetView.ColumnCount-1, false);
                    // Removes the copied text from columns 1 onward, leaving the new row blank for
                    // input.
                    for (int j = 1; j < mySheetView.ColumnCount; j++)
                    { 
                        mySheetView.Cells[mySheetView.RowCount - 3, j].Text = "";
                    }

                    // Totals on row RowCount - 2 sum sheet rows 8 to RowCount - 2, that is,
                    // indexes 7 through the new row. In the example, 11 rows put the total at
                    // index 9 with SUM(E8:E9). Columns E to H and M to P (indexes 4 to 7 and 12 to
                    // 15) are summed.
                    mySheetView.Cells[mySheetView.RowCount - 2, 4].Formula = "SUM(E8:E" + (mySheetView.RowCount - 2).ToString() +")";
                    mySheetView.Cells[mySheetView.RowCount - 2, 5].Formula = "SUM(F8:F" + (mySheetView.RowCount - 2).ToString() +")";
                    mySheetView.Cells[mySheetView.RowCount - 2, 6].Formula = "SUM(G8:G" + (mySheetView.RowCount - 2).ToString() +")";
                    mySheetView.Cells[mySheetView.RowCount - 2, 7].Formula = "SUM(H8:H" + (mySheetView.RowCount - 2).ToString() +")";
                    mySheetView.Cells[mySheetView.RowCount - 2, 12].Formula = "SUM(M8:M" + (mySheetView.RowCount - 2).ToString() +")";
                    mySheetView.Cells[mySheetView.RowCount - 2, 13].Formula = "SUM(N8:N" + (mySheetView.RowCount - 2).ToString() +")";
                    mySheetView.Cells[mySheetView.RowCount - 2, 14].Formula = "SUM(O8:O" + (mySheetView.RowCount - 2).ToString() +")";
                    mySheetView.Cells[mySheetView.RowCount - 2, 15].Formula = "SUM(P8:P" + (mySheetView.RowCount - 2).ToString() + ")";
                }
            }
        }

        /// <summary>
        /// 代扣代缴车船税报告表增加行
        /// </summary>
        private void tableDX2()
        {
            // The captured ActiveSheet is replaced by the tagged page when one is found, so that
            // page changes rather than the active one. Every matching page is processed.
            SheetView mySheetView = this.fpSpread1.ActiveSheet;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)ZzsFormEnum.表_DczsChcszjgssbgb2_67)
                {
                    mySheetView = fpSpread1.Sheets[i];
                    // Inserts above the last two rows and copies row index 16 (sheet row 17, where
                    // the sums start) into the new row at RowCount - 3.
                    mySheetView.AddRows(mySheetView.RowCount - 2, 1);
                    mySheetView.CopyRange(16, 0, mySheetView.RowCount - 3, 0, 1, mySheetView.ColumnCount, false);
                    // int.Parse throws FormatException if the copied column-0 text is not integer
                    // text, which stops the method before the renumbering below.
                    int a = int.Parse(mySheetView.Cells[mySheetView.RowCount - 3, 0].Text);
                    // The number is RowCount - 18, which equals the row index minus 15, so index
                    // 16 is 1. Example: 20 rows → the new row at index 17 is numbered 2.
                    mySheetView.Cells[mySheetView.RowCount - 3, 0].Text = (mySheetView.RowCount - 18).ToString();
                    mySheetView.Cells[mySheetView.RowCount - 3, 1].Text = "";
                    mySheetView.Cells[mySheetView.RowCount - 3, 3].Text = "";
                    mySheetView.Cells[mySheetView.RowCount - 3, 4].Text = "";
                    mySheetView.Cells[mySheetView.RowCount - 3, 6].Text = "";
                    mySheetView.Cells[mySheetView.RowCount - 3, 7].Text = "";
                    mySheetView.Cells[mySheetView.RowCount - 3, 8].Text = "";
                    // The total row RowCount - 2 sums sheet rows 17 to RowCount - 2 in columns D,
                    // E and G. With 20 rows that is SUM(D17:D18) at index 18.
                    mySheetView.Cells[mySheetView.RowCount - 2, 3].Formula = "SUM(D17:D" + (mySheetView.RowCount - 2).ToString() + ")";
                    mySheetView.Cells[mySheetView.RowCount - 2, 4].Formula = "SUM(E17:E" + (mySheetView.RowCount - 2).ToString() + ")";
                    mySheetView.Cells[mySheetView.RowCount - 2, 6].Formula = "SUM(G17:G" + (mySheetView.RowCount - 2).ToString() + ")";
                }
            }
        }

        /// <summary>
        /// Adds an entry row above the last row of each 表_ZMRYHKMXB_67 page. The new row at
        /// RowCount - 2 is filled from row index 10, its first five columns are blanked, and no
        /// formula is touched.
        /// </summary>
        private void tableHK()
        {
            SheetView mySheetView = this.fpSpread1.ActiveSheet;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)ZzsFormEnum.表_ZMRYHKMXB_67)
                {
                    mySheetView = fpSpread1.Sheets[i];

                    int a = mySheetView.RowCount;
                    mySheetView.AddRows(mySheetView.RowCount - 1, 1);
                    mySheetView.CopyRange(10, 0, mySheetView.RowCount - 2, 0, 1, mySheetView.ColumnCount, false);
                    mySheetView.Cells[mySheetView.RowCount - 2, 0].Text = "";
                    mySheetView.Cells[mySheetView.RowCount - 2, 1].Text = "";
                    mySheetView.Cells[mySheetView.RowCount - 2, 2].Text = "";
                    mySheetView.Cells[mySheetView.RowCount - 2, 3].Text = "";
                    mySheetView.Cells[mySheetView.RowCount - 2, 4].Text = "";
                }
            }
        }

        /// <summary>
        /// Same steps as tableHK, for 表_TLDKQKMXB_67 pages: insert above the last row, copy row
        /// index 10 into it, and blank columns 0 to 4.
        /// </summary>
        private void tableTL()
        {
            SheetView mySheetView = this.fpSpread1.ActiveSheet;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)ZzsFormEnum.表_TLDKQKMXB_67)
                {
                    mySheetView = fpSpread1.Sheets[i];

                    int a = mySheetView.RowCount;
                    mySheetView.AddRows(mySheetView.RowCount - 1, 1);
                    mySheetView.CopyRange(10, 0, mySheetView.RowCount - 2, 0, 1, mySheetView.ColumnCount, false);
                    mySheetView.Cells[mySheetView.RowCount - 2, 0].Text = "";
                    mySheetView.Cells[mySheetView.RowCount - 2, 1].Text = "";
                    mySheetView.Cells[mySheetView.RowCount - 2, 2].Text = "";
                    mySheetView.Cells[mySheetView.RowCount - 2, 3].Text = "";
                    mySheetView.Cells[mySheetView.RowCount - 2, 4].Text = "";
                }
            }
        }

        /// <summary>
        /// Adds an entry row above the last two rows of each 表_YZPZSYJSJMXNB_67 page, copying row
        /// index 18 (sheet row 19, the first summed row) into it.
        /// </summary>
        private void tableYZ()
        {
            SheetView mySheetView = this.fpSpread1.ActiveSheet;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)ZzsFormEnum.表_YZPZSYJSJMXNB_67)
                {
                    mySheetView = fpSpread1.Sheets[i];

                    int a = mySheetView.RowCount;
                    mySheetView.AddRows(mySheetView.RowCount - 2, 1);
                    mySheetView.CopyRange(18, 0, mySheetView.RowCount - 3, 0, 1, mySheetView.ColumnCount, false);
                    // The number is RowCount - 20, which equals the row index minus 17, so index
                    // 18 is 1. Example: 22 rows → the new row at index 19 is numbered 2, and the
                    // totals at index 20 become SUM(D19:D20) and SUM(F19:F20).
                    mySheetView.Cells[mySheetView.RowCount - 3, 0].Text = (mySheetView.RowCount - 20).ToString();
                    mySheetView.Cells[mySheetView.RowCount - 3, 1].Text = "";
                    mySheetView.Cells[mySheetView.RowCount - 3, 3].Text = "";
                    mySheetView.Cells[mySheetView.RowCount - 3, 5].Text = "";
                    mySheetView.Cells[mySheetView.RowCount - 3, 7].Text = "";
                    mySheetView.Cells[mySheetView.RowCount - 2, 3].Formula = "SUM(D19:D" + (mySheetView.RowCount - 2).ToString() + ")";
                    mySheetView.Cells[mySheetView.RowCount - 2, 5].Formula = "SUM(F19:F" + (mySheetView.RowCount - 2).ToString() + ")";
                }
            }
        }

        /// <summary>
        /// Works only on the active 表_HDKCSBBFJ_67_DL_YFGZHJ_2 page. It adds a blank row above the
        /// last row, rebuilds every row formula through AddLineFormula, then passes the sheet to
        /// FpSOperater.CacheFPSFormula when tsbFormula is checked.
        /// </summary>
        private void tsbAddLine_Hdkcsbbfj2()
        {
            SheetView mySheetView = fpSpread1.ActiveSheet;
            if ((int)mySheetView.Tag == (int)ZzsFormEnum.表_HDKCSBBFJ_67_DL_YFGZHJ_2)
            {
                int a = mySheetView.RowCount;
                // After AddRows the new row is RowCount - 3. CopyRange copies the pushed-down row
                // RowCount - 2 into it, and the loop blanks RowCount - 2 in every column, so the
                // blank row sits directly above the last row. Example: 8 rows → insert at index 6,
                // copy index 7 into 6, blank index 7; index 8 stays the total row.
                mySheetView.AddRows(mySheetView.RowCount - 2, 1);

                mySheetView.CopyRange(mySheetView.RowCount - 2, 0, mySheetView.RowCount - 3, 0, 1, mySheetView.ColumnCount, false);
                for (int j = 0; j < mySheetView.ColumnCount; j++)
                {
                    mySheetView.Cells[mySheetView.RowCount - 2, j].Text = "";
                }
                // Must come after the insert, because AddLineFormula derives every row reference
                // and the SUM bound from the current RowCount.
                AddLineFormula();
                foreach (Pelbevio.eTax.OnlineDeclare.ClassLib.OD_XMLFileInfoEx item in pubXMLFileLst)
                {
                    if (item.OD_BB_BXX.BDH == (int)mySheetView.Tag
                        && tsbFormula.Checked)
                    {
                        FpSOperater.CacheFPSFormula(mySheetView, item);
                    }
                }
            }
        }

        /// <summary>
        /// Same insert, copy and blank steps as tsbAddLine_Hdkcsbbfj2, but with no tag check. It
        /// acts on whatever sheet is active, sets no formulas and caches nothing.
        /// </summary>
        private void tsbAddLine_Hdkcsbbfj3()
        {
            SheetView mySheetView = fpSpread1.ActiveSheet;
            int a = mySheetView.RowCount;
            mySheetView.AddRows(mySheetView.RowCount - 2, 1);

            mySheetView.CopyRange(mySheetView.RowCount - 2, 0, mySheetView.RowCount - 3, 0, 1, mySheetView.ColumnCount, false);
            for (int j = 0; j < mySheetView.ColumnCount; j++)
            {
                mySheetView.Cells[mySheetView.RowCount - 2, j].Text = "";
            }
        }

        /// <summary>
        /// Same steps as tsbAddLine_Hdkcsbbfj3: no tag check and no formula rebuild.
        /// </summary>
        private void tsbAddLine_Hdkcsbbfj4()
        {
            SheetView mySheetView = fpSpread1.ActiveSheet;
            int a = mySheetView.RowCount;
            mySheetView.AddRows(mySheetView.RowCount - 2, 1);

            mySheetView.CopyRange(mySheetView.RowCount - 2, 0, mySheetView.RowCount - 3, 0, 1, mySheetView.ColumnCount, false);
            for (int j = 0; j < mySheetView.ColumnCount; j++)
            {
                mySheetView.Cells[mySheetView.RowCount - 2, j].Text = "";
            }
        }

        /// <summary>
        /// Same steps as tsbAddLine_Hdkcsbbfj3: no tag check and no formula rebuild.
        /// </summary>
        private void tsbAddLine_Hdkcsbbfj5()
        {
            SheetView mySheetView = fpSpread1.ActiveSheet;
            int a = mySheetView.RowCount;
            mySheetView.AddRows(mySheetView.RowCount - 2, 1);

            mySheetView.CopyRange(mySheetView.RowCount - 2, 0, mySheetView.RowCount - 3, 0, 1, mySheetView.ColumnCount, false);
            for (int j = 0; j < mySheetView.ColumnCount; j++)
            {
                mySheetView.Cells[mySheetView.RowCount - 2, j].Text = "";
            }
        }

        /// <summary>
        /// Rebuilds per-row formulas and the bottom total for whichever of the four HDKCSBBFJ pages
        /// is active; in this file it is called from tsbAddLine_Hdkcsbbfj2. A sheet with exactly
        /// one entry row (7 rows, or 6 for SLNTZ_3) gets fixed references. Any other size goes
        /// through a loop over the entry rows. Below that size the loop runs zero times and nothing
        /// is written.
        /// </summary>
        private void AddLineFormula()
        {
            SheetView mySheetView = fpSpread1.ActiveSheet;

            if ((int)mySheetView.Tag == (int)ZzsFormEnum.表_HDKCSBBFJ_67_DL_YFGZHJ_2)
            {
                int a = mySheetView.RowCount;
                if (a == 7)
                {
                    // Column I (index 8) is the weighted average (E*F + G*H)/(E + G) rounded to 2
                    // places, and IFERROR turns a zero E + G into 0. Column L (index 11) is
                    // J*D*I*K/(1 + K), and the last row's L just references L6.
                    mySheetView.Cells[5, 8].Formula = "IFERROR(ROUND((E6 *F6 + G6*H6)/(E6+G6),2),0)";
                    mySheetView.Cells[5, 11].Formula = "ROUND((J6 *D6 * I6*K6)/(1+K6),2)";
                    mySheetView.Cells[6, 11].Formula = "L6";
                }
                else
                {
                    // i runs from 1 to RowCount - 6, placing entry rows at indexes 5 to RowCount -
                    // 2 (sheet row i + 5). Example: 9 rows → sheet rows 6, 7 and 8 get formulas
                    // and the total at index 8 becomes SUM(L6:L8). The total is assigned inside
                    // the loop and gets the same text on each pass.
                    for (int i = 1; i < mySheetView.RowCount - 5; i++)
                    {
                        mySheetView.Cells[i + 4, 8].Formula
                            = "IFERROR(ROUND((E" + (i + 5) + "*F" + (i + 5) + "+G" + (i + 5) + "*H" + (i + 5) + ")/(E" + (i + 5) + "+G" + (i + 5) + "),2),0)";
                        mySheetView.Cells[i + 4, 11].Formula
                            = "ROUND((J" + (i + 5) + "*D" + (i + 5) + "*I" + (i + 5) + "*K" + (i + 5) + ")/(1+K" + (i + 5) + "),2)";
                        mySheetView.Cells[a - 1, 11].Formula = "SUM(L6:L" + (a - 1) + ")";
                    }
                }
            }

            if ((int)mySheetView.Tag == (int)ZzsFormEnum.表_HDKCSBBFJ_67_DL_SLNTZ_3)
            {
                int a = mySheetView.RowCount;
                if (a == 6)
                {
                    // With 6 rows the single entry is sheet row 5: F = C*D*E/(1 + C), rounded to 2
                    // places, and the last row's F references F5.
                    mySheetView.Cells[4, 5].Formula = "ROUND((C5*D5*E5)/(1+C5),2)";
                    mySheetView.Cells[5, 5].Formula = "F5";
                }
                else
                {
                    // Entry rows start one row higher than on the other three pages: i runs from 1
                    // to RowCount - 5, covering indexes 4 to RowCount - 2. Example: 8 rows → sheet
                    // rows 5 to 7 get formulas, and the total is SUM(F5:F7).
                    for (int i = 1; i < mySheetView.RowCount - 4; i++)
                    {
                        mySheetView.Cells[i + 3, 5].Formula = "ROUND((C" + (i + 4) + "*D" + (i + 4) + "*E" + (i + 4) + ")/(1+C" + (i + 4) + "),2)";
                        mySheetView.Cells[a - 1, 5].Formula = "SUM(F5:F" + (a - 1) + ")";
                    }
                }
            }

            if ((int)mySheetView.Tag == (int)ZzsFormEnum.表_HDKCSBBFJ_67_DL_HC_4)
            {
                int a = mySheetView.RowCount;
                if (a == 7)
                {
                    // F (index 5) is D/E rounded, or 0 when E is zero. K (index 10) is the average
                    // of H and J weighted by G and I. M (index 12) is C/(1 - F)*K*L/(1 + L), using
                    // the F computed in the same row; IFERROR gives 0 when F is 1.
                    mySheetView.Cells[5, 5].Formula = "IFERROR(ROUND(D6/E6 ,2),0)";
                    mySheetView.Cells[5, 10].Formula = "IFERROR(ROUND((G6*H6+I6*J6)/(G6+I6),2),0)";
                    mySheetView.Cells[5, 12].Formula = "IFERROR(ROUND(C6/(1-F6)*K6*L6/(1+L6),2),0)";
                    mySheetView.Cells[6, 12].Formula = "M6";
                }
                else
                {
                    for (int i = 1; i < mySheetView.RowCount - 5; i++)
                    {
                        // Same loop shape as the YFGZHJ_2 page: entries at indexes 5 to RowCount -
                        // 2, with the total of column M on the last row.
                        mySheetView.Cells[i + 4, 5].Formula = "IFERROR(ROUND(D" + (i + 5) + "/E" + (i + 5) + ",2),0)";
                        mySheetView.Cells[i + 4, 10].Formula = "IFERROR(ROUND((G" + (i + 5) + "*H" + (i + 5) + "+I" + (i + 5) + "*J" + (i + 5) + ")/(G" + (i + 5) + "+I" + (i + 5) + "),2),0)";
                        mySheetView.Cells[i + 4, 12].Formula = "IFERROR(ROUND(C" + (i + 5) + "/(1-F" + (i + 5) + ")*K" + (i + 5) + "*L" + (i + 5) + "/(1+L" + (i + 5) + "),2),0)";
                        mySheetView.Cells[a - 1, 12].Formula = "SUM(M6:M" + (a - 1) + ")";
                    }
                }
            }

            if ((int)mySheetView.Tag == (int)ZzsFormEnum.表_HDKCSBBFJ_67_DL_ACD_5)
            {
                int a = mySheetView.RowCount;
                if (a == 7)
                {
                    // I (index 8) is the same weighted average as on the YFGZHJ_2 page. K (index
                    // 10) is D*I*J/(1 + J) and uses that I, and the last row's K references K6.
                    mySheetView.Cells[5, 8].Formula = "IFERROR(ROUND((E6*F6+G6*H6)/(E6+G6),2),0)";
                    mySheetView.Cells[5, 10].Formula = "ROUND((D6*I6*J6)/(1+J6),2)";
                    mySheetView.Cells[6, 10].Formula = "K6";
                }
                else
                {
                    // Same loop shape as the YFGZHJ_2 page, with the total in column K on the last
                    // row.
                    for (int i = 1; i < mySheetView.RowCount - 5; i++)
                    {
                        mySheetView.Cells[i + 4, 8].Formula
                            = "IFERROR(ROUND((E" + (i + 5) + "*F" + (i + 5) + "+G" + (i + 5) + "*H" + (i + 5) + ")/(E" + (i + 5) + "+G" + (i + 5) + "),2),0)";
                        mySheetView.Cells[i + 4, 10].Formula
                            = "ROUND((D" + (i + 5) + "*I" + (i + 5) + "*J" + (i + 5) + ")/(1+J" + (i + 5) + "),2)";
                        mySheetView.Cells[a - 1, 10].Formula = "SUM(K6:K" + (a - 1) + ")";
                    }
                }
            }
        }

        /// <summary>
        /// Renumbers column 0 of every entry row as 1, 2, 3… on the active HDKCSBBFJ page and
        /// leaves the last row alone. Pages 2, 4 and 5 start numbering at index 5, and SLNTZ_3 at
        /// index 4. Example: 9 rows on a YFGZHJ_2 page → indexes 5, 6 and 7 get 1, 2 and 3.
        /// </summary>
        private void SetHc()
        {
            SheetView mySheetView = fpSpread1.ActiveSheet;
            int a = mySheetView.RowCount;
            if ((int)mySheetView.Tag == (int)ZzsFormEnum.表_HDKCSBBFJ_67_DL_YFGZHJ_2)
            {
                for (int i = 1; i < mySheetView.RowCount - 5; i++)
                {
                    mySheetView.Cells[i + 4, 0].Text = i.ToString();
                }
            }

            if ((int)mySheetView.Tag == (int)ZzsFormEnum.表_HDKCSBBFJ_67_DL_SLNTZ_3)
            {
                for (int i = 1; i < mySheetView.RowCount - 4; i++)
                {
                    mySheetView.Cells[i + 3, 0].Text = i.ToString();
                }
            }

            if ((int)mySheetView.Tag == (int)ZzsFormEnum.表_HDKCSBBFJ_67_DL_HC_4)
            {
                for (int i = 1; i < mySheetView.RowCount - 5; i++)
                {
                    mySheetView.Cells[i + 4, 0].Text = i.ToString();
                }
            }

            if ((int)mySheetView.Tag == (int)ZzsFormEnum.表_HDKCSBBFJ_67_DL_ACD_5)
            {
                for (int i = 1; i < mySheetView.RowCount - 5; i++)
                {
                    mySheetView.Cells[i + 4, 0].Text = i.ToString();
                }
            }
        }

        /// <summary>
        /// On the active 表_OD_ZZ_Com_Fjsfb_67 page, inserts above the last seven rows. The new row
        /// at RowCount - 8 receives a copy of the pushed-down row RowCount - 7, and RowCount - 7 is
        /// then blanked in every column except the last. RowCount - 7 is the row that
        /// Cumulative_OD_ZZ_Com_Fjsfb writes its sums to.
        /// </summary>
        private void tsbAddLine_OD_ZZ_Com_Fjsfb()
        {
            SheetView mySheetView = fpSpread1.ActiveSheet;
            if ((int)mySheetView.Tag == (int)ZzsFormEnum.表_OD_ZZ_Com_Fjsfb_67)
            {
                mySheetView.AddRows(mySheetView.RowCount - 7, 1);

                mySheetView.CopyRange(mySheetView.RowCount - 7, 0, mySheetView.RowCount - 8, 0, 1, mySheetView.ColumnCount, false);
                for (int j = 0; j < mySheetView.ColumnCount - 1; j++)
                {
                    mySheetView.Cells[mySheetView.RowCount - 7, j].Text = "";
                }
            }
        }

        /// <summary>
        /// Totals columns O, S, U and W (indexes 14, 18, 20, 22) on the active 表_OD_ZZ_Com_Fjsfb_67
        /// page, reading each cell's text through OD_DataConvert.GetDecimalFromCellText.
        /// </summary>
        private void Cumulative_OD_ZZ_Com_Fjsfb()
        {
            SheetView mySheetView = fpSpread1.ActiveSheet;
            if ((int)mySheetView.Tag == (int)ZzsFormEnum.表_OD_ZZ_Com_Fjsfb_67)
            {
                // Because the totals start at 0.00m, a sheet with no entry rows (RowCount - 7 ≤
                // 10) skips the loop and gets each total written as 0.00 in the current culture's
                // format.
                decimal total14 = 0.00m;
                decimal total18 = 0.00m;
                decimal total20 = 0.00m;
                decimal total22 = 0.00m;
                // Entries run from index 10 to RowCount - 8, and the sums go into the 合计 row
                // RowCount - 7 (saved as its line 14), as on the current period's sheet. They are
                // written as text, so they do not follow later edits until this runs again.
                for (int i = 10; i < mySheetView.RowCount - 7; i++)
                {
                    total14 += OD_DataConvert.GetDecimalFromCellText(mySheetView.Cells[i, 14].Text);
                    total18 += OD_DataConvert.GetDecimalFromCellText(mySheetView.Cells[i, 18].Text);
                    total20 += OD_DataConvert.GetDecimalFromCellText(mySheetView.Cells[i, 20].Text);
                    total22 += OD_DataConvert.GetDecimalFromCellText(mySheetView.Cells[i, 22].Text);
                }
                // Convert.ToString formats the decimal with the current culture. Example: entries
                // that convert to 1.5 and 2 in column O give 3.5 in the total row's O cell.
                mySheetView.Cells[mySheetView.RowCount - 7, 14].Text = Convert.ToString(total14);
                mySheetView.Cells[mySheetView.RowCount - 7, 18].Text = Convert.ToString(total18);
                mySheetView.Cells[mySheetView.RowCount - 7, 20].Text = Convert.ToString(total20);
                mySheetView.Cells[mySheetView.RowCount - 7, 22].Text = Convert.ToString(total22);
            }
        }

        /// <summary>
        /// Shrinks the active page back to 17 rows by removing rows from index 11 onward, then
        /// blanks selected cells of row index 10.
        /// </summary>
        private void RemoveRows_OD_ZZ_Com_Fjsfb()
        {
            // Ends any open cell edit before rows are removed.
            fpSpread1.StopCellEditing();
            SheetView mySheetView = fpSpread1.ActiveSheet;
            // The loop bound reads RowCount on each pass, so it shrinks as rows go. Only the first
            // pass removes anything: with 20 rows it calls RemoveRows(11, 3), leaving 17, and
            // later passes see 17 and do nothing. With fewer than 16 rows the loop does not run,
            // and with 16 or 17 rows nothing is removed.
            for (int i = 10; i <= mySheetView.RowCount - 6; i++)
            {
                if (fpSpread1.ActiveSheet.RowCount > 17)
                {
                    fpSpread1.ActiveSheet.RemoveRows(11, fpSpread1.ActiveSheet.RowCount - 17);
                }
            }
            // The cleared columns include 14, 18, 20 and 22, the ones Cumulative_OD_ZZ_Com_Fjsfb
            // sums; the other columns of row 10 keep their text.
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
        /// 支持单元格锁定
        /// </summary>
        /// <param name="sv">sheetview名</param>
        /// <param name="row_begin">开始行</param>
        /// <param name="row_end">结束行</param>
        /// <param name="colum_begin">开始列</param>
        /// <param name="colum_end">结束列</param>
        private void LockCell(SheetView sv, int row_begin, int row_end, int colum_begin, int colum_end)
        {
            // Both end indexes are exclusive: LockCell(sv, 2, 4, 0, 3) locks rows 2 and 3 in
            // columns 0 to 2, six cells in all. A begin index at or past its end locks nothing,
            // and cells are only ever locked here, never unlocked.
            for (int iRow = row_begin; iRow < row_end; iRow++)
            {
                for (int iColumn = colum_begin; iColumn < colum_end; iColumn++)
                {
                    sv.Cells[iRow, iColumn].Locked = true;
                }
            }
        }
    }
}
