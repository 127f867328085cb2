/*
 * Toolbar handlers for the declaration form that delete a line from the active spreadsheet sheet,
 * print it, clear it for re-entry, and choose which report sheets are shown. Unless Gz is "1",
 * each editing handler first asks OD_SB_Declare.FxIfCanEditMsg(1) and stops on false. The delete
 * and clear handlers then branch on the integer Tag of the active sheet. Each tag has its own
 * fixed header and footer rows, so the row limits, the row removed and the cells cleared differ
 * per tag. Sheet selection swaps pubXMLFileLst for a freshly loaded list, shows a picker dialog,
 * and either reloads the spread from the returned list or puts the old list back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YB : System.Windows.Forms.Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// 删除本行
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            string mSq =  OD_SB_Date.MonthString;
            if (Gz != "1")
            {
                if (!OD_SB_Declare.FxIfCanEditMsg(1)) return;
            }
            SheetView firstSheetView = fpSpread1.ActiveSheet;
            // Committing any pending cell edit first means the row counts and cell texts read
            // below include what the user was still typing.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null) return;
            // The Tag is unboxed straight to int, so every sheet reaching here must carry an int
            // Tag. For 7004, the third-from-last row goes, leaving two trailing rows in place:
            // with 20 rows, row 17 is removed, and 19 rows is the floor.
            if ((int)firstSheetView.Tag == 7004)
            {
                firstSheetView = fpSpread1.ActiveSheet;
                if (firstSheetView.RowCount > 19)
                    firstSheetView.RemoveRows(firstSheetView.RowCount - 3, 1);
                else MessageEx.ShowInfoMsg("最后一行不能删除！");
            }
            // Tags 7005 and 7007 keep one trailing row, so the second-from-last row goes: with 13
            // rows, row 11 is removed, and 12 is the floor.
            if ((int)firstSheetView.Tag == 7005)
            {
                firstSheetView = fpSpread1.ActiveSheet;
                if (firstSheetView.RowCount > 12)
                    firstSheetView.RemoveRows(firstSheetView.RowCount - 2, 1);
                else MessageEx.ShowInfoMsg("最后一行不能删除！");
            }
            if ((int)firstSheetView.Tag == 7007)
            {
                firstSheetView = fpSpread1.ActiveSheet;
                if (firstSheetView.RowCount > 12)
                    firstSheetView.RemoveRows(firstSheetView.RowCount - 2, 1);
                else MessageEx.ShowInfoMsg("最后一行不能删除！");
            }
            // Same pattern as 7004 with a floor of 21 rows: at 22 rows, row 19 is removed.
            if ((int)firstSheetView.Tag == 7008)
            {
                firstSheetView = fpSpread1.ActiveSheet;
                if (firstSheetView.RowCount > 21)
                    firstSheetView.RemoveRows(firstSheetView.RowCount - 3, 1);
                else MessageEx.ShowInfoMsg("最后一行不能删除！");
            }
            // The active row only gates the delete; the row removed is always RowCount - 3. With
            // 12 rows and the cursor on row 5, row 9 goes. Nothing is removed if the cursor sits
            // on either of the last two rows.
            if ((int)firstSheetView.Tag == 108)
            {
                fpSpread1.StopCellEditing();
                if (firstSheetView.RowCount > 11 && firstSheetView.ActiveCell.Row.Index < firstSheetView.RowCount - 2)
                {
                    firstSheetView.RemoveRows(firstSheetView.RowCount - 3, 1);
                }
                fpSpread1.StopCellEditing();
            }
            // Here the active row itself is removed, provided more than 7 rows exist and it is not
            // the final row.
            if ((int)firstSheetView.Tag == 109)
            {
                fpSpread1.StopCellEditing();
                if (firstSheetView.RowCount > 7 && firstSheetView.ActiveCell.Row.Index < firstSheetView.RowCount - 1)
                {
                    firstSheetView.RemoveRows(firstSheetView.ActiveCell.Row.Index, 1);
                }
                // Renumbers column 0 after the delete: row 5 gets "1", row 6 gets "2", and so on
                // down to the second-to-last row, so the sequence has no gap.
                for (int i = 5; i <= firstSheetView.RowCount - 2; i++)
                {
                    firstSheetView.Cells[i, 0].Text = (i - 4).ToString();
                }
                fpSpread1.StopCellEditing();
            }
            // Tags 110 and 124 remove the active row once more than 6 rows exist, as long as the
            // cursor is not on the final row. No renumbering follows.
            if ((int)firstSheetView.Tag == 110)
            {
                fpSpread1.StopCellEditing();
                if (firstSheetView.RowCount > 6 && firstSheetView.ActiveCell.Row.Index < firstSheetView.RowCount - 1)
                {
                    firstSheetView.RemoveRows(firstSheetView.ActiveCell.Row.Index, 1);
                }
                fpSpread1.StopCellEditing();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 124)
            {
                fpSpread1.StopCellEditing();
                if (firstSheetView.RowCount > 6 && firstSheetView.ActiveCell.Row.Index < firstSheetView.RowCount - 1)
                {
                    firstSheetView.RemoveRows(firstSheetView.ActiveCell.Row.Index, 1);
                }
                fpSpread1.StopCellEditing();
            }
            // The active-row test holds for any row inside the sheet, so once more than 9 rows
            // exist the last row is always removed.
            if ((int)firstSheetView.Tag == 117)
            {
                if (firstSheetView.RowCount > 9 && firstSheetView.ActiveCell.Row.Index < firstSheetView.RowCount)
                {
                    firstSheetView.RemoveRows(firstSheetView.RowCount - 1, 1);
                }
                // In RunAsMode 1, every cell of row 7 gets its formula copied into its Note, so
                // the note shows the formula after the delete.
                if (PublicInfo.RunAsMode == 1)
                {
                    for (int i = 0; i < firstSheetView.ColumnCount; i++)
                    {
                        firstSheetView.Cells[7, i].Note = firstSheetView.Cells[7, i].Formula;
                    }
                }
            }
            // Floor of 10 rows; the third-from-last row is removed.
            if ((int)fpSpread1.ActiveSheet.Tag == 118)
            {
                fpSpread1.StopCellEditing();
                firstSheetView = fpSpread1.ActiveSheet;
                if (firstSheetView.RowCount > 10)
                    firstSheetView.RemoveRows(firstSheetView.RowCount - 3, 1);
                else MessageEx.ShowInfoMsg("最后一行不能删除！");
            }
            // Tags 126, 128 and 129 have a floor of 7 rows, and 127 has a floor of 6; each removes
            // the second-from-last row.
            if ((int)fpSpread1.ActiveSheet.Tag == 126)
            {
                fpSpread1.StopCellEditing();
                firstSheetView = fpSpread1.ActiveSheet;
                if (firstSheetView.RowCount > 7)
                    firstSheetView.RemoveRows(firstSheetView.RowCount - 2, 1);
                else MessageEx.ShowInfoMsg("最后一行不能删除！");
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 127)
            {
                fpSpread1.StopCellEditing();
                firstSheetView = fpSpread1.ActiveSheet;
                if (firstSheetView.RowCount > 6)
                    firstSheetView.RemoveRows(firstSheetView.RowCount - 2, 1);
                else MessageEx.ShowInfoMsg("最后一行不能删除！");
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 128)
            {
                fpSpread1.StopCellEditing();
                firstSheetView = fpSpread1.ActiveSheet;
                if (firstSheetView.RowCount > 7)
                    firstSheetView.RemoveRows(firstSheetView.RowCount - 2, 1);
                else MessageEx.ShowInfoMsg("最后一行不能删除！");
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 129)
            {
                fpSpread1.StopCellEditing();
                firstSheetView = fpSpread1.ActiveSheet;
                if (firstSheetView.RowCount > 7)
                    firstSheetView.RemoveRows(firstSheetView.RowCount - 2, 1);
                else MessageEx.ShowInfoMsg("最后一行不能删除！");
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 119)
            {
                // The active row is removed only if it lies after row 9 and before the last six
                // rows, with more than 17 rows in total. With 18 rows, only rows 10 and 11
                // qualify; anything else shows the warning.
                if (firstSheetView.RowCount > 17 && firstSheetView.ActiveCell.Row.Index < firstSheetView.RowCount - 6 && firstSheetView.ActiveCell.Row.Index > 9)
                {
                    firstSheetView.RemoveRows(firstSheetView.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowWarnMsg("最后一行不能被删除！");
                }
                fpSpread1.StopCellEditing();
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Printing covers only the active sheet and skips the edit-permission check that the
            // other handlers apply.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 重填
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string mSq =  OD_SB_Date.MonthString;
            if (Gz != "1")
            {
                if (!OD_SB_Declare.FxIfCanEditMsg(1)) return;
            }
            SheetView sv1 = fpSpread1.ActiveSheet;
            // Clearing only happens on confirmation, but the change handler at the end is invoked
            // either way.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                int i, j;
                if ((int)sv1.Tag == 100)
                {
                    // Clears rows 9–46 in columns 3–6 (38 by 4 cells). Cells whose text is "--"
                    // keep it.
                    for (i = 0; i < 38; i++)
                    {
                        for (j = 0; j < 4; j++)
                        {
                            if (sv1.Cells[i + 9, j + 3].Text != "--")
                            {
                                sv1.Cells[i + 9, j + 3].Text = string.Empty;
                            }
                        }
                    }
                }
                else if ((int)sv1.Tag == 117)
                {
                    // Everything from row 8 down, across all columns, is emptied except "--"
                    // cells.
                    for (i = 8; i < sv1.RowCount; i++)
                    {
                        for (j = 0; j < sv1.ColumnCount; j++)
                        {
                            if (sv1.Cells[i, j].Text != "--")
                            {
                                sv1.Cells[i, j].Text = string.Empty;
                            }
                        }
                    }
                }
                else if ((int)sv1.Tag == 7004)
                {
                    // Rows 16 through the second-to-last, from column 1 on, are emptied; column 0
                    // and the final row are kept.
                    for (i = 16; i < sv1.RowCount - 1; i++)
                    {
                        for (j = 1; j < sv1.ColumnCount; j++)
                        {
                            if (sv1.Cells[i, j].Text != "--")
                            {
                                sv1.Cells[i, j].Text = string.Empty;
                            }
                        }
                    }
                }
                else if ((int)sv1.Tag == 101)
                {
                    // 附表一's locked 合计 and 扣除后 columns are worked out per changed line, so every
                    // line open to typing is raised again on its emptied amounts; the shared clearing
                    // below then empties the unlocked cells that this wrote.
                    FpSOperater.ClearData(sv1);
                    // A row's column-4 Locked flag decides whether changeEventTrigger(i, 4) runs
                    // for it.
                    for (i = 7; i < sv1.RowCount; i++)
                    {
                        if (!sv1.Cells[i, 4].Locked)
                            changeEventTrigger(i, 4);
                    }
                }
                // This runs for every tag, after any tag-specific clearing above.
                FpSOperater.ClearData(sv1);
                // Passing the same row and column as both old and new position runs the leave-cell
                // logic for the current cell without moving it.
                fpSpread1_LeaveCell(null, new LeaveCellEventArgs(null, sv1.ActiveRowIndex, sv1.ActiveColumnIndex, sv1.ActiveRowIndex, sv1.ActiveColumnIndex));
                // For tag 100, the temp1–temp5 fields, which persist across calls, are zeroed.
                // Cells (21,4), (26,4) and (28,4) are emptied explicitly as well.
                if ((int)fpSpread1.ActiveSheet.Tag == 100)
                {
                    temp1 = 0;
                    temp2 = 0;
                    temp3 = 0;
                    temp4 = 0;
                    temp5 = 0;
                    sv1.Cells[21, 4].Text = "";
                    sv1.Cells[26, 4].Text = "";
                    sv1.Cells[28, 4].Text = "";
                }
                // LoadSQSJ runs after the clearing, whatever the tag.
                LoadSQSJ();
                if ((int)sv1.Tag == 119)
                {
                    // Tag 119 clears rows 10–13 across columns 2–22, sparing any cell whose text
                    // contains "--".
                    for (i = 10; i <= 13; i++)
                    {
                        for (j = 2; j <= 22; j++)
                        {
                            if (!sv1.Cells[i, j].Text.Contains("--"))
                            {
                                sv1.Cells[i, j].Text = "";
                            }
                        }
                    }
                    // Column 11 of rows 10–12 is then refilled from OD_SB_Config for the three
                    // surcharges, and cell (14,9) is reset to "否".
                    string a = new OD_SB_Config().GetValue(EnumOD_SB_Config.城市维护建设税);
                    sv1.Cells[10, 11].Text = a;
                    string b = new OD_SB_Config().GetValue(EnumOD_SB_Config.教育费附加);
                    sv1.Cells[11, 11].Text = b;
                    string c = new OD_SB_Config().GetValue(EnumOD_SB_Config.地方教育费附加);
                    sv1.Cells[12, 11].Text = c;
                    sv1.Cells[14, 9].Text = "否";
                }
            }
            // Runs with null sender and arguments even when the user declined the clear.
            fpSpread1_Change(null, null);
        }

        /// <summary>
        /// 选择页次
        /// </summary>
        private void tsbSelectSheet_Click(object sender, EventArgs e)
        {
            string mSq = this.GetSq();
            if (Gz != "1")
            {
                if (!OD_SB_Declare.FxIfCanEditMsg(1)) return;
            }
            List<OD_XMLFileInfoEx> pubXMLFileInfoLstForSelect = new List<OD_XMLFileInfoEx>();
            frmOD_BB_SelEx f = new frmOD_BB_SelEx(this.GetSq());
            // The current list is kept so that cancelling the dialog can restore it.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // LoadOD_XMLFileInfo is called right after pubXMLFileLst is replaced with an empty
            // list, and the dialog is given that freshly filled list.
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            f.pubXMLFileInfoLst = pubXMLFileLst;
            // The dialog is set to the QYSDSFB UI code before it is shown.
            f.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.QYSDSFB;
            if (f.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> fileLstSelRtn = f.pubXMLFileInfoLst;
                for (int i = 0; i < fileLstSelRtn.Count; i++)
                {
                    if (fileLstSelRtn[i].IsVisible)
                    {
                        for (int j = 0; j < pubXMLFileLst.Count; j++)
                        {
                            if (pubXMLFileLst[j].OD_BB_BXX.BJC == fileLstSelRtn[i].OD_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                            {
                                pubXMLFileInfoLstForSelect.Add(fileLstSelRtn[i]);
                                break;
                            }
                        }
                    }
                }
                //更新
                pubXMLFileLst = fileLstSelRtn;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                // On cancel, the list saved before loading is restored, discarding the freshly
                // loaded one.
                pubXMLFileLst = oldPubFileLst;
            }
        }
    }
}
