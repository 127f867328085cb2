/*
 * Handles spreadsheet events for a consumption-tax declaration form and submits a correction
 * declaration. Most handlers read fpSpread1.ActiveSheet and branch on its integer Tag, so each
 * sheet layout (211, 213, 215, 216, 218, 219, 288, 2101) has its own fixed header rows, detail
 * rows and a totals row near the bottom whose index is computed from RowCount. Change events
 * rewrite total formulas, recompute totals and validate entered codes; button and cell clicks add
 * or remove detail rows and open code-picker dialogs. The correction handler checks the period,
 * queries the earlier declaration, compares amounts and submits. The config value EX_SBLX equal to
 * "30" switches UpdateSBState, GetSQ, GetYJN and the correction handler from monthly to quarterly
 * periods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Cpy : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Runs after a cell value changes. Each Tag branch below is a separate if, so only the
        /// branch matching the active sheet does work; Tag must hold a boxed int or the cast
        /// throws. The formula rewrites for 211, 213 and 215 happen on every change, whatever cell
        /// was edited, so the totals row always tracks the current row count.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            SheetView Sheet = fpSpread1.ActiveSheet;
            int limitRow;

            // Sheet 211: the last row holds totals and detail rows start at A1 row 6 (index 5).
            // With RowCount 7 or less there is one detail row, so the totals copy F6 and G6
            // directly; the loop over all columns only acts at columns 5 and 6.
            if (((int)(Sheet.Tag) == 211))
            {
                limitRow = Sheet.RowCount;
                if (limitRow <= 7)
                {
                    for (int i = 0; i < Sheet.ColumnCount; i++)
                    {
                        if (i == 5)
                        {
                            Sheet.Cells[Sheet.RowCount - 1, i].Formula = "F6";
                        }
                        else if (i == 6)
                        {
                            Sheet.Cells[Sheet.RowCount - 1, i].Formula = "G6";
                        }
                    }
                }
                else
                {
                    // Several detail rows: the range ends at A1 row RowCount-1, which is the row
                    // just above the totals. Example: RowCount 10 gives SUM(F6:F9) and SUM(G6:G9)
                    // in index row 9.
                    for (int i = 0; i < Sheet.ColumnCount; i++)
                    {
                        if (i == 5)
                        {
                            Sheet.Cells[Sheet.RowCount - 1, i].Formula = "SUM(F6:F" + (Sheet.RowCount - 1).ToString() + ")";
                        }
                        else if (i == 6)
                        {
                            Sheet.Cells[Sheet.RowCount - 1, i].Formula = "SUM(G6:G" + (Sheet.RowCount - 1).ToString() + ")";
                        }
                    }
                }
            }

            // Sheet 213 uses the same layout as 211 but totals only column D (index 3).
            if (((int)(Sheet.Tag) == 213))
            {
                limitRow = Sheet.RowCount;
                if (limitRow <= 7)
                {
                    for (int i = 0; i < Sheet.ColumnCount; i++)
                    {
                        if (i == 3)
                        {
                            Sheet.Cells[Sheet.RowCount - 1, i].Formula = "D6";
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < Sheet.ColumnCount; i++)
                    {
                        if (i == 3)
                        {
                            Sheet.Cells[Sheet.RowCount - 1, i].Formula = "SUM(D6:D" + (Sheet.RowCount - 1).ToString() + ")";
                        }
                    }
                }
            }
            // Sheet 215 starts detail at A1 row 5 (index 4), so the single-row threshold is 6;
            // columns E, F and H are totalled and G is left alone. Example: RowCount 9 gives
            // SUM(E5:E8).
            if (((int)(Sheet.Tag) == 215))
            {
                limitRow = Sheet.RowCount;
                if (limitRow <= 6)
                {
                    for (int i = 0; i < Sheet.ColumnCount; i++)
                    {
                        if (i == 4)
                        {
                            Sheet.Cells[Sheet.RowCount - 1, i].Formula = "E5";
                        }
                        else if (i == 5)
                        {
                            Sheet.Cells[Sheet.RowCount - 1, i].Formula = "F5";
                        }
                        else if (i == 7)
                        {
                            Sheet.Cells[Sheet.RowCount - 1, i].Formula = "H5";
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < Sheet.ColumnCount; i++)
                    {
                        if (i == 4)
                        {
                            Sheet.Cells[Sheet.RowCount - 1, i].Formula = "SUM(E5:E" + (Sheet.RowCount - 1).ToString() + ")";
                        }
                        else if (i == 5)
                        {
                            Sheet.Cells[Sheet.RowCount - 1, i].Formula = "SUM(F5:F" + (Sheet.RowCount - 1).ToString() + ")";
                        }
                        else if (i == 7)
                        {
                            Sheet.Cells[Sheet.RowCount - 1, i].Formula = "SUM(H5:H" + (Sheet.RowCount - 1).ToString() + ")";
                        }
                    }
                }
            }
            // Sheet 216 recomputes only the edited row: columns K, L and M become F, G and H
            // multiplied by J. A1 rows are one-based, so e.Row 7 yields F8*J8, G8*J8 and H8*J8.
            if (((int)(Sheet.Tag) == 216))
            {
                int row = e.Row;
                for (int i = 0; i < Sheet.ColumnCount; i++)
                {
                    if (i == 10)
                    {
                        Sheet.Cells[row, i].Formula = "F" + (row + 1).ToString() + "*J" + (row + 1).ToString();
                    }
                    if (i == 11)
                    {
                        Sheet.Cells[row, i].Formula = "G" + (row + 1).ToString() + "*J" + (row + 1).ToString();
                    }
                    if (i == 12)
                    {
                        Sheet.Cells[row, i].Formula = "H" + (row + 1).ToString() + "*J" + (row + 1).ToString();
                    }
                }
            }
            //验证纳税人识别号
            if ((int)(Sheet.Tag) == 211)
            {
                // Only detail rows are checked, from index 5 up to but not including the totals
                // row. A rejected value puts the cell back into edit mode and returns, which also
                // skips the 288 and 219 processing below; the formula rewrites above have already
                // run.
                if (e.Row >= 5 && e.Row < Sheet.RowCount - 1 && e.Column == 8)
                {
                    if (!FP_Str_Check.IsFitRule(Sheet, e.Row, e.Column, 1))
                    {
                        MessageEx.ShowInfoMsg("纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        fpSpread1.StartCellEditing(null, false);
                        return;

                    }
                }
                // Column 2 is checked with IsFitFPDM; the message asks for 10 to 12 digits.
                if (e.Row >= 5 && e.Row < Sheet.RowCount - 1 && e.Column == 2)
                {
                    if (!FP_Str_Check.IsFitFPDM(Sheet, e.Row, e.Column, 1))
                    {
                        MessageEx.ShowInfoMsg("发票代码长度为10到12之间，且只需要输入数字，请重新录入。");
                        fpSpread1.StartCellEditing(null, false);
                        return;

                    }
                }
                // Column 3 is checked with IsFitFPHM; the message asks for 8 to 10 digits.
                if (e.Row >= 5 && e.Row < Sheet.RowCount - 1 && e.Column ==3)
                {
                    if (!FP_Str_Check.IsFitFPHM(Sheet, e.Row, e.Column, 1))
                    {
                        MessageEx.ShowInfoMsg("发票号码长度为8到10之间，且只需要输入数字，请重新录入。");
                        fpSpread1.StartCellEditing(null, false);
                        return;

                    }
                }
            }

            // Sheet 288 has three blocks whose boundaries come from GetBQWTJGBGBIndex1 and
            // GetBQWTJGBGBIndex2. Block one runs from index 6 to index1-3 with its subtotal at
            // index1-2, block two from index1+2 to index2-2 with its subtotal at index2-1, and
            // block three from index2+2 to RowCount-2 with totals in the last row. Totals are
            // written as plain text, not formulas, so here they refresh only when a cell in the
            // same block changes.
            if (((int)(Sheet.Tag) == 288))
            {
                int index1 = GetBQWTJGBGBIndex1();
                int index2 = GetBQWTJGBGBIndex2();
                // The range includes the subtotal row itself, so an edit there is immediately
                // overwritten by the recomputed sum.
                if (e != null && (e.Row >= 6 && e.Row <= index1 - 2 && e.Column >= 7))
                {
                    Decimal sum_corr_dqdejzsxzmj = 0;
                    Decimal sum_corr_bqjyjsxzmj = 0;

                    // The loop count index1-8 covers rows 6 to index1-3. Example: index1 12 sums
                    // rows 6 to 9 of columns 7 and 8 into row 10.
                    for (int i = 1; i <= index1 - 8; i++)
                    {
                        sum_corr_dqdejzsxzmj += OD_DataConvert.GetDecimalFromCellText(Sheet.Cells[5 + i, 7].Text);
                        sum_corr_bqjyjsxzmj += OD_DataConvert.GetDecimalFromCellText(Sheet.Cells[5 + i, 8].Text);
                    }

                    Sheet.Cells[index1 - 2, 7].Text = Convert.ToString(sum_corr_dqdejzsxzmj);
                    Sheet.Cells[index1 - 2, 8].Text = Convert.ToString(sum_corr_bqjyjsxzmj);
                }
                // The range again includes the subtotal row index2-1, so a value typed there is
                // replaced by the sum.
                if ((e != null && (e.Row >= index1 + 2 & e.Row <= index2 - 1 & e.Column >= 7)))
                {
                    Decimal sum_corr_dqdejzsxzmj = 0;
                    Decimal sum_corr_bqjyjsxzmj = 0;

                    // The count index2-index1-3 covers rows index1+2 to index2-2. Example: index1
                    // 12 and index2 18 sum rows 14, 15 and 16 into row 17.
                    for (int i = 1; i <= index2 - index1 - 3; i++)
                    {
                        sum_corr_dqdejzsxzmj += OD_DataConvert.GetDecimalFromCellText(Sheet.Cells[index1 + 1 + i, 7].Text);
                        sum_corr_bqjyjsxzmj += OD_DataConvert.GetDecimalFromCellText(Sheet.Cells[index1 + 1 + i, 8].Text);
                    }

                    Sheet.Cells[index2 - 1, 7].Text = Convert.ToString(sum_corr_dqdejzsxzmj);
                    Sheet.Cells[index2 - 1, 8].Text = Convert.ToString(sum_corr_bqjyjsxzmj);
                }
                // Block three has no upper bound besides the sheet, so an edit in the last row
                // also triggers the recalculation and is overwritten.
                if ((e != null && (e.Row >= index2 + 2 && e.Column >= 3)))
                {
                    Decimal sum_corr_grsdsjds = 0;
                    Decimal sum_corr_jyffj = 0;
                    Decimal sum_corr_dfjyffj = 0;
                    Decimal sum_corr_cjsqnyd = 0;
                    Decimal sum_corr_bqsjk = 0;

                    // The count RowCount-index2-3 covers rows index2+2 to RowCount-2; columns 3 to
                    // 6 and 8 are summed, column 7 is not.
                    for (int i = 1; i <= Sheet.RowCount - index2 - 3; i++)
                    {
                        sum_corr_grsdsjds += OD_DataConvert.GetDecimalFromCellText(Sheet.Cells[index2 + 1 + i, 3].Text);
                        sum_corr_jyffj += OD_DataConvert.GetDecimalFromCellText(Sheet.Cells[index2 + 1 + i, 4].Text);
                        sum_corr_dfjyffj += OD_DataConvert.GetDecimalFromCellText(Sheet.Cells[index2 + 1 + i, 5].Text);
                        sum_corr_cjsqnyd += OD_DataConvert.GetDecimalFromCellText(Sheet.Cells[index2 + 1 + i, 6].Text);
                        sum_corr_bqsjk += OD_DataConvert.GetDecimalFromCellText(Sheet.Cells[index2 + 1 + i, 8].Text);
                    }

                    Sheet.Cells[Sheet.RowCount - 1, 3].Text = Convert.ToString(sum_corr_grsdsjds);
                    Sheet.Cells[Sheet.RowCount - 1, 4].Text = Convert.ToString(sum_corr_jyffj);
                    Sheet.Cells[Sheet.RowCount - 1, 5].Text = Convert.ToString(sum_corr_dfjyffj);
                    Sheet.Cells[Sheet.RowCount - 1, 6].Text = Convert.ToString(sum_corr_cjsqnyd);
                    Sheet.Cells[Sheet.RowCount - 1, 8].Text = Convert.ToString(sum_corr_bqsjk);
                }
            }
            // Sheet 219 keeps a selector in column 9 of row RowCount-6, six rows from the bottom.
            // Changing it shows an informational message that depends on
            // PublicInfo.Sys_Comp.NSRLB: category 1 warns when the value is 0, categories 2 and 3
            // warn when it is 1, and other categories get none. The message does not undo the
            // entry.
            if (((int)(Sheet.Tag) == 219))
            {
                if (e != null && e.Row == Sheet.RowCount - 6 && e.Column == 9)
                {
                    Object value = Sheet.Cells[Sheet.RowCount - 6, 9].Value;
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        if (value != null)
                        {
                            if (Convert.ToInt32(value) == 0)
                            {
                                Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("“增值税一般纳税人不适用增值税小规模纳税人减征政策，是否确定要申报减征优惠”");
                            }
                        }
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)
                    {
                        if (value != null)
                        {
                            if (Convert.ToInt32(value) == 1)
                            {
                                MessageEx.ShowInfoMsg("“增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记的，自逾期次月起不再适用减征优惠”");
                            }
                        }
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 3)
                    {
                        if (value != null)
                        {
                            if (Convert.ToInt32(value) == 1)
                            {
                                MessageEx.ShowInfoMsg("“增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记的，自逾期次月起不再适用减征优惠”");
                            }
                        }
                    }
                    else
                    {
                        //除一般纳税人之外的其他纳税人不用提示
                    }

                }
                // Runs on every change to sheet 219, not only on the selector, so column 20 and
                // the totals row are rebuilt after any edit.
                Cumulative_OD_XF_Com_Fjsfb();
            }
        }

        /// <summary>
        /// Locks the declaration for the current period: the month string by default, the season
        /// string when EX_SBLX is "30". GetSQ applies the same rule, so this matches the lock set
        /// after a successful correction.
        /// </summary>
        public void UpdateSBState()
        {
            string monthSeason = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.EX_SBLX) == "30")
            {
                monthSeason = OD_SB_Date.SeasonString;
            }

            FpSOperater.DeclareLocked(fpSpread1, "33", monthSeason);
        }

        /// <summary>
        /// Sheet 218 has two buttons in row 5: column 0 adds a detail row and column 1 removes one.
        /// StopCellEditing commits any pending edit before rows are inserted or deleted.
        /// </summary>
        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            fpSpread1.StopCellEditing();
            SheetView Sheet = fpSpread1.ActiveSheet;
            if (!((int)(Sheet.Tag) == 218))
                return;

            if (e.Row == 5 && e.Column == 0)
            {
                AddLineJmmxb();
            }
            if (e.Row == 5 && e.Column == 1)
            {
                // Nine rows is the minimum: one detail row at index 7 and the totals at index 8.
                // Removal takes the row just above the totals, which is the last detail row.
                if (Sheet.RowCount > 9)
                {
                    Sheet.RemoveRows(Sheet.RowCount - 2, 1);
                }
                // Back at the minimum, the total becomes a direct reference to J8 (index 7), and
                // the formula text is copied into the cell note.
                if (Sheet.RowCount == 9)
                {
                    Sheet.Cells[8, 9].Formula = "J8";
                    Sheet.Cells[Sheet.RowCount - 1, 9].Note = Sheet.Cells[Sheet.RowCount - 1, 9].Formula;
                }
            }
        }

        /// <summary>
        /// Adds a detail row to sheet 218 just above the totals row while keeping existing data in
        /// place. Example with RowCount 9: a row is inserted at index 7, pushing the old detail row
        /// to 8 and totals to 9; CopyRange copies row 8 back into row 7 with its formatting, then
        /// row 8 is cleared and sized, so the new blank row is the last detail row.
        /// </summary>
        private void AddLineJmmxb()
        {
            fpSpread1.StopCellEditing();
            SheetView Sheet = fpSpread1.ActiveSheet;
            if (!((int)(Sheet.Tag) == 218))
                return;

            Sheet.AddRows(Sheet.RowCount - 2, 1);

            Sheet.CopyRange(Sheet.RowCount - 2, 0, Sheet.RowCount - 3, 0, 1, Sheet.ColumnCount, false);
            Sheet.Rows[Sheet.RowCount - 2].Height = 20;
            for (int i = 0; i < Sheet.ColumnCount; i++)
            {
                Sheet.Cells[Sheet.RowCount - 2, i].Text = "";
            }

            // Only the step from one to two detail rows writes the SUM formula; for larger sheets
            // the existing formula is left as it is.
            if (Sheet.RowCount == 10)
            {
                Sheet.Cells[Sheet.RowCount - 1, 9].Formula = "SUM(J8:J9)";
                Sheet.Cells[Sheet.RowCount - 1, 9].Note = Sheet.Cells[Sheet.RowCount - 1, 9].Formula;
            }
        }

        /// <summary>
        /// Each block below checks the Tag and a fixed column, with rows limited to the detail area
        /// so that header and totals rows never open a dialog.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            fpSpread1.StopCellEditing();
            SheetView Sheet = fpSpread1.ActiveSheet;
            // Sheet 218 detail rows run from index 7 to RowCount-2. On OK the chosen code goes to
            // column 2 and its name to column 3; any other dialog result leaves both unchanged.
            if ((int)(Sheet.Tag) == 218
                && e.Column == 2 && (e.Row >= 7 && e.Row <= Sheet.RowCount - 2))
            {
                frmOD_BB_ComLstXFS cls = new frmOD_BB_ComLstXFS("xf_jmmxb");
                if (cls.ShowDialog() == DialogResult.OK)
                {
                    Sheet.Cells[e.Row, 2].Text = cls.CodeName.Code;
                    Sheet.Cells[e.Row, 3].Text = cls.CodeName.Name;
                }
            }

            // Sheet 219 detail rows start at index 10 and end before RowCount-7, the totals row.
            // The item text in column 0 is converted by OD_BB_TextToCode.OD_DM_ZSPM and its first
            // five characters pick the dialog type; an empty column 0 or any other prefix opens
            // nothing.
            if ((int)(Sheet.Tag) == 219
                && e.Column == 15 && (e.Row >= 10 && e.Row < fpSpread1.ActiveSheet.RowCount - 7))
            {
                frmOD_BB_ComLstset cls;
                string zspm = Sheet.Cells[e.Row, 0].Text;
                if (!String.IsNullOrEmpty(zspm) && OD_BB_TextToCode.OD_DM_ZSPM(zspm).Substring(0, 5) == "10109")
                {
                    // The dialog receives the spread control and the clicked row and column, with
                    // this form as owner; no value is read back here.
                    cls = new frmOD_BB_ComLstset("cjs_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                    cls.Owner = this;
                    cls.ShowDialog();
                }
                else if (!String.IsNullOrEmpty(zspm) && OD_BB_TextToCode.OD_DM_ZSPM(zspm).Substring(0, 5) == "30203")
                {
                    cls = new frmOD_BB_ComLstset("jyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                    cls.Owner = this;
                    cls.ShowDialog();
                }
                else if (!String.IsNullOrEmpty(zspm) && OD_BB_TextToCode.OD_DM_ZSPM(zspm).Substring(0, 5) == "30216")
                {
                    cls = new frmOD_BB_ComLstset("dfjyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                    cls.Owner = this;
                    cls.ShowDialog();
                }
            }

            // Sheet 2101 opens the picker for column 11, rows 4 to RowCount-2, only when
            // FxIfCanEditMsg(1) returns true; otherwise nothing opens.
            if ((int)(Sheet.Tag) == 2101)
            {
                if (e.Column == 11 && (e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2))
                {
                    if (!OD_SB_Declare.FxIfCanEditMsg(1))
                        return;

                    frmOD_BB_ComLst cls = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                    string jmsdm = Sheet.Cells[e.Row, 0].Text.Trim();

                    //添加 减免项目代码 只要一行中的 第一列的 减免优惠 包含某种关键字就执行对应的方法
                    if (!String.IsNullOrEmpty(jmsdm))
                    {
                        // The first keyword found in column 0 decides cls.Type. The local
                        // education surcharge wording does not contain the education surcharge
                        // keyword, since the two differ by one character, so the last two checks
                        // do not shadow each other. Empty or unmatched text falls back to dqdejm.
                        if (jmsdm.Contains("个人所得税"))
                        {
                            cls.Type = "grsds_dqdejm";
                        }
                        else if (jmsdm.Contains("城市维护建设税"))
                        {
                            cls.Type = "cjs_dqdejm";
                        }
                        else if (jmsdm.Contains("教育费附加"))
                        {
                            cls.Type = "jyffj_dqdejm";
                        }
                        else if (jmsdm.Contains("地方教育附加"))
                        {
                            cls.Type = "dfjyffj_dqdejm";
                        }
                        else
                        {
                            cls.Type = "dqdejm";
                        }
                    }
                    else
                    {
                        cls.Type = "dqdejm";
                    }

                    cls.Owner = this;
                    cls.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Inserts a detail row into sheet 219 just above its totals row at RowCount-7. Example
        /// with RowCount 18: the row is inserted at 11, totals move to 12, CopyRange copies row 10
        /// into the new row 11 to give it the same format, then every column except the last is
        /// blanked.
        /// </summary>
        private void tsbAddLine_OD_XF_Com_Fjsfb()
        {
            SheetView Sheet = fpSpread1.ActiveSheet;

            if (((int)(Sheet.Tag) == 219))
            {
                Sheet.AddRows(Sheet.RowCount - 7, 1);
                Sheet.CopyRange(Sheet.RowCount - 9, 0, Sheet.RowCount - 8, 0, 1, Sheet.ColumnCount, false);

                for (int i = 0; i < Sheet.ColumnCount - 1; i++)
                {
                    Sheet.Cells[Sheet.RowCount - 8, i].Text = "";
                }
            }
        }

        /// <summary>
        /// Recomputes sheet 219: first column 20 of each detail row from columns 14 and 18,
        /// according to the selector at row RowCount-6, column 9, then the totals of columns 14,
        /// 18, 20 and 22 into the row at RowCount-7.
        /// </summary>
        private void Cumulative_OD_XF_Com_Fjsfb()
        {
            SheetView Sheet = fpSpread1.ActiveSheet;

            if (((int)(Sheet.Tag) == 219))
            {
                Decimal x = 0.00m;
                Decimal y = 0.00m;
                Decimal z = 0.00m;
                Decimal m = 0.00m;
                Decimal n = 0.00m;
                Decimal b = 0.00m;
                Decimal a = 0.00m;

                Object value = Sheet.Cells[Sheet.RowCount - 6, 9].Value;

                // With no selector value column 20 is not recomputed, but the totals below are
                // still summed from whatever it holds.
                if (value != null)
                {
                    // This loop ends at RowCount-7, the totals row, so that row's column 20 is
                    // also written; the sum below then overwrites it.
                    for (int j = 10; j <= Sheet.RowCount - 6 - 1; j++)
                    {
                        n = OD_DataConvert.GetDecimalFromCellText(Sheet.Cells[j, 14].Text);
                        b = OD_DataConvert.GetDecimalFromCellText(Sheet.Cells[j, 18].Text);

                        // Selector 0 gives half of column 14 minus column 18, rounded to two
                        // places with halves away from zero: 1000.00 and 200.01 give 399.995,
                        // stored as 400.00. Selector 1 gives 0. For any other value m is not
                        // reassigned and keeps its value from the previous row, or 0 on the first
                        // row.
                        if (Convert.ToInt32(value) == 0)
                        {
                            m = Math.Round((n - b) * 0.5m, 2, MidpointRounding.AwayFromZero);
                        }
                        else if (Convert.ToInt32(value) == 1)
                        {
                            m = 0;
                        }

                        Sheet.Cells[j, 20].Text = m.ToString();
                    }
                }

                // Totals cover detail rows 10 to RowCount-8, with each cell's text converted by
                // GetDecimalFromCellText before adding.
                for (int i = 10; i < Sheet.RowCount - (6 + 1); i++)
                {
                    x = x + OD_DataConvert.GetDecimalFromCellText(Sheet.Cells[i, 14].Text);
                    y = y + OD_DataConvert.GetDecimalFromCellText(Sheet.Cells[i, 18].Text);
                    z = z + OD_DataConvert.GetDecimalFromCellText(Sheet.Cells[i, 20].Text);
                    a = a + OD_DataConvert.GetDecimalFromCellText(Sheet.Cells[i, 22].Text);
                }

                Sheet.Cells[Sheet.RowCount - 7, 14].Text = Convert.ToString(x);
                Sheet.Cells[Sheet.RowCount - 7, 18].Text = Convert.ToString(y);
                Sheet.Cells[Sheet.RowCount - 7, 20].Text = Convert.ToString(z);
                Sheet.Cells[Sheet.RowCount - 7, 22].Text = Convert.ToString(a);
            }
        }
        /// <summary>
        /// Resets sheet 219 to its minimum of 17 rows and blanks the entry and computed columns of
        /// row 10. Only the first pass of the loop removes anything: it deletes RowCount-17 rows
        /// starting at index 11, after which RowCount is 17 and the check fails on later passes.
        /// Columns not listed keep their content.
        /// </summary>
        private void RemoveRows_OD_XF_Com_Fjsfb()
        {
            fpSpread1.StopCellEditing();
            SheetView Sheet = fpSpread1.ActiveSheet;
            for (int i = 10; i <= Sheet.RowCount - 6; i++)
            {
                if (fpSpread1.ActiveSheet.RowCount > 17)
                {
                    fpSpread1.ActiveSheet.RemoveRows(11, fpSpread1.ActiveSheet.RowCount - 17);
                }
            }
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
        /// 消费税更正申报
        /// </summary>
        private void gzsbDeclare_Click_Click(object sender, EventArgs e)
        {
            // Only the current period may be corrected. The month is cut from a yyyy-MM-dd string
            // and the period end month is compared with the month before today; a December end is
            // mapped to 0 so that a January run, where month-1 is 0, matches it.
            string startdate = System.DateTime.Now.ToString("yyyy-MM-dd");
            int month = int.Parse(startdate.Substring(5, 2));
            int year = int.Parse(startdate.Substring(0, 4));
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.EX_SBLX) == "30")
            {
                // In quarterly mode the check applies only when the previous month closes a
                // quarter (3, 6 or 9) or today is in January; in any other month the period check
                // is skipped. Example: in July month-1 is 6, so a season ending in month 06 passes
                // and any other is rejected.
                if (month - 1 == 3 || month - 1 == 6 || month - 1 == 9 || (month == 1))
                {
                    int Sssqz1 = int.Parse(OD_SB_Date.SeasonEndString.Substring(5, 2).ToString());
                    if (Sssqz1 == 12)
                    {
                        Sssqz1 = 0;
                    }
                    if (month - 1 != Sssqz1)
                    {
                        MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                        return;
                    }
                }
            }
            else
            {
                // Monthly mode always checks: in May the period must end in month 04.
                int Sssqz = int.Parse(OD_SB_Date.MonthEndString.Substring(5, 2).ToString());
                if (Sssqz == 12)
                {
                    Sssqz = 0;
                }
                if (month - 1 != Sssqz)
                {
                    MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                    return;
                }
            }
            // FxObjTemp.pubFxSbqcxx is the shared declaration list; if the entry for this form's
            // code already reads as declared successfully, the correction is refused until the
            // local status is reset. No entry, or any other result text, lets it continue.
            IList<FxSbqcxx> SbqcList = FxObjTemp.pubFxSbqcxx;
            //检索出消费税申报数据
            FxSbqcxx sbqc = SbqcList.FirstOrDefault(o => o.YzpzzlDm == "BDA0610738");
            if (sbqc != null && sbqc.SbResult == "申报成功")
            {
                MessageEx.ShowWarnMsg("请先重置本地申报状态！");
                return;
            }

            try
            {
                //1、构造ybmxb
                XmlDocument doc = new XmlDocument() { XmlResolver = null };
                string SSSQZ = OD_SB_Date.MonthString;
                string Sssqq_Char = "";
                string Sssqz_Char = "";
                // Period bounds come from the same monthly/quarterly switch and fill the
                // ---sssqq--- and ---sssqz--- placeholders of the Gz.xml template.
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.EX_SBLX) == "30")
                {
                    SSSQZ = OD_SB_Date.SeasonString;
                    Sssqq_Char = OD_SB_Date.SeasonStartString;
                    Sssqz_Char = OD_SB_Date.SeasonEndString;
                }
                else
                {
                    SSSQZ = OD_SB_Date.MonthString;
                    Sssqq_Char = OD_SB_Date.MonthStartString;
                    Sssqz_Char = OD_SB_Date.MonthEndString;
                }

                // The template is read from OnlineDeclare\SBMBG3 under the application folder; a
                // missing file throws and is only logged by the outer catch, with no message to
                // the user.
                doc.Load(System.IO.Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\Gz.xml"));
                string sendXml = doc.InnerXml.ToString();
                sendXml = sendXml.Replace("---sssqq---", Sssqq_Char);
                sendXml = sendXml.Replace("---sssqz---", Sssqz_Char);
                sendXml = sendXml.Replace("---yzpzzldm---", "BDA0610738");
                //2、获取已申报的Sbuuid和纳税人信息
                FxResult bkDeclateState = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, sendXml, GetYJN());
                //3、通过soap方法调用终端程序
                if (bkDeclateState.Flag)
                {
                    // The query response must contain taxML/nsrxxVO, whose children are read by
                    // position: pzxh, sbuuid, scenceCs, djxh, sbrq1, yzpzzlDm and sbsxDm1 in that
                    // order, so a reordered or shorter list gives wrong values or throws. ybtse is
                    // taken from the first child of the first ybtse element.
                    doc = new XmlDocument() { XmlResolver = null, InnerXml = bkDeclateState.Value.ToString() };
                    XmlNode xn = XmlOpr.GetNodeByPath(doc, "taxML/nsrxxVO");
                    string pzxh = xn.ChildNodes.Item(0).InnerText;
                    string sbuuid = xn.ChildNodes.Item(1).InnerText;
                    string scenceCs = xn.ChildNodes.Item(2).InnerText;
                    string djxh = xn.ChildNodes.Item(3).InnerText;
                    string sbrq1 = xn.ChildNodes.Item(4).InnerText;
                    string yzpzzlDm = xn.ChildNodes.Item(5).InnerText;
                    string sbsxDm1 = xn.ChildNodes.Item(6).InnerText;
                    XmlNodeList xn22 = doc.GetElementsByTagName("ybtse");
                    string ybtse = xn22[0].ChildNodes.Item(0).InnerText.ToString();

                    //4、拼成申报所需的ybmxb
                    string nsrxxVO = PostNsrxxVO(pzxh, sbuuid, scenceCs, djxh, sbrq1, yzpzzlDm, sbsxDm1);
                    //5、调用本地终端交易进行更正申报
                    string sendXml2 = new SB_PackData_XFNew().GetBwData(GetYJN());
                    //更正时实时计算应补退额
                    string ybjerect = Pd(sendXml2);
                    if (Convert.ToDouble(ybjerect) >= Convert.ToDouble(ybtse))
                    {
                        try
                        {
                            // nsrxxVO ends with its own </taxML>, so replacing the closing tag
                            // appends the block as the last child of the root and closes it again.
                            sendXml2 = sendXml2.Replace("</taxML>", nsrxxVO);

                            // Submits with the fixed correction service id, using the same period
                            // type from GetYJN as the query.
                            FxResult declateState = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzXfs", sendXml2, GetYJN());
                            if (declateState.Flag)
                            {
                                try //第二阶段
                                {
                                    doc = new XmlDocument() { XmlResolver = null, InnerXml = declateState.Value };
                                    // A bdjg of N is treated as failure: each grid entry
                                    // contributes two lines, children 0 and 1 then 2 and 3, shown
                                    // in the result dialog before returning. A missing bdjg or any
                                    // other value falls through to the success path.
                                    XmlNode isBdjgsfcg1 = XmlOpr.GetNodeByPath(doc, "taxML/SBWbcsHqbdxxJgVO/bdjg");
                                    XmlNode taxmlb1 = XmlOpr.GetNodeByPath(doc, "taxML/SBWbcsHqbdxxJgVO/SBWbcsHqbdxxJgNrGrid");
                                    StringBuilder bder = new StringBuilder();
                                    if (isBdjgsfcg1 != null && isBdjgsfcg1.InnerText == "N")//直接把解析到的字符数组输出给FxResult的Value,FxResult.Flag为False，则表示失败
                                    {
                                        for (int i = 0; i < taxmlb1.ChildNodes.Count; i++)
                                        {
                                            XmlNode node = taxmlb1.ChildNodes[i];
                                            bder.AppendLine();
                                            bder.Append(node.ChildNodes[0].InnerText);
                                            bder.AppendLine(node.ChildNodes[1].InnerText);
                                            bder.Append(node.ChildNodes[2].InnerText);
                                            bder.AppendLine(node.ChildNodes[3].InnerText);
                                        }
                                        frmOD_SB_DeclareRst Oform = new frmOD_SB_DeclareRst() { FxResult = new FxResult() { Flag = false, Value = bder.ToString() } };
                                        Oform.ShowDialog();
                                        return;
                                    }
                                }
                                catch (Exception exc)
                                {
                                    // Rethrown exceptions reach the catch below, which shows the
                                    // error text to the user.
                                    throw;
                                }
                                //----成功------------------------------------------

                                MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                //写申报管理数据库
                                WriteSBGL("消费税", "1", GetSQ("消费税"));
                                //刷新申报清册
                                new frmODWelcome().ConstructFxQingce();
                                // After the record is written and the listing rebuilt, an already
                                // open listing form is refreshed only if it implements
                                // IFxRfsQingce.
                                IFxRfsQingce qingce = FxObjTemp.FrmQingce as IFxRfsQingce;
                                if (qingce != null)
                                    qingce.RefreshQc();
                                // Locks the sheet for the period from GetSQ, the same month or
                                // season string that UpdateSBState uses.
                                FpSOperater.DeclareLocked(fpSpread1, "33", GetSQ("消费税"));
                            }
                            else
                            {
                                // A failed submit shows the returned FxResult as it is.
                                frmOD_SB_DeclareRst Oform = new frmOD_SB_DeclareRst() { FxResult = declateState };
                                Oform.ShowDialog();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageEx.ShowErrorMsg("申报过程出错！\r\n" + ex.Message + "\r\n");
                        }
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg("您更正的应补退税额" + Convert.ToDouble(ybjerect) + "元必须大于等于您第一次申报成功的应补退税额" + Convert.ToDouble(ybtse) + "元！");
                        return;
                    }
                }
                else
                {
                    // When the sbuuid query fails, its returned text is shown and logged, and
                    // nothing is submitted.
                    MessageEx.ShowWarnMsg(bkDeclateState.Value.ToString());
                    Log.Error(bkDeclateState);
                }
            }
            catch (System.Exception exc)
            {
                // Exceptions outside the inner submit block, such as a missing node in the query
                // response, are only logged.
                Log.Error(exc);
            }
        }

        /// <summary>
        /// 获取税期
        /// </summary>
        private string GetSQ(string SZ)
        {
            // Only the consumption-tax key is handled; any other key returns null. The month or
            // season choice follows EX_SBLX, as in GetYJN.
            switch (SZ)
            {
                case "消费税":
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.EX_SBLX) == "30")
                        return OD_SB_Date.SeasonString;
                    else
                        return OD_SB_Date.MonthString;
            }
            return null;
        }

        private EnumMonthSeasonYear GetYJN()
        {
            // Selects the period type passed to every RunSbNew and GetBwData call in the
            // correction: S311 when EX_SBLX is "30", otherwise S312.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.EX_SBLX) == "30")
                return EnumMonthSeasonYear.S311;
            else
                return EnumMonthSeasonYear.S312;
        }

        /// <summary>
        /// 更正申报提交时的纳税人信息xml
        /// </summary>
        private string PostNsrxxVO(string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1)
        {
            // Elements are written in the order the caller reads them from the query response; the
            // trailing </taxML> is required because the caller replaces the packed message's
            // closing tag with this string.
            StringBuilder bder = new StringBuilder();

            bder.Append("<nsrxxVO>");
            bder.Append("<pzxh>" + pzxh + "</pzxh>");
            bder.Append("<sbuuid>" + sbuuid + "</sbuuid>");
            bder.Append("<scenceCs>" + scenceCs + "</scenceCs>");
            bder.Append("<djxh>" + djxh + "</djxh>");
            bder.Append("<sbrq1>" + sbrq1 + "</sbrq1>");
            bder.Append("<yzpzzlDm>" + yzpzzlDm + "</yzpzzlDm>");
            bder.Append("<sbsxDm1>" + sbsxDm1 + "</sbsxDm1>");
            bder.Append("</nsrxxVO>");
            bder.Append("</taxML>");
            return bder.ToString();
        }

    }
}
