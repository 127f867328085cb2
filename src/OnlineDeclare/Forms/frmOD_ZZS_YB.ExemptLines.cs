/*
 * Adds and removes rows in the variable-length sections of several spreadsheet sheets, told apart
 * by their int Tag (114, 117, 7003, 7006), and handles a few related toolbar and grid events.
 * fpSpread1_ButtonClicked routes each button click by sheet Tag and button position to an add-line
 * method or to a row removal. Each sheet's second section is found at run time by scanning column
 * 0 for a fixed label, and the row counts come from the sheet's RowCount. The add-line methods
 * insert a row, copy a neighbouring or template row into it, clear its text, and on some sheets
 * rewrite the total-row formulas when the section grows from one row to two. Every locator except
 * GetJmmxbRg2RowStart reads fpSpread1.ActiveSheet, so it only gives correct positions while the
 * target sheet is active. The remaining members format the report grid, switch full screen, check
 * a local list file and save an embedded Excel template.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using FarPoint.Win.Spread;
using System.Drawing;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// Returns true only when the active sheet's Tag is 100, a config model exists for the
        /// current NSRSBH under the OtherCfg key, and a line of OnlineDeclare\ZZ_ZB_YZLMD.txt under
        /// the startup folder equals that NSRSBH after trimming. Any other sheet, a missing file or
        /// a missing model gives false.
        /// </summary>
        private bool GetIsYuZhengLv()
        {
            SheetView sheet = fpSpread1.ActiveSheet;
            OD_SB_Confg OD_ConfgModel = null;
            bool IsYzl = false;
            // The Tag is unboxed straight to int, so every sheet reaching here needs an int Tag; a
            // null or non-int Tag throws.
            int sheetTag = (int)sheet.Tag;
            if (sheetTag == 100)
            {
                OD_ConfgModel = BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.OtherCfg.ToString());

                if (System.IO.File.Exists(Path.Combine(Application.StartupPath, @"OnlineDeclare\ZZ_ZB_YZLMD.txt")))
                {
                    // Each line is trimmed before the comparison, so spaces around an entry in the
                    // list file still match. FirstOrDefault yields null when no line matches, and
                    // IsNullOrEmpty turns that into false.
                    string[] ss = File.ReadAllLines(Path.Combine(Application.StartupPath, @"OnlineDeclare\ZZ_ZB_YZLMD.txt"));
                    IsYzl = !string.IsNullOrEmpty(ss.FirstOrDefault(P => P.Trim() == PublicInfo.Sys_Comp.NSRSBH));
                }
            }
            if (IsYzl && OD_ConfgModel != null)
            {
                return true;//用户在域证率名单中
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the declaration data through LoadSQSJ. Unless Gz is "1",
        /// OD_SB_Declare.FxIfCanEditMsg(1) is checked first, and a false result stops the load.
        /// </summary>
        private void tsbExtrSvr_Click(object sender, EventArgs e)
        {

            string month = OD_SB_Date.MonthString;
            if (Gz != "1")
            {
                if (!OD_SB_Declare.FxIfCanEditMsg(1)) return;
            }

            LoadSQSJ();
        }

        /// <summary>
        /// dgvBXX相关
        /// </summary>
        #region
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after each rebind and rewrites three display columns for every row from its
            // bound OD_SB_SBReport. Each bound item is expected to be of that type with a non-null
            // OD_BB_BXX, because the cast result is used directly.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport item = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                // Shows BJC followed by BSM in parentheses, so BJC "X" and BSM "Y" give "X(Y)".
                dgvBXX.Rows[i].Cells[this.colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", item.OD_BB_BXX.BJC, item.OD_BB_BXX.BSM);
                if (item.IsMust)
                {
                    dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "";
                }
                if (item.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Unsaved rows show a cross in red so they stand apart from the ticked rows.
                    dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, this.tsbFullScreen);
        }

        private void frmOD_ZZS_YB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e != null)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape reuses the toolbar handler with null arguments, which that handler
                    // does not read, so the key and the button act alike.
                    tsbFullScreen_Click(null, null);
                }
            }
        }
        #endregion

        public void UpdateSBState()
        {
            // Passes the fixed value "1" and the current declaration month to
            // FpSOperater.DeclareLocked for fpSpread1.
            FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
        }

        /// <summary>
        /// Routes spreadsheet button clicks by the active sheet's Tag. The button row is 11 on
        /// sheet 7003, 9 on sheet 7006 and 5 on sheet 114. On that row, column 0 adds and column 1
        /// removes a row in the first section; on any lower row the same columns act on the second
        /// section.
        /// </summary>
        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 7003)
            {
                // Commits a pending cell edit before rows are inserted or removed, so the typed
                // value lands in its own row and does not follow a shifted index.
                fpSpread1.StopCellEditing();

                if (e.Row == 11 && e.Column == 0)
                {
                    //增加行
                    AddLineJmmxb1DL();
                }
                // Removal only runs while the second-section label sits below row 13. This keeps
                // row 12, which AddLineJmmxb1DL copies as its template. The removed row is the one
                // just above the label, which is the last row of the first section.
                if (e.Row == 11 && e.Column == 1)
                {
                    //减少行
                    if (GetJmmxbRg2RowStartDL() > 13)
                    {
                        sheetView.RemoveRows(GetJmmxbRg2RowStartDL() - 1, 1);
                    }
                }
                if (e.Row > 11 && e.Column == 0)
                {
                    AddLineJmmxb2DL();
                }
                // AddLineJmmxb2DL inserts each new row at RowCount - 10 of the grown sheet, so
                // removing that index takes off the most recently added row first; with 40 rows,
                // index 30 goes.
                if (e.Row > 11 && e.Column == 1)
                {
                    if (GetJmmxbRg2RowNoDL() > 0)
                    {
                        sheetView.RemoveRows(sheetView.RowCount - 10, 1);
                        return;
                    }
                }
            }
            //汇总表
            if ((int)sheetView.Tag == 7006)
            {
                fpSpread1.StopCellEditing();

                if (e.Row == 9 && e.Column == 0)
                {
                    //增加行
                    AddLineJmmxb1HZ();
                }
                // Uses the same guard as sheet 7003: while the label is below row 11, row 10
                // stays, because AddLineJmmxb1HZ copies it as the template.
                if (e.Row == 9 && e.Column == 1)
                {
                    //减少行
                    if (GetJmmxbRg2RowStartHZ() > 11)
                    {
                        sheetView.RemoveRows(GetJmmxbRg2RowStartHZ() - 1, 1);
                    }
                }
                if (e.Row > 9 && e.Column == 0)
                {
                    AddLineJmmxb1HZ2();
                }
                // AddLineJmmxb1HZ2 appends second-section rows at the very end, so the last row is
                // removed as long as GetJmmxbRg2RowNoDLHZ reports more than zero.
                if (e.Row > 9 && e.Column == 1)
                {
                    if (GetJmmxbRg2RowNoDLHZ() > 0)
                    {
                        sheetView.RemoveRows(sheetView.RowCount - 1, 1);
                        return;
                    }
                }
            }
            #region 一般纳税人增值税
            if ((int)sheetView.Tag == 114)
            {
                fpSpread1.StopCellEditing();
                if ((int)sheetView.Tag != 114) return;
                if (e.Row == 5 && e.Column == 0)
                    AddLineJmmxb1();
                // On sheet 114 the first section starts at row index 7 and ends just above the
                // label. Removal needs the label below 8, which keeps index 7.
                if (e.Row == 5 && e.Column == 1)
                {
                    if (GetJmmxbRg2RowStart(sheetView) > 8)
                        sheetView.RemoveRows(GetJmmxbRg2RowStart(sheetView) - 1, 1);

                    // With one detail row left (label at 8), the totals in index 6 point straight
                    // at A1 row 8, which is index 7, instead of using a SUM. AddLineJmmxb1 writes
                    // the SUM form again when a second row appears.
                    if (GetJmmxbRg2RowStart(sheetView) == 8)
                    {
                        sheetView.Cells[6, 3].Formula = "D8";
                        sheetView.Cells[6, 4].Formula = "E8";

                        sheetView.Cells[6, 6].Formula = "G8";
                        sheetView.Cells[6, 7].Formula = "H8";
                    }
                }
                if (e.Row > 5 && e.Column == 0)
                {
                    AddLineJmmxb2();
                }
                if (e.Row > 5 && e.Column == 1)
                {
                    if (GetJmmxbRg2RowNo() > 0)
                    {
                        sheetView.RemoveRows(sheetView.RowCount - 1, 1);
                    }
                    // Once the second section is back to zero counted rows, the total row four
                    // from the bottom references the last row directly, and each Note is set to
                    // the formula text. With 20 rows, index 16 column 4 gets "E20".
                    if (GetJmmxbRg2RowNo() == 0)
                    {
                        sheetView.Cells[sheetView.Rows.Count - 4, 4].Formula = string.Format("E{0}", sheetView.Rows.Count);
                        sheetView.Cells[sheetView.Rows.Count - 4, 4].Note = sheetView.Cells[sheetView.Rows.Count - 4, 4].Formula;
                        sheetView.Cells[sheetView.Rows.Count - 4, 5].Formula = string.Format("F{0}", sheetView.Rows.Count);
                        sheetView.Cells[sheetView.Rows.Count - 4, 5].Note = sheetView.Cells[sheetView.Rows.Count - 4, 5].Formula;
                        sheetView.Cells[sheetView.Rows.Count - 4, 6].Formula = string.Format("G{0}", sheetView.Rows.Count);
                        sheetView.Cells[sheetView.Rows.Count - 4, 6].Note = sheetView.Cells[sheetView.Rows.Count - 4, 6].Formula;
                        sheetView.Cells[sheetView.Rows.Count - 4, 7].Formula = string.Format("H{0}", sheetView.Rows.Count);
                        sheetView.Cells[sheetView.Rows.Count - 4, 7].Note = sheetView.Cells[sheetView.Rows.Count - 4, 7].Formula;
                    }
                }
            }
            #endregion 一般纳税人增值税
        }

        /// <summary>
        /// 在减免明细表增加行
        /// </summary>
        private void AddLineJmmxb1()
        {
            this.fpSpread1.StopCellEditing();
            SheetView sheetView = fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag != 114) return;
            // Inserting at the index of the last first-section row pushes that row and the label
            // down by one. The old last row, now at start - 1, is then copied into the blank row
            // above it and the bottom row is cleared, so existing entries keep their place and the
            // empty line ends up at the bottom.
            sheetView.AddRows(GetJmmxbRg2RowStart(sheetView) - 1, 1);
            sheetView.CopyRange(GetJmmxbRg2RowStart(sheetView) - 1, 0, GetJmmxbRg2RowStart(sheetView) - 2, 0, 1, sheetView.ColumnCount, false);
            // Renumbers column 2 of the two bottom rows from the new label position: with the
            // label moved to 9, index 8 gets 3 and index 7 gets 2.
            sheetView.Cells[GetJmmxbRg2RowStart(sheetView) - 1, 2].Text = (GetJmmxbRg2RowStart(sheetView) - 6).ToString();
            sheetView.Rows[GetJmmxbRg2RowStart(sheetView) - 1].Height = 20f;


            sheetView.Cells[GetJmmxbRg2RowStart(sheetView) - 2, 2].Text = (GetJmmxbRg2RowStart(sheetView) - 7).ToString();
            sheetView.Rows[GetJmmxbRg2RowStart(sheetView) - 2].Height = 20f;

            // Clears column 0 and every column from 3 on, which leaves the new sequence number in
            // column 2 and whatever column 1 held from the copy.
            sheetView.Cells[GetJmmxbRg2RowStart(sheetView) - 1, 0].Text = "";
            for (int i = 3; i < sheetView.ColumnCount; i++)
                sheetView.Cells[GetJmmxbRg2RowStart(sheetView) - 1, i].Text = "";

            // A label at 9 means the section just grew from one row to two, so the totals in index
            // 6 switch from direct references to SUM over A1 rows 8 and 9. This undoes the reset
            // that the button handler applies on removal.
            if (GetJmmxbRg2RowStart(sheetView) == 9)
            {
                sheetView.Cells[6, 3].Formula = "SUM(D8:D9)";
                sheetView.Cells[6, 4].Formula = "SUM(E8:E9)";

                sheetView.Cells[6, 6].Formula = "SUM(G8:G9)";
                sheetView.Cells[6, 7].Formula = "SUM(H8:H9)";
            }
        }

        /// <summary>
        /// Grows the second section of sheet 114 the way AddLineJmmxb1 grows the first: insert
        /// above the last row, copy the last row into the new one, renumber both, then clear the
        /// bottom row.
        /// </summary>
        private void AddLineJmmxb2()
        {
            this.fpSpread1.StopCellEditing();
            SheetView sheetView = fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag != 114) return;

            sheetView.AddRows(sheetView.RowCount - 1, 1);
            sheetView.CopyRange(sheetView.RowCount - 1, 0, sheetView.RowCount - 2, 0, 1, sheetView.ColumnCount, false);
            // Sequence numbers are counted back from the label: with the label at 10 and 21 rows,
            // the last row gets 8 and the row above it gets 7.
            sheetView.Cells[sheetView.RowCount - 1, 2].Text = (sheetView.RowCount - 3 - GetJmmxbRg2RowStart(sheetView)).ToString();
            sheetView.Rows[sheetView.RowCount - 1].Height = 20f;

            sheetView.Cells[sheetView.RowCount - 2, 2].Text = (sheetView.RowCount - 4 - GetJmmxbRg2RowStart(sheetView)).ToString();
            sheetView.Rows[sheetView.RowCount - 2].Height = 20f;

            sheetView.Cells[sheetView.RowCount - 1, 0].Text = "";
            for (int i = 3; i < sheetView.ColumnCount; i++)
            {
                sheetView.Cells[sheetView.RowCount - 1, i].Text = "";
            }

            // A count of 1 means the section was empty before this call. The total row, now five
            // from the bottom, then gets SUM over the last two A1 rows; 21 rows puts SUM(E20:E21)
            // in index 16, with a matching Note.
            int runtime = GetJmmxbRg2RowNo();

            if (runtime == 1)
            {
                sheetView.Cells[sheetView.Rows.Count - 5, 4].Formula = string.Format("SUM(E{0}:E{1})", sheetView.Rows.Count - 1, sheetView.Rows.Count);
                sheetView.Cells[sheetView.Rows.Count - 5, 4].Note = sheetView.Cells[sheetView.Rows.Count - 5, 4].Formula;
                sheetView.Cells[sheetView.Rows.Count - 5, 5].Formula = string.Format("SUM(F{0}:F{1})", sheetView.Rows.Count - 1, sheetView.Rows.Count);
                sheetView.Cells[sheetView.Rows.Count - 5, 5].Note = sheetView.Cells[sheetView.Rows.Count - 5, 5].Formula;
                sheetView.Cells[sheetView.Rows.Count - 5, 6].Formula = string.Format("SUM(G{0}:G{1})", sheetView.Rows.Count - 1, sheetView.Rows.Count);
                sheetView.Cells[sheetView.Rows.Count - 5, 6].Note = sheetView.Cells[sheetView.Rows.Count - 5, 6].Formula;
                sheetView.Cells[sheetView.Rows.Count - 5, 7].Formula = string.Format("SUM(H{0}:H{1})", sheetView.Rows.Count - 1, sheetView.Rows.Count);
                sheetView.Cells[sheetView.Rows.Count - 5, 7].Note = sheetView.Cells[sheetView.Rows.Count - 5, 7].Formula;
            }
        }

        /// <summary>
        /// 在减免明细表增加行
        /// </summary>
        private void AddLineJmmxb1DL()
        {

            this.fpSpread1.StopCellEditing();
            SheetView sheetView = fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag != 7003) return;
            // Inserts at the label's own index, so the blank row becomes the last first-section
            // row and the label moves down by one.
            sheetView.AddRows(GetJmmxbRg2RowStartDL(), 1);
            int yxsrhj = GetJmmxbRg2RowStartDL();
            // Row 12 is the fixed template: the whole row is copied into the new row, and then
            // columns 0 to 5 are blanked.
            sheetView.CopyRange(12, 0, GetJmmxbRg2RowStartDL() - 1, 0, 1, sheetView.ColumnCount, false);
            sheetView.Cells[GetJmmxbRg2RowStartDL() - 1, 0].Text = "";
            sheetView.Cells[GetJmmxbRg2RowStartDL() - 1, 1].Text = "";
            sheetView.Cells[GetJmmxbRg2RowStartDL() - 1, 2].Text = "";
            sheetView.Cells[GetJmmxbRg2RowStartDL() - 1, 3].Text = "";
            sheetView.Cells[GetJmmxbRg2RowStartDL() - 1, 4].Text = "";
            sheetView.Cells[GetJmmxbRg2RowStartDL() - 1, 5].Text = "";

        }

        /// <summary>
        /// Adds a second-section row on sheet 7003 by inserting at RowCount - 9, which keeps nine
        /// rows below it, and copying the row above into it. The blanking then targets the row just
        /// above the label found by GetJmmxbRg2RowStartDL1.
        /// </summary>
        private void AddLineJmmxb2DL()
        {
            this.fpSpread1.StopCellEditing();
            SheetView sheetView = fpSpread1.ActiveSheet;

            if ((int)sheetView.Tag != 7003) return;

            int zdsksr = sheetView.RowCount;
            sheetView.AddRows(sheetView.RowCount - 9, 1);

            sheetView.CopyRange(sheetView.RowCount - 11, 0, sheetView.RowCount - 10, 0, 1, sheetView.ColumnCount, false);
            sheetView.Cells[GetJmmxbRg2RowStartDL1() - 1, 0].Text = "";
            sheetView.Cells[GetJmmxbRg2RowStartDL1() - 1, 1].Text = "";
            sheetView.Cells[GetJmmxbRg2RowStartDL1() - 1, 2].Text = "";
            sheetView.Cells[GetJmmxbRg2RowStartDL1() - 1, 3].Text = "";
            sheetView.Cells[GetJmmxbRg2RowStartDL1() - 1, 4].Text = "";


        }

        //汇总表
        private void AddLineJmmxb1HZ()
        {

            this.fpSpread1.StopCellEditing();
            SheetView sheetView = fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag != 7006) return;
            // Follows the same steps as AddLineJmmxb1DL for sheet 7006, with row 10 as the
            // template and the label found by GetJmmxbRg2RowStartHZ.
            sheetView.AddRows(GetJmmxbRg2RowStartHZ(), 1);
            sheetView.CopyRange(10, 0, GetJmmxbRg2RowStartHZ() - 1, 0, 1, sheetView.ColumnCount, false);
            sheetView.Cells[GetJmmxbRg2RowStartHZ() - 1, 0].Text = "";
            sheetView.Cells[GetJmmxbRg2RowStartHZ() - 1, 1].Text = "";
            sheetView.Cells[GetJmmxbRg2RowStartHZ() - 1, 2].Text = "";
            sheetView.Cells[GetJmmxbRg2RowStartHZ() - 1, 3].Text = "";
            sheetView.Cells[GetJmmxbRg2RowStartHZ() - 1, 4].Text = "";
            sheetView.Cells[GetJmmxbRg2RowStartHZ() - 1, 5].Text = "";


        }

        private void AddLineJmmxb1HZ2()
        {

            this.fpSpread1.StopCellEditing();
            SheetView sheetView = fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag != 7006) return;
            int zdsksr = sheetView.RowCount;
            // Appends one row at the very end, copies the previous last row into it and blanks
            // columns 0 to 5, so the removal branch in the button handler takes this row off
            // first.
            sheetView.AddRows(sheetView.RowCount, 1);
            sheetView.CopyRange(sheetView.RowCount - 2, 0, sheetView.RowCount - 1, 0, 1, sheetView.ColumnCount, false);
            sheetView.Cells[sheetView.RowCount - 1, 0].Text = "";
            sheetView.Cells[sheetView.RowCount - 1, 1].Text = "";
            sheetView.Cells[sheetView.RowCount - 1, 2].Text = "";
            sheetView.Cells[sheetView.RowCount - 1, 3].Text = "";
            sheetView.Cells[sheetView.RowCount - 1, 4].Text = "";
            sheetView.Cells[sheetView.RowCount - 1, 5].Text = "";


        }

        #region 一般计提
        /// <summary>
        /// 在减免明细表增加行
        /// </summary>
        private void AddLineYBSBJmmxb1()
        {
            this.fpSpread1.StopCellEditing();
            SheetView sheetView = fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag != 114) return;
            // Carries out the same steps as AddLineJmmxb1, with the same sheet 114 guard and the
            // same switch to SUM formulas when the label reaches row 9.
            sheetView.AddRows(GetJmmxbRg2RowStart(sheetView) - 1, 1);
            sheetView.CopyRange(GetJmmxbRg2RowStart(sheetView) - 1, 0, GetJmmxbRg2RowStart(sheetView) - 2, 0, 1, sheetView.ColumnCount, false);
            sheetView.Cells[GetJmmxbRg2RowStart(sheetView) - 1, 2].Text = (GetJmmxbRg2RowStart(sheetView) - 6).ToString();
            sheetView.Rows[GetJmmxbRg2RowStart(sheetView) - 1].Height = 20f;


            sheetView.Cells[GetJmmxbRg2RowStart(sheetView) - 2, 2].Text = (GetJmmxbRg2RowStart(sheetView) - 7).ToString();
            sheetView.Rows[GetJmmxbRg2RowStart(sheetView) - 2].Height = 20f;

            sheetView.Cells[GetJmmxbRg2RowStart(sheetView) - 1, 0].Text = "";
            for (int i = 3; i < sheetView.ColumnCount; i++)
                sheetView.Cells[GetJmmxbRg2RowStart(sheetView) - 1, i].Text = "";

            if (GetJmmxbRg2RowStart(sheetView) == 9)
            {
                sheetView.Cells[6, 3].Formula = "SUM(D8:D9)";
                sheetView.Cells[6, 4].Formula = "SUM(E8:E9)";

                sheetView.Cells[6, 6].Formula = "SUM(G8:G9)";
                sheetView.Cells[6, 7].Formula = "SUM(H8:H9)";
            }
        }

        /// <summary>
        /// Carries out the same steps as AddLineJmmxb2 on sheet 114, including the SUM formulas
        /// written when the count becomes 1.
        /// </summary>
        private void AddLineYBSBJmmxb2()
        {
            this.fpSpread1.StopCellEditing();
            SheetView sheetView = fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag != 114) return;

            sheetView.AddRows(sheetView.RowCount - 1, 1);
            sheetView.CopyRange(sheetView.RowCount - 1, 0, sheetView.RowCount - 2, 0, 1, sheetView.ColumnCount, false);
            sheetView.Cells[sheetView.RowCount - 1, 2].Text = (sheetView.RowCount - 3 - GetJmmxbRg2RowStart(sheetView)).ToString();
            sheetView.Rows[sheetView.RowCount - 1].Height = 20f;

            sheetView.Cells[sheetView.RowCount - 2, 2].Text = (sheetView.RowCount - 4 - GetJmmxbRg2RowStart(sheetView)).ToString();
            sheetView.Rows[sheetView.RowCount - 2].Height = 20f;

            sheetView.Cells[sheetView.RowCount - 1, 0].Text = "";
            for (int i = 3; i < sheetView.ColumnCount; i++)
            {
                sheetView.Cells[sheetView.RowCount - 1, i].Text = "";
            }

            int runtime = GetJmmxbRg2RowNo();

            if (runtime == 1)
            {
                sheetView.Cells[sheetView.Rows.Count - 5, 4].Formula = string.Format("SUM(E{0}:E{1})", sheetView.Rows.Count - 1, sheetView.Rows.Count);
                sheetView.Cells[sheetView.Rows.Count - 5, 4].Note = sheetView.Cells[sheetView.Rows.Count - 5, 4].Formula;
                sheetView.Cells[sheetView.Rows.Count - 5, 5].Formula = string.Format("SUM(F{0}:F{1})", sheetView.Rows.Count - 1, sheetView.Rows.Count);
                sheetView.Cells[sheetView.Rows.Count - 5, 5].Note = sheetView.Cells[sheetView.Rows.Count - 5, 5].Formula;
                sheetView.Cells[sheetView.Rows.Count - 5, 6].Formula = string.Format("SUM(G{0}:G{1})", sheetView.Rows.Count - 1, sheetView.Rows.Count);
                sheetView.Cells[sheetView.Rows.Count - 5, 6].Note = sheetView.Cells[sheetView.Rows.Count - 5, 6].Formula;
                sheetView.Cells[sheetView.Rows.Count - 5, 7].Formula = string.Format("SUM(H{0}:H{1})", sheetView.Rows.Count - 1, sheetView.Rows.Count);
                sheetView.Cells[sheetView.Rows.Count - 5, 7].Note = sheetView.Cells[sheetView.Rows.Count - 5, 7].Formula;
            }
        }
        /// <summary>
        /// 要缴纳的附征费和代征税费
        /// </summary>
        private void tsbAddLineYBSBYgzsffx()
        {
            // The active sheet is only the starting value. The first sheet tagged 117 replaces it,
            // and the formula update below runs only for a sheet with that tag.
            SheetView sheetView = fpSpread1.ActiveSheet;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // The row is added to the first sheet tagged 117. The loop stops at the first
                // match.
                if ((int)fpSpread1.Sheets[i].Tag == 117)
                {
                    sheetView = fpSpread1.Sheets[i];
                    // Inserting above the last row, copying the last row into the new one and then
                    // clearing every column of the last row leaves a blank, equally formatted line
                    // at the bottom.
                    sheetView.AddRows(sheetView.RowCount - 1, 1);
                    sheetView.CopyRange(sheetView.RowCount - 1, 0, sheetView.RowCount - 2, 0, 1, sheetView.ColumnCount, false);
                    for (int j = 0; j < sheetView.ColumnCount; ++j)
                    {
                        sheetView.Cells[sheetView.RowCount - 1, j].Text = "";
                    }
                    break;
                }
            }

            if ((int)sheetView.Tag == 117)
            {
                // Row index 7 holds totals for columns D to Q over the rows from A1 row 9 down.
                // With 9 rows or fewer the single detail row is referenced directly; otherwise a
                // SUM reaches the last row, so 12 rows give SUM(D9:D12).
                if (sheetView.RowCount <= 9)
                {
                    sheetView.Cells[7, 3].Formula = "D9";
                    sheetView.Cells[7, 4].Formula = "E9";

                    sheetView.Cells[7, 5].Formula = "F9";
                    sheetView.Cells[7, 6].Formula = "G9";
                    sheetView.Cells[7, 7].Formula = "H9";

                    sheetView.Cells[7, 8].Formula = "I9";
                    sheetView.Cells[7, 9].Formula = "J9";
                    sheetView.Cells[7, 10].Formula = "K9";
                    sheetView.Cells[7, 11].Formula = "L9";
                    sheetView.Cells[7, 12].Formula = "M9";
                    sheetView.Cells[7, 13].Formula = "N9";
                    sheetView.Cells[7, 14].Formula = "O9";
                    sheetView.Cells[7, 15].Formula = "P9";
                    sheetView.Cells[7, 16].Formula = "Q9";
                }
                else if (sheetView.RowCount > 9)
                {
                    sheetView.Cells[7, 3].Formula = string.Format("SUM(D9:D{0})", sheetView.RowCount);
                    sheetView.Cells[7, 4].Formula = string.Format("SUM(E9:E{0})", sheetView.RowCount);

                    sheetView.Cells[7, 5].Formula = string.Format("SUM(F9:F{0})", sheetView.RowCount);
                    sheetView.Cells[7, 6].Formula = string.Format("SUM(G9:G{0})", sheetView.RowCount);
                    sheetView.Cells[7, 7].Formula = string.Format("SUM(H9:H{0})", sheetView.RowCount);

                    sheetView.Cells[7, 8].Formula = string.Format("SUM(I9:I{0})", sheetView.RowCount);
                    sheetView.Cells[7, 9].Formula = string.Format("SUM(J9:J{0})", sheetView.RowCount);
                    sheetView.Cells[7, 10].Formula = string.Format("SUM(K9:K{0})", sheetView.RowCount);
                    sheetView.Cells[7, 11].Formula = string.Format("SUM(L9:L{0})", sheetView.RowCount);
                    sheetView.Cells[7, 12].Formula = string.Format("SUM(M9:M{0})", sheetView.RowCount);
                    sheetView.Cells[7, 13].Formula = string.Format("SUM(N9:N{0})", sheetView.RowCount);
                    sheetView.Cells[7, 14].Formula = string.Format("SUM(O9:O{0})", sheetView.RowCount);
                    sheetView.Cells[7, 15].Formula = string.Format("SUM(P9:P{0})", sheetView.RowCount);
                    sheetView.Cells[7, 16].Formula = string.Format("SUM(Q9:Q{0})", sheetView.RowCount);
                }
                // When RunAsMode is 1, every cell in row index 7 gets its formula text as a Note,
                // across all columns of the sheet.
                if (PublicInfo.RunAsMode == 1)
                {
                    for (int i = 0; i < sheetView.ColumnCount; ++i)
                    {
                        sheetView.Cells[7, i].Note = sheetView.Cells[7, i].Formula;
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// 一般纳税人增值税子表4起始行
        /// </summary>
        /// <returns></returns>
        private int GetJmmxbRg2RowStart(SheetView sv)
        {
            // Finds the second section of sheet 114 by scanning column 0 for a fixed label and
            // returns that row index. A non-114 sheet gives 0, and a missing label gives 8, the
            // position the button handler treats as a single first-section row. Unlike the other
            // locators, it reads the sheet passed in rather than the active sheet.
            if ((int)sv.Tag != 114) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "二、免税项目")
                {
                    return i;
                }
            }
            return 8;
        }

        /// <summary>
        /// Finds the second-section label of sheet 7003 in column 0 of the active sheet, giving 0
        /// for another sheet and 8 if the label is absent. Trim only strips the ends, so the
        /// non-breaking spaces inside the label must match exactly.
        /// </summary>
        private int GetJmmxbRg2RowStartDL()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag != 7003) return 0;
            for (int i = 0; i < sheetView.RowCount; i++)
            {
                if (sheetView.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项")
                {
                    return i;
                }
            }
            return 8;
        }

        /// <summary>
        /// Runs the same scan with a different label; AddLineJmmxb2DL uses the result to choose the
        /// row it blanks. The same 0 and 8 fallbacks apply.
        /// </summary>
        private int GetJmmxbRg2RowStartDL1()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag != 7003) return 0;
            for (int i = 0; i < sheetView.RowCount; i++)
            {
                if (sheetView.Cells[i, 0].Text.Trim() == "税\u00A0\u00A0\u00A0\u00A0 款\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 征\u00A0\u00A0\u00A0\u00A0\u00A0 收")
                {
                    return i;
                }
            }
            return 8;
        }

        /// <summary>
        /// Finds the second-section label of sheet 7006; AddLineJmmxb1HZ and the removal guard in
        /// the button handler depend on this index.
        /// </summary>
        private int GetJmmxbRg2RowStartHZ()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag != 7006) return 0;
            for (int i = 0; i < sheetView.RowCount; i++)
            {
                if (sheetView.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项\u00A0\u00A0\u00A0\u00A0\u00A0 税\u00A0\u00A0\u00A0\u00A0\u00A0 额")
                {
                    return i;
                }
            }
            return 8;
        }

        /// <summary>
        /// Performs the same scan as GetJmmxbRg2RowStartHZ, with the same label and the same
        /// fallbacks.
        /// </summary>
        private int GetJmmxbRg2RowStartHZ1()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag != 7006) return 0;
            for (int i = 0; i < sheetView.RowCount; i++)
            {
                if (sheetView.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项\u00A0\u00A0\u00A0\u00A0\u00A0 税\u00A0\u00A0\u00A0\u00A0\u00A0 额")
                {
                    return i;
                }
            }
            return 8;
        }

        /// <summary>
        /// 一般纳税人增值税子表4行数
        /// </summary>
        /// <returns></returns>
        private int GetJmmxbRg2RowNo()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            // Counts the second-section rows on sheet 114 as RowCount minus the label index minus
            // 7, so 20 rows with the label at 10 give 3. Another sheet or a missing label gives 0.
            if ((int)sheetView.Tag != 114) return 0;
            for (int i = 0; i < sheetView.RowCount; i++)
            {
                if (sheetView.Cells[i, 0].Text.Trim() == "二、免税项目")
                {
                    return sheetView.RowCount - GetJmmxbRg2RowStart(sheetView) - 7;
                }
            }
            return 0;
        }

        /// <summary>
        /// Counts the second-section rows on sheet 7003 as RowCount minus the label index minus 14,
        /// so 30 rows with the label at 14 give 2. Another sheet or a missing label gives 0.
        /// </summary>
        private int GetJmmxbRg2RowNoDL()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag != 7003) return 0;

            for (int i = 0; i < sheetView.RowCount; i++)
            {
                if (sheetView.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项")
                {
                    int sdsmxb = GetJmmxbRg2RowStartDL();
                    int zdszsb = sheetView.RowCount - GetJmmxbRg2RowStartDL() - 13;
                    return sheetView.RowCount - GetJmmxbRg2RowStartDL() - 14;

                }
            }
            return 0;
        }

        /// <summary>
        /// Counts the second-section rows on sheet 7006 as RowCount minus 6 minus the label index
        /// found in the scan, so 20 rows with the label at 12 give 2. Another sheet or a missing
        /// label gives 0.
        /// </summary>
        private int GetJmmxbRg2RowNoDLHZ()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag != 7006) return 0;
            int sheetRows = sheetView.RowCount;
            for (int i = 0; i < sheetView.RowCount; i++)
            {
                if (sheetView.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项\u00A0\u00A0\u00A0\u00A0\u00A0 税\u00A0\u00A0\u00A0\u00A0\u00A0 额")
                {
                    return sheetView.RowCount - 6 - i;

                }
            }
            return 0;
        }


        private void tsbJmXZDMXZ_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any exception from the save, such as a target file that cannot be written, is shown to
        /// the user with its message instead of propagating.
        /// </summary>
        private void tsbJmHelp_Click(object sender, EventArgs e)
        {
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
        /// Opens a save dialog limited to .xls, with a preset file name and title, and writes the
        /// bytes of the embedded ZZ_YB_JmLst resource to the chosen path.
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog sf = new SaveFileDialog();
            sf.Filter = "Excel 文件(*.xls)|*.xls"; //要生成的文件类型
            byte[] bmp = System.Text.Encoding.Default.GetBytes("增值税减免性质代码明细");
            // 给要导出的文件预起一个名
            sf.FileName = sf.Title = "增值税减免性质代码明细";
            bmp = Properties.Resources.ZZ_YB_JmLst;
            //点击保存，返回DialogResult.OK，注意此返回值是一个枚举
            if (sf.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create replaces an existing file with that name; if the dialog is
                // cancelled, nothing is written.
                FileStream st = new FileStream(sf.FileName, FileMode.Create, FileAccess.Write);
                st.Write(bmp, 0, bmp.Length);
                st.Close();
            }
        }
    }
}
