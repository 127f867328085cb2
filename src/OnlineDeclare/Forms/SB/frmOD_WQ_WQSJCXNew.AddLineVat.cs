/*
 * Adds one row to one of several tax-form grids in the FarPoint Spread control, keeping row
 * numbers and total formulas in step. Each add method first picks a sheet by its integer Tag,
 * which must be a boxed int compared with a Taxfp value. It then inserts a row at a fixed offset
 * from the bottom or next to a heading row, copies a neighbouring or fixed template row into it to
 * carry over cell types and styles, and blanks the copied values. The locator helpers scan column
 * 0 of the active sheet for a fixed label and are called again after an insert, so they see the
 * shifted layout. Total formulas use A1 references, whose row numbers are one-based, and are
 * rebuilt so the summed range grows with the data; some methods also copy the formula text into
 * the cell Note.
 */
using System;
using System.Linq;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.UndoRedo;
using System.Security;

using System.Windows.Forms;
using FarPoint.Win;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;


namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    /// <summary>
    /// WQSJ数据读取主界面
    /// </summary>
    public partial class frmOD_WQ_WQSJCXNew : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
    {
        /// <summary>
        /// 添加1行 （进项税额明细表1）
        /// </summary>
        private void AddLineJmmxb1YB()
        {
            // Ending the edit first writes any pending editor value into its cell, so it moves
            // with the rows that are inserted and copied below.
            this.fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;

            // Sheets with any other Tag are left untouched.
            if ((int)sv.Tag != (int)Taxfp.Jmmxb)
                return;

            // Inserting at heading index minus one puts the new row just above the located heading
            // row, which moves down by one. Every later GetJmmxbRg2RowStartYB call rescans and
            // returns the new heading index. For example, a heading at 8 gives an insert at 7, and
            // the helper then returns 9.
            sv.AddRows(GetJmmxbRg2RowStartYB(sv) - 1, 1);
            // This copies the row now just above the heading (the old last data row, shifted down)
            // into the new row, including styles. With the heading at 9, row 8 is copied onto row
            // 7.
            sv.CopyRange(GetJmmxbRg2RowStartYB(sv) - 1, 0, GetJmmxbRg2RowStartYB(sv) - 2, 0, 1, sv.ColumnCount, false);


            // The two rows above the heading are numbered heading-6 and heading-7 in column 2.
            // With the heading at 9, row 8 gets 3 and row 7 gets 2.
            sv.Cells[GetJmmxbRg2RowStartYB(sv) - 1, 2].Text = (GetJmmxbRg2RowStartYB(sv) - 6).ToString();
            sv.Rows[GetJmmxbRg2RowStartYB(sv) - 1].Height = 20;

            sv.Cells[GetJmmxbRg2RowStartYB(sv) - 2, 2].Text = (GetJmmxbRg2RowStartYB(sv) - 7).ToString();
            sv.Rows[GetJmmxbRg2RowStartYB(sv) - 2].Height = 20;

            // Only the lower row is cleared. Its old values now live in the copied row above, and
            // columns 1 and 2, including the new number, are kept.
            sv.Cells[GetJmmxbRg2RowStartYB(sv) - 1, 0].Text = "";
            for (int i = 3; i < sv.ColumnCount; i++)
            {
                sv.Cells[GetJmmxbRg2RowStartYB(sv) - 1, i].Text = "";
            }

            // A heading at index 9 means exactly two data rows, indexes 7 and 8 (A1 rows 8 and 9).
            // The subtotal row at index 6 then gets sums over them in columns D, E, G and H.
            if (GetJmmxbRg2RowStartYB(sv) == 9)
            {
                sv.Cells[6, 3].Formula = "SUM(D8:D9)";
                sv.Cells[6, 4].Formula = "SUM(E8:E9)";
                sv.Cells[6, 6].Formula = "SUM(G8:G9)";
                sv.Cells[6, 7].Formula = "SUM(H8:H9)";
            }

        }

        /// <summary>
        /// 添加1行 （进项税额明细表2）
        /// </summary>
        private void AddLineJmmxb2YB()
        {
            // Same as the first-table version, but the second table runs to the bottom of the
            // sheet, so every position is counted from RowCount.
            this.fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != (int)Taxfp.Jmmxb)
                return;

            // Inserting before the last row and copying the last row into the new slot makes the
            // bottom row the one that is then blanked. The copied content stays one row up.
            sv.AddRows(sv.RowCount - 1, 1);
            sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);


            // The numbers count from the heading. For example, with the heading at 9 and RowCount
            // 16 after the insert, row 15 gets 4 and row 14 gets 3.
            sv.Cells[sv.RowCount - 1, 2].Text = (sv.RowCount - 3 - GetJmmxbRg2RowStartYB(sv)).ToString();
            sv.Rows[sv.RowCount - 1].Height = 20;

            sv.Cells[sv.RowCount - 2, 2].Text = (sv.RowCount - 4 - GetJmmxbRg2RowStartYB(sv)).ToString();
            sv.Rows[sv.RowCount - 2].Height = 20;



            sv.Cells[sv.RowCount - 1, 0].Text = "";
            for (int i = 3; i < sv.ColumnCount; i++)
            {
                sv.Cells[sv.RowCount - 1, i].Text = "";
            }
            // The A1 rows RowCount-1 and RowCount are the last two sheet rows. The totals for
            // columns E to H sit four rows above them, at index RowCount-5. This branch runs only
            // when GetJmmxbRg2RowNoXGM returns 1. Each formula is also stored in the cell Note.
            int rg2RowNo = GetJmmxbRg2RowNoXGM();
            if (rg2RowNo == 1)
            {
                sv.Cells[sv.Rows.Count - 5, 4].Formula = string.Format("SUM(E{0}:E{1})", sv.Rows.Count - 1, sv.Rows.Count);
                sv.Cells[sv.Rows.Count - 5, 4].Note = sv.Cells[sv.Rows.Count - 5, 4].Formula;
                sv.Cells[sv.Rows.Count - 5, 5].Formula = string.Format("SUM(F{0}:F{1})", sv.Rows.Count - 1, sv.Rows.Count);
                sv.Cells[sv.Rows.Count - 5, 5].Note = sv.Cells[sv.Rows.Count - 5, 5].Formula;
                sv.Cells[sv.Rows.Count - 5, 6].Formula = string.Format("SUM(G{0}:G{1})", sv.Rows.Count - 1, sv.Rows.Count);
                sv.Cells[sv.Rows.Count - 5, 6].Note = sv.Cells[sv.Rows.Count - 5, 6].Formula;
                sv.Cells[sv.Rows.Count - 5, 7].Formula = string.Format("SUM(H{0}:H{1})", sv.Rows.Count - 1, sv.Rows.Count);
                sv.Cells[sv.Rows.Count - 5, 7].Note = sv.Cells[sv.Rows.Count - 5, 7].Formula;
            }

        }

        /// <summary>
        /// 添加1行 （进项税额明细表1-单零增值税小规模纳税人申报表）
        /// </summary>
        private void AddLineJmmxb1DL()
        {
            // The template row here is the fixed index 12, not a neighbour row.
            this.fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != (int)Taxfp.DL)
                return;

            // The blank row goes in at the heading index, which pushes the heading down one row.
            // From here on GetJmmxbRg2RowStartDL returns the old index plus one, so heading-1
            // addresses the new row.
            sv.AddRows(GetJmmxbRg2RowStartDL(), 1);
            int start = GetJmmxbRg2RowStartDL();
            // Copying sheet row 12 gives the new row the template's cell types and styles. Columns
            // 0–5 are then blanked, so only the formatting and any later columns keep the copied
            // content.
            sv.CopyRange(12, 0, GetJmmxbRg2RowStartDL() - 1, 0, 1, sv.ColumnCount, false);

            sv.Cells[GetJmmxbRg2RowStartDL() - 1, 0].Text = "";
            sv.Cells[GetJmmxbRg2RowStartDL() - 1, 1].Text = "";
            sv.Cells[GetJmmxbRg2RowStartDL() - 1, 2].Text = "";
            sv.Cells[GetJmmxbRg2RowStartDL() - 1, 3].Text = "";
            sv.Cells[GetJmmxbRg2RowStartDL() - 1, 4].Text = "";
            sv.Cells[GetJmmxbRg2RowStartDL() - 1, 5].Text = "";

        }

        /// <summary>
        /// 添加1行 （进项税额明细表2-单零增值税小规模纳税人申报表）
        /// </summary>
        private void AddLineJmmxb2DL()
        {
            // This method adds a row to the second block of the single-zero sheet, counted from
            // the bottom of the sheet.
            this.fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != (int)Taxfp.DL)
                return;


            int rowCount = sv.RowCount;
            // The insert goes nine rows above the bottom of the original sheet. Its RowCount N
            // gives a new row at N-9, and the row above (RowCount-11 after the insert) is copied
            // into it.
            sv.AddRows(sv.RowCount - 9, 1);
            sv.CopyRange(sv.RowCount - 11, 0, sv.RowCount - 10, 0, 1, sv.ColumnCount, false);

            // The cleared row is the one just above the label found by GetJmmxbRg2RowStartDL1.
            // That is the new row only when the label sat at index N-9 before the insert and so
            // was pushed to N-8.
            sv.Cells[GetJmmxbRg2RowStartDL1() - 1, 0].Text = "";
            sv.Cells[GetJmmxbRg2RowStartDL1() - 1, 1].Text = "";
            sv.Cells[GetJmmxbRg2RowStartDL1() - 1, 2].Text = "";
            sv.Cells[GetJmmxbRg2RowStartDL1() - 1, 3].Text = "";
            sv.Cells[GetJmmxbRg2RowStartDL1() - 1, 4].Text = "";

        }
        /// <summary>
        ///  添加1行 （进项税额明细表1-单零增值税小规模纳税人申报表）
        /// </summary>
        private void AddLineJmmxb1HZ()
        {
            // This works like AddLineJmmxb1DL, but the sheet must be tagged HZ, the heading comes
            // from GetJmmxbRg2RowStartHZ, and the template row is index 10.
            this.fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != (int)Taxfp.HZ)
                return;

            // The heading moves down one row, so GetJmmxbRg2RowStartHZ()-1 then points at the
            // inserted row.
            sv.AddRows(GetJmmxbRg2RowStartHZ(), 1);

            sv.CopyRange(10, 0, GetJmmxbRg2RowStartHZ() - 1, 0, 1, sv.ColumnCount, false);


            sv.Cells[GetJmmxbRg2RowStartHZ() - 1, 0].Text = "";
            sv.Cells[GetJmmxbRg2RowStartHZ() - 1, 1].Text = "";
            sv.Cells[GetJmmxbRg2RowStartHZ() - 1, 2].Text = "";
            sv.Cells[GetJmmxbRg2RowStartHZ() - 1, 3].Text = "";
            sv.Cells[GetJmmxbRg2RowStartHZ() - 1, 4].Text = "";
            sv.Cells[GetJmmxbRg2RowStartHZ() - 1, 5].Text = "";
        }

        /// <summary>
        /// 添加1行 （进项税额明细表2-单零增值税小规模纳税人申报表）
        /// </summary>
        private void AddLineJmmxb1HZ2()
        {
            // Appends a row at the very end of an HZ sheet instead of inserting before a heading.
            this.fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != (int)Taxfp.HZ)
                return;


            int rowCount = sv.RowCount;
            // Adding at index RowCount appends. The previous last row, now at RowCount-2, is
            // copied onto the new last row, and its columns 0–5 are then blanked.
            sv.AddRows(sv.RowCount, 1);
            sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 1, 0, 1, sv.ColumnCount, false);


            sv.Cells[sv.RowCount - 1, 0].Text = "";
            sv.Cells[sv.RowCount - 1, 1].Text = "";
            sv.Cells[sv.RowCount - 1, 2].Text = "";
            sv.Cells[sv.RowCount - 1, 3].Text = "";
            sv.Cells[sv.RowCount - 1, 4].Text = "";
            sv.Cells[sv.RowCount - 1, 5].Text = "";
        }

        /// <summary>
        /// 小微企业通知书: 增加表格（增值税减免项目）
        /// </summary>
        private void tsbAddLineYBSBYgzsffx()
        {
            // All row changes go to the active sheet. The scan over all sheets only checks that
            // some sheet in the workbook carries the YgzsffxYB tag, and stops at the first match.
            SheetView sv = fpSpread1.ActiveSheet;

            #region 分析最后一行是空行
            int nTmp = 0;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)Taxfp.YgzsffxYB)
                {
                    // A row is inserted before the last row, and the last row is copied into it.
                    // The bottom row is then cleared in every column, so the blank row is always
                    // the bottom one.
                    sv.AddRows(sv.RowCount - 1, 1);
                    sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);

                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 1, j].Text = "";
                    }
                    break;
                }
            }

            #endregion
            #region 将新添加的列的合计一栏赋值
            // Totals are rebuilt only when the active sheet itself has the tag. They sit in row
            // index 7 (A1 row 8), and the data starts at A1 row 9 (index 8).
            if ((int)sv.Tag == (int)Taxfp.YgzsffxYB)
            {
                nTmp = sv.RowCount;
                // With 9 or fewer rows, only A1 row 9 holds data, so each total just points at it.
                // Otherwise the sum runs from row 9 to the last row. For example, RowCount 12
                // gives SUM(D9:D12), which covers indexes 8–11. Columns D to Q (indexes 3–16) are
                // set.
                if (nTmp <= 9)
                {
                    sv.Cells[7, 3].Formula = "D9";//动态公式重算执行
                    sv.Cells[7, 4].Formula = "E9";
                    sv.Cells[7, 5].Formula = "F9";
                    sv.Cells[7, 6].Formula = "G9";
                    sv.Cells[7, 7].Formula = "H9";
                    sv.Cells[7, 8].Formula = "I9";
                    sv.Cells[7, 9].Formula = "J9";
                    sv.Cells[7, 10].Formula = "K9";
                    sv.Cells[7, 11].Formula = "L9";
                    sv.Cells[7, 12].Formula = "M9";
                    sv.Cells[7, 13].Formula = "N9";
                    sv.Cells[7, 14].Formula = "O9";
                    sv.Cells[7, 15].Formula = "P9";
                    sv.Cells[7, 16].Formula = "Q9";
                }
                else if (nTmp > 9)
                {
                    sv.Cells[7, 3].Formula = string.Format("SUM(D9:D{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 4].Formula = string.Format("SUM(E9:E{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 5].Formula = string.Format("SUM(F9:F{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 6].Formula = string.Format("SUM(G9:G{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 7].Formula = string.Format("SUM(H9:H{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 8].Formula = string.Format("SUM(I9:I{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 9].Formula = string.Format("SUM(J9:J{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 10].Formula = string.Format("SUM(K9:K{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 11].Formula = string.Format("SUM(L9:L{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 12].Formula = string.Format("SUM(M9:M{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 13].Formula = string.Format("SUM(N9:N{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 14].Formula = string.Format("SUM(O9:O{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 15].Formula = string.Format("SUM(P9:P{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 16].Formula = string.Format("SUM(Q9:Q{0})", sv.RowCount);//动态公式重算执行
                }


                // When RunAsMode is 1, every column of the totals row gets its Formula copied into
                // its Note, including columns whose formula is empty.
                if (PublicInfo.RunAsMode == 1)
                {
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[7, i].Note = sv.Cells[7, i].Formula;//用于解析重算
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 获取“进项税额明细表2”的数据开始行号
        /// 小微企业通知书
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private int GetJmmxbRg2RowStartYB(SheetView sv)
        {
            // Returns 0 for a sheet with another Tag. Otherwise it returns the first row whose
            // trimmed column-0 text matches the heading, or 8 when no row matches. Callers
            // subtract from the result, so the 0 case gives negative indexes.
            if ((int)sv.Tag != (int)Taxfp.Jmmxb)
                return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "二、免税项目")
                    return i;
            }
            return 8;
        }

        /// <summary>
        /// 获取“进项税额明细表2”的数据开始行号
        /// 单零增值税小规模纳税人申报表
        /// </summary>
        /// <returns></returns>
        private int GetJmmxbRg2RowStartDL()
        {
            // This works on the active sheet, unlike the YB variant that takes a sheet. It returns
            // 0 for a wrong Tag, the first matching row index, or 8 when the padded label is
            // absent. The comparison is exact, so the non-breaking spaces must match.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != (int)Taxfp.DL)
                return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项")
                    return i;
            }
            return 8;
        }





        /// <summary>
        /// 获取“进项税额明细表2”的数据开始行号
        /// 单零增值税小规模纳税人申报表
        /// </summary>
        /// <returns></returns>
        private int GetJmmxbRg2RowStartDL1()
        {
            // The same scan as GetJmmxbRg2RowStartDL, but with a second padded label that marks
            // the start of the next block on the DL sheet. AddLineJmmxb2DL uses it to find the row
            // it has just inserted.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != (int)Taxfp.DL)
                return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "税\u00A0\u00A0\u00A0\u00A0 款\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 征\u00A0\u00A0\u00A0\u00A0\u00A0 收")
                    return i;
            }
            return 8;
        }


        /// <summary>
        /// 获取“汇总纳税企业分支机构应分摊预缴入库税额计算表”的数据开始行号
        /// </summary>
        /// <returns></returns>
        private int GetJmmxbRg2RowStartHZ()
        {
            // Returns the index of the HZ sheet's heading row: 0 for a wrong Tag, or 8 if the
            // label is not found.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != (int)Taxfp.HZ)
                return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项\u00A0\u00A0\u00A0\u00A0\u00A0 税\u00A0\u00A0\u00A0\u00A0\u00A0 额")
                    return i;
            }
            return 8;
        }

        /// <summary>
        /// 获取“汇总纳税企业分支机构应分摊预缴入库税额计算表”的数据开始行号
        /// </summary>
        /// <returns></returns>
        private int GetJmmxbRg2RowStartHZ1()
        {
            // Has the same body and label as GetJmmxbRg2RowStartHZ, so both always return the same
            // index.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != (int)Taxfp.HZ)
                return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项\u00A0\u00A0\u00A0\u00A0\u00A0 税\u00A0\u00A0\u00A0\u00A0\u00A0 额")
                    return i;
            }
            return 8;
        }

        /// <summary>
        /// 获取“进项税额明细表2”的数据行数
        /// 小微企业通知书
        /// </summary>
        /// <returns></returns>
        private int GetJmmxbRg2RowNoYB()
        {
            // The loop only confirms that the heading exists. The count itself is derived as
            // RowCount minus the heading index minus 7. For example, RowCount 20 with the heading
            // at 9 gives 4. Without the heading, or with a wrong Tag, it returns 0.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != (int)Taxfp.Jmmxb)
                return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "二、免税项目")
                    return sv.RowCount - GetJmmxbRg2RowStartYB(sv) - 7;
            }
            return 0;
        }


        /// <summary>
        /// 获取“进项税额明细表2”的数据行数
        /// 单零增值税小规模纳税人申报表
        /// </summary>
        /// <returns></returns>
        private int GetJmmxbRg2RowNoDL()
        {
            // When the first-block label is present, the result is RowCount minus the heading
            // index minus 14. For example, RowCount 30 with the heading at 10 gives 6. Otherwise
            // the result is 0.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != (int)Taxfp.DL)
                return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项")
                {
                    int start = GetJmmxbRg2RowStartDL();
                    int num = sv.RowCount - GetJmmxbRg2RowStartDL() - 13;
                    return sv.RowCount - GetJmmxbRg2RowStartDL() - 14;
                }
            }
            return 0;
        }

        /// <summary>
        /// 获取“汇总纳税企业分支机构应分摊预缴入库税额计算表”的数据行数
        /// </summary>
        /// <returns></returns>
        private int GetJmmxbRg2RowNoDLHZ()
        {
            // Here the index of the match is used directly: RowCount - 7 + 1 - i, which is
            // RowCount - 6 - i. For example, RowCount 25 with the label at row 12 gives 7. With no
            // match, or a wrong Tag, the result is 0.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != (int)Taxfp.HZ)
                return 0;
            int count = sv.RowCount;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项\u00A0\u00A0\u00A0\u00A0\u00A0 税\u00A0\u00A0\u00A0\u00A0\u00A0 额")
                {
                    return sv.RowCount - 7 + 1 - i;
                }
            }
            return 0;
        }

        /// <summary>
        /// 1，本月初始账面金额（销项税额转出）“暂时无法取计算公式”-->没有对应公式
        /// 小微企业通知书
        /// </summary>
        private void tsbAddLine_5()
        {
            // As in the other tsbAddLine methods, the loop only tests whether any sheet has the
            // JxseffmxbOne tag. The insert itself goes into the active sheet.
            SheetView sv = fpSpread1.ActiveSheet;
            #region 分析最后一行是空行
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)Taxfp.JxseffmxbOne)
                {
                    // With N rows, the blank row goes in at N-2, above the last two rows. The old
                    // row N-2, now at N-1, is copied into it and is itself cleared below. The
                    // result is a blank row directly above the last row.
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    // Rows from index 4 down to the new blank row are reset to height 20, which
                    // includes the copied row.
                    for (int j = 4; j <= (sv.RowCount - 2); j++)
                    {
                        sv.Rows[j].Height = 20;
                    }

                    //清空是为了修改后的合计数保存
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j].Text = "";
                    }
                    break;
                }
            }



            #endregion
            #region 将新添加的列的合计一栏赋值
            // The last row holds the total of column F (index 5), with data starting at A1 row 5
            // (index 4).
            if ((int)sv.Tag == (int)Taxfp.JxseffmxbOne)
            {
                int rowCount = sv.RowCount;
                // With 6 or fewer rows there is only one data row, so the total is just F5.
                // Otherwise it is SUM(F5:F{RowCount-1}). For example, RowCount 9 gives SUM(F5:F8),
                // covering indexes 4–7.
                if (rowCount <= 6)
                {
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        if (i == 5)
                            sv.Cells[sv.RowCount - 1, i].Formula = "F5";


                    }
                }
                else
                {
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        if (i == 5)
                            sv.Cells[sv.RowCount - 1, i].Formula = "SUM(F5:F" + (sv.RowCount - 1).ToString() + ")";
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 1，本月初始账面金额（销项税额转出）“暂时无法取计算公式”-->没有对应公式
        /// 一般纳税人申报报告书小微企业通知书
        /// </summary>
        private void tsbAddLine_6YB()
        {

            // Unlike tsbAddLine_5, the insert goes into the first sheet found with the tag rather
            // than the active sheet. The loop stops after it.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)Taxfp.YbjxseffmxbYB)
                {
                    SheetView Sv = fpSpread1.Sheets[i];
                    // The blank row ends up directly above the last row. The new row at RowCount-3
                    // receives a copy of the row below it, which is then cleared.
                    Sv.AddRows(Sv.RowCount - 2, 1);
                    Sv.CopyRange(Sv.RowCount - 2, 0, Sv.RowCount - 3, 0, 1, Sv.ColumnCount, false);

                    //清空是为了修改后的合计数保存
                    for (int j = 0; j < Sv.ColumnCount; j++)
                    {
                        Sv.Cells[Sv.RowCount - 2, j].Text = "";
                    }
                    break;
                }
            }
            #region 将新添加的列的合计一栏赋值
            // The total is rebuilt only when the active sheet has the tag, so it may not match the
            // sheet that was changed. The column is G (index 6), and the range is G5 to
            // RowCount-1, or G5 alone when there are 6 rows or fewer.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)Taxfp.YbjxseffmxbYB)
            {
                int rowCount = fpSpread1.ActiveSheet.RowCount;
                if (rowCount <= 6)
                {
                    for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 6)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "G5";
                    }
                }
                else
                {
                    for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 6)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "SUM(G5:G" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                    }
                }
            }
            #endregion
        }

        /// <summary>
        ///  小微企业通知书: 增加表格（增值税减免项目）
        /// </summary>
        private void tsbAddLine_Ygzsffx()
        {
            // The same steps as tsbAddLineYBSBYgzsffx, keyed on the Ygzsffx tag instead of
            // YgzsffxYB. It has the same totals row (index 7), the same data start (A1 row 9) and
            // the same RunAsMode Note copy.
            SheetView sv = fpSpread1.ActiveSheet;

            #region 分析最后一行是空行
            int nTmp = 0;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)Taxfp.Ygzsffx)
                {
                    sv.AddRows(sv.RowCount - 1, 1);
                    sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);

                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 1, j].Text = "";
                    }
                    break;
                }
            }

            #endregion
            #region 将新添加的列的合计一栏赋值
            // Totals row 7: a single reference to row 9 when RowCount is 9 or less, otherwise SUM
            // from row 9 to RowCount.
            if ((int)sv.Tag == (int)Taxfp.Ygzsffx)
            {
                nTmp = sv.RowCount;
                if (nTmp <= 9)
                {
                    sv.Cells[7, 3].Formula = "D9";//动态公式重算执行
                    sv.Cells[7, 4].Formula = "E9";
                    sv.Cells[7, 5].Formula = "F9";
                    sv.Cells[7, 6].Formula = "G9";
                    sv.Cells[7, 7].Formula = "H9";
                    sv.Cells[7, 8].Formula = "I9";
                    sv.Cells[7, 9].Formula = "J9";
                    sv.Cells[7, 10].Formula = "K9";
                    sv.Cells[7, 11].Formula = "L9";
                    sv.Cells[7, 12].Formula = "M9";
                    sv.Cells[7, 13].Formula = "N9";
                    sv.Cells[7, 14].Formula = "O9";
                    sv.Cells[7, 15].Formula = "P9";
                    sv.Cells[7, 16].Formula = "Q9";
                }
                else if (nTmp > 9)
                {
                    sv.Cells[7, 3].Formula = string.Format("SUM(D9:D{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 4].Formula = string.Format("SUM(E9:E{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 5].Formula = string.Format("SUM(F9:F{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 6].Formula = string.Format("SUM(G9:G{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 7].Formula = string.Format("SUM(H9:H{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 8].Formula = string.Format("SUM(I9:I{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 9].Formula = string.Format("SUM(J9:J{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 10].Formula = string.Format("SUM(K9:K{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 11].Formula = string.Format("SUM(L9:L{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 12].Formula = string.Format("SUM(M9:M{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 13].Formula = string.Format("SUM(N9:N{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 14].Formula = string.Format("SUM(O9:O{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 15].Formula = string.Format("SUM(P9:P{0})", sv.RowCount);//动态公式重算执行
                    sv.Cells[7, 16].Formula = string.Format("SUM(Q9:Q{0})", sv.RowCount);//动态公式重算执行
                }


                if (PublicInfo.RunAsMode == 1)
                {
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[7, i].Note = sv.Cells[7, i].Formula;//用于解析重算
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// 2，城建税、教育费附加、地方教育附加税（费）情况”有计算公式没有考虑空行
        /// </summary>
        private void tsbAddLine_8()
        {
            // The row is added in the active sheet, three rows above the bottom, when any sheet
            // carries this tag. It stops after the first match.
            SheetView sv = fpSpread1.ActiveSheet;

            #region 分析最后一行是空行
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)Taxfp.OneCJSFJJYFFJJDFJJYFJSFQKYB)
                {
                    // The new row lands at RowCount-3 before the two bottom rows. The row below
                    // it, at RowCount-3 after the insert, is copied up and then cleared.
                    sv.AddRows(sv.RowCount - 3, 1);
                    sv.CopyRange(sv.RowCount - 3, 0, sv.RowCount - 4, 0, 1, sv.ColumnCount, false);

                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        // Columns 4, 8, 14 and 18 are skipped, so they keep whatever the copy put
                        // there. Every other column of the row is blanked.
                        if ((j == 4) || (j == 8) || (j == 14) || (j == 18))
                            continue;
                        else
                            sv.Cells[sv.RowCount - 3, j].Text = "";
                    }
                    break;
                }
            }

            #endregion
            #region 将新添加的列的合计一栏赋值
            // The totals sit in the second-to-last row (RowCount-2), in columns D, H, K, N and R.
            // The data starts at A1 row 9.
            if ((int)sv.Tag == (int)Taxfp.OneCJSFJJYFFJJDFJJYFJSFQKYB)
            {
                int nTmp = sv.RowCount;
                // With 11 rows or fewer there is one data row, A1 row 9. Otherwise the range ends
                // at A1 row RowCount-2, the last data row. For example, RowCount 14 gives
                // SUM(D9:D12), covering indexes 8–11, with the total at index 12.
                if (nTmp <= 11)
                {
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        if (j == 3)
                            sv.Cells[sv.RowCount - 2, j].Formula = "D9";//动态公式重算执行
                        else if (j == 7)
                            sv.Cells[sv.RowCount - 2, j].Formula = "H9";//动态公式重算执行
                        else if (j == 10)
                            sv.Cells[sv.RowCount - 2, j].Formula = "K9";//动态公式重算执行
                        else if (j == 13)
                            sv.Cells[sv.RowCount - 2, j].Formula = "N9";//动态公式重算执行
                        else if (j == 17)
                            sv.Cells[sv.RowCount - 2, j].Formula = "R9";//动态公式重算执行

                    }
                }
                else
                {
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        if (j == 3)
                            sv.Cells[sv.RowCount - 2, j].Formula = "SUM(D9:D" + (sv.RowCount - 2).ToString() + ")";//动态公式重算执行
                        else if (j == 7)
                            sv.Cells[sv.RowCount - 2, j].Formula = "SUM(H9:H" + (sv.RowCount - 2).ToString() + ")";//动态公式重算执行
                        else if (j == 10)
                            sv.Cells[sv.RowCount - 2, j].Formula = "SUM(K9:K" + (sv.RowCount - 2).ToString() + ")";//动态公式重算执行
                        else if (j == 13)
                            sv.Cells[sv.RowCount - 2, j].Formula = "SUM(N9:N" + (sv.RowCount - 2).ToString() + ")";//动态公式重算执行
                        else if (j == 17)
                            sv.Cells[sv.RowCount - 2, j].Formula = "SUM(R9:R" + (sv.RowCount - 2).ToString() + ")";//动态公式重算执行
                    }


                }

            }
            #endregion
        }

        /// <summary>
        /// 3，城建费、教育费附加、地方教育附加费减免情况”有计算公式
        /// </summary>
        private void tsbAddLine_9()
        {
            // There is no break here, so every sheet with this tag gets a row. Numbering and
            // clearing run on each such sheet, and totals run once, afterwards, on the active
            // sheet only.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)Taxfp.Twocjsfjjyffjjdfjyfjssfmjqk)
                {
                    SheetView Sv = fpSpread1.Sheets[i];
                    // Inserts above the last two rows, so the new row is at RowCount-3. The row
                    // below it is copied up, and the lower of the pair becomes the blank one.
                    Sv.AddRows(Sv.RowCount - 2, 1);
                    Sv.CopyRange(Sv.RowCount - 2, 0, Sv.RowCount - 3, 0, 1, Sv.ColumnCount, false);

                    // Column 0 holds a running number. The lower row gets RowCount-6 and the upper
                    // one RowCount-7. For example, RowCount 10 after the insert numbers rows 7 and
                    // 8 as 3 and 4.
                    Sv.Cells[Sv.RowCount - 2, 0].Text = Convert.ToString(Sv.RowCount - 6);

                    Sv.Cells[Sv.RowCount - 3, 0].Text = Convert.ToString(Sv.RowCount - 6 - 1);

                    for (int j = 5; j <= (Sv.RowCount - 2); j++)
                    {
                        Sv.Rows[j].Height = 20;
                    }

                    // Column 0 is skipped so the new number stays. Every other column of the lower
                    // row is blanked.
                    for (int j = 1; j < Sv.ColumnCount; j++)
                    {
                        Sv.Cells[Sv.RowCount - 2, j].Text = "";
                    }
                }
            }
            tsbAddLine_9Formula();
        }
        /// <summary>
        /// Writes the totals for columns J, K and L into the last row of the active sheet. The data
        /// starts at A1 row 6 (index 5).
        /// </summary>
        private void tsbAddLine_9Formula()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            #region 将新添加的列的合计一栏赋值
            if ((int)sv.Tag == (int)Taxfp.Twocjsfjjyffjjdfjyfjssfmjqk)
            {
                // When tsbFormula is checked, each total gets both a live Formula and the same
                // text in Note. When it is unchecked, the Formula is cleared and only the Note
                // keeps the text, so the totals are not calculated in the grid.
                if (tsbFormula.Checked)
                {
                    int rowCount = sv.RowCount;
                    // With 7 rows or fewer there is one data row, A1 row 6, so J6, K6 and L6 are
                    // used. Otherwise the sum runs from row 6 to RowCount-1. For example, RowCount
                    // 10 gives SUM(J6:J9), covering indexes 5–8.
                    if (rowCount <= 7)
                    {
                        for (int i = 0; i < sv.ColumnCount; i++)
                        {

                            if (i == 9)
                            {
                                sv.Cells[sv.RowCount - 1, i].Formula = "J6";
                                sv.Cells[sv.RowCount - 1, i].Note = "J6";
                            }
                            else if (i == 10)
                            {
                                sv.Cells[sv.RowCount - 1, i].Formula = "K6";
                                sv.Cells[sv.RowCount - 1, i].Note = "K6";
                            }
                            else if (i == 11)
                            {
                                sv.Cells[sv.RowCount - 1, i].Formula = "L6";
                                sv.Cells[sv.RowCount - 1, i].Note = "L6";
                            }

                        }
                    }
                    else
                    {
                        for (int i = 0; i < sv.ColumnCount; i++)
                        {
                            if (i == 9)
                            {
                                sv.Cells[sv.RowCount - 1, i].Formula = "SUM(J6:J" + (sv.RowCount - 1).ToString() + ")";
                                sv.Cells[sv.RowCount - 1, i].Note = "SUM(J6:J" + (sv.RowCount - 1).ToString() + ")";
                            }
                            else if (i == 10)
                            {
                                sv.Cells[sv.RowCount - 1, i].Formula = "SUM(K6:K" + (sv.RowCount - 1).ToString() + ")";
                                sv.Cells[sv.RowCount - 1, i].Note = "SUM(K6:K" + (sv.RowCount - 1).ToString() + ")";
                            }
                            else if (i == 11)
                            {
                                sv.Cells[sv.RowCount - 1, i].Formula = "SUM(L6:L" + (sv.RowCount - 1).ToString() + ")";
                                sv.Cells[sv.RowCount - 1, i].Note = "SUM(L6:L" + (sv.RowCount - 1).ToString() + ")";
                            }
                        }
                    }
                }
                else
                {
                    // The same ranges as the checked branch, but stored only as Note text with an
                    // empty Formula.
                    int rowCount = sv.RowCount;
                    if (rowCount <= 7)
                    {
                        for (int i = 0; i < sv.ColumnCount; i++)
                        {

                            if (i == 9)
                            {
                                sv.Cells[sv.RowCount - 1, i].Formula = string.Empty;
                                sv.Cells[sv.RowCount - 1, i].Note = "J6";
                            }
                            else if (i == 10)
                            {
                                sv.Cells[sv.RowCount - 1, i].Formula = string.Empty;
                                sv.Cells[sv.RowCount - 1, i].Note = "K6";
                            }
                            else if (i == 11)
                            {
                                sv.Cells[sv.RowCount - 1, i].Formula = string.Empty;
                                sv.Cells[sv.RowCount - 1, i].Note = "L6";
                            }

                        }
                    }
                    else
                    {
                        for (int i = 0; i < sv.ColumnCount; i++)
                        {

                            if (i == 9)
                            {
                                sv.Cells[sv.RowCount - 1, i].Formula = string.Empty;
                                sv.Cells[sv.RowCount - 1, i].Note = "SUM(J6:J" + (sv.RowCount - 1).ToString() + ")";
                            }
                            else if (i == 10)
                            {
                                sv.Cells[sv.RowCount - 1, i].Formula = string.Empty;
                                sv.Cells[sv.RowCount - 1, i].Note = "SUM(K6:K" + (sv.RowCount - 1).ToString() + ")";
                            }
                            else if (i == 11)
                            {
                                sv.Cells[sv.RowCount - 1, i].Formula = string.Empty;
                                sv.Cells[sv.RowCount - 1, i].Note = "SUM(L6:L" + (sv.RowCount - 1).ToString() + ")";
                            }
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        ///  汇总纳税企业分支机构应分摊预缴入库税额计算表表： 增值税减免项目
        /// </summary>
        private void tsbAddLine_Hznsqyfpb()
        {
            // Every sheet with this tag gets a row inserted above its last two rows, at RowCount-3
            // after the insert.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)Taxfp.Hznsqyfpb)
                {
                    SheetView Sv = fpSpread1.Sheets[i];
                    Sv.AddRows(Sv.RowCount - 2, 1);
                    // Copies columns 1 and on of fixed row 7 into the new row, giving it the
                    // template's cell types and styles. Column 0 is not copied.
                    Sv.CopyRange(7, 1, Sv.RowCount - 3, 1, 1, Sv.ColumnCount - 1, false);

                    // Blanks the copied values in columns 1 and on, leaving only the template's
                    // formatting.
                    for (int j = 1; j < Sv.ColumnCount; j++)
                    {
                        Sv.Cells[Sv.RowCount - 3, j].Text = "";
                    }
                }
            }
        }


        /// <summary>
        /// 减免税明细表2添加1行
        /// </summary>
        private void tableDX2()
        {
            // sv is reset to each sheet that carries the JmmxbTwo tag, so the row goes into that
            // sheet rather than the active one.
            SheetView sv = fpSpread1.ActiveSheet;

            #region 分析最后一行是空行
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)Taxfp.JmsmxbTwo)
                {
                    sv = fpSpread1.Sheets[i];
                    // The new row lands at RowCount-3, above the last two rows. It is filled from
                    // fixed template row 16.
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(16, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    // Column 0 of the copied row must hold integer text, or int.Parse throws a
                    // FormatException before the number is rewritten.
                    int oldNo = int.Parse(sv.Cells[sv.RowCount - 3, 0].Text);
                    // The sequence number is the row index minus 15, so index 16 is number 1. For
                    // example, RowCount 22 after the insert numbers the new row at index 19 as 4.
                    sv.Cells[sv.RowCount - 3, 0].Text = (sv.RowCount - 18).ToString();
                    // Columns 1, 3, 4, 6, 7 and 8 are blanked. Columns 2, 5 and any beyond 8 keep
                    // what was copied from row 16.
                    sv.Cells[sv.RowCount - 3, 1].Text = "";
                    sv.Cells[sv.RowCount - 3, 3].Text = "";
                    sv.Cells[sv.RowCount - 3, 4].Text = "";
                    sv.Cells[sv.RowCount - 3, 6].Text = "";
                    sv.Cells[sv.RowCount - 3, 7].Text = "";
                    sv.Cells[sv.RowCount - 3, 8].Text = "";



                }
            }
            #endregion

        }

        /// <summary>
        /// 减免税明细表2添加1行-后删除，不做处理，以防表格顺序变化而出现问题 
        /// </summary>
        private void tableHK()
        {
            // Every sheet with the ZzsJmsmxbHK tag gets one row above its last row.
            SheetView sv = fpSpread1.ActiveSheet;

            #region 分析最后一行是空行
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)Taxfp.ZzsJmsmxbHK)
                {
                    sv = fpSpread1.Sheets[i];
                    int rowCount = sv.RowCount;
                    // The new row is at RowCount-2 after the insert. It is filled from fixed
                    // template row 10 and then has columns 0–4 blanked, so later columns keep the
                    // template's content.
                    sv.AddRows(sv.RowCount - 1, 1);
                    sv.CopyRange(10, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                    sv.Cells[sv.RowCount - 2, 0].Text = "";
                    sv.Cells[sv.RowCount - 2, 1].Text = "";
                    sv.Cells[sv.RowCount - 2, 2].Text = "";
                    sv.Cells[sv.RowCount - 2, 3].Text = "";
                    sv.Cells[sv.RowCount - 2, 4].Text = "";
                }
            }
            #endregion

        }
    }
}
