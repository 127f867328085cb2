/*
 * Inserts extra data rows into the variable-length tables of a multi-sheet FarPoint spreadsheet
 * used for tax declaration forms. Each routine finds its sheet in one of two ways: it scans
 * fpSpread1.Sheets for a fixed integer Tag, or it tests the active sheet's Tag. It then inserts
 * one row before a boundary, which is either the closing rows of the sheet or a row found by a
 * GetXxxIndex helper. It copies a neighbouring row into the new row and blanks text in the copied
 * cells. Some routines then rebuild total formulas, renumber the sequence column, re-span label
 * cells, or call AddFormula, SetHcSDS2017 or SetHcSDSTSXZ. The dispatcher routines pick which
 * sub-table grows from the active row's index, so the cursor must already sit inside that table.
 */
using System;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using OD = Pelbevio.eTax.OnlineDeclare.BLLFactory;
using CM = Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.TaxService.BLLFactory;




namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : System.Windows.Forms.Form, IFormState, ClassLib.IOD_SB_DeclareState, Common.Interface.IFinalGetData
    {
        /// <summary>
        /// Adds one row just above the last row of the sheet tagged 40108030, then rewrites the
        /// last row's column totals and the sequence numbers. Trace with 12 rows: AddRows(10) makes
        /// RowCount 13 and moves the former row 10 to 11. That row is copied into the new row 10,
        /// and row 11 is then blanked from column 1 on. The empty row ends up directly above the
        /// last row, and existing entries keep their order.
        /// </summary>
        private void AddLine_108030()
        {
            //得到行并确定那个标签页
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)//这是给所有报表增加行
            {
                // Tag is unboxed straight to int, so every sheet scanned before the match must
                // carry an int Tag; a null or non-int Tag throws here.
                if ((int)fpSpread1.Sheets[i].Tag == 40108030)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount-2, 1);
                    sv.CopyRange(sv.RowCount-2, 0, sv.RowCount-3, 0, 1, sv.ColumnCount, false);
                    
                    int j = 0;
                    for (; j < sv.ColumnCount-1; j++)
                    {
                        {
                            // Column 0 keeps the copied text here; the numbering loop at the end
                            // of the method rewrites column 0 on the active sheet.
                            sv.Cells[sv.RowCount-2, j+1].Text = "";
                        }
                    }
                    // Only the first sheet with this Tag gets a row.
                    break;
                }
            }
            // From here on the code works on the active sheet, not on the sheet found by Tag, so
            // totals and numbers line up only when that sheet is the active one. With ten rows or
            // fewer the totals are left unchanged.
            if (fpSpread1.ActiveSheet.RowCount > 9)
            {
                // A1 references are 1-based. With RowCount 13 the last row is index 12 and gets
                // SUM(C8:C12), which covers indices 7 to 11: every row from the first detail row
                // to the one just above the totals. The same range is written for each column from
                // C through T (indices 2 to 19).
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 2].Formula = "SUM(C8:C" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Formula = "SUM(D8:D" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 4].Formula = "SUM(E8:E" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 5].Formula = "SUM(F8:F" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 6].Formula = "SUM(G8:G" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 7].Formula = "SUM(H8:H" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";

                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 8].Formula = "SUM(I8:I" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 9].Formula = "SUM(J8:J" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 10].Formula = "SUM(K8:K" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 11].Formula = "SUM(L8:L" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 12].Formula = "SUM(M8:M" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 13].Formula = "SUM(N8:N" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 14].Formula = "SUM(O8:O" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 15].Formula = "SUM(P8:P" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 16].Formula = "SUM(Q8:Q" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 17].Formula = "SUM(R8:R" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 18].Formula = "SUM(S8:S" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 19].Formula = "SUM(T8:T" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
            }

            // Writes 1, 2, 3 and so on into column 0, starting at row index 7. With RowCount 13, j
            // runs from 1 to 6 and fills indices 7 to 12, the last row included.
            for (int j = 1; j < fpSpread1.ActiveSheet.RowCount - 6; j++)
            {
                fpSpread1.ActiveSheet.Cells[j + 6, 0].Text =j.ToString();
            }
        }
        /// <summary>
        /// Uses the same insert-above-the-last-row steps as AddLine_108030 for the sheet tagged
        /// 40109010. Column 0 lies outside both the copy and the clearing, because both start at
        /// column 1.
        /// </summary>
        private void AddLine_109010()
        {
            //得到行并确定那个标签页
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)//这是给所有报表增加行
            {
                if ((int)fpSpread1.Sheets[i].Tag == 40109010)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 1, sv.RowCount - 3, 1, 1, sv.ColumnCount-1, false);

                    int j = 0;
                    for (; j < sv.ColumnCount - 1; j++)
                    {
                        {
                            sv.Cells[sv.RowCount - 2, j + 1].Text = "";
                        }
                    }
                    break;
                }
            }
            // The per-row formulas and totals are rebuilt only when the active sheet is the
            // 40109010 sheet itself.
            if ((int)fpSpread1.ActiveSheet.Tag == 40109010)
            {
                for (int i = 8; i < fpSpread1.ActiveSheet.RowCount - 1; i++)
                { 
                    // Column H of each row from index 8 (A1 row 9) down to the row before the last
                    // is set to H6 times column G of the same row; for index 8 that is H6*G9.
                    // Rewriting every row keeps the inserted row covered.
                    fpSpread1.ActiveSheet.Cells[i, 7].Formula ="H6*G" + (i+1).ToString();
                }

                // Totals are written only for D, E, F and H; column G is not summed.
                if (fpSpread1.ActiveSheet.RowCount > 9)
                {
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Formula = "SUM(D8:D" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 4].Formula = "SUM(E8:E" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 5].Formula = "SUM(F8:F" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 7].Formula = "SUM(H8:H" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                }
            }
        }
        //增加行
        private void AddLineFPB()
        {
            //得到行并确定那个标签页
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)//这是给所有报表增加行
            {
                if ((int)fpSpread1.Sheets[i].Tag == 542)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[i];
                    // Inserts just above the last row, so after the insert the new row sits at
                    // RowCount-2.
                    sv.AddRows(sv.RowCount - 1, 1);
                    // Unlike the other routines, the source is the fixed row 9 rather than a
                    // neighbour, so every new row takes its layout and text from row 9 before the
                    // clearing below.
                    sv.CopyRange(9, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);

                    //清除复制出来的东西
                    for (int j = 1; j < sv.ColumnCount; j++)
                    {
                        {
                            sv.Cells[sv.RowCount - 2, j].Text = "";
                        }
                    }
                    // The sequence number is the number in the row above plus one, read from that
                    // row's text by OD_DataConvert.GetInt32FromCellText; for example, "7" above
                    // gives "8".
                    sv.Cells[sv.RowCount - 2, 0].Text = (OD_DataConvert.GetInt32FromCellText(sv.Cells[sv.RowCount - 3, 0].Text) + 1).ToString();
                    // AddFormula runs on the sheet only after the row has been inserted and
                    // blanked; return then stops at the first sheet with Tag 542.
                    AddFormula(sv);
                    return;
                }
            }
        }
        //增加行
        private void AddLineSKWGQYXXBGB()
        {
            //得到行并确定那个标签页
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            // Works on the active sheet without checking its Tag; the new row goes directly above
            // the row that GetSKWGQYXXBGB5rowStart returns.
            int lastRowIndex = sv.RowCount;
            int rowStartIndex = GetSKWGQYXXBGB4rowStart();
            int jhcIndex = GetSKWGQYXXBGB5rowStart();//最后一个减合计4行－2=详表的结束
            sv.AddRows(jhcIndex-1, 1);
            // The helper is called again after AddRows, and its fresh value drives the copy and
            // the clearing. If it returns 20 before and 21 after, the row is inserted at 19. The
            // former row 19, now 20, is copied into 19, and row 20 is blanked in every column,
            // leaving the empty row right above the boundary.
            sv.CopyRange(GetSKWGQYXXBGB5rowStart()-1, 0, GetSKWGQYXXBGB5rowStart()-2, 0, 1, sv.ColumnCount, false);

            //清除复制出来的东西
            for (int j = 0; j < sv.ColumnCount; j++)
            {
                {
                    sv.Cells[GetSKWGQYXXBGB5rowStart()-1, j].Text = "";
                }
            }
        }

        /// <summary>
        /// Public entry that adds a row before the row returned by GetJianjieIndex on each sheet
        /// whose Tag is 536 (257 + 279). The loop has no break, so every such sheet gets a row.
        /// </summary>
        public void AddLineZhijie()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)//这是给所有报表增加行
            {
                if ((int)fpSpread1.Sheets[i].Tag == 257 + 279)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[i];

                    sv.AddRows(GetJianjieIndex() - 1, 1);
                    // The source row is two above the boundary's fresh value. If GetJianjieIndex
                    // returns 15 before and 16 after, the row goes in at 14, row 13 is copied into
                    // it, and row 14 is then cleared, while row 13 itself is untouched.
                    sv.CopyRange(GetJianjieIndex() - 3, 0, GetJianjieIndex() - 2, 0, 1, sv.ColumnCount, false);

                    //清除复制出来的东西
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        // Columns 0, 6, 8, 10 and 14 keep the copied text; every other column of
                        // the new row is blanked.
                        if (j == 0 || j == 6 || j == 8 || j == 10 || j == 14)
                        {

                        }
                        else
                        {
                            sv.Cells[GetJianjieIndex() - 2, j].Text = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a row to each sheet tagged 536 so that two rows stay below it. With 20 rows,
        /// AddRows(17) makes 21 rows and the former row 17 (now 18) is copied into 17. Row 18
        /// (RowCount-3) is then partly cleared, so the blank row sits third from the end.
        /// </summary>
        public void AddLineJianjie()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)//这是给所有报表增加行
            {
                if ((int)fpSpread1.Sheets[i].Tag == 257 + 279)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[i];

                    sv.AddRows(sv.Rows.Count - 3, 1);
                    sv.CopyRange(sv.Rows.Count - 3, 0, sv.Rows.Count - 4, 0, 1, sv.ColumnCount, false);

                    //清除复制出来的东西
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        // Columns 0, 4, 5, 6, 8, 10, 14, 15 and 16 keep the copied text; the rest
                        // are blanked.
                        if (j == 0 || j == 4 || j == 5 || j == 6 || j == 8 || j == 10 || j == 14 || j == 15 || j == 16)
                        {

                        }
                        else
                        {
                            sv.Cells[sv.Rows.Count - 3, j].Text = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a row on the sheet tagged 541 with ten rows kept below it, then renumbers the two
        /// rows around the insert in column 0. Trace with 30 rows: AddRows(19) gives 31, and row 20
        /// (the former 19) is copied into 19. Row 20 is labelled 15 and row 19 is labelled 14, then
        /// row 20 is blanked from column 1 on. Numbering follows row index minus 5, and only these
        /// two rows are renumbered.
        /// </summary>
        private void AddLine11()
        {
            //得到行并确定那个标签页
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)//这是给所有报表增加行
            {
                if ((int)fpSpread1.Sheets[i].Tag == 541)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[i];

                    sv.AddRows(sv.RowCount - 11, 1);
                    sv.CopyRange(sv.RowCount - 11, 0, sv.RowCount - 12, 0, 1, sv.ColumnCount, false);
                    sv.Cells[sv.RowCount - 11, 0].Text = (sv.RowCount - 16).ToString();
                    sv.Cells[sv.RowCount - 12, 0].Text = (sv.RowCount - 17).ToString();

                    //清除复制出来的东西
                    for (int j = 1; j < sv.ColumnCount; j++)
                    {
                        {
                            sv.Cells[sv.RowCount - 11, j].Text = "";
                        }
                    }


                    return;
                }
            }
        }

        /// <summary>
        /// Uses the same steps as AddLineSKWGQYXXBGB, with GetYFXGQKGJB7rowStart as the boundary;
        /// it makes no Tag check on the active sheet.
        /// </summary>
        private void AddLineYFXMQKGJB()
        {
            //得到行并确定那个标签页
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            int lastRowIndex = sv.RowCount;
            int rowStartIndex = GetYFXGQKGJB6rowStart();
            int jhcIndex = GetYFXGQKGJB7rowStart();//最后一个减合计4行－2=详表的结束
            sv.AddRows(jhcIndex - 1, 1);
            sv.CopyRange(GetYFXGQKGJB7rowStart() - 1, 0, GetYFXGQKGJB7rowStart() - 2, 0, 1, sv.ColumnCount, false);

            //清除复制出来的东西
            for (int j = 0; j < sv.ColumnCount; j++)
            {
                {
                    sv.Cells[GetYFXGQKGJB7rowStart() - 1, j].Text = "";
                }
            }
            // SetHcSDSTSXZ runs only after the new row is in place and blanked.
            SetHcSDSTSXZ();
        }

        #region 广东
        #region A107020
        /// <summary>
        /// On the sheet tagged 40000012, grows section one by inserting at the row
        /// GetA107020BTNIndex1 returns, which pushes that row down. With the helper at 10 before
        /// and 11 after, the new row is 10 and row 9 is copied into it. Columns 3 onward of row 10
        /// are blanked, so columns 0 to 2 keep the copied text. Columns 1–2 are then spanned from
        /// row 6 over 11 − 6 = 5 rows, that is rows 6 to 10.
        /// </summary>
        private void AddLineSDS2017A107020_1()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000012)
            {
                int jmxmIndex = GetA107020IndexJmxm();
                int rowOldRzhBTN = GetA107020Index1();//"一、创业投资企业从合伙创投企业分得的所得符合条件"
                int hjrowOldRzhBTN = GetA107020IndexHJ();//"合计"
                int btnindex = GetA107020BTNIndex1();
                sv.AddRows(btnindex, 1);
                sv.CopyRange(btnindex - 1, 0, GetA107020BTNIndex1() - 1, 0, 1, sv.ColumnCount, false);

                for (int i = 3; i < sv.ColumnCount; i++)
                {
                    {
                        sv.Cells[GetA107020BTNIndex1() - 1, i].Text = "";
                    }
                }
                //重新合并
                int count = GetA107020BTNIndex1() - GetA107020Index1();
                // The span start is fixed at row 6 here, while the later sections start their span
                // at the row their GetA107020IndexN helper returns.
                sv.AddSpanCell(6, 1, GetA107020BTNIndex1() - 6, 2);
            }
        }
        /// <summary>
        /// Applies the section-one steps to section two: insert at GetA107020BTNIndex2, copy the
        /// row above, and blank from column 3. It then spans columns 1–2 from row2 down to the row
        /// before the button row's fresh index.
        /// </summary>
        private void AddLineSDS2017A107020_2()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000012)
            {
                int rowOldRzhBTN = GetA107020Index1();//"一、创业投资企业从合伙创投企业分得的所得符合条件"
                int row2 = GetA107020Index2();//"二、创业..."
                int row3 = GetA107020Index3();//"三、相当于............"
                int row4 = GetA107020Index4();//"四、符合条件的居民企业股权投资企业投资于未上市的中小高新技术企业满两年的投资额"
                int row5 = GetA107020Index5();//"五、高新技术企业..."
                int row6 = GetA107020Index6();//"六、动漫企业..."
                int row9 = GetA107020Index9();//"九、第八十五条第（三）款所指的“其他”收入"
                int hjrowOldRzhBTN = GetA107020IndexHJ();//"合计"

                int btnindex = GetA107020BTNIndex2();
                sv.AddRows(btnindex, 1);
                sv.CopyRange(btnindex - 1, 0, GetA107020BTNIndex2() - 1, 0, 1, sv.ColumnCount, false);

                for (int i = 3; i < sv.ColumnCount; i++)
                {
                    {
                        sv.Cells[GetA107020BTNIndex2() - 1, i].Text = "";
                    }
                }
                //重新合并
                sv.AddSpanCell(row2, 1, GetA107020BTNIndex2() - row2, 2);
            }
        }
        /// <summary>
        /// Section three variant; the span of columns 1–2 starts at row3 and runs to the row before
        /// GetA107020BTNIndex3.
        /// </summary>
        private void AddLineSDS2017A107020_3()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000012)
            {
                int rowOldRzhBTN = GetA107020Index1();//"一、创业投资企业从合伙创投企业分得的所得符合条件"
                int row2 = GetA107020Index2();//"二、创业..."
                int row3 = GetA107020Index3();//"三、相当于............"
                int row4 = GetA107020Index4();//"四、符合条件的居民企业股权投资企业投资于未上市的中小高新技术企业满两年的投资额"
                int row5 = GetA107020Index5();//"五、高新技术企业..."
                int row6 = GetA107020Index6();//"六、动漫企业..."
                int row9 = GetA107020Index9();//"九、第八十五条第（三）款所指的“其他”收入"
                int hjrowOldRzhBTN = GetA107020IndexHJ();//"合计"

                int btnindex = GetA107020BTNIndex3();
                sv.AddRows(btnindex, 1);
                sv.CopyRange(btnindex - 1, 0, GetA107020BTNIndex3() - 1, 0, 1, sv.ColumnCount, false);

                for (int i = 3; i < sv.ColumnCount; i++)
                {
                    {
                        sv.Cells[GetA107020BTNIndex3() - 1, i].Text = "";
                    }
                }
                //重新合并
                sv.AddSpanCell(row3, 1, GetA107020BTNIndex3() - row3, 2);
            }
        }
        /// <summary>
        /// Section four variant; besides the usual insert and span, it fills some columns with "--"
        /// instead of blanking them.
        /// </summary>
        private void AddLineSDS2017A107020_4()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000012)
            {
                int rowOldRzhBTN = GetA107020Index1();//"一、创业投资企业从合伙创投企业分得的所得符合条件"
                int row2 = GetA107020Index2();//"二、创业..."
                int row3 = GetA107020Index3();//"三、相当于............"
                int row4 = GetA107020Index4();//"四、符合条件的居民企业股权投资企业投资于未上市的中小高新技术企业满两年的投资额"
                int row5 = GetA107020Index5();//"五、高新技术企业..."
                int row6 = GetA107020Index6();//"六、动漫企业..."
                int row9 = GetA107020Index9();//"九、第八十五条第（三）款所指的“其他”收入"
                int hjrowOldRzhBTN = GetA107020IndexHJ();//"合计"

                int btnindex1 = GetA107020BTNIndex1();
                int btnindex2 = GetA107020BTNIndex2();
                int btnindex3 = GetA107020BTNIndex3();
                int btnindex4 = GetA107020BTNIndex4();
                int btnindex5 = GetA107020BTNIndex5();
                int btnindex6 = GetA107020BTNIndex6();
                int btnindex7 = GetA107020BTNIndex7();
                sv.AddRows(btnindex4, 1);
                sv.CopyRange(btnindex4 - 1, 0, GetA107020BTNIndex4() - 1, 0, 1, sv.ColumnCount, false);

                for (int i = 3; i < sv.ColumnCount; i++)
                {
                    // Columns 4, 5, 11, 12 and 13 get "--"; every other column from 3 on is
                    // emptied.
                    if (i == 4 || i == 5 || i == 11 || i == 12 || i == 13)//1内设和包含的小计列
                    {
                        sv.Cells[GetA107020BTNIndex4() - 1, i].Text = "--";
                    }
                    else
                    {
                        {
                            sv.Cells[GetA107020BTNIndex4() - 1, i].Text = "";
                        }
                    }
                }
                //重新合并
                sv.AddSpanCell(row4, 1, GetA107020BTNIndex4() - row4, 2);
            }
        }
        /// <summary>
        /// Section five variant, spanning columns 1–2 from row5 down to the row before
        /// GetA107020BTNIndex5.
        /// </summary>
        private void AddLineSDS2017A107020_5()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000012)
            {
                int rowOldRzhBTN = GetA107020Index1();//"一、创业投资企业从合伙创投企业分得的所得符合条件"
                int row2 = GetA107020Index2();//"二、创业..."
                int row3 = GetA107020Index3();//"三、相当于............"
                int row4 = GetA107020Index4();//"四、符合条件的居民企业股权投资企业投资于未上市的中小高新技术企业满两年的投资额"
                int row5 = GetA107020Index5();//"五、高新技术企业..."
                int row6 = GetA107020Index6();//"六、动漫企业..."
                int row9 = GetA107020Index9();//"九、第八十五条第（三）款所指的“其他”收入"
                int hjrowOldRzhBTN = GetA107020IndexHJ();//"合计"

                int btnindex1 = GetA107020BTNIndex1();
                int btnindex2 = GetA107020BTNIndex2();
                int btnindex3 = GetA107020BTNIndex3();
                int btnindex4 = GetA107020BTNIndex4();
                int btnindex5 = GetA107020BTNIndex5();
                int btnindex6 = GetA107020BTNIndex6();
                int btnindex7 = GetA107020BTNIndex7();
                sv.AddRows(btnindex5, 1);
                sv.CopyRange(btnindex5 - 1, 0, GetA107020BTNIndex5() - 1, 0, 1, sv.ColumnCount, false);

                for (int i = 3; i < sv.ColumnCount; i++)
                {
                    {
                        sv.Cells[GetA107020BTNIndex5() - 1, i].Text = "";
                    }
                }
                //重新合并
                sv.AddSpanCell(row5, 1, GetA107020BTNIndex5() - row5, 2);
            }
        }
        /// <summary>
        /// Section six variant, spanning columns 1–2 from row6 down to the row before
        /// GetA107020BTNIndex6.
        /// </summary>
        private void AddLineSDS2017A107020_6()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000012)
            {
                int rowOldRzhBTN = GetA107020Index1();//"一、创业投资企业从合伙创投企业分得的所得符合条件"
                int row2 = GetA107020Index2();//"二、创业..."
                int row3 = GetA107020Index3();//"三、相当于............"
                int row4 = GetA107020Index4();//"四、符合条件的居民企业股权投资企业投资于未上市的中小高新技术企业满两年的投资额"
                int row5 = GetA107020Index5();//"五、高新技术企业..."
                int row6 = GetA107020Index6();//"六、动漫企业..."
                int row9 = GetA107020Index9();//"九、第八十五条第（三）款所指的“其他”收入"
                int hjrowOldRzhBTN = GetA107020IndexHJ();//"合计"

                int btnindex1 = GetA107020BTNIndex1();
                int btnindex2 = GetA107020BTNIndex2();
                int btnindex3 = GetA107020BTNIndex3();
                int btnindex4 = GetA107020BTNIndex4();
                int btnindex5 = GetA107020BTNIndex5();
                int btnindex6 = GetA107020BTNIndex6();
                int btnindex7 = GetA107020BTNIndex7();
                sv.AddRows(btnindex6, 1);
                sv.CopyRange(btnindex6 - 1, 0, GetA107020BTNIndex6() - 1, 0, 1, sv.ColumnCount, false);

                for (int i = 3; i < sv.ColumnCount; i++)
                {
                    {
                        sv.Cells[GetA107020BTNIndex6() - 1, i].Text = "";
                    }
                }
                //重新合并
                sv.AddSpanCell(row6, 1, GetA107020BTNIndex6() - row6, 2);
            }
        }
        private void AddLineSDS2017A107020_7()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000012)
            {

                // In this section the local row9 holds GetA107020Index7, which is the first row of
                // the span.
                int row9 = GetA107020Index7();
                int hjrowOldRzhBTN = GetA107020IndexHJ();//"合计"

                int btnindex = GetA107020BTNIndex7();
                sv.AddRows(btnindex, 1);
                sv.CopyRange(btnindex - 1, 0, GetA107020BTNIndex7() - 1, 0, 1, sv.ColumnCount, false);

                for (int i = 3; i < sv.ColumnCount; i++)
                {
                    {
                        sv.Cells[GetA107020BTNIndex7() - 1, i].Text = "";
                    }
                }
                //重新合并
                sv.AddSpanCell(row9, 1, GetA107020BTNIndex7() - row9, 2);
            }
        }
        private void AddLineSDS2017A107020_8()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000012)
            {

                // Here row9 holds GetA107020Index8, and the span runs from it to the row before
                // GetA107020BTNIndex8.
                int row9 = GetA107020Index8();
                int hjrowOldRzhBTN = GetA107020IndexHJ();//"合计"

                int btnindex = GetA107020BTNIndex8();
                sv.AddRows(btnindex, 1);
                sv.CopyRange(btnindex - 1, 0, GetA107020BTNIndex8() - 1, 0, 1, sv.ColumnCount, false);

                for (int i = 3; i < sv.ColumnCount; i++)
                {
                    {
                        sv.Cells[GetA107020BTNIndex8() - 1, i].Text = "";
                    }
                }
                //重新合并
                sv.AddSpanCell(row9, 1, GetA107020BTNIndex8() - row9, 2);
            }
        }
        /// <summary>
        /// Section nine variant, spanning from GetA107020Index9 to the row before
        /// GetA107020BTNIndex9.
        /// </summary>
        private void AddLineSDS2017A107020_9()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000012)
            {
                int row9 = GetA107020Index9();//"九、第八十五条第（三）款所指的“其他”收入"
                int hjrowOldRzhBTN = GetA107020IndexHJ();//"合计"

                int btnindex = GetA107020BTNIndex9();
                sv.AddRows(btnindex, 1);
                sv.CopyRange(btnindex - 1, 0, GetA107020BTNIndex9() - 1, 0, 1, sv.ColumnCount, false);

                for (int i = 3; i < sv.ColumnCount; i++)
                {
                    {
                        sv.Cells[GetA107020BTNIndex9() - 1, i].Text = "";
                    }
                }
                //重新合并
                sv.AddSpanCell(row9, 1, GetA107020BTNIndex9() - row9, 2);
            }
        }
        #endregion
        #region A10711
        /// <summary>
        /// On the sheet tagged 40000010, inserts so that three rows stay below the new blank row.
        /// With 20 rows, AddRows(16) gives 21 and row 17 (the former 16) is copied into 16. Row 17
        /// is then blanked from column 1 on, so the empty row is RowCount-4.
        /// </summary>
        private void AddLineSDS2017A10711()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000010)
            {
                sv.AddRows(sv.RowCount - 4, 1);
                sv.CopyRange(sv.RowCount - 4, 0, sv.RowCount - 5, 0, 1, sv.ColumnCount, false);
                for (int j = 1; j < sv.ColumnCount; j++)
                {
                    {
                        sv.Cells[sv.RowCount - 4, j].Text = "";
                    }
                }
                // SetHcSDS2017 is called on the enlarged sheet after the clearing.
                SetHcSDS2017();
            }
        }
        #endregion
        #region A000000
        /// <summary>
        /// Adds a line to the group that ends before GetA000000Index211 on the sheet tagged
        /// 40000003.
        /// </summary>
        private void AddLineSDS2017A000000_210()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000003)
            {
                int _210RowStart = GetA000000Index210();
                int _210RowEnd = GetA000000Index211();
                // The insert and copy use the end index read before the insert. With the end at
                // 15, AddRows(14) pushes the former row 14 to 15, and that row is copied back into
                // the new row 14.
                sv.AddRows(_210RowEnd - 1, 1);
                sv.CopyRange(_210RowEnd, 0, _210RowEnd - 1, 0, 1, sv.ColumnCount, false);
                // The row to clear is found by calling GetA000000Index211 again, and the row one
                // above that fresh value is used.
                int rowIndex = GetA000000Index211();
                // Only columns 1, 4 and 7 are blanked; all other columns keep the copied text.
                for (int j = 0; j < sv.ColumnCount; j++)
                {
                    if (j == 1 || j == 4 || j == 7) //  增减 年初 年末余额
                    {
                        sv.Cells[rowIndex - 1, j].Text = "";
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same steps for the group ending before GetA000000Index212. Only columns 2 and 7
        /// are cleared, since the loop starts at column 2 and tests just those two.
        /// </summary>
        private void AddLineSDS2017A000000_211()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000003)
            {
                int _211RowStart = GetA000000Index211();
                int _211RowEnd = GetA000000Index212();
                sv.AddRows(_211RowEnd - 1, 1);
                sv.CopyRange(_211RowEnd, 0, _211RowEnd - 1, 0, 1, sv.ColumnCount, false);
                int rowIndex = GetA000000Index212();
                for (int j = 2; j < sv.ColumnCount; j++)
                {
                    if (j == 2 || j == 7)
                    {
                        sv.Cells[rowIndex - 1, j].Text = "";
                    }
                }
            }
        }
        #endregion
        #region A107042
        /// <summary>
        /// On the sheet tagged 40000016, inserts a row at the index GetA107042Index returns, copies
        /// the row above into it and empties columns 1 and 4.
        /// </summary>
        private void AddLineSDS2017A107042()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000016)
            {
                int Index = GetA107042Index();
                sv.AddRows(Index, 1);
                // Every step uses the index read before the insert. With Index 12, row 11 is
                // copied to the new row 12, and the former row 12 moves to 13.
                sv.CopyRange(Index - 1, 0, Index, 0, 1, sv.ColumnCount, false);
                int rowIndex = GetA107042Index();
                for (int j = 1; j < sv.ColumnCount; j++)
                {
                    if (j == 1 || j == 4)
                    {
                        sv.Cells[Index, j].Text = "";
                    }
                }
            }
        }
        #endregion
        #endregion 广东
        //增加行
        private void AddLine_108020()
        {
            //得到行并确定那个标签页
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)//这是给所有报表增加行
            {
                // Uses the same insert-above-the-last-row steps as AddLine_108030 for the sheet
                // tagged 40108020, without formulas or renumbering, so column 0 keeps the copied
                // text.
                if ((int)fpSpread1.Sheets[i].Tag == 40108020)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);

                    //清除复制出来的东西
                    for (int j = 0; j < sv.ColumnCount-1; j++)
                    {
                        {
                            sv.Cells[sv.RowCount - 2, j+1].Text = "";
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Routes an add request on the sheet tagged 40000018 by the active row. A row strictly
        /// between row 3 and the GetZWCZBGBIndexZQRMC row grows the first list. A row strictly
        /// between that row and the GetZWCZBGBIndexZWCZFS row grows the second. The boundary rows
        /// themselves and rows 0 to 3 add nothing.
        /// </summary>
        private void AddLineZWCZBGB()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000018)
            {
                if (sv.ActiveRowIndex > 3 && sv.ActiveRowIndex < GetZWCZBGBIndexZQRMC())
                {
                    AddLineZWCZBGB1();
                }
                // This test runs after any insert made by the first branch and calls both helpers
                // again.
                if (sv.ActiveRowIndex > GetZWCZBGBIndexZQRMC() && sv.ActiveRowIndex < GetZWCZBGBIndexZWCZFS())
                {
                    AddLineZWCZBGB2();
                }
            }
        }
        /// <summary>
        /// Inserts directly above the GetZWCZBGBIndexZQRMC row, then queries the helper again. It
        /// copies the row one above that fresh value into the row two above it. It then blanks
        /// every column, column 0 included, of the row one above.
        /// </summary>
        private void AddLineZWCZBGB1()
        {
            //得到行并确定那个标签页


            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000018)
            {

                int row1 = GetZWCZBGBIndexZWRMC();
                int row2 = GetZWCZBGBIndexZQRMC();
                int row3 = GetZWCZBGBIndexZWCZFS();
                sv.AddRows(row2 - 1, 1);
                sv.CopyRange(GetZWCZBGBIndexZQRMC() - 1, 0, GetZWCZBGBIndexZQRMC() - 2, 0, 1, sv.ColumnCount, false);


                //清除复制出来的东西
                for (int j = 0; j < sv.ColumnCount; j++)
                {
                    {
                        sv.Cells[GetZWCZBGBIndexZQRMC() - 1, j].Text = "";
                    }
                }
            }
        }
        /// <summary>
        /// Applies the same steps to the second list, using GetZWCZBGBIndexZWCZFS as the boundary.
        /// </summary>
        private void AddLineZWCZBGB2()
        {
            //得到行并确定那个标签页


            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000018)
            {


                int row1 = GetZWCZBGBIndexZWRMC();
                int row2 = GetZWCZBGBIndexZQRMC();
                int row3 = GetZWCZBGBIndexZWCZFS();
                sv.AddRows(row3 - 1, 1);
                sv.CopyRange(GetZWCZBGBIndexZWCZFS() - 1, 0, GetZWCZBGBIndexZWCZFS() - 2, 0, 1, sv.ColumnCount, false);


                //清除复制出来的东西
                for (int j = 0; j < sv.ColumnCount; j++)
                {
                    {
                        sv.Cells[GetZWCZBGBIndexZWCZFS() - 1, j].Text = "";
                    }
                }
            }
        }
        //增加行
        private void AddLineGQSGBGB()
        {
            //得到行并确定那个标签页
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            // Routes the add request on the sheet tagged 40000019 to one of four lists by the
            // active row, with exclusive ranges. List one runs from row 7 to just before
            // GetGQSGBGBIndex2. List two runs from two rows past Index2 to just before Index3.
            // List three runs from two rows past Index3 to two rows before Index4. List four runs
            // from five rows past Index5 down to RowCount-3.
            if ((int)(sv.Tag) == 40000019)
            {
                int row1 = GetGQSGBGBIndex1();
                int row2 = GetGQSGBGBIndex2();
                int row3 = GetGQSGBGBIndex3();
                int row4 = GetGQSGBGBIndex4();
                int row5 = GetGQSGBGBIndex5();
                //增加第一个gd，jlr表
                if (sv.ActiveRowIndex > 6 && sv.ActiveRowIndex < GetGQSGBGBIndex2())
                {
                    AddLineGQSGBGB1();
                }
                if (sv.ActiveRowIndex > GetGQSGBGBIndex2() + 1 && sv.ActiveRowIndex < GetGQSGBGBIndex3())
                {
                    AddLineGQSGBGB2();
                }
                //增加第二个gd，jlr表
                if (sv.ActiveRowIndex > GetGQSGBGBIndex3() + 1 && sv.ActiveRowIndex < GetGQSGBGBIndex4() - 1)
                {
                    AddLineGQSGBGB3();
                }
                // This test reads RowCount, which a branch above may already have increased.
                if (sv.ActiveRowIndex > GetGQSGBGBIndex5() + 4 && sv.ActiveRowIndex < sv.RowCount - 2)
                {
                    AddLineGQSGBGB4();
                }
            }
        }

        /// <summary>
        /// Inserts directly above the GetGQSGBGBIndex2 row, then copies and blanks using a fresh
        /// call to the helper, as AddLineZWCZBGB1 does. Every column of the blanked row is emptied.
        /// </summary>
        private void AddLineGQSGBGB1()
        {
            //得到行并确定那个标签页
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000019)
            {
                int row1 = GetGQSGBGBIndex1();//"股权登记日在本期的股东姓名、宾客或单位名称可打印删除"
                int row2 = GetGQSGBGBIndex2();//"一、分红比例相同的股东情况"
                int row3 = GetGQSGBGBIndex3();// "二、分红比例与其持股比例不同的股东情况"
                int row4 = GetGQSGBGBIndex4();// "三、外商投资者从外商投资企业取得的股利免征企业所得税"
                int row5 = GetGQSGBGBIndex5();// "本期投资收益合计"
                sv.AddRows(row2-1, 1);
                sv.CopyRange(GetGQSGBGBIndex2() - 1, 0, GetGQSGBGBIndex2() - 2, 0, 1, sv.ColumnCount, false);
                for (int j = 0; j < sv.ColumnCount; j++)//这行清空
                {
                    {
                        sv.Cells[GetGQSGBGBIndex2() - 1, j].Text = "";
                    }
                }
            }
        }
        /// <summary>
        /// Applies the same steps to the list ending at the GetGQSGBGBIndex3 row.
        /// </summary>
        private void AddLineGQSGBGB2()
        {
            //得到行并确定那个标签页
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000019)
            {
                int row1 = GetGQSGBGBIndex1();//"股权登记日在本期的股东姓名、宾客或单位名称可打印删除"
                int row2 = GetGQSGBGBIndex2();//"一、分红比例相同的股东情况"
                int row3 = GetGQSGBGBIndex3();// "二、分红比例与其持股比例不同的股东情况"
                int row4 = GetGQSGBGBIndex4();// "三、外商投资者从外商投资企业取得的股利免征企业所得税"
                int row5 = GetGQSGBGBIndex5();// "本期投资收益合计"
                sv.AddRows(row3-1, 1);
                sv.CopyRange(GetGQSGBGBIndex3() - 1, 0, GetGQSGBGBIndex3() - 2, 0, 1, sv.ColumnCount, false);
                for (int j = 0; j < sv.ColumnCount; j++)//这行清空
                {
                    {
                        sv.Cells[GetGQSGBGBIndex3() - 1, j].Text = "";
                    }
                }
            }
        }
        /// <summary>
        /// The third list keeps one row between its last entry and the GetGQSGBGBIndex4 row. The
        /// insert is at Index4 − 2, and the copy and clearing sit one row higher than in the first
        /// two lists.
        /// </summary>
        private void AddLineGQSGBGB3()
        {
            //得到行并确定那个标签页
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000019)
            {
                int row1 = GetGQSGBGBIndex1();//"股权登记日在本期的股东姓名、宾客或单位名称可打印删除"
                int row2 = GetGQSGBGBIndex2();//"一、分红比例相同的股东情况"
                int row3 = GetGQSGBGBIndex3();// "二、分红比例与其持股比例不同的股东情况"
                int row4 = GetGQSGBGBIndex4();// "三、外商投资者从外商投资企业取得的股利免征企业所得税"
                int row5 = GetGQSGBGBIndex5();// "本期投资收益合计"
                sv.AddRows(row4-2, 1);
                sv.CopyRange(GetGQSGBGBIndex4() - 2, 0, GetGQSGBGBIndex4() - 3, 0, 1, sv.ColumnCount, false);
                for (int j = 0; j < sv.ColumnCount; j++)//这行清空
                {
                    {
                        sv.Cells[GetGQSGBGBIndex4() - 2, j].Text = "";
                    }
                }
            }
        }
        /// <summary>
        /// The fourth list sits at the bottom of the sheet. With 30 rows, AddRows(27) gives 31 and
        /// the former row 27 (now 28) is copied into 27. Row 28 (RowCount-3) is then blanked,
        /// leaving two rows below it.
        /// </summary>
        private void AddLineGQSGBGB4()
        {
            //得到行并确定那个标签页
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000019)
            {
                int row1 = GetGQSGBGBIndex1();//"股权登记日在本期的股东姓名、宾客或单位名称可打印删除"
                int row2 = GetGQSGBGBIndex2();//"一、分红比例相同的股东情况"
                int row3 = GetGQSGBGBIndex3();// "二、分红比例与其持股比例不同的股东情况"
                int row4 = GetGQSGBGBIndex4();// "三、外商投资者从外商投资企业取得的股利免征企业所得税"
                int row5 = GetGQSGBGBIndex5();// "本期投资收益合计"
                sv.AddRows(sv.RowCount-3, 1);
                sv.CopyRange(sv.RowCount - 3, 0, sv.RowCount - 4, 0, 1, sv.ColumnCount, false);
                for (int j = 0; j < sv.ColumnCount; j++)//这行清空
                {
                    {
                        sv.Cells[sv.RowCount - 3, j].Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Routes the add request on the sheet tagged 40000020 by the active row to one of four
        /// ranges: row 12 to just before GetZCSGBGBIndex2; two rows past Index2 to just before
        /// Index3; strictly between Index4 and Index5; and two rows past Index5 down to RowCount-5.
        /// Rows outside these ranges add nothing.
        /// </summary>
        private void AddLineZCSGBGB()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == 40000020)
            {
                int row1 = GetZCSGBGBIndex1();//"一、固定资产加速折旧"
                int row2 = GetZCSGBGBIndex2();//"（一）重要行业固定资产加速折旧年度情况汇总表"
                int row3 = GetZCSGBGBIndex3();// "（二）其他固定资产加速折旧年度情况汇总表"
                int row4 = GetZCSGBGBIndex4();// "五、采用一次性税前扣除的固定资产情况汇总表 "
                int row5 = GetZCSGBGBIndex5();// "（一）企业为中小企业的"
                if (sv.ActiveRowIndex > 11 && sv.ActiveRowIndex < GetZCSGBGBIndex2())
                {
                    AddLineZCSGBGB1();
                }
                if (sv.ActiveRowIndex > GetZCSGBGBIndex2()+1 && sv.ActiveRowIndex < GetZCSGBGBIndex3())
                {
                    AddLineZCSGBGB2();
                }
                if (sv.ActiveRowIndex > GetZCSGBGBIndex4() && sv.ActiveRowIndex < GetZCSGBGBIndex5())
                {
                    AddLineZCSGBGB3();
                }
                // The upper limit of RowCount − 4 keeps the last four rows of the sheet out of the
                // fourth list's range.
                if (sv.ActiveRowIndex > GetZCSGBGBIndex5()+1 && sv.ActiveRowIndex < sv.RowCount - 4)
                {
                    AddLineZCSGBGB4();
                }
            }
        }
    }
}
