/*
 * Handles the toolbar, grid and spreadsheet events of the small-scale VAT declaration form, and
 * grows or shrinks the variable-length detail areas of its FarPoint sheets. Most spreadsheet
 * handlers pick their behaviour from the integer Tag of the active sheet (120, 123, 124, 130 or
 * 132). Row positions are mostly counted from the bottom of the sheet, because new rows go in
 * above fixed footer rows. After rows are inserted or removed, total and per-row formulas are
 * rewritten so their ranges match the new rows. For tag 132 the change handler is then replayed
 * through changeEventTrigger.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using System.IO;
using System.Linq;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.Forms.Properties;



namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 增值税小规模纳税人
    /// </summary>
    public partial class frmOD_ZZS_XGM : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 事件

        private void tsbExtrSvr_Click(object sender, EventArgs e)
        {
            // The toolbar button only forwards to tqsqsj, which keeps no state in this handler.
            tqsqsj();
        
        }

        /// <summary>
        /// Fills the display-only columns after every rebind, because the bound items carry the
        /// values but not this formatting. For example, BJC "A" with BSM "1" shows as "A(1)".
        /// Required reports get a check mark, and unsaved ones get a red cross.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                // The grid's data source must hold OD_SB_SBReport items with OD_BB_BXX set,
                // because the next line dereferences both without a null check.
                OD_SB_SBReport sbReport = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", sbReport.OD_BB_BXX.BJC, sbReport.OD_BB_BXX.BSM);
                if (sbReport.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }

                if (sbReport.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    // Only unsaved rows get a colour here, so the red cross stands out against the
                    // default text colour of saved rows.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // The same toggle is reached from the Escape key through the PreviewKeyDown handler.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        
        /// <summary>
        /// 窗体快捷键
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_ZZS_XGM_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape calls the click handler with null arguments, which is harmless because that
            // handler ignores sender and e.
            if (e.KeyCode == Keys.Escape)//全屏/还原
            {
                tsbFullScreen_Click(null, null);
            }
        }

       
        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            // Nothing is deleted when FxIfCanEditMsg(1) returns false.
            if (!OD_SB_Declare.FxIfCanEditMsg(1))
                return;

            // The open editor is committed before rows shift, so the typed value lands in the cell
            // it was typed into and not in a moved row.
            fpSpread1.StopCellEditing();
            SheetView sheetView =  fpSpread1.ActiveSheet;
            // The three tag checks are independent ifs, and each casts Tag to int. A sheet whose
            // Tag is not a boxed int therefore throws here.
            if ((int)fpSpread1.ActiveSheet.Tag == 124)
            {
                fpSpread1.StopCellEditing();
                // For tag 124 the sheet keeps at least six rows, and the last row (the total) is
                // never removed. With 8 rows, active rows 0 to 6 can go and row 7 stays. Any other
                // position is ignored without a message.
                if (sheetView.RowCount > 6 && sheetView.ActiveCell.Row.Index < sheetView.RowCount - 1)
                {
                    sheetView.RemoveRows(sheetView.ActiveCell.Row.Index, 1);
                }
                fpSpread1.StopCellEditing();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 130)
            {
                // For tag 130 a row is removed only when the sheet has more than 17 rows and the
                // active row index is from 10 to RowCount-7. With 19 rows that means rows 10 to
                // 12. Every other position shows the warning.
                if (sheetView.RowCount > 17 && sheetView.ActiveCell.Row.Index < sheetView.RowCount - 6 && sheetView.ActiveCell.Row.Index > 9)
                {
                    sheetView.RemoveRows(sheetView.ActiveCell.Row.Index, 1);

                }
                else
                {
                    MessageEx.ShowWarnMsg("最后一行不能被删除！");
                }
                fpSpread1.StopCellEditing();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 132)
            {
                int rowCount1 = fpSpread1.ActiveSheet.RowCount;
                // For tag 132 the removable rows are 4 to RowCount-2, and only while more than 6
                // rows exist. The bottom row is never removed.
                if (sheetView.RowCount > 6 && fpSpread1.ActiveSheet.ActiveRowIndex >= 4 && fpSpread1.ActiveSheet.ActiveRowIndex <= rowCount1 - 2)
                {
                    sheetView.RemoveRows(sheetView.ActiveCell.Row.Index, 1);
                    // The order matters here. Per-row formulas are rebuilt for the shifted rows,
                    // then enabled, and only then is a change at row 4, column 7 replayed so
                    // dependent values recompute.
                    AddLineFormula();
                    FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)sheetView.Tag);
                    changeEventTrigger(4, 7);
                }
                else
                {
                    MessageEx.ShowWarnMsg("最后一行不能被删除！");
                }
                fpSpread1.StopCellEditing();
               
            }
        }

        /// <summary>
        /// 增加行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            string month = OD_SB_Date.MonthString;
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)//季报
            {
                month = OD_SB_Date.SeasonString;
            }
            if (!OD_SB_Declare.FxIfCanEditMsg(1))
                return;

            fpSpread1.StopCellEditing();
            SheetView sheetView = fpSpread1.ActiveSheet;
            // Dispatch is by the active sheet's tag. For tag 130 the totals are recalculated
            // straight after the insert, while the other tags rely on their insert routines for
            // formulas.
            if ((int)sheetView.Tag == 124)
            {
                tsbAddLine_6();
            }
            if ((int)sheetView.Tag == 130)
            {
                tsbAddLine_OD_ZZ_Com_Fjsfb();
                Cumulative_OD_ZZ_Com_Fjsfb();
            }
            if ((int)sheetView.Tag == 132)
            {
                tsbAddLine_OD_ZZ_XGM_DQDEZXSBB();
            }
        }     
      
        /// <summary>
        /// Searches every sheet, not only the active one, for Tag 124 (written as 2 + 122). It
        /// inserts one row in the data area and then fixes the column G total of the active sheet.
        /// </summary>
        private void tsbAddLine_6()
        {
            int i_CurSheetIndex = 0;
            for (; i_CurSheetIndex < fpSpread1.Sheets.Count; ++i_CurSheetIndex)
            {
                if (2 + 122 == (int)fpSpread1.Sheets[i_CurSheetIndex].Tag)
                {
                    SheetView sheetView = fpSpread1.Sheets[i_CurSheetIndex];
                    // Trace with 6 rows: a row goes in at index 4, and the count becomes 7. Row 5
                    // (the former row 4) is copied into row 4 together with its style and
                    // formulas, because dataOnly is false. Row 5 is then blanked, so existing data
                    // stays on top and the empty row sits just above the total row.
                    sheetView.AddRows(sheetView.RowCount - 2, 1);
                    sheetView.CopyRange(sheetView.RowCount - 2, 0, sheetView.RowCount - 3, 0, 1, sheetView.ColumnCount, false);
                    for (int j = 0; j < sheetView.ColumnCount; j++)
                    {
                        sheetView.Cells[sheetView.RowCount - 2, j].Text = "";
                    }
                    break;
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 124)
            {
                // i_CurSheetIndex is reused here to hold the active sheet's row count, not a sheet
                // index.
                i_CurSheetIndex = fpSpread1.ActiveSheet.RowCount;
                if (i_CurSheetIndex <= 6)
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 6)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = "G5";
                    }
                }
                else
                {
                    // Column G of the last row is the total, and its formula is rebuilt to cover
                    // rows 5 up to the row before it, in 1-based spreadsheet numbering. With 8
                    // rows, row index 7 gets SUM(G5:G7), which covers indices 4 to 6. With at most
                    // 6 rows it points straight at G5.
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 6)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = "SUM(G5:G" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                    }
                }
            }


        }  
        /// <summary>
        /// Inserts a row into the tag 130 detail area, which starts at row 10 and is followed by a
        /// seven-row footer.
        /// </summary>
        private void tsbAddLine_OD_ZZ_Com_Fjsfb()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            {
                if ((int)sheetView.Tag == 130)
                {
                    // Trace with 18 rows: a row goes in at 11, and row 12 (the former row 11) is
                    // copied into it with style and formulas. Row 12 is then blanked except its
                    // last column, which is left untouched.
                    sheetView.AddRows(sheetView.RowCount - 7, 1);
                    sheetView.CopyRange(sheetView.RowCount - 7, 0, sheetView.RowCount - 8, 0, 1, sheetView.ColumnCount, false);
                    for (int j = 0; j < sheetView.ColumnCount-1; j++)
                    {
                        sheetView.Cells[sheetView.RowCount - 7, j].Text = "";
                    }

                }

            }
        }
        /// <summary>
        /// Recomputes the tag 130 column U values and the footer totals. The click handler calls it
        /// right after an insert, so the totals include the new row.
        /// </summary>
        private void Cumulative_OD_ZZ_Com_Fjsfb()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            {
                if ((int)sheetView.Tag == 130)
                {
                    decimal d_PreSumHjje = 0.00m;//合计金额
                    decimal d_PreSumSfje = 0.00m;//实缴（退）金额
                    decimal d_PreSumSfcs = 0.00m; ;//实缴（退）差额
                    decimal d_PreSumJmcs = 0.00m;//减免差额
                    decimal d_PreSumQdcs = 0.00m;//清单差额
                    decimal k_Cellvalue = 0.00m;
                    decimal k_Qdjh = 0.00m;
                    decimal k_Jmce = 0.00m;
                    decimal k_Sfjzce = 0.00m;
                    decimal k_Qdce = 0.00m;
                    // The cell at RowCount-6, column 9 acts as a flag and is read through
                    // Convert.ToInt32, so non-numeric text throws. When it is empty, column U is
                    // left as it is.
                    if (sheetView.Cells[sheetView.RowCount - 6, 9].Value !=null)
                    {
                        k_Cellvalue = Convert.ToInt32(sheetView.Cells[sheetView.RowCount - 6, 9].Value);
                        for (int i = 10; i <= sheetView.RowCount - 7; i++)
                        {
                            k_Qdjh = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 14].Text);
                            k_Jmce = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 18].Text);
                            // With flag 0, column U of each row is half of O minus S, rounded to 2
                            // places away from zero. For example, 100.01 and 0.02 give 99.99 × 0.5
                            // = 49.995, which becomes 50.00. With flag 1 the value is 0. With any
                            // other value, k_Qdce keeps whatever the previous row produced,
                            // starting at 0.
                            if (Convert.ToInt32(k_Cellvalue) == 0)
                            {
                                k_Qdce = Math.Round((k_Qdjh - k_Jmce) * 0.5m, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (Convert.ToInt32(k_Cellvalue) == 1)
                            {
                                k_Qdce = 0m;
                            }
                            sheetView.Cells[i, 20].Text = k_Qdce.ToString();
                        }
                    }
                    // Sums columns O, S, U, V and W over rows 10 to RowCount-8, then writes the
                    // five totals into row RowCount-7 as text.
                    for (int i = 10; i < sheetView.RowCount - 7; i++)
                    {
                        d_PreSumHjje += OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 14].Text);
                        d_PreSumSfje += OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 18].Text);
                        d_PreSumSfcs += OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 20].Text);
                        d_PreSumJmcs += OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 21].Text);
                        d_PreSumQdcs += OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 22].Text);

                    }
                    sheetView.Cells[sheetView.RowCount - 7, 14].Text = Convert.ToString(d_PreSumHjje);
                    sheetView.Cells[sheetView.RowCount - 7, 18].Text = Convert.ToString(d_PreSumSfje);
                    sheetView.Cells[sheetView.RowCount - 7, 20].Text = Convert.ToString(d_PreSumSfcs);
                    sheetView.Cells[sheetView.RowCount - 7, 21].Text = Convert.ToString(d_PreSumJmcs);
                    sheetView.Cells[sheetView.RowCount - 7, 22].Text = Convert.ToString(d_PreSumQdcs);
                    
                }

            }
        }
        /// <summary>
        /// Shrinks the tag 130 detail area back to its single data row at index 10 and blanks that
        /// row's input columns.
        /// </summary>
        private void RemoveRows_OD_ZZ_Com_Fjsfb()
        {
            fpSpread1.StopCellEditing();
            SheetView sheetView = fpSpread1.ActiveSheet;
            for (int i = 10; i <= sheetView.RowCount - 6; i++)
            {
                if (fpSpread1.ActiveSheet.RowCount > 17)
                {
                    // Rows from index 11 are removed until the sheet has 17 rows; for example, 20
                    // rows lose rows 11 to 13. After the first pass the count is 17, so later
                    // passes remove nothing.
                    fpSpread1.ActiveSheet.RemoveRows(11, fpSpread1.ActiveSheet.RowCount - 17);
                }
            }
            // Only the listed columns of row 10 are cleared, so the other columns of that row keep
            // their content.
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
        /// Inserts a row into the tag 132 detail area, just above its final total row.
        /// </summary>
        private void tsbAddLine_OD_ZZ_XGM_DQDEZXSBB()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            {
                if ((int)sheetView.Tag == 132)
                {
                    // Trace with 6 rows: a row goes in at 4, row 5 (the former row 4) is copied
                    // into it with style and formulas, and row 5 is then blanked except its last
                    // column. The per-row formula in column O is not rebuilt here, unlike after a
                    // delete.
                    sheetView.AddRows(sheetView.RowCount - 2, 1);
                    sheetView.CopyRange(sheetView.RowCount - 2, 0, sheetView.RowCount - 3, 0, 1, sheetView.ColumnCount, false);
                    for (int j = 0; j < sheetView.ColumnCount - 1; j++)
                    {
                        sheetView.Cells[sheetView.RowCount - 2, j].Text = "";
                    }

                }
            }
        }
      
        #endregion

        #region 增值税附加税费申报表主表接口实现
        /// <summary>
        /// Returns true only when the active sheet is still at its minimum size and its single data
        /// row is empty. Any extra row counts as filled in.
        /// </summary>
        private bool Fb6CheckTableIfNull()
        {
            fpSpread1.StopCellEditing();//停止编辑

            SheetView sheetView = fpSpread1.ActiveSheet;
            // More than 6 rows means rows were added, which is treated as data present without
            // inspecting the cells.
            if (sheetView.RowCount > 6)
                return false;
            // Row 4 is the only data row. Its text columns A, B, D, E and F must be blank, and the
            // amounts in G of rows 4 and 5 must be zero, for the table to count as empty.
            if (sheetView.Cells[4, 0].Text.Trim() != string.Empty
            || sheetView.Cells[4, 1].Text.Trim() != string.Empty
            || sheetView.Cells[4, 3].Text.Trim() != string.Empty
            || sheetView.Cells[4, 4].Text.Trim() != string.Empty
            || sheetView.Cells[4, 5].Text.Trim() != string.Empty
            || OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[4, 6].Text.Trim()) != 0.00m
            || OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[5, 6].Text.Trim()) != 0.00m)
                return false;
            return true;
        }

        #endregion
        
       
        #region 公共方法
        private void fpSpread1_LeaveCell(object sender, LeaveCellEventArgs e)
        {
        }
        #endregion
      
        #region  IOD_SB_DeclareState 成员

        public void UpdateSBState()
        {
            // Passes the spreadsheet, the value 1 as text and the month string to
            // FpSOperater.DeclareLocked.
            FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
       
        }
        #endregion

        #region 明细表联动计算

        /// <summary>
        /// The tag 123 sheet has two growable areas. The first starts at row 7 and ends just above
        /// the marker row "二、免税项目". The second runs from six rows below that marker to the end of
        /// the sheet. Row 5 buttons act on the first area and lower buttons act on the second.
        /// Column 0 adds a row and column 1 removes one.
        /// </summary>
        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            fpSpread1.StopCellEditing();  //为了消除有时候在设置了值后，在单元格中还有值显示的问题

            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 123)//免税增加行代码
                return;
            if (e.Row == 5 && e.Column == 0)
            {
                AddLineJmmxb1();
            }
            if (e.Row == 5 && e.Column == 1)
            {
                // The marker row sits at 8 when the first area has its one row (index 7). While
                // the marker is lower, the row just above it is removed.
                if (GetJmmxbRg2RowStart(sv) > 8)
                {
                    sv.RemoveRows(GetJmmxbRg2RowStart(sv) - 1, 1);
                }
                // Once back to a single row, the row 6 totals point straight at row index 7 (D8,
                // E8, G8, H8 in 1-based spreadsheet notation) instead of a SUM range.
                if (GetJmmxbRg2RowStart(sv) == 8)
                {
                    sv.Cells[6, 3].Formula = "D8";
                    sv.Cells[6, 4].Formula = "E8";
                    sv.Cells[6, 6].Formula = "G8";
                    sv.Cells[6, 7].Formula = "H8";                   
                }
            }
            if (e.Row > 5 && e.Column == 0)
            {
                AddLineJmmxb2();
                
            }
            if (e.Row > 5 && e.Column == 1)
            {
                // GetJmmxbRg2RowNo counts the second-area rows beyond the first, so the last sheet
                // row is removed only while more than one remains.
                if (GetJmmxbRg2RowNo() > 0)
                {
                    sv.RemoveRows(sv.RowCount - 1, 1);
                }
                if (GetJmmxbRg2RowNo() == 0)
                {
                    // With one row left, the total row at RowCount-4 points directly at the last
                    // row. For example, with 15 rows, row 11 gets "E15". Each formula is also
                    // copied into the cell's Note so it is visible as a note.
                    sv.Cells[sv.Rows.Count - 4, 4].Formula = $"E{sv.Rows.Count}";
                    sv.Cells[sv.Rows.Count - 4, 4].Note = sv.Cells[sv.Rows.Count - 4, 4].Formula;

                    sv.Cells[sv.Rows.Count - 4, 5].Formula = $"F{sv.Rows.Count}";
                    sv.Cells[sv.Rows.Count - 4, 5].Note = sv.Cells[sv.Rows.Count - 4, 5].Formula;

                    sv.Cells[sv.Rows.Count - 4, 6].Formula = $"G{sv.Rows.Count}";
                    sv.Cells[sv.Rows.Count - 4, 6].Note = sv.Cells[sv.Rows.Count - 4, 6].Formula;

                    sv.Cells[sv.Rows.Count - 4, 7].Formula = $"H{sv.Rows.Count}";
                    sv.Cells[sv.Rows.Count - 4, 7].Note = sv.Cells[sv.Rows.Count - 4, 7].Formula;
                }                                
            }
        }
        /// <summary>
        /// Adds a row at the end of the first area. The marker row moves down with each insert, so
        /// GetJmmxbRg2RowStart is called again at every step to get the new position.
        /// </summary>
        private void AddLineJmmxb1()
        {
            fpSpread1.StopCellEditing();  //为了消除有时候在设置了值后，在单元格中还有值显示的问题

            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 123)//免税增加行代码
                return;
           
            // Trace with the marker at 8: a row goes in at 7 and the marker moves to 9. Row 8 (the
            // former row 7) is copied into row 7, then rows 7 and 8 get sequence numbers 9-7 = 2
            // and 9-6 = 3 in column C. Row 8 is then blanked in column A and from column D on.
            sv.AddRows(GetJmmxbRg2RowStart(sv) - 1, 1);
            sv.CopyRange(GetJmmxbRg2RowStart(sv) - 1, 0, GetJmmxbRg2RowStart(sv) - 2, 0, 1, sv.ColumnCount, false);
            sv.Cells[GetJmmxbRg2RowStart(sv) -   1, 2].Text = (GetJmmxbRg2RowStart(sv) - 6).ToString();
            sv.Rows[GetJmmxbRg2RowStart(sv) - 1].Height = 20F;              
            sv.Cells[GetJmmxbRg2RowStart(sv) - 2, 2].Text = (GetJmmxbRg2RowStart(sv) - 7).ToString();
            sv.Rows[GetJmmxbRg2RowStart(sv) - 2].Height = 20F;
            //序号列序号从1开始

            sv.Cells[GetJmmxbRg2RowStart(sv) - 1, 0].Text = "";
            for (int i = 3; i < sv.ColumnCount; i++)
            {
                sv.Cells[GetJmmxbRg2RowStart(sv) - 1, i].Text = "";
            
            }
            // The marker at 9 means the first area has just grown to two rows. The row 6 totals
            // then switch from the single-cell references to SUM over rows 8 and 9 in 1-based
            // numbering.
            if (GetJmmxbRg2RowStart(sv) == 9)
            {
                sv.Cells[6, 3].Formula = "SUM(D8:D9)";
                sv.Cells[6, 4].Formula = "SUM(E8:E9)";
                sv.Cells[6, 6].Formula = "SUM(G8:G9)";
                sv.Cells[6, 7].Formula = "SUM(H8:H9)";
            }

                    
        }
        /// <summary>
        /// Adds a row at the end of the second area, just before the last sheet row. It copies that
        /// row into the new one and blanks the moved last row in column A and from column D on.
        /// </summary>
        private void AddLineJmmxb2()
        {
            fpSpread1.StopCellEditing();  //为了消除有时候在设置了值后，在单元格中还有值显示的问题

            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 123)//免税增加行代码
                return;
            sv.AddRows(sv.RowCount - 1, 1);
            sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
            // Sequence numbers come from the marker position. With the marker at 8 and 16 rows
            // after the insert, row 15 gets 16-3-8 = 5 and row 14 gets 4.
            sv.Cells[sv.RowCount - 1, 2].Text = (sv.RowCount -  3 - GetJmmxbRg2RowStart(sv)).ToString();
            sv.Rows[sv.RowCount - 1].Height = 20F;
            sv.Cells[sv.RowCount - 2, 2].Text = (sv.RowCount - 4 - GetJmmxbRg2RowStart(sv)).ToString();
            sv.Rows[sv.RowCount - 2].Height = 20F;


            sv.Cells[sv.RowCount - 1, 0].Text = "";
            for (int i = 3; i < sv.ColumnCount; i++)
            {
                sv.Cells[sv.RowCount - 1, i].Text = "";

            }

            //公式
            int iRow = GetJmmxbRg2RowNo();
            // Only the growth from one to two rows needs new totals. The total row at RowCount-5
            // gets SUM over the last two rows, for example SUM(E15:E16) with 16 rows. Larger
            // counts keep the formulas they already have.
            switch (iRow)
            {
                case 1:
                    sv.Cells[sv.Rows.Count - 5, 4].Formula = $"SUM(E{sv.Rows.Count - 1}:E{sv.Rows.Count})";
                    sv.Cells[sv.Rows.Count - 5, 4].Note = sv.Cells[sv.Rows.Count - 5, 4].Formula;

                    sv.Cells[sv.Rows.Count - 5, 6].Formula = $"SUM(G{sv.Rows.Count - 1}:G{sv.Rows.Count})";
                    sv.Cells[sv.Rows.Count - 5, 6].Note = sv.Cells[sv.Rows.Count - 5, 6].Formula;

                    sv.Cells[sv.Rows.Count - 5, 7].Formula = $"SUM(H{sv.Rows.Count - 1}:H{sv.Rows.Count})";
                    sv.Cells[sv.Rows.Count - 5, 7].Note = sv.Cells[sv.Rows.Count - 5, 7].Formula;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 得到免税明细表中免税行的开始行（数据行为序号 减）
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private int GetJmmxbRg2RowStart(SheetView sv)
        {
            // Returns the index of the row whose first cell, trimmed, reads "二、免税项目". It returns 0
            // for sheets other than tag 123, and 8 (the marker's position with one first-area row)
            // when no marker is found.
            if ((int)sv.Tag != 123)
                return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "二、免税项目")
                    return i;
            }
            return 8;
        }
        /// <summary>
        /// Counts the second-area rows beyond the first on the active sheet: RowCount minus marker
        /// index minus 7. With the marker at 8 and 15 rows the result is 0. It returns 0 when the
        /// tag differs or the marker is missing.
        /// </summary>
        private int GetJmmxbRg2RowNo()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 123)
                return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "二、免税项目")
                    return sv.RowCount - GetJmmxbRg2RowStart(sv) - 7;
            }
            return 0;
        }

        /// <summary>
        /// Same lookup as GetJmmxbRg2RowStart, with the same 0 and 8 fallbacks.
        /// </summary>
        private int GetJmmxbRg2RowStart2(SheetView sv)
        {
            if ((int)sv.Tag != 123)
                return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "二、免税项目")
                    return i;
            }
            return 8;
        }
        #endregion


        #region 地区代扣
        /// <summary>
        /// 地区代扣增行行公式
        /// </summary>
        private void AddLineFormula()
        {
            // For tag 132 every data row gets column O = J - M - N of that same row. With 8 rows,
            // index 6 gets "J7-M7-N7", because spreadsheet rows are 1-based. With exactly 6 rows
            // only row 4 is set.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 132)
                return;
            int iRowCount = sv.RowCount;
            if (iRowCount == 6)
            {
                sv.Cells[4, 14].Formula = "J5-M5-N5";
            }
            else
            {
                for (int i = 4; i < sv.RowCount - 1; i++)
                {
                  sv.Cells[i, 14].Formula = "J"+ (i + 1).ToString() + "-M" + (i + 1).ToString() +"-N"+ (i + 1).ToString();
                }
               
            }
        }
        #endregion


        #region  三种路径打开下载 hbgdk到时优惠统计表不出现

        private void tsbJmXZDMXZ_Click(object sender, EventArgs e)
        {
        }

        private void tsbJmHelp_Click(object sender, EventArgs e)
        {
            // Any exception from the save dialog or the file write is shown as an error message
            // instead of escaping the click handler.
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
         }

        /// <summary>
        /// Writes the embedded resource ZZ_YB_JmLst byte for byte to the chosen .xls path.
        /// FileMode.Create overwrites an existing file, and cancelling the dialog writes nothing.
        /// </summary>
        private void ExcelDownload()
        {

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 文件(*.xls)|*.xls";
            byte[] body = Encoding.Default.GetBytes("增值税减免性质代码明细");
            sfd.FileName = "增值税减免性质代码明细";
            sfd.Title = "增值税减免性质代码明细";
            body = Resources.ZZ_YB_JmLst;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(body, 0, body.Length);
                fs.Close();
            }
        }
        #endregion

        #region 批量导入得到状态信息
        /// <summary>
        /// Returns the stored record for the current NSRSBH, BDH and period. When none exists, it
        /// first adds one with default values.
        /// </summary>
        public OD_BB_BSY GetBsy(string strSQ, int BDH)
        {
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
            if (model == null)
            {
                model = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = "",
                    QSSJ = "",
                    SFGSJY = 0,
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(model);

                // The record is read back after Add, so the caller receives the stored object
                // rather than the one built here. If that read still finds nothing, null is
                // returned.
                model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
            }
            return model;
        }
        #endregion

        private void SpecialCheck(int MorS, SheetView sv)
        {
            //起征点
            decimal qzd = 0.00m;
            // MorS 20 sets the threshold to 30000 and MorS 30 to 90000. Any other value leaves it
            // at 0, so only a zero or negative sum passes.
            if (MorS == 20)
                qzd = 30000;
            else if (MorS == 30)
                qzd = 90000;

            // Blank cells count as 0, but non-numeric text makes Convert.ToDecimal throw a
            // FormatException.
            decimal a = Convert.ToDecimal(sv.Cells[6, 5].Text.Trim() == string.Empty ? "0.00" : sv.Cells[6, 5].Text.Trim());
            decimal b = Convert.ToDecimal(sv.Cells[9, 5].Text.Trim() == string.Empty ? "0.00" : sv.Cells[9, 5].Text.Trim());
            // Example with MorS 20: 10000.00 in row 6 and 5000.00 in row 9 sum to 15000.00, which
            // is at most 30000. Row 15 then receives 15000.00, and column F of rows 6 to 11 is
            // reset to 0.00.
            if (a + b <= qzd)
            {
                sv.Cells[15, 5].Text = (a + b).ToString();

                for (int i = 0; i < 6; i++)
                {
                            sv.Cells[i + 6, 5].Text = "0.00";
                }
             }
        }
      
        public void changeEventTrigger(int row, int col)
        {
            // Calls the change handler directly with a null sender and a null view, so code
            // reached this way can rely only on the row and column.
            ChangeEventArgs e = new ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, e);
        }

        /// <summary>
        /// Lines 10 and 11 (rows 15 and 16, columns 4 and 5) were cleared by the form itself: the lines computed from
        /// them (9, 19 to 21) follow, as after the user's own edit.
        /// </summary>
        private void FollowClearedExemptSales()
        {
            // Replays four changes in this order: (15,4), (16,4), (15,5), (16,5).
            for (int col = 4; col <= 5; col++)
            {
                changeEventTrigger(15, col);
                changeEventTrigger(16, col);
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;

            #region 附加税费

            if ((int)sv.Tag == 120)
            {
                string srzsl = new OD_SB_Config().GetValue(EnumOD_SB_Config.申报表_经营沿革城镇规模_省);
                if (srzsl == "03")
                {
                    if (sqsj != "")
                    {
                         
                    }
                }

            }

            #endregion

            #region 优惠类型代码

            // On the tag 123 sheet, clicks in column A open a modal code picker that writes back
            // into the clicked cell of fpSpread1. First-area rows use the list "zz_jmmxb_js" and
            // second-area rows use "zz_jmmxb_ms". Rows between the marker and marker+5 open
            // nothing.
            if ((int)sv.Tag == 123)
            {
                int dh=GetJmmxbRg2RowStart(sv);
                if ( (e.Row >= 7 && e.Row < dh) &&e.Column==0)
                {
                    frmOD_BB_ComLst frmD_Zskhjs = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                    frmD_Zskhjs.Type = "zz_jmmxb_js";
                    frmD_Zskhjs.Owner = this;
                    frmD_Zskhjs.ShowDialog();
                }

                if ((e.Row >= dh + 6 && e.Row < sv.RowCount) && e.Column == 0)
                    {
                        frmOD_BB_ComLst frmD_Zskhjs = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                        frmD_Zskhjs.Type = "zz_jmmxb_ms";
                        frmD_Zskhjs.Owner = this;
                        frmD_Zskhjs.ShowDialog();
                    }
                

            }
            #endregion
            #region 城市教育费2 
            if ((int)sv.Tag == 130)
            {
                // Only column P of the data rows, 10 to RowCount-8, reacts. The first five
                // characters of the code that OD_DM_ZSPM returns for column A pick which of three
                // lists opens. Codes shorter than five characters make Substring throw, and other
                // prefixes open nothing.
                if (e.Column == 15 && (e.Row >= 10 && e.Row < fpSpread1.ActiveSheet.RowCount - 7))
                {
                    if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "10109")
                    {
                        frmOD_BB_ComLstset frm = new frmOD_BB_ComLstset("cjs_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                    else if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "30203")
                    {
                        frmOD_BB_ComLstset frm = new frmOD_BB_ComLstset("jyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                    else if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "30216")
                    {
                        frmOD_BB_ComLstset frm = new frmOD_BB_ComLstset("dfjyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                  
                }

            }

            #endregion



            #region 地区代扣
            if ((int)sv.Tag == 132)
            {
                // Columns L and N of rows 4 to RowCount-2 open a picker. The list type comes from
                // the project name in column A. The checks run in order and the first substring
                // found wins, while an empty or unmatched name falls back to "dqdejm".
                if ((e.Column == 11 || e.Column == 13) && (e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2))
                {
                    if (!OD_SB_Declare.FxIfCanEditMsg(1))
                        return;     //如果在修复模式下不允许录入数据的话那么就不让对其进行判断了
                    frmOD_BB_ComLst frmD_Zskhjs = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                    string strZSXMDM = sv.Cells[e.Row, 0].Text.Trim();
                    if (!string.IsNullOrEmpty(strZSXMDM))
                    {
                        if (strZSXMDM.Contains("个人所得税"))
                        {
                            frmD_Zskhjs.Type = "grsds_dqdejm";
                        }
                        else if (strZSXMDM.Contains("城市维护建设税"))
                        {
                            frmD_Zskhjs.Type = "cjs_dqdejm";
                        }
                        else if (strZSXMDM.Contains("教育费附加"))
                        {
                            frmD_Zskhjs.Type = "jyffj_dqdejm";
                        }
                        else if (strZSXMDM.Contains("地方教育附加"))
                        {
                            frmD_Zskhjs.Type = "dfjyffj_dqdejm";
                        }
                        else
                        {
                            frmD_Zskhjs.Type = "dqdejm";
                        }
                    }
                    else
                    {
                        frmD_Zskhjs.Type = "dqdejm";
                    }
                    frmD_Zskhjs.Owner = this;
                    frmD_Zskhjs.ShowDialog();

                }
            }
            #endregion
        }

        /// <summary>
        /// Takes the text before the first space as the code, so "10101 abc" gives "zzs". Any other
        /// code, or blank input, gives an empty string, while null input throws on Trim.
        /// </summary>
        private string GetJmxzdmCode(string zsxmmc)
        {
            string code = "";
            string zsxmdm = "";
            if (!string.IsNullOrEmpty(zsxmmc.Trim()))
            {
                string[] parts = zsxmmc.ToString().Split(' ');
                zsxmdm = parts[0];
            }
            switch (zsxmdm)
            {
                case "10101":
                    code = "zzs";
                    break;
                default:
                    code = "";
                    break;
            }
            return code;
        }
    }
}
