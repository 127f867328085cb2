/*
 * Event handlers for a tax declaration form whose FarPoint spreadsheet holds several sheets, each
 * told apart by an integer Tag (230 to 236), plus a grid that lists report entries. A sheet tab
 * click sets bIsClickSheet, and only then does fpSpread1_ActiveSheetChanged reload that sheet's
 * data, fill-in notes, lock state and formulas, clearing the flag as it goes. tsbExport replays
 * the same sequence for every sheet before exporting. Cell edits pass through fpSpread1_Change,
 * which reapplies formulas and, on the sheet tagged 236, checks the reduction choice. The shared
 * list pubXMLFileLst, the sheet tags and tsbFormula.Checked tie the handlers together, and several
 * handlers pick the month or season period string from the same configuration value.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Yl : Form, Pelbevio.eTax.Common.Interface.IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Refills the active sheet after an edit-permission check and a confirmation prompt;
        /// nothing changes if either one fails.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            if (!OD_SB_Declare.FxIfCanEditMsg(OD_SB_UISZDM.主表))
                return;
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                // Ends any open cell editor first, so the value being typed is committed before
                // the sheet is cleared rather than left in the editor.
                this.fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                SheetView sheet = this.fpSpread1.ActiveSheet;
                if ((int)sheet.Tag == 236)
                {

                    // On the sheet tagged 236, blanks the block at row indexes 10–13 and column
                    // indexes 2–22. Any cell whose text contains "--" is kept, so those markers
                    // survive the refill.
                    for (int i = 10; i <= 13; i++)
                    {
                        for (int j = 2; j <= 22; j++)
                        {
                            if (!sheet.Cells[i, j].Text.Contains("--"))
                            {
                                sheet.Cells[i, j].Text = "";
                            }
                        }
                    }
                    // Restores the three configured values into column index 11 of rows 10, 11 and
                    // 12 (cells L11:L13), which the blanking loop above has just emptied.
                    string bilv = new OD_SB_Config().GetValue(EnumOD_SB_Config.JMMXB_1);
                    sheet.Cells[10, 11].Text = bilv;

                    string _bilv = new OD_SB_Config().GetValue(EnumOD_SB_Config.JMMXB_2);
                    sheet.Cells[11, 11].Text = _bilv;
                    string __bilv = new OD_SB_Config().GetValue(EnumOD_SB_Config.JMMXB_3);
                    sheet.Cells[12, 11].Text = __bilv;
                    // Resets the yes/no cell at row index 14, column 9 from the taxpayer category.
                    // Category 1 gets "否" (no), and categories 2 and 3 get "是" (yes). Any other
                    // category leaves the cell untouched.
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        sheet.Cells[14, 9].Text = "否";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)
                    {
                        sheet.Cells[14, 9].Text = "是";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 3)
                    {
                        sheet.Cells[14, 9].Text = "是";
                    }
                }
            }
        }

        /// <summary>
        /// Every branch returns an empty string, including the fall-through for tags not listed, so
        /// the result does not depend on which sheet is active.
        /// </summary>
        public string GetSQ()
        {
            if ((int)fpSpread1.ActiveSheet.Tag == 230)
            {
                return "";
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 231)
            {
                return "";
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 232)
            {
                return "";
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 233)
            {
                return "";
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 234)
            {
                return "";
            }
            else
                return string.Empty;
        }

        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {

            // Runs only after a tab click has set bIsClickSheet, so sheet switches made by code
            // alone do not reload data. A null active sheet also stops here.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }
            SheetView sheetview = fpSpread1.ActiveSheet;
            // Hides the extract button on sheets 231–234 and shows it elsewhere. The add-line and
            // delete-line buttons appear only on 233 and 234.
            if ((int)fpSpread1.ActiveSheet.Tag == 231 ||
                (int)fpSpread1.ActiveSheet.Tag == 232 ||
                (int)fpSpread1.ActiveSheet.Tag == 233 ||
                (int)fpSpread1.ActiveSheet.Tag == 234)
            {
                this.tsbExtract.Visible = false;
            }
            else
            {
                this.tsbExtract.Visible = true;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 233
                || (int)fpSpread1.ActiveSheet.Tag == 234)
            {
                this.tsbAddLine.Visible = true;
                this.tsbDeleteLine.Visible = true;
            }
            else
            {
                this.tsbAddLine.Visible = false;
                this.tsbDeleteLine.Visible = false;
            }
            // On sheet 236 the formula toggle is forced on. Setting Checked raises
            // tsbFormula_CheckedChanged whenever the value actually changes, and that handler
            // writes the formula flag for this sheet.
            if ((int)sheetview.Tag == 236)
            {
                this.tsbFormula.Visible = false;
                this.tsbFormula.Checked = true;
            }
            else
            {
                this.tsbFormula.Visible = true;
            }
            // Whatever the branch above chose, the toggle ends up hidden on every sheet; only its
            // Checked state carries over.
            tsbFormula.Visible = false;

            // The flag is cleared before loading, so a sheet change raised during the load does
            // not run this handler's body again.
            bIsClickSheet = false;
            // Loads the sheet, then its data, fill-in notes and lock state. The lock uses the
            // season string when SKSSQZHLX is "30" and the month string otherwise.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            //切换Sheet时，初始化“填报说明”和“已保存”
            string entered = OD_SB_Date.MonthString;
            string skssqzhlx = new OD_SB_Config().GetValue(EnumOD_SB_Config.SKSSQZHLX);
            if (skssqzhlx == "30")
            {
                entered = OD_SB_Date.SeasonString;
            }
            FpSOperater.DeclareLocked(fpSpread1, OD_SB_UISZDM.主表.ToString(), entered);


            // Replaces the cell type of every date-time cell on the sheet with one shared
            // DateTimeCellType whose TimeDefault is the current time. Other cell types are left
            // alone. The scan costs RowCount × ColumnCount checks; for example, 40 × 23 gives 920.
            FarPoint.Win.Spread.CellType.DateTimeCellType typeDateTime = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            typeDateTime.TimeDefault = DateTime.Now;
            for (int row = 0; row < fpSpread1.ActiveSheet.RowCount; row++)
            {
                for (int col = 0; col < fpSpread1.ActiveSheet.ColumnCount; col++)
                {
                    if (fpSpread1.ActiveSheet.Cells[row, col].CellType is FarPoint.Win.Spread.CellType.DateTimeCellType)
                    {
                        fpSpread1.ActiveSheet.Cells[row, col].CellType = typeDateTime;
                    }
                }
            }
            // Formulas are applied last, so they sit on top of the freshly loaded data.
            addformula();
        }


        /// <summary>
        /// Adds one blank line near the bottom of the first sheet tagged 233. Trace with 7 rows:
        /// AddRows(5,1) inserts an empty row 5 and pushes old rows 5 and 6 to rows 6 and 7.
        /// CopyRange then copies row 6 onto row 5, including formats and formulas since dataOnly is
        /// false. Finally row 6's text is cleared, so the blank line sits just above the last row.
        /// </summary>
        private void AddRows03()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)(fpSpread1.Sheets[i].Tag) == 233)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    for (int col = 0; col < sv.ColumnCount; col++)
                        sv.Cells[sv.RowCount - 2, col].Text = "";
                    break;
                }
            }
        }
        /// <summary>
        /// Applies the same row insertion as AddRows03 to the first sheet tagged 234; the loop
        /// stops at the first match.
        /// </summary>
        private void AddRows04()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)(fpSpread1.Sheets[i].Tag) == 234)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    for (int col = 0; col < sv.ColumnCount; col++)
                        sv.Cells[sv.RowCount - 2, col].Text = "";
                    break;
                }
            }
        }


        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// Turns the Enter key into a Tab keystroke, so Enter moves to the next cell.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.SendWait("{Tab}"); }
        }
        /// <summary>
        /// Only arms the flag; the reload itself happens in fpSpread1_ActiveSheetChanged once the
        /// active sheet switches.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }





        /// <summary>
        /// Lets the user choose which reports appear. The current list is kept in oldPubFileLst
        /// while pubXMLFileLst is rebuilt by LoadOD_XMLFileInfo and handed to the selection dialog.
        /// Cancelling puts the old list back.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<OD_XMLFileInfoEx> ilstAdd = new List<OD_XMLFileInfoEx>();
            string entered = OD_SB_Date.MonthString;
            string skssqzhlx = new OD_SB_Config().GetValue(EnumOD_SB_Config.SKSSQZHLX);
            if (skssqzhlx == "30")
            {
                entered = OD_SB_Date.SeasonString;
            }
            frmOD_BB_SelEx frmOD_BB_SelEx = new frmOD_BB_SelEx(entered);
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            this.LoadOD_XMLFileInfo();
            frmOD_BB_SelEx.pubXMLFileInfoLst = pubXMLFileLst;
            frmOD_BB_SelEx.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.减免税明细表;
            if (frmOD_BB_SelEx.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> ilstSel = frmOD_BB_SelEx.pubXMLFileInfoLst;
                // Collects each selected, visible entry whose BJC matches an entry that is not
                // visible in the rebuilt list. The inner break stops the search after the first
                // such match.
                for (int i = 0; i < ilstSel.Count; i++)
                {
                    if (!ilstSel[i].IsVisible)
                        continue;
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == ilstSel[i].OD_BB_BXX.BJC)
                        {
                            if (!pubXMLFileLst[j].IsVisible)
                            {
                                ilstAdd.Add(ilstSel[i]);
                                break;
                            }
                        }
                    }
                }
                // The dialog's list becomes the form's list, and the spreadsheet is reloaded from
                // it.
                pubXMLFileLst = ilstSel;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }


        /// <summary>
        /// Blanks every cell on the active sheet whose Tag reads "1"; cells with no tag or a
        /// different tag keep their text.
        /// </summary>
        private void ClearData()
        {
            for (int row = 0; row < fpSpread1.ActiveSheet.RowCount; row++)
            {
                for (int col = 0; col < fpSpread1.ActiveSheet.ColumnCount; col++)
                {
                    if (fpSpread1.ActiveSheet.Cells[row, col].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[row, col].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[row, col].Text = "";
                        }
                    }
                }
            }
            // Steps the active cell one row and one column forward and then back again, so it ends
            // where it started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1,
                fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1,
                fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// Asks FpSOperater whether the form holds edits, based on the flags that
        /// fpSpread1_EditChange writes into pubXMLFileLst.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// Marks the active sheet as edited in pubXMLFileLst. tsbFormula_Click also calls this
        /// handler with null arguments, so the handler must not read sender or e.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }
        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Visits every sheet in order with the same tab-click sequence a user would trigger, so
        /// each sheet is loaded before ExportToExcel runs. Progress is i*100/count; with 3 sheets
        /// it shows 0, 33 and 66. The caption reads pubXMLFileLst[i], so the list must follow the
        /// sheet order and be at least as long as the sheet collection.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frmPr = new frmProgress();
            frmPr.ProValue = 0;
            frmPr.Text = "正在保存报表...";
            try
            {
                frmPr.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmPr.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmPr.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    // A failure while loading one sheet is logged, and the loop goes on to the
                    // next sheet.
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception er)
                    {
                        Log.Error(er);
                    }
                }
                frmPr.Close();
            }
            catch (Exception err)
            {
                // Any other failure closes the progress window, shows an error and returns without
                // exporting.
                frmPr.Close();
                Log.Error(err);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// Toggles the fill-in notes panel; Panel2 is collapsed exactly when the button is
        /// unchecked.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            this.tsbTBSM.Checked = !this.tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !this.tsbTBSM.Checked;

        }

        /// <summary>
        /// Commits the open editor and flips the toggle, which runs tsbFormula_CheckedChanged. It
        /// then marks the sheet as edited, so the change counts as an edit.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            this.tsbFormula.Checked = !this.tsbFormula.Checked;
            fpSpread1_EditChange(null, null);

        }


        /// <summary>
        /// Stores the toggle state for the active sheet, then reapplies formulas. Sheets 230–233 go
        /// through FpSOperater.EnableFormula and sheet 234 through OD_XF_YL_GPHJSJG_formula. Other
        /// tags only get the flag and the colour update.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, this.tsbFormula.Checked);
            if ((int)fpSpread1.ActiveSheet.Tag == 231)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 232)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 230)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 233)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 234)
            {
                OD_XF_YL_GPHJSJG_formula();
            }
            if (this.tsbFormula.Checked)
            {
                //定义公式单元格颜色
                this.tsbFormula.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                this.tsbFormula.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 添加主表公式
        /// </summary>
        private void addformula()
        {
            // On sheet 231, each total cell in row index 14 (C15:F15) gets one of two formulas,
            // chosen by whether the matching cell in row index 10 (C11:F11) is zero. For example,
            // C10 = 2 and C11 = 3 gives Round(2*3*0.56+2*30,2) = 63.36. Columns E and F leave out
            // the X10*30 term. Since fpSpread1_Change calls this method on every edit, the choice
            // follows later edits to row 11.
            if ((int)fpSpread1.ActiveSheet.Tag == 231)
            {
                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[10, 2].Text) == 0)
                    fpSpread1.ActiveSheet.Cells[14, 2].Formula = "Round(C14*0.56+C10*30,2)";
                else
                    fpSpread1.ActiveSheet.Cells[14, 2].Formula = "Round(C10*C11*0.56+C10*30,2)";
                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[10, 3].Text) == 0)
                    fpSpread1.ActiveSheet.Cells[14, 3].Formula = "Round(D14*0.36+D10*30,2)";
                else
                    fpSpread1.ActiveSheet.Cells[14, 3].Formula = "Round(D10*D11*0.36+D10*30,2)";
                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[10, 4].Text) == 0)
                    fpSpread1.ActiveSheet.Cells[14, 4].Formula = "Round(E14*0.36,2)";
                else
                    fpSpread1.ActiveSheet.Cells[14, 4].Formula = "Round(E10*E11*0.36,2)";
                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[10, 5].Text) == 0)
                    fpSpread1.ActiveSheet.Cells[14, 5].Formula = "Round(F14*0.30,2)";
                else
                    fpSpread1.ActiveSheet.Cells[14, 5].Formula = "Round(F10*F11*0.30,2)";
            }
            // Sheets 233 and 234 get their total-row formulas rebuilt from the current row count,
            // so added or removed lines are included.
            if ((int)fpSpread1.ActiveSheet.Tag == 233)
            {
                OD_XF_YL_XSMXB_formula();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 234)
            {
                OD_XF_YL_GPHJSJG_formula();
            }
        }


        /// <summary>
        /// 添加销售额明细表公式
        /// </summary>
        private void OD_XF_YL_XSMXB_formula()
        {
            // Acts only when sheet 233 is active. With the toggle on, the last row's columns C, D
            // and H (indexes 2, 3 and 7) get a total. On 7 rows or fewer the total just refers to
            // row 6. With more rows it sums from row 6 down to the row above; for example, 9 rows
            // gives SUM(C6:C8) in C9. The column loop touches only those three indexes.
            if ((int)fpSpread1.ActiveSheet.Tag == 233)
            {
                int nowrow = fpSpread1.ActiveSheet.RowCount;
                if (tsbFormula.Checked)
                {
                    if (nowrow <= 7)
                    {
                        for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                        {
                            if (i == 2)
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "C6";
                            else if (i == 3)
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "D6";
                            else if (i == 7)
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "H6";
                        }
                    }
                    else
                    {
                        for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                        {

                            if (i == 2)
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "SUM(C6:C" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                            else if (i == 3)
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "SUM(D6:D" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                            else if (i == 7)
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "SUM(H6:H" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";

                        }

                    }
                }
                else
                {

                    // With the toggle off, both row-count branches empty the same three formulas,
                    // so the row count makes no difference here.
                    if (nowrow <= 7)
                    {
                        for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                        {
                            if (i == 2)
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = string.Empty;
                            else if (i == 3)
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = string.Empty;
                            else if (i == 7)
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = string.Empty;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                        {

                            if (i == 2)
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = string.Empty;
                            else if (i == 3)
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = string.Empty;
                            else if (i == 7)
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = string.Empty;
                        }

                    }
                }


            }


        }

        /// <summary>
        /// Applies the same rule to sheet 234, for column C only. On 5 rows or fewer the last row
        /// refers to C4; otherwise it sums from C4 to the row above, so 8 rows gives SUM(C4:C7) in
        /// C8. With the toggle off the formula is emptied.
        /// </summary>
        private void OD_XF_YL_GPHJSJG_formula()
        {
            if ((int)fpSpread1.ActiveSheet.Tag == 234)
            {
                int nowrow = fpSpread1.ActiveSheet.RowCount;

                if (tsbFormula.Checked)
                {
                    if (nowrow <= 5)
                    {
                        for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                        {
                            if (i == 2)
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "C4";
                        }
                    }
                    else
                    {
                        for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                        {

                            if (i == 2)
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "SUM(C4:C" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";


                        }

                    }
                }
                else
                {
                    if (nowrow <= 5)
                    {
                        for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                        {
                            if (i == 2)
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = string.Empty;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                        {

                            if (i == 2)
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = string.Empty;
                        }

                    }
                }


            }


        }

        /// <summary>
        /// Fills the display columns after binding. The name column shows "BJC(BSM)", the must-fill
        /// column a tick or a blank, and the saved column a tick or a red cross. Each row's
        /// DataBoundItem is read as an OD_SB_SBReport.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int curRow = 0; curRow < this.dgvBXX.Rows.Count; curRow++)
            {
                ClassLib.OD_SB_SBReport model = this.dgvBXX.Rows[curRow].DataBoundItem as ClassLib.OD_SB_SBReport;
                this.dgvBXX.Rows[curRow].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})",
                    model.OD_BB_BXX.BJC, model.OD_BB_BXX.BSM);
                if (model.IsMust)
                {
                    this.dgvBXX.Rows[curRow].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    this.dgvBXX.Rows[curRow].Cells[colIsMust.Name].Value = "";
                }
                if (model.IsSaved)
                {
                    this.dgvBXX.Rows[curRow].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    this.dgvBXX.Rows[curRow].Cells[colIsSaved.Name].Value = "×";
                    this.dgvBXX.Rows[curRow].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Extracts data into the active sheet for the current period: the season string when
        /// SKSSQZHLX is "30", otherwise the month string. On sheet 236 it then reloads the
        /// configured values into L11:L13, as tsbClear does.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            string entered = OD_SB_Date.MonthString;
            string skssqzhlx = new OD_SB_Config().GetValue(EnumOD_SB_Config.SKSSQZHLX);
            if (skssqzhlx == "30")
            {
                entered = OD_SB_Date.SeasonString;
            }
            OD_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, entered);

            SheetView sheet = this.fpSpread1.ActiveSheet;
            if ((int)sheet.Tag == 236)
            {

                string bilv = new OD_SB_Config().GetValue(EnumOD_SB_Config.JMMXB_1);
                sheet.Cells[10, 11].Text = bilv;

                string _bilv = new OD_SB_Config().GetValue(EnumOD_SB_Config.JMMXB_2);
                sheet.Cells[11, 11].Text = _bilv;
                string __bilv = new OD_SB_Config().GetValue(EnumOD_SB_Config.JMMXB_3);
                sheet.Cells[12, 11].Text = __bilv;
                if ((int)sheet.Tag == 236)
                {
                    // When IFCZ(230) returns "Y", fetches the saved record for this taxpayer,
                    // sheet 230 and period. Its detail rows are looked up by BXH, and the YNSE of
                    // the line with LC 11 is copied into E11, E12 and E13 (column index 4, rows
                    // 10–12). A null record or an empty list skips the copy.
                    if (IFCZ(230) == "Y")
                    {
                        OD_BB_BSY bsyModel = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 230, entered);
                        if (bsyModel != null)
                        {
                            List<OD_XF_YL_NSSB> ilst = BLLFactory.BLLInstance.CreateOD_XF_YL_NSSB().GetModelList("BXH = " + bsyModel.BXH);
                            if (ilst != null && ilst.Count > 0)
                            {
                                decimal cal_Sjzfje_ZC = Convert.ToDecimal(ilst.Find(o => o.LC == 11).YNSE);
                                sheet.Cells[10, 4].Text = cal_Sjzfje_ZC.ToString();
                                sheet.Cells[11, 4].Text = cal_Sjzfje_ZC.ToString();
                                sheet.Cells[12, 4].Text = cal_Sjzfje_ZC.ToString();
                            }

                        }
                    }
                }
                // Replays a change at row 10, column 4 through fpSpread1_Change, so addformula and
                // Cumulative_OD_XF_Com_Fjsfb run on the new values. DoEvents lets pending UI
                // messages run before editing is stopped.
                ChangeEventArgs pEvent = new ChangeEventArgs(null, 10, 4);
                this.fpSpread1_Change(null, pEvent);
                System.Windows.Forms.Application.DoEvents();
                this.fpSpread1.StopCellEditing();
            }
        }

        /// <summary>
        /// Switches full-screen mode through FullScreenForm, passing the form and its button.
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_Xfs_Yl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)//全屏时，按ESC键退出全屏状态
            {
                this.tsbFullScreen_Click(null, null);
            }
        }


        /// <summary>
        /// Reapplies formulas on every cell change. e is null when this is called from code, and
        /// only the sheet tagged 236 does more.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            addformula();

            //判断小规模免征认定
            SheetView sheet = this.fpSpread1.ActiveSheet;
            if ((int)sheet.Tag == 236)
            {
                // The check runs only for an edit in column 9 of the row six from the bottom, and
                // the cell value is read as an integer. Category 1 warns when the value is 0, and
                // categories 2 and 3 warn when it is 1. The message only informs and does not undo
                // the edit.
                if (e != null && e.Row == sheet.RowCount - 6 && e.Column == 9)
                {
                    object reductionChoice = sheet.Cells[sheet.RowCount - 6, 9].Value;

                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        if (reductionChoice != null)
                        {
                            if (Convert.ToInt32(reductionChoice) == 0)
                            {
                                MessageEx.ShowInfoMsg("“增值税一般纳税人不适用增值税小规模纳税人减征政策，是否确定要申报减征优惠”");
                            }
                        }
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)
                    {
                        if (reductionChoice != null)
                        {
                            if (Convert.ToInt32(reductionChoice) == 1)
                            {
                                MessageEx.ShowInfoMsg("“增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记的，自逾期次月起不再适用减征优惠”");
                            }
                        }
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 3)
                    {
                        if (reductionChoice != null)
                        {
                            if (Convert.ToInt32(reductionChoice) == 1)
                            {
                                MessageEx.ShowInfoMsg("“增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记的，自逾期次月起不再适用减征优惠”");
                            }
                        }
                    }
                }
                // Runs for every change on sheet 236, including calls with a null e.
                Cumulative_OD_XF_Com_Fjsfb();
            }
        }

        public void UpdateSBState()
        {
            // 调用父窗体时根据日期类型刷新报表锁定状态
            string entered = OD_SB_Date.MonthString;
            string skssqzhlx = new OD_SB_Config().GetValue(EnumOD_SB_Config.SKSSQZHLX);
            if (skssqzhlx == "30")
            {
                entered = OD_SB_Date.SeasonString;
            }
            FpSOperater.DeclareLocked(fpSpread1, OD_SB_UISZDM.主表.ToString(), entered);
        }

        /// <summary>
        /// Handles the two buttons in row 5 of the sheet tagged 235: column 0 adds a line, and
        /// column 1 removes the second-to-last row. Removal stops at 9 rows. At exactly 9 rows the
        /// total in J9 becomes J8, the single remaining line, and the formula text is also shown as
        /// the cell's note.
        /// </summary>
        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            fpSpread1.StopCellEditing();
            SheetView sheetview = this.fpSpread1.ActiveSheet;
            if (!((int)sheetview.Tag == 235))
                return;
            if (e.Row == 5 && e.Column == 0)
            {
                this.AddLineJmmxb();
            }
            if (e.Row == 5 && e.Column == 1)
            {
                if (sheetview.RowCount > 9)
                {
                    sheetview.RemoveRows(sheetview.RowCount - 2, 1);
                }
                if (sheetview.RowCount == 9)
                {
                    sheetview.Cells[8, 9].Formula = "J8";
                    sheetview.Cells[sheetview.RowCount - 1, 9].Note = sheetview.Cells[sheetview.RowCount - 1, 9].Formula;
                }
            }

        }

        /// <summary>
        /// Inserts a blank line above the total row using the same insert-copy-clear steps as
        /// AddRows03, with a row height of 20. Only on the step to exactly 10 rows does it set the
        /// total J10 to SUM(J8:J9) and copy that formula into the cell's note.
        /// </summary>
        private void AddLineJmmxb()
        {
            fpSpread1.StopCellEditing();

            SheetView sheetview = this.fpSpread1.ActiveSheet;
            if (!((int)sheetview.Tag == 235))
                return;

            sheetview.AddRows(sheetview.RowCount - 2, 1);
            sheetview.CopyRange(sheetview.RowCount - 2, 0, sheetview.RowCount - 3, 0, 1, sheetview.ColumnCount, false);
            sheetview.Rows[sheetview.RowCount - 2].Height = 20;
            for (int col = 0; col < sheetview.ColumnCount; col++)
                sheetview.Cells[sheetview.RowCount - 2, col].Text = "";
            //扩展行后添加公式
            if (sheetview.RowCount == 10)
            {
                sheetview.Cells[sheetview.RowCount - 1, 9].Formula = "SUM(J8:J9)";
                sheetview.Cells[sheetview.RowCount - 1, 9].Note = sheetview.Cells[sheetview.RowCount - 1, 9].Formula;
            }

        }
    }
}
