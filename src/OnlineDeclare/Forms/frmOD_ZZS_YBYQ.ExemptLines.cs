/*
 * Partial form code that grows and shrinks the variable-length detail regions of spreadsheet
 * sheets, picking the layout by the integer Tag of fpSpread1's active sheet (114, 7003, 7006, 117)
 * and keeping that sheet's total-row formulas in step. The same partial also fills display columns
 * of the dgvBXX report grid, toggles full screen, saves an embedded Excel resource to disk, and
 * checks whether the company identifier appears in a list file. Region boundaries are not stored:
 * each helper rescans column 0 of the active sheet for a fixed heading text, so every row count is
 * recomputed after each insert or delete. Each row-changing path calls StopCellEditing first so a
 * pending cell edit is committed before rows shift.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;

using NPOI.HSSF.UserModel;
using System.IO;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using FarPoint.Win;
using System.Linq;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.DBUtility;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState,IFinalGetData
    {
        #region 是否是预正练

        /// <summary>
        /// Returns true only when the active sheet has Tag 100, a config record exists for the
        /// company's NSRSBH under the GetHSYBZB2101 key, and the list file contains that NSRSBH;
        /// any other sheet returns false without reading the config or the file.
        /// </summary>
        private bool GetIsYuZhengLv()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            OD_SB_Confg osc = null;
            bool isYZL = false;
            // For any other Tag, both osc and isYZL keep their initial values, so the final check
            // returns false.
            if ((int)sv.Tag == 100)
            {
                // A null result here makes the method return false even when the identifier is
                // listed in the file.
                osc = BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.GetHSYBZB2101.ToString());

                //预正练名单文本
                if (File.Exists(Path.Combine(Application.StartupPath, "OnlineDeclare\\ZZ_ZB_YZLMD.txt")))
                {
                    string[] result = File.ReadAllLines(Path.Combine(Application.StartupPath, "OnlineDeclare\\ZZ_ZB_YZLMD.txt"));
                    // Each line is trimmed before the comparison, so leading or trailing spaces in
                    // the file do not stop a match; the file is re-read on every call.
                    isYZL = !(string.IsNullOrEmpty(result.FirstOrDefault(p => p.Trim() == PublicInfo.Sys_Comp.NSRSBH)));
                }
            }
            // Both conditions are required: being listed in the file is not enough without a
            // config record, and the reverse also fails.
            if (isYZL && osc != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        //税确数据提取和修改
        private void tsbExtrSvr_Click(object sender, EventArgs e)
        {
            string yErM = OD_SB_Date.MonthString;
            // When Gz is "1", the edit-permission check is skipped and the data is loaded
            // unconditionally; otherwise a false result from FxIfCanEditMsg aborts before LoadSQSJ
            // runs.
            if (Gz != "1")
            {
                if (!OD_SB_Declare.FxIfCanEditMsg(1)) return;
            }
            LoadSQSJ();
        }

        #region 绑定更新引用表格

        /// <summary>
        /// Runs after every rebind and rewrites the display-only columns of each row from its bound
        /// OD_SB_SBReport item.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport SBReportModel = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                // Shows the short name followed by the code in parentheses, for example
                // "BJC(BSM)".
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", SBReportModel.OD_BB_BXX.BJC,SBReportModel.OD_BB_BXX.BSM);
                // Required reports get a check mark; optional ones get an empty cell rather than a
                // cross.
                if (SBReportModel.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                // Unsaved reports show a cross, and only that case changes the cell's fore color.
                if (SBReportModel.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    // Only the unsaved branch sets a color; the saved branch does not reset it.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        #endregion

        #region 全屏事件

        /// <summary>
        /// FullUnFull receives the toolbar button as well as the form, so both are passed on every
        /// toggle.
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// Escape reuses the toolbar click handler, so it toggles the state in the same way,
        /// entering or leaving full screen.
        /// </summary>
        private void frmOD_ZZS_YBYQ_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e != null)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    tsbFullScreen_Click(null, null);
                }
            }
        }

        #endregion

        #region 编辑计算

        //改变申报表状态
        public void UpdateSBState()
        {
            // Delegates locking of the declaration sheets to FpSOperater, passing the literal "1"
            // and the current period's month string.
            FpSOperater.DeclareLocked(this.fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
        }

        #endregion

        #region 新增一般纳税人附表五减免明细

        /// <summary>
        /// Routes the add (column 0) and remove (column 1) buttons by the active sheet's Tag. Each
        /// sheet has a fixed header-button row for its upper region, and any button row below it
        /// acts on the lower region.
        /// </summary>
        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;

            // Sheet 7003: row 11 buttons act on the region that starts at row 12, and buttons
            // below row 11 act on the region nine rows from the bottom.
            if ((int)sv.Tag == 7003)
            {
                //结束编辑
                fpSpread1.StopCellEditing();
                // Commits any in-progress edit before rows shift, so typed text does not land in a
                // moved cell.
                if (e.Row == 11 && e.Column == 0)
                {
                    AddLineJmmxb1DL();
                }
                //移除一行
                if (e.Row == 11 && e.Column == 1)
                {
                    // A start above 13 means the upper region has more than its single template
                    // row at index 12, so that row is never removed. If the heading is not found,
                    // the helper returns 8 and nothing is removed.
                    if (GetJmmxbRg2RowStartDL() > 13)
                    {
                        // Removes the row just above the heading, which is the last row of the
                        // upper region.
                        sv.RemoveRows(GetJmmxbRg2RowStartDL() - 1, 1);
                    }
                }
                // Any button row below 11 in column 0 adds a row, not just one specific row.
                if (e.Row > 11 && e.Column == 0)
                {
                    AddLineJmmxb2DL();
                }
                //移除一行
                if (e.Row > 11 && e.Column == 1)
                {
                    // Removal is allowed only while the lower region has rows beyond its fixed
                    // layout, as counted by GetJmmxbRg2RowNoDL.
                    if (GetJmmxbRg2RowNoDL() > 0)
                    {
                        // Ten rows from the end is the same index where AddLineJmmxb2DL inserts a
                        // row, so this removes the most recently added line.
                        sv.RemoveRows(sv.RowCount - 10, 1);
                    }
                }
            }

            if ((int)sv.Tag == 7006)
            {
                //结束编辑
                fpSpread1.StopCellEditing();
                // Sheet 7006: row 9 buttons act on the region that begins at template row 10.
                // Buttons below row 9 add rows to, or remove rows from, the very end of the sheet.
                if (e.Row == 9 && e.Column == 0)
                {
                    AddLineJmmxb1HZ();
                }
                //移除一行
                if (e.Row == 9 && e.Column == 1)
                {
                    // A start above 11 keeps template row 10 as the minimum single line of the
                    // upper region.
                    if (GetJmmxbRg2RowStartHZ() > 11)
                    {
                        sv.RemoveRows(GetJmmxbRg2RowStartHZ() - 1, 1);
                    }
                }
                if (e.Row > 9 && e.Column == 0)
                {
                    // Lower-region rows on this sheet are appended after the current last row.
                    AddLineJmmxb1HZ2();
                }
                //移除一行
                if (e.Row > 9 && e.Column == 1)
                {
                    // The last row is removed only while rows exist beyond the six counted from
                    // the heading.
                    if (GetJmmxbRg2RowNoDLHZ() > 0)
                    {
                        sv.RemoveRows(sv.RowCount - 1, 1);
                    }
                }
            }

            //一般纳税人附表五减免明细
            if ((int)sv.Tag == 114)
            {
                //结束编辑
                fpSpread1.StopCellEditing();
                if ((int)sv.Tag != 114) return;
                // Sheet 114: row 5 buttons act on the upper region between total row 6 and the
                // heading, and buttons below row 5 act on the lower region at the end of the
                // sheet.
                if (e.Row == 5 && e.Column == 0)
                {
                    AddLineJmmxb1();
                }
                //移除一行
                if (e.Row == 5 && e.Column == 1)
                {
                    // The upper region starts at index 7, so a heading at 8 means only one detail
                    // row is left and it is kept.
                    if (GetJmmxbRg2RowStart(sv) > 8)
                    {
                        // Removes the last detail row of the upper region, the one directly above
                        // the heading.
                        sv.RemoveRows(GetJmmxbRg2RowStart(sv) - 1, 1);
                    }
                    // Once only one row is left, the totals in row index 6 (columns D, E, G, H)
                    // are changed from SUM ranges back to direct references to 1-based row 8, the
                    // remaining detail row.
                    if (GetJmmxbRg2RowStart(sv) == 8)
                    {
                        sv.Cells[6, 3].Formula = "D8";
                        sv.Cells[6, 4].Formula = "E8";
                        sv.Cells[6, 6].Formula = "G8";
                        sv.Cells[6, 7].Formula = "H8";
                    }
                }
                // Lower-region rows on this sheet are added just before the final row.
                if (e.Row > 5 && e.Column == 0)
                {
                    AddLineJmmxb2();
                }
                //移除一行
                if (e.Row > 5 && e.Column == 1)
                {
                    // Removes the final row only while GetJmmxbRg2RowNo reports more than one row
                    // in the lower region.
                    if (GetJmmxbRg2RowNo() > 0)
                    {
                        sv.RemoveRows(sv.RowCount - 1, 1);
                    }
                    // At zero extra rows, the total row four above the end gets direct references
                    // to the last row in columns E to H. For example, with 15 rows, row index 11
                    // gets "E15" through "H15".
                    if (GetJmmxbRg2RowNo() == 0)
                    {
                        // Each formula is also copied into the cell's Note, as the add path does.
                        sv.Cells[sv.Rows.Count - 4, 4].Formula = string.Format("E{0}",sv.Rows.Count);
                        sv.Cells[sv.Rows.Count - 4, 4].Note = sv.Cells[sv.Rows.Count - 4, 4].Formula;
                        sv.Cells[sv.Rows.Count - 4, 5].Formula = string.Format("F{0}",sv.Rows.Count);
                        sv.Cells[sv.Rows.Count - 4, 5].Note = sv.Cells[sv.Rows.Count - 4, 5].Formula;
                        sv.Cells[sv.Rows.Count - 4, 6].Formula = string.Format("G{0}",sv.Rows.Count);
                        sv.Cells[sv.Rows.Count - 4, 6].Note = sv.Cells[sv.Rows.Count - 4, 6].Formula;
                        sv.Cells[sv.Rows.Count - 4, 7].Formula = string.Format("H{0}",sv.Rows.Count);
                        sv.Cells[sv.Rows.Count - 4, 7].Note = sv.Cells[sv.Rows.Count - 4, 7].Formula;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a blank line at the bottom of sheet 114's upper region and renumbers the last two
        /// lines in column 2.
        /// </summary>
        private void AddLineJmmxb1()
        {
            //结束编辑
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != 114) return;

            // Inserts at heading-1, so the old last detail row and the heading each move down by
            // one.
            sv.AddRows(GetJmmxbRg2RowStart(sv) - 1, 1);
            // Copies the moved old row (now at heading-1) into the inserted row above it. The old
            // content then sits higher, and the lower row is cleared below, so the blank line ends
            // up directly above the heading.
            sv.CopyRange(GetJmmxbRg2RowStart(sv) - 1, 0, GetJmmxbRg2RowStart(sv) - 2, 0, 1, sv.ColumnCount, false);
            // Line numbers follow row index minus 5. For example, when the heading lands at 9, row
            // 8 gets "3" and row 7 gets "2".
            sv.Cells[GetJmmxbRg2RowStart(sv) - 1, 2].Text = (GetJmmxbRg2RowStart(sv) - 6).ToString();
            //设置行高
            sv.Rows[GetJmmxbRg2RowStart(sv) - 1].Height = 20f;
            sv.Cells[GetJmmxbRg2RowStart(sv) - 2, 2].Text = (GetJmmxbRg2RowStart(sv) - 7).ToString();
            //设置行高
            sv.Rows[GetJmmxbRg2RowStart(sv) - 2].Height = 20f;
            // Clears column 0 and columns 3 onward of the new bottom row; columns 1 and 2 keep the
            // copied or renumbered values.
            sv.Cells[GetJmmxbRg2RowStart(sv) - 1, 0].Text = "";


            for (int i = 3; i < sv.ColumnCount; i++)
            {
                sv.Cells[GetJmmxbRg2RowStart(sv) - 1, i].Text = "";
            }

            // A heading at 9 means the region has just grown from one row to two, so the totals in
            // row 6 change from single references to SUM(…8:…9).
            if (GetJmmxbRg2RowStart(sv) == 9)
            {
                sv.Cells[6, 3].Formula = "SUM(D8:D9)";
                sv.Cells[6, 4].Formula = "SUM(E8:E9)";
                sv.Cells[6, 6].Formula = "SUM(G8:G9)";
                sv.Cells[6, 7].Formula = "SUM(H8:H9)";
            }

        }

        /// <summary>
        /// Adds a blank line at the end of sheet 114's lower region, keeping the sheet's final row
        /// as the last line.
        /// </summary>
        private void AddLineJmmxb2()
        {
            //结束编辑
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;


            if ((int)sv.Tag != 114) return;

            // Inserting before the final row and then copying the final row up leaves the old
            // content one row higher, with the cleared row last.
            sv.AddRows(sv.RowCount - 1, 1);
            sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
            // Renumbers the last two rows from the heading position. For example, with the heading
            // at 8 and 16 rows, the last row gets 5 and the one above it gets 4.
            sv.Cells[sv.RowCount - 1, 2].Text = (sv.RowCount - 3 - GetJmmxbRg2RowStart(sv)).ToString();
            //设置行高
            sv.Rows[sv.RowCount - 1].Height = 20f;
            sv.Cells[sv.RowCount - 2, 2].Text = (sv.RowCount - 4 - GetJmmxbRg2RowStart(sv)).ToString();
            //设置行高
            sv.Rows[sv.RowCount - 2].Height = 20f;
            // Clears column 0 and columns 3 onward of the new last row, as in the upper-region
            // add.
            sv.Cells[sv.RowCount - 1, 0].Text = "";


            for (int i = 3; i < sv.ColumnCount; i++)
            {
                sv.Cells[sv.RowCount - 1, i].Text = "";
            }

            // A count of 1 means the lower region has just grown from one row to two. The total
            // row stays five rows above the new end (four before the insert) and now needs a SUM
            // over the last two rows.
            int toZero = GetJmmxbRg2RowNo();
            if (toZero == 1)
            {
                // Uses 1-based row numbers. For example, with 16 rows, row index 11 gets
                // SUM(E15:E16), and the formula is mirrored into the Note.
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

        //一般纳税人附表五减免明细单
        private void AddLineJmmxb1DL()
        {
            //结束编辑
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != 7003) return;

            // Sheet 7003 upper region: inserts at the heading index, which pushes the heading down
            // one row, so the new row is the last line above it.
            sv.AddRows(GetJmmxbRg2RowStartDL(), 1);
            int NullRow = GetJmmxbRg2RowStartDL();
            // Row 12, the first line of the region, serves as the format template for the new row.
            sv.CopyRange(12, 0, GetJmmxbRg2RowStartDL() - 1, 0, 1, sv.ColumnCount, false);
            // Clears only columns 0 to 5 of the new row; columns from 6 onward keep whatever was
            // copied from row 12.
            sv.Cells[GetJmmxbRg2RowStartDL() - 1, 0].Text = "";
            sv.Cells[GetJmmxbRg2RowStartDL() - 1, 1].Text = "";
            sv.Cells[GetJmmxbRg2RowStartDL() - 1, 2].Text = "";
            sv.Cells[GetJmmxbRg2RowStartDL() - 1, 3].Text = "";
            sv.Cells[GetJmmxbRg2RowStartDL() - 1, 4].Text = "";
            sv.Cells[GetJmmxbRg2RowStartDL() - 1, 5].Text = "";
        }
        /// <summary>
        /// Sheet 7003 lower region: inserts a row above the nine fixed rows at the bottom of the
        /// sheet.
        /// </summary>
        private void AddLineJmmxb2DL()
        {
            //结束编辑
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != 7003) return;

            int toZero = sv.RowCount;

            // After the insert the new row sits at RowCount-10, the index the remove button
            // deletes.
            sv.AddRows(sv.RowCount - 9, 1);
            // Copies the row just above into the new row to carry its format.
            sv.CopyRange(sv.RowCount - 11, 0, sv.RowCount - 10, 0, 1, sv.ColumnCount, false);
            // Clears columns 0 to 4 of the row directly above the row found by
            // GetJmmxbRg2RowStartDL1.
            sv.Cells[GetJmmxbRg2RowStartDL1() - 1, 0].Text = "";
            sv.Cells[GetJmmxbRg2RowStartDL1() - 1, 1].Text = "";
            sv.Cells[GetJmmxbRg2RowStartDL1() - 1, 2].Text = "";
            sv.Cells[GetJmmxbRg2RowStartDL1() - 1, 3].Text = "";
            sv.Cells[GetJmmxbRg2RowStartDL1() - 1, 4].Text = "";

        }
        /// <summary>
        /// Sheet 7006 upper region: inserts a row at the heading position and copies template row
        /// 10 into it.
        /// </summary>
        private void AddLineJmmxb1HZ()
        {
            //结束编辑
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != 7006) return;

            sv.AddRows(GetJmmxbRg2RowStartHZ(), 1);
            // Copies row 10 into the inserted row, which is now directly above the heading, then
            // clears its columns 0 to 5.
            sv.CopyRange(10, 0, GetJmmxbRg2RowStartHZ() - 1, 0, 1, sv.ColumnCount, false);
            sv.Cells[GetJmmxbRg2RowStartHZ() - 1, 0].Text = "";
            sv.Cells[GetJmmxbRg2RowStartHZ() - 1, 1].Text = "";
            sv.Cells[GetJmmxbRg2RowStartHZ() - 1, 2].Text = "";
            sv.Cells[GetJmmxbRg2RowStartHZ() - 1, 3].Text = "";
            sv.Cells[GetJmmxbRg2RowStartHZ() - 1, 4].Text = "";
            sv.Cells[GetJmmxbRg2RowStartHZ() - 1, 5].Text = "";
        }
        /// <summary>
        /// Sheet 7006 lower region: appends a row after the current last row.
        /// </summary>
        private void AddLineJmmxb1HZ2()
        {
            //结束编辑
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != 7006) return;

            int toZero = sv.RowCount;

            sv.AddRows(sv.RowCount, 1);
            // Copies the previous last row into the new one for format, then clears columns 0 to
            // 5.
            sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 1, 0, 1, sv.ColumnCount, false);

            sv.Cells[sv.RowCount - 1, 0].Text = "";
            sv.Cells[sv.RowCount - 1, 1].Text = "";
            sv.Cells[sv.RowCount - 1, 2].Text = "";
            sv.Cells[sv.RowCount - 1, 3].Text = "";
            sv.Cells[sv.RowCount - 1, 4].Text = "";
            sv.Cells[sv.RowCount - 1, 5].Text = "";

        }

        /// <summary>
        /// 简易申报附表五
        /// </summary>
        private void AddLineYBSBJmmxb1()
        {
            //结束编辑
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != 114) return;

            // Repeats AddLineJmmxb1's steps for sheet 114: insert above the heading, shift content
            // up, renumber, clear, and switch row 6 to SUM when the region reaches two rows.
            sv.AddRows(GetJmmxbRg2RowStart(sv) - 1, 1);
            sv.CopyRange(GetJmmxbRg2RowStart(sv) - 1, 0, GetJmmxbRg2RowStart(sv) - 2, 0, 1, sv.ColumnCount, false);
            sv.Cells[GetJmmxbRg2RowStart(sv) - 1, 2].Text = (GetJmmxbRg2RowStart(sv) - 6).ToString();
            //设置行高
            sv.Rows[GetJmmxbRg2RowStart(sv) - 1].Height = 20f;
            sv.Cells[GetJmmxbRg2RowStart(sv) - 2, 2].Text = (GetJmmxbRg2RowStart(sv) - 7).ToString();
            //设置行高
            sv.Rows[GetJmmxbRg2RowStart(sv) - 2].Height = 20f;
            sv.Cells[GetJmmxbRg2RowStart(sv) - 1, 0].Text = "";


            for (int i = 3; i < sv.ColumnCount; i++)
            {
                sv.Cells[GetJmmxbRg2RowStart(sv) - 1, i].Text = "";
            }

            if (GetJmmxbRg2RowStart(sv) == 9)
            {
                sv.Cells[6, 3].Formula = "SUM(D8:D9)";
                sv.Cells[6, 4].Formula = "SUM(E8:E9)";
                sv.Cells[6, 6].Formula = "SUM(G8:G9)";
                sv.Cells[6, 7].Formula = "SUM(H8:H9)";
            }
        }

        /// <summary>
        /// 简易申报附表五(2)
        /// </summary>
        private void AddLineYBSBJmmxb2()
        {
            //结束编辑
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;


            if ((int)sv.Tag != 114) return;

            // Repeats AddLineJmmxb2's steps for sheet 114's lower region, including the two-row
            // SUM switch in the total row.
            sv.AddRows(sv.RowCount - 1, 1);
            sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
            sv.Cells[sv.RowCount - 1, 2].Text = (sv.RowCount - 3 - GetJmmxbRg2RowStart(sv)).ToString();
            //设置行高
            sv.Rows[sv.RowCount - 1].Height = 20f;
            sv.Cells[sv.RowCount - 2, 2].Text = (sv.RowCount - 4 - GetJmmxbRg2RowStart(sv)).ToString();
            //设置行高
            sv.Rows[sv.RowCount - 2].Height = 20f;
            sv.Cells[sv.RowCount - 1, 0].Text = "";


            for (int i = 3; i < sv.ColumnCount; i++)
            {
                sv.Cells[sv.RowCount - 1, i].Text = "";
            }

            int toZero = GetJmmxbRg2RowNo();
            if (toZero == 1)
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
        /// Adds a line before the final row and rebuilds the totals in row 7, columns D to Q.
        /// </summary>
        private void tsbAddLineYBSBYgzsffx()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            // The insertion is applied to the active sheet, and only when some sheet in the
            // workbook has Tag 117. The loop stops at the first such sheet, so at most one row is
            // added.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 117)
                {
                    // Inserts before the final row, copies the final row into it, then clears
                    // every column of the new last row.
                    sv.AddRows(sv.RowCount - 1, 1);
                    sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 1, j].Text = "";
                    }
                    break;
                }
            }

            // Totals are rewritten only when the active sheet itself has Tag 117.
            if ((int)sv.Tag == 117)
            {

                // With nine rows or fewer, 1-based row 9 is the only data row, so each total is a
                // direct reference to it.
                if (sv.RowCount <= 9)
                {
                    sv.Cells[7, 3].Formula = "D9";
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
                else if (sv.RowCount > 9)
                {

                    // Sums from row 9 to the last row. For example, 12 rows give SUM(D9:D12),
                    // covering indices 8 to 11.
                    sv.Cells[7, 3].Formula = string.Format("SUM(D9:D{0})", sv.RowCount);
                    sv.Cells[7, 4].Formula = string.Format("SUM(E9:E{0})", sv.RowCount);
                    sv.Cells[7, 5].Formula = string.Format("SUM(F9:F{0})", sv.RowCount);
                    sv.Cells[7, 6].Formula = string.Format("SUM(G9:G{0})", sv.RowCount);
                    sv.Cells[7, 7].Formula = string.Format("SUM(H9:H{0})", sv.RowCount);
                    sv.Cells[7, 8].Formula = string.Format("SUM(I9:I{0})", sv.RowCount);
                    sv.Cells[7, 9].Formula = string.Format("SUM(J9:J{0})", sv.RowCount);
                    sv.Cells[7, 10].Formula = string.Format("SUM(K9:K{0})", sv.RowCount);
                    sv.Cells[7, 11].Formula = string.Format("SUM(L9:L{0})", sv.RowCount);
                    sv.Cells[7, 12].Formula = string.Format("SUM(M9:M{0})", sv.RowCount);
                    sv.Cells[7, 13].Formula = string.Format("SUM(N9:N{0})", sv.RowCount);
                    sv.Cells[7, 14].Formula = string.Format("SUM(O9:O{0})", sv.RowCount);
                    sv.Cells[7, 15].Formula = string.Format("SUM(P9:P{0})", sv.RowCount);
                    sv.Cells[7, 16].Formula = string.Format("SUM(Q9:Q{0})", sv.RowCount);

                }
                // In RunAsMode 1 the row's formulas are also shown as cell Notes, including
                // columns that have no formula.
                if (PublicInfo.RunAsMode == 1)
                {
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[7, i].Note = sv.Cells[7, i].Formula;
                    }
                }

            }
        }


        /// <summary>
        /// 得到一般纳税人明细附表五Rg2的活动初始位置
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private int GetJmmxbRg2RowStart(SheetView sv)
        {
            // Returns 0 for any sheet other than 114, and 8 when the heading is absent, so callers
            // that subtract from this value act on rows around index 7.
            if ((int)sv.Tag != 114) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                // Returns the first row whose column 0 text, trimmed, equals this heading. That
                // row is the boundary between the two regions.
                if (sv.Cells[i, 0].Text.Trim() == "二、免税项目") return i;
            }
            return 8;
        }

        /// <summary>
        /// 得到明细附5单列的Rg2的活动初始位置
        /// </summary>
        /// <returns></returns>
        private int GetJmmxbRg2RowStartDL()
        {
            // Works on the active sheet. It returns 0 for sheets not tagged 7003, and 8 when no
            // row matches.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 7003) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项") return i;
            }
            return 8;
        }
        private int GetJmmxbRg2RowStartDL1()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 7003) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                // Same search as GetJmmxbRg2RowStartDL with a different heading literal, used to
                // locate the row that AddLineJmmxb2DL clears.
                if (sv.Cells[i, 0].Text.Trim() == "税\u00A0\u00A0\u00A0\u00A0 款\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 征\u00A0\u00A0\u00A0\u00A0\u00A0 收") return i;
            }
            return 8;
        }
        /// <summary>
        /// 得到明细附5合专户的Rg2初始位置
        /// </summary>
        /// <returns></returns>
        private int GetJmmxbRg2RowStartHZ()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 7006) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                // Heading search for sheet 7006. It uses the same literal as
                // GetJmmxbRg2RowStartHZ1 and falls back to 8 when nothing matches.
                if (sv.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项\u00A0\u00A0\u00A0\u00A0\u00A0 税\u00A0\u00A0\u00A0\u00A0\u00A0 额") return i;
            }
            return 8;
        }
        private int GetJmmxbRg2RowStartHZ1()
        {
            // Identical logic and heading literal to GetJmmxbRg2RowStartHZ.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 7006) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项\u00A0\u00A0\u00A0\u00A0\u00A0 税\u00A0\u00A0\u00A0\u00A0\u00A0 额") return i;
            }
            return 8;
        }

        /// <summary>
        /// 得到明细附5Rg2的活动结束位置
        /// </summary>
        /// <returns></returns>
        private int GetJmmxbRg2RowNo()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // Returns 0 for sheets not tagged 114, and also when the heading is absent.
            if ((int)sv.Tag != 114) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                // Counts lower-region rows beyond the first. For example, with the heading at 8
                // and 15 rows, it returns 0.
                if (sv.Cells[i, 0].Text.Trim() == "二、免税项目") return sv.RowCount - GetJmmxbRg2RowStart(sv) - 7;
            }
            return 0;
        }
        /// <summary>
        /// 得到明细附5单列的Rg2结束位置
        /// </summary>
        /// <returns></returns>
        private int GetJmmxbRg2RowNoDL()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 7003) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项")
                {
                    int j = this.GetJmmxbRg2RowStartDL();
                    int k = sv.RowCount - GetJmmxbRg2RowStartDL() - 13;
                    // Counts lower-region rows beyond the fixed layout. For example, with the
                    // heading at 13 and 28 rows, it returns 1, which allows one removal.
                    return sv.RowCount - GetJmmxbRg2RowStartDL() - 14;
                }
            }
            return 0;
        }
        /// <summary>
        /// 得到明细附5合专户的Rg2结束位置
        /// </summary>
        /// <returns></returns>
        private int GetJmmxbRg2RowNoDLHZ()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 7006) return 0;
            int j = sv.RowCount;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项\u00A0\u00A0\u00A0\u00A0\u00A0 税\u00A0\u00A0\u00A0\u00A0\u00A0 额")
                {
                    // Uses the matched row index directly. For example, with the heading at 11 and
                    // 18 rows, it returns 1; with 17 rows, it returns 0 and removal stops.
                    return sv.RowCount - 6 - i;
                }
            }
            return 0;
        }

        #endregion

        #region 一般纳税人 减免性质代码
        private void tsbJmXZDMXZ_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 附表五excel下载

        private void tsbJmHelp_Click(object sender, EventArgs e)
        {
            // Any failure, including a cancelled or unwritable save path, is reported to the user
            // here instead of propagating.
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        private void ExcelDownload()
        {
            // Lets the user choose where to save the embedded workbook as an .xls file.
            SaveFileDialog sfDialog = new SaveFileDialog();
            sfDialog.Filter = "Excel 文件(*.xls)|*.xls";
            byte[] bFileValue = Encoding.Default.GetBytes("增值税减免性质代码明细");
            sfDialog.FileName = sfDialog.Title = "增值税减免性质代码明细";
            // The bytes written are the embedded ZZ_YB_JmLst resource, which replaces the value
            // assigned two lines earlier.
            bFileValue = Properties.Resources.ZZ_YB_JmLst;
            if (sfDialog.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites an existing file at the chosen path. Exceptions from
                // opening or writing reach the caller's catch.
                FileStream fs = new FileStream(sfDialog.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(bFileValue, 0, bFileValue.Length);
                fs.Close();
            }
        }

        #endregion
    }
}
