/*
 * Drives a FarPoint spreadsheet of tax report sheets, each identified by an integer Tag, from the
 * form's toolbar and spread events. Switching sheets goes through fpSpread1_ActiveSheetChanged,
 * which does nothing unless bIsClickSheet has been set by a tab click or by report selection; it
 * then sets toolbar visibility, loads the sheet and its data, applies the declare lock and resets
 * date cells. The row-insertion helpers add a row above a sheet's footer or section header by
 * copying a neighbouring row's layout, clearing the text and, for some sheets, rebuilding total
 * formulas. Report selection swaps pubXMLFileLst while its dialog is open and puts the old list
 * back on cancel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Cpy : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Loads every sheet into the spread before exporting the whole workbook to Excel. A
        /// failure on one sheet is logged and the loop moves on. A failure outside that inner block
        /// closes the progress window, shows an error and skips the export.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress f = new frmProgress();
            f.ProValue = 0;
            f.Text = "正在保存报表...";
            try
            {
                f.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage of sheets already visited. With 4 sheets, i = 2 shows 50,
                    // and the bar never shows 100 inside the loop.
                    f.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // pubXMLFileLst is indexed by the sheet index, so the list order must match
                    // the sheet order.
                    f.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // ActiveSheetChanged returns early unless bIsClickSheet is true, so the
                        // flag has to be set before each sheet switch or the sheet is not loaded.
                        // Null arguments are fine because the tab handler only sets the flag.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                f.Close();
            }
            catch (Exception ex)
            {
                f.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            // Reached only when the loop block finished without an escaping exception, because the
            // outer catch returns.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// Reloads the newly active sheet, but only once per tab click. The flag is cleared before
        /// loading, so a second call without a new click stops at the early check.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null) return;
            if (!bIsClickSheet) return;
            SheetView sv = fpSpread1.ActiveSheet;
            // Tags 211 to 215 hide the extract button. Every sheet's Tag must be a boxed int, or
            // these casts throw.
            if ((int)fpSpread1.ActiveSheet.Tag == 214 || (int)fpSpread1.ActiveSheet.Tag == 212 || (int)fpSpread1.ActiveSheet.Tag == 213 ||
                (int)fpSpread1.ActiveSheet.Tag == 215 || (int)fpSpread1.ActiveSheet.Tag == 211)
            {
                tsbExtract.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
            }

            // Only sheets 211, 213, 215, 216 and 288 get the add-row and delete-row buttons.
            if ((int)fpSpread1.ActiveSheet.Tag == 211 ||
                (int)fpSpread1.ActiveSheet.Tag == 215 ||
                (int)fpSpread1.ActiveSheet.Tag == 213 ||
                (int)fpSpread1.ActiveSheet.Tag == 216 || 
                (int)fpSpread1.ActiveSheet.Tag == 288)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }

            // Sheet 219 has the formula button switched on. The visibility set in either branch is
            // overridden right after, so the button ends up hidden for every sheet.
            if ((int)sv.Tag == 219)
            {
                tsbFormula.Visible = false;
                tsbFormula.Checked = true;
            }
            else
            {
                tsbFormula.Visible = true;
            }
            tsbFormula.Visible = false;
            // Because the flag is cleared before loading, any further ActiveSheetChanged raised
            // while loading returns at the early check.
            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            // The period string is monthly by default and becomes the season string when the
            // QYJDFS config value is "30". tsbSelect_Click and tsbExtract_Click build it the same
            // way.
            string strMonth = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.QYJDFS) == "30")
            {
                strMonth = OD_SB_Date.SeasonString;
            }
            FpSOperater.DeclareLocked(fpSpread1, 33.ToString(), strMonth);

            // One DateTimeCellType instance, whose TimeDefault is the current time, replaces the
            // cell type of every date cell on the sheet, so all those cells share that one object.
            // The scan visits every row and column of the active sheet.
            DateTimeCellType dateCellType = new DateTimeCellType();
            dateCellType.TimeDefault = DateTime.Now;
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].CellType is DateTimeCellType)
                    {
                        fpSpread1.ActiveSheet.Cells[i, j].CellType = dateCellType;
                    }
                }
            }
        }

        /// <summary>
        /// 附加方法
        /// </summary>
        private void AddLine01()
        {
            // Works on the first sheet tagged 211, whichever sheet is active. Trace with RowCount
            // 10: a row is inserted at 8, making 11 rows. The former row 8, now at 9, is copied up
            // into the new row 8. Row 9 then has its text cleared from column 1 on. The blank row
            // therefore sits just above the last row, and column 0 keeps its copied text.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 211)
                {

                    SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 1, sv.RowCount - 3, 1, 1, sv.ColumnCount, false);
                    for (int j = 1; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j].Text = "";
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Same insertion as AddLine01, but on the first sheet tagged 213, and every column of the
        /// new blank row is cleared, including column 0.
        /// </summary>
        private void AddLine03()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 213)
                {

                    SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j].Text = "";
                    }
                    // Rebuilds the total in column D of the last row. At 7 rows the only data row
                    // is index 5, so the total is just D6. With 9 rows it becomes SUM(D6:D8),
                    // which covers zero-based rows 5 to 7 and stops right above the total row at
                    // index 8.
                    if (sv.RowCount <= 7)
                    {
                        for (int j = 0; j < sv.ColumnCount; j++)
                        {
                            if (j == 3)
                                sv.Cells[sv.RowCount - 1, j].Formula = "D6";
                        }
                    }
                    else
                    {

                        for (int j = 0; j < sv.ColumnCount; j++)
                        {
                            if (j == 3)
                                sv.Cells[sv.RowCount - 1, j].Formula = "SUM(D6:D" + (sv.RowCount - 1).ToString() + ")";
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Same insertion as AddLine03 on the first sheet tagged 215. Here data starts at
        /// zero-based row 4, and columns E, F and H of the last row carry the totals.
        /// </summary>
        private void AddLine05()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 215)
                {

                    SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j].Text = "";
                    }
                    // At 6 rows the single data row is index 4, so each total points at row 5 (for
                    // example E5). With 8 rows each total is a SUM over rows 5 to 7, such as
                    // SUM(E5:E7).
                    if (sv.RowCount <= 6)
                    {
                        for (int j = 0; j < sv.ColumnCount; j++)
                        {
                            if (j == 4)
                                sv.Cells[sv.RowCount - 1, j].Formula = "E5";
                            else if (j == 5)
                                sv.Cells[sv.RowCount - 1, j].Formula = "F5";
                            else if (j == 7)
                                sv.Cells[sv.RowCount - 1, j].Formula = "H5";
                        }
                    }
                    else
                    {

                        for (int j = 0; j < sv.ColumnCount; j++)
                        {
                            if (j == 4)
                                sv.Cells[sv.RowCount - 1, j].Formula = "SUM(E5:E" + (sv.RowCount - 1).ToString() + ")";
                            else if (j == 5)
                                sv.Cells[sv.RowCount - 1, j].Formula = "SUM(F5:F" + (sv.RowCount - 1).ToString() + ")";
                            else if (j == 7)
                                sv.Cells[sv.RowCount - 1, j].Formula = "SUM(H5:H" + (sv.RowCount - 1).ToString() + ")";
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// On the first sheet tagged 216, inserts the new row above the last four rows instead of
        /// the last two. With RowCount 12, the insert is at 8 and the former row 8, now 9, is
        /// copied up. Row 9 then loses its text and formulas.
        /// </summary>
        private void AddLine_DKSKTZ()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 216)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 4, 1);
                    sv.CopyRange(sv.RowCount - 4, 0, sv.RowCount - 5, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 4, j].Text = "";
                        sv.Cells[sv.RowCount - 4, j].Formula = string.Empty;
                    }
                    // Puts per-row products back into the cleared row. For row index 9 this gives
                    // K = F10*J10, L = G10*J10 and M = H10*J10, each pointing at its own 1-based
                    // row 10.
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        if (j == 10)
                            sv.Cells[sv.RowCount - 4, j].Formula = "F" + (sv.RowCount - 3).ToString() + "*J" + (sv.RowCount - 3).ToString();
                        if (j == 11)
                            sv.Cells[sv.RowCount - 4, j].Formula = "G" + (sv.RowCount - 3).ToString() + "*J" + (sv.RowCount - 3).ToString();
                        if (j == 12)
                            sv.Cells[sv.RowCount - 4, j].Formula = "H" + (sv.RowCount - 3).ToString() + "*J" + (sv.RowCount - 3).ToString();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Sheet 288 has three editable sections bounded by two header rows, located by the index
        /// helpers. The active row picks the section that gets the new row. With the fallback
        /// indexes 9 and 13, row 6 goes to the first section, row 11 to the second, and any row
        /// from 15 up to the second-to-last row to the third.
        /// </summary>
        private void AddLineBQWTJGBGB()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 288)
            {
                int index1 = GetBQWTJGBGBIndex1();
                int index2 = GetBQWTJGBGBIndex2();

                if (sv.ActiveRowIndex > 5 && sv.ActiveRowIndex < index1 - 2)
                {
                    AddLineBQWTJGBGB1();
                }
                if (sv.ActiveRowIndex > index1 + 1 && sv.ActiveRowIndex < index2 - 1)
                {
                    AddLineBQWTJGBGB2_1();
                }
                if (sv.ActiveRowIndex > index2 + 1 && sv.ActiveRowIndex < sv.RowCount - 1)
                {
                    AddLineBQWTJGBGB2_2();
                }
            }
        }

        /// <summary>
        /// Inserts at index1 - 3 and copies the row that moved down into the new row, then clears
        /// it. With index1 = 9, the new row is 6, the former row 6 moves to 7 and is cleared, and
        /// the header moves to 10, so the two rows just above the header stay as they were.
        /// </summary>
        private void AddLineBQWTJGBGB1()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 288)
            {
                int index1 = GetBQWTJGBGBIndex1();
                int index2 = GetBQWTJGBGBIndex2();
                sv.AddRows(index1 - 3, 1);
                sv.CopyRange(index1 - 2, 0, index1 - 3, 0, 1, sv.ColumnCount, false);
                for (int j = 0; j < sv.ColumnCount; j++)
                {
                    sv.Cells[index1 - 2, j].Text = "";
                }
            }
        }

        /// <summary>
        /// Same pattern in front of the second header. With index2 = 13, the insert is at 11, the
        /// former row 11 moves to 12 and is cleared, and the header moves to 14, so one row above
        /// the header is left untouched.
        /// </summary>
        private void AddLineBQWTJGBGB2_1()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 288)
            {
                int index1 = GetBQWTJGBGBIndex1();
                int index2 = GetBQWTJGBGBIndex2();
                sv.AddRows(index2 - 2, 1);
                sv.CopyRange(index2 - 1, 0, index2 - 2, 0, 1, sv.ColumnCount, false);
                for (int j = 0; j < sv.ColumnCount; j++)
                {
                    sv.Cells[index2 - 1, j].Text = "";
                }
            }
        }

        /// <summary>
        /// Adds the third section's row the same way as AddLine01: the blank row lands just above
        /// the sheet's last row.
        /// </summary>
        private void AddLineBQWTJGBGB2_2()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 288)
            {
                int index1 = GetBQWTJGBGBIndex1();
                int index2 = GetBQWTJGBGBIndex2();
                sv.AddRows(sv.RowCount - 2, 1);
                sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                for (int j = 0; j < sv.ColumnCount; j++)
                {
                    sv.Cells[sv.RowCount - 2, j].Text = "";
                }
            }
        }

        /// <summary>
        /// Runs only when the active sheet is tagged 2101. The clearing stops one column short, so
        /// the new row's last column keeps whatever was copied into it.
        /// </summary>
        private void tsbAddLine_OD_XF_Com_dqdqzxsbb_CPY()
        {
            //成品油税宝汽柴油消费税汇总纳税报表中添加新行
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 2101)
            {
                sv.AddRows(sv.RowCount - 2, 1);
                sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                for (int j = 0; j < sv.ColumnCount - 1; j++)
                {
                    sv.Cells[sv.RowCount - 2, j].Text = "";
                }
            }
        }

        /// <summary>
        /// Finds the first row whose trimmed column-0 text matches the first section header. It
        /// returns 0 when the active sheet is not 288, and 9 when no row matches.
        /// </summary>
        private int GetBQWTJGBGBIndex1()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 288) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "1.受托方代扣代缴税款情况") return i;
            }
            return 9;
        }

        /// <summary>
        /// Same search for the second section header. It returns 0 off sheet 288, and 13 when no
        /// row matches.
        /// </summary>
        private int GetBQWTJGBGBIndex2()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 288) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "2.委托加工收回的应税消费品领用存情况") return i;
            }
            return 13;
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// Keeps the current list and calls LoadOD_XMLFileInfo with pubXMLFileLst set to a new
        /// empty list. That fresh list is what the selection dialog receives.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<OD_XMLFileInfoEx> oldLst = new List<OD_XMLFileInfoEx>();

            string strMonth = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.QYJDFS) == "30")
            {
                strMonth = OD_SB_Date.SeasonString;
            }
            frmOD_BB_SelEx f = new frmOD_BB_SelEx(strMonth);
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();

            f.pubXMLFileInfoLst = pubXMLFileLst;
            f.pubOD_SB_UISZDM = ScreenTypeCPY.SelReport;
            if (f.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> newLst = f.pubXMLFileInfoLst;

                for (int i = 0; i < newLst.Count; i++)
                {
                    if (!newLst[i].IsVisible) continue;
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == newLst[i].OD_BB_BXX.BJC
                            && pubXMLFileLst[i].IsVisible == false)
                        {
                            oldLst.Add(newLst[i]);
                            break;
                        }
                    }
                }
                // On OK the dialog's list replaces the current one and the spread is rebuilt. The
                // click flag is then set and the change handler called directly, so the new active
                // sheet is fully loaded.
                pubXMLFileLst = newLst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
                bIsClickSheet = true;

                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                // On cancel the list saved before the dialog is put back, so the sheets already
                // shown stay consistent with pubXMLFileLst.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Pressing Enter inside the spread sends a Tab, which makes Return move to the next cell.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }

        }

        /// <summary>
        /// Clears the text of every cell on the active sheet whose Tag string is "1". Cells with no
        /// Tag or any other Tag keep their contents.
        /// </summary>
        private void ClearData()
        {
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }
            // Moves the active cell one row and one column forward, then one back from that new
            // position.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        #region 数据友好修改

        public bool IsEditing()
        {
            // Delegates to FpSOperater, which reads the editing state from pubXMLFileLst and the
            // spread.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Marks the active sheet's entry as edited. tsbFormula_Click calls this with null
            // arguments, which is fine because neither argument is read.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {

        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The explanation panel is shown exactly when the button is checked.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        #endregion

        /// <summary>
        /// 报表选中的时候，标识需要判断是不是有可编辑的状态，需要提取一次数据
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Ends cell editing before the toggle, then marks the sheet as edited so the formula
            // switch counts as a change.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Records the formula setting for the active sheet's Tag before applying it, so
            // EnableFormula works from the stored value. A red caption means formulas are on.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        private void fpSpread1_LeaveCell(object sender, LeaveCellEventArgs e)
        {
        }

        /// <summary>
        /// Acts only when column 0 of a row in the range [rowStart, RowCount - rowDown) changes.
        /// For example, with rowStart 5, rowDown 1 and 9 rows, that is rows 5 to 7. An empty
        /// product writes "0.00" to columnIndex, the listed names write "1.52" or "1.20", and any
        /// other text leaves the target cell unchanged.
        /// </summary>
        private void ShowTaxRate(int rowIndex, int colIndex, int rowStart, int rowDown, int columnIndex)
        {
            if (rowIndex >= rowStart && rowIndex < fpSpread1.ActiveSheet.RowCount - rowDown && colIndex == 0)
            {
                if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "0.00";
                }
                else if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "汽油" || fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "石脑油" ||
                    fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "溶剂油" || fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "润滑油")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "1.52";
                }
                else if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "柴油" || fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "燃料油" ||
                    fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "航空煤油")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "1.20";
                }
            }
        }

        private void tsbExtract_Click(object sender, EventArgs e)
        {
            string strMonth = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.QYJDFS) == "30")
            {
                strMonth = OD_SB_Date.SeasonString;
            }
            // Extracts data into whatever sheet is active. Only sheet 219 gets the extra filling
            // below.
            OD_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, strMonth);

            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 219)
            {
                // Fills column 11 of rows 10 to 12 from three separate config values.
                string xfs = new OD_SB_Config().GetValue(EnumOD_SB_Config.XGSZDXFS);
                sv.Cells[10, 11].Text = xfs;
                string csr = new OD_SB_Config().GetValue(EnumOD_SB_Config.XGSZDCSR);
                sv.Cells[11, 11].Text = csr;
                string gl = new OD_SB_Config().GetValue(EnumOD_SB_Config.XGSZDGLBM);
                sv.Cells[12, 11].Text = gl;
                if ((int)sv.Tag == 219)
                {
                    // When IFCZ(210) returns "Y" and a record for report 210 exists for this
                    // taxpayer and period, the YNSE of line LC 18 is written into column 4 of all
                    // three rows.
                    if (IFCZ(210) == "Y")
                    {
                        OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 210, strMonth);
                        if (bsy != null)
                        {
                            List<OD_XF_CPY_NSBB> lst = BLLInstance.CreateOD_XF_CPY_NSBB().GetModelList("BXH = " + bsy.BXH);
                            if (lst != null && lst.Count > 0)
                            {
                                decimal ynse = Convert.ToDecimal(lst.Find(o => o.LC == 18).YNSE);
                                sv.Cells[10, 4].Text = ynse.ToString();
                                sv.Cells[11, 4].Text = ynse.ToString();
                                sv.Cells[12, 4].Text = ynse.ToString();
                            }
                        }
                    }
                }

                // Raises the change handler by hand for row 10, column 4 so that the values
                // written by code are processed like user edits. Pending messages are then pumped
                // and editing is ended.
                ChangeEventArgs ce = new ChangeEventArgs(null, 10, 4);
                fpSpread1_Change(null, ce);
                System.Windows.Forms.Application.DoEvents();
                fpSpread1.StopCellEditing();
            }
        }

        private void fpSpread1_ComboCloseUp(object sender, EditorNotifyEventArgs e)
        {
            // Sheet 213 data rows start at 5 and the rate goes in column 1. For sheet 215 they
            // start at 4 and the rate goes in column 6. Both leave out the last row.
            if ((int)fpSpread1.ActiveSheet.Tag == 213)
            {
                if (e.Column == 0)
                {
                    ShowTaxRate(e.Row, e.Column, 5, 1, 1);
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 215)
            {
                if (e.Column == 0)
                {
                    ShowTaxRate(e.Row, e.Column, 4, 1, 6);
                }
            }
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Every bound item is treated as an OD_SB_SBReport. The name column shows "BJC(BSM)",
            // required reports get a tick, and unsaved reports get a red cross.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport sbReport = (dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport);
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
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // The form and its button are both passed to FullUnFull.
            Pelbevio.eTax.OnlineDeclare.ClassLib.FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_Xfs_Cpy_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape runs the same handler as the full-screen button.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }
    }
}
