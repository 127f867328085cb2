/*
 * Handles edits and toolbar or cell-button actions on the spreadsheet sheets of a tax return form,
 * choosing behaviour by the integer stored in each sheet's Tag. On sheet 120, an edit recomputes
 * 3% and 5% tax cells and refills the year-to-date columns from the stored prior declaration. On
 * sheet 121 an edit checks two inequalities, and on sheet 123 it rewrites the SUM formulas of two
 * variable-length sections. The row helpers for sheets 123, 124, 110124 and 110125 insert a row,
 * copy the neighbouring row into it and blank the shifted original, locating rows by fixed offsets
 * from the sheet bottom or from the section-two heading. changeEventTrigger lets other code replay
 * the edit logic for one cell, and GetBsy reads or creates the stored declaration record.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 小规模申报表窗体
    /// </summary>
    public partial class frmOD_ZZS_XGMLSB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// Runs only while the formula toolbar button is checked, and always works on the active
        /// sheet rather than on the sheet that raised the event. Other code can call it through
        /// changeEventTrigger.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
             
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            if (this.tsbFormula.Checked)
            {
                decimal baseAmount = 0m;
                decimal baseTax = 0m;
                decimal rowAmount = 0m;
                decimal rowTax = 0m;
                decimal enteredTaxGoods = 0m;
                decimal enteredTaxService = 0m;
                decimal taxService = 0m;
                decimal taxGoods = 0m;
                decimal salesGoods = 0m;
                decimal salesService = 0m;
                decimal salesService5 = 0m;
                decimal salesGoodsOther = 0m;
                if (Convert.ToInt32(sheetView.Tag) == 120)
                {
                    if (e != null)
                    {
                        // These four sales figures are read on every change to sheet 120, even
                        // when the edited cell feeds none of the formulas below.
                        salesGoods = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[6, 4].Text.Trim());
                        salesService = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[6, 5].Text.Trim());
                        salesService5 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[9, 5].Text.Trim());
                        salesGoodsOther = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[12, 4].Text.Trim());
                        // Any edit in rows 15 to 17 of columns 4 or 5 recomputes 3% of row 14 in
                        // that column, not of the edited row. For example, 10000 in row 14 writes
                        // 300.00 into row 22.
                        if ((e.Row == 15 || e.Row == 16 || e.Row == 17) && (e.Column == 4 || e.Column == 5))
                        {
                            baseAmount = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[14, e.Column].Text.Trim());
                            baseTax = Math.Round(baseAmount * Convert.ToDecimal(0.03), 2, MidpointRounding.AwayFromZero);
                            sheetView.Cells[22, e.Column].Text = baseTax.ToString();
                        }
                        // Row 15 also gets its own tax, written eight rows down into row 23. For
                        // example, 12345.67 × 0.03 = 370.3701, which rounds to 370.37.
                        if (e.Row == 15 && (e.Column == 4 || e.Column == 5))
                        {
                            rowAmount = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[e.Row, e.Column].Text.Trim());
                            rowTax = Math.Round(rowAmount * Convert.ToDecimal(0.03), 2, MidpointRounding.AwayFromZero);
                            sheetView.Cells[e.Row + 8, e.Column].Text = rowTax.ToString();
                        }
                        if (((e.Row == 6 && e.Column == 4) || (e.Row == 12 && e.Column == 4)))
                        {
                            // Goods tax is 3% of both goods rows, rounded once after adding. For
                            // example, 8000 in row 6 and 2000 in row 12 give 240 + 60 = 300.00 in
                            // row 20.
                            taxGoods = Math.Round(salesGoods * Convert.ToDecimal(0.03) + salesGoodsOther * Convert.ToDecimal(0.03), 2, MidpointRounding.AwayFromZero);
                            sheetView.Cells[20, 4].Text = taxGoods.ToString();
                        }
                        if (((e.Row == 6 && e.Column == 5) || (e.Row == 9 && e.Column == 5)))
                        {
                            // Service tax mixes rates: row 6 at 3% and row 9 at 5%. For example,
                            // 10000 and 2000 give 300 + 100 = 400.00 in row 20, column 5.
                            taxService = Math.Round(salesService * Convert.ToDecimal(0.03) + salesService5 * Convert.ToDecimal(0.05), 2, MidpointRounding.AwayFromZero);
                            sheetView.Cells[20, 5].Text = taxService.ToString();
                        }
                        if (e.Row == 20 && e.Column == 4)
                        {
                            taxGoods = Math.Round(salesGoods * Convert.ToDecimal(0.03) + salesGoodsOther * Convert.ToDecimal(0.03), 2, MidpointRounding.AwayFromZero);
                            enteredTaxGoods = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[e.Row, e.Column].Text.Trim());
                            // A hand-entered tax is kept if it is within 100 of the computed
                            // value; otherwise it is replaced. For example, with a computed
                            // 300.00, entering 350.00 stays and entering 450.00 reverts to 300.00.
                            // This comparison uses both goods rows, 6 and 12, at 3%.
                            if (Math.Abs(enteredTaxGoods - taxGoods) > 100m)
                            {
                                sheetView.Cells[20, 4].Text = taxGoods.ToString();
                            }
                        }
                        if (e.Row == 20 && e.Column == 5)
                        {
                            taxService = Math.Round(salesService * Convert.ToDecimal(0.03) + salesService5 * Convert.ToDecimal(0.05), 2, MidpointRounding.AwayFromZero);
                            enteredTaxService = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[e.Row, e.Column].Text.Trim());
                            // Same tolerance rule as the goods cell, but checked against the mixed
                            // 3%/5% service figure. With a computed 400.00, an entry of 480.00 is
                            // kept and 520.00 is replaced by 400.00.
                            if (Math.Abs(enteredTaxService - taxService) > 100m)
                            {
                                sheetView.Cells[20, 5].Text = taxService.ToString();
                            }
                        }
                    }
                    // This block sits outside the e null check, so the year-to-date columns are
                    // refreshed after every change on sheet 120.
                    try
                    {
                        if (Convert.ToInt32(sheetView.Tag) == 120)
                        {
                            //取得最新本期申报数据


                            OD_BB_BSY oD_BB_BSY =
                                BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                                   PublicInfo.Sys_Comp.NSRSBH, 120, GetSqP());

                            
                            // With no stored declaration for this period, the cumulative columns 6
                            // and 7 simply copy the current-period columns 4 and 5.
                            if (oD_BB_BSY == null)
                            {
                                for (int i = 6; i <= 27; i++)
                                {
                                    // Cells whose text contains "--" are left alone in both
                                    // branches.
                                    if (!sheetView.Cells[i, 6].Text.Contains("--"))
                                    {
                                        sheetView.Cells[i, 6].Text = sheetView.Cells[i, 4].Text;
                                    }
                                    if (!sheetView.Cells[i, 7].Text.Contains("--"))
                                    {
                                        sheetView.Cells[i, 7].Text = sheetView.Cells[i, 5].Text;
                                    }
                                }
                            }
                            else if (oD_BB_BSY != null)
                            {
                                // The detail rows of the stored declaration are filtered by its
                                // BXH. The loop below pairs sheet row i with list entry i - 6, so
                                // list entries 0 through 21 must be in sheet row order.
                                List<OD_ZZ_XGM_ZB> list = BLLFactory.BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + oD_BB_BSY.BXH);
                                if (list.Count > 0)
                                {
                                    for (int i = 6; i <= 27; i++)
                                    {
                                        if (!sheetView.Cells[i, 6].Text.Contains("--"))
                                        {
                                            // The cumulative value is the current-period cell plus
                                            // the stored LJYSHW. For example, 1000 in column 4
                                            // plus 5000 stored gives 6000 in column 6. Column 7
                                            // pairs column 5 with LJYSFW in the same way.
                                            sheetView.Cells[i, 6].Text = (OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 4].Text) + list[i - 6].LJYSHW).ToString();
                                        }
                                        if (!sheetView.Cells[i, 7].Text.Contains("--"))
                                        {
                                            sheetView.Cells[i, 7].Text = (OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 5].Text) + list[i - 6].LJYSFW).ToString();
                                        }
                                    }
                                }
                            }
                        }
                      
                    }
                    catch(Exception ex) 
                    {
                        // Any exception from the lookups or from reading list entries lands here
                        // and is logged and shown. Cells already written in the loop keep their
                        // new values.
                        Log.Error(ex);
                        MessageEx.ShowErrorMsg(@"小规模主表本年数据累加错误。" + "\r\n" + ex.Message);

                    }
                }

                if (Convert.ToInt32(sheetView.Tag) == 121)
                {
                    
                    // The rule is checked only when cell [6,2] can take focus. The entered value
                    // stays in the cell; the user only sees a message.
                    if (sheetView.Cells[6, 2].CanFocus)
                    {
                        // Requires [6,2] ≤ [6,0] + [6,1]. For example, 100 and 50 allow at most
                        // 150 in [6,2].
                        if (OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[6, 2].Text) <= 
                            OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[6, 0].Text) 
                                + OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[6, 1].Text))
                        {

                        }
                        else
                        {
                            MessageEx.ShowInfoMsg(@"第三项数据应小于等于第一项与第二项之和");
                            return;
                        }
                    }
                    // Applies only when [10,0] itself was edited, and requires it to be at least
                    // [6,2].
                    if (e.Column == 0 && e.Row == 10)
                    {
                        if (OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[10, 0].Text) >= OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[6, 2].Text))
                        {

                        }
                        else
                        {
                            MessageEx.ShowInfoMsg(@"第五项数据应大于等于第三项数据");
                            return;
                        }
                    }
                }
                
                if (Convert.ToInt32(sheetView.Tag) == 123)
                {
                    // On sheet 123, only edits below row 11 rebuild the subtotal formulas.
                    if (e != null && e.Row > 11)
                    {
                        // This is the row index of the section-two heading. If the heading is
                        // missing it is 8, so the section-one block is left alone.
                        int RowStart = GetJmmxbRg2RowStart();
                        //二行要有一行数据，才做计算逻辑处理。
                        if (RowStart > 8)
                        {
                            //SUM
                            sheetView.Cells[6, 3].Formula = string.Format("SUM(D{0}:D{1})", 8, RowStart);
                            // Each Note repeats the formula text, so the formula shows as a cell
                            // note.
                            sheetView.Cells[6, 3].Note = sheetView.Cells[6, 3].Formula;
                            sheetView.Cells[6, 4].Formula = string.Format("SUM(E{0}:E{1})", 8, RowStart);
                            sheetView.Cells[6, 4].Note = sheetView.Cells[6, 4].Formula;
                            sheetView.Cells[6, 5].Formula = string.Format("SUM(F{0}:F{1})", 8, RowStart);
                            sheetView.Cells[6, 5].Note = sheetView.Cells[6, 5].Formula;
                            sheetView.Cells[6, 6].Formula = string.Format("SUM(G{0}:G{1})", 8, RowStart);
                            sheetView.Cells[6, 6].Note = sheetView.Cells[6, 6].Formula;
                            sheetView.Cells[6, 7].Formula = string.Format("SUM(H{0}:H{1})", 8, RowStart);
                            sheetView.Cells[6, 7].Note = sheetView.Cells[6, 7].Formula;
                        }

                        if (sheetView.RowCount > 15)
                        {
                            // The section-two subtotal sits three rows below the heading and sums
                            // 1-based row RowStart+5 to the last row. For example, with the
                            // heading at 10 and 20 rows, row 13 gets SUM(D15:D20).
                            sheetView.Cells[RowStart + 3, 3].Formula = string.Format("SUM(D{0}:D{1})", RowStart + 5, sheetView.Rows.Count);
                            sheetView.Cells[RowStart + 3, 3].Note = sheetView.Cells[RowStart + 3, 3].Formula;
                            sheetView.Cells[RowStart + 3, 4].Formula = string.Format("SUM(E{0}:E{1})", RowStart + 5, sheetView.Rows.Count);
                            sheetView.Cells[RowStart + 3, 4].Note = sheetView.Cells[RowStart + 3, 4].Formula;
                            sheetView.Cells[RowStart + 3, 5].Formula = string.Format("SUM(F{0}:F{1})", RowStart + 5, sheetView.Rows.Count);
                            sheetView.Cells[RowStart + 3, 5].Note = sheetView.Cells[RowStart + 3, 5].Formula;
                            sheetView.Cells[RowStart + 3, 6].Formula = string.Format("SUM(G{0}:G{1})", RowStart + 5, sheetView.Rows.Count);
                            sheetView.Cells[RowStart + 3, 6].Note = sheetView.Cells[RowStart + 3, 6].Formula;
                            sheetView.Cells[RowStart + 3, 7].Formula = string.Format("SUM(H{0}:H{1})", RowStart + 5, sheetView.Rows.Count);
                            sheetView.Cells[RowStart + 3, 7].Note = sheetView.Cells[RowStart + 3, 7].Formula;
                        }
                    }
                }


              
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
        }

        private void tsbExtrSvr_Click(object sender, System.EventArgs e)
        {
            tqsqsj();
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < this.dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport oD_SB_SBReport = (dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport);
                // The display column shows BJC followed by BSM in brackets. Each bound item must
                // be an OD_SB_SBReport, or the as-cast yields null and the next read throws.
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = String.Format("{0}({1})", oD_SB_SBReport.OD_BB_BXX.BJC, oD_SB_SBReport.OD_BB_BXX.BSM);
                if (oD_SB_SBReport.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (oD_SB_SBReport.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Unsaved reports are marked with a red cross; saved reports get a tick in the
                    // default colour.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }


        public void UpdateSBState()
        {
            // Passes the literal "1" and the current month string to the locking routine.
            FpSOperater.DeclareLocked(this.fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
        }

        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // Ends any edit in progress so its value is committed before rows are inserted or
            // removed beneath it.
            this.fpSpread1.StopCellEditing();
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            //向上增行
            if (!(Convert.ToInt32(sheetView.Tag) == 123))
                return;
            // The row-5 buttons act on section one and the buttons below row 5 act on section two.
            // Column 0 adds a row and column 1 removes one.
            if (e.Row == 5 && e.Column == 0)
            {
                AddLineJmmxb1();
            }
            //向上删行
            if (e.Row == 5 && e.Column == 1)
            {
                if (GetJmmxbRg2RowStart() > 8)
                {
                    // This deletes the last section-one row, just above the heading. It is only
                    // done while more than one row remains, which is the case when the heading
                    // index is above 8.
                    sheetView.RemoveRows(GetJmmxbRg2RowStart() - 1, 1);
                }
                // The heading is searched for again after the removal. Index 8 means only the row
                // at index 7 remains, so the totals point at it directly.
                if (GetJmmxbRg2RowStart() == 8)
                {
                    sheetView.Cells[6, 3].Formula = "D8";
                    sheetView.Cells[6, 4].Formula = "E8";
                    sheetView.Cells[6, 6].Formula = "G8";
                    sheetView.Cells[6, 7].Formula = "H8";
                }
            }
            //向下增行
            if (e.Row > 5 && e.Column == 0)
            {
                AddLineJmmxb2();
            }
            //向下删行
            if (e.Row > 5 && e.Column == 1)
            {
                // Rows are deleted from the bottom while GetJmmxbRg2RowNo is positive. At 0, the
                // subtotal row four above the bottom is pointed at the last row alone.
                if (GetJmmxbRg2RowNo() > 0)
                {
                    sheetView.RemoveRows(sheetView.RowCount - 1, 1);
                }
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
        /// <summary>
        /// 增行逻辑：向上增行【123 免征明细表1】
        /// </summary>
        private void AddLineJmmxb1()
        {
            this.fpSpread1.StopCellEditing();
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            if (!(Convert.ToInt32(sheetView.Tag) == 123))
                return;
            // After the insert the heading moves down one row, and each later GetJmmxbRg2RowStart
            // call rescans to find it. CopyRange then copies the shifted original row into the new
            // row above it, and the shifted original is cleared. This leaves the blank row at the
            // end of section one.
            sheetView.AddRows(GetJmmxbRg2RowStart() - 1, 1);
            sheetView.CopyRange(GetJmmxbRg2RowStart() - 1, 0, GetJmmxbRg2RowStart() - 2, 0, 1, sheetView.ColumnCount, false);
            //增行设置
            sheetView.Cells[GetJmmxbRg2RowStart() - 1, 2].Text = (GetJmmxbRg2RowStart() - 6).ToString();
            sheetView.Rows[GetJmmxbRg2RowStart() - 1].Height = 20;
            sheetView.Cells[GetJmmxbRg2RowStart() - 2, 2].Text = (GetJmmxbRg2RowStart() - 7).ToString();
            sheetView.Rows[GetJmmxbRg2RowStart() - 2].Height = 20;
            //起始单元格
            sheetView.Cells[GetJmmxbRg2RowStart() - 1, 0].Text = "";
            //清数据
            for (int j = 3; j < sheetView.ColumnCount; j++)
            {
                // Columns 0 and 3 onward are cleared, so columns 1 and 2 keep their copied
                // content.
                sheetView.Cells[GetJmmxbRg2RowStart() - 1, j].Text = "";
            }
            //原本是一行的
            if (GetJmmxbRg2RowStart() == 9)
            {
                sheetView.Cells[6, 3].Formula = "SUM(D8:D9)";
                sheetView.Cells[6, 4].Formula = "SUM(E8:E9)";
                sheetView.Cells[6, 6].Formula = "SUM(G8:G9)";
                sheetView.Cells[6, 7].Formula = "SUM(H8:H9)";
            }
        }
        /// <summary>
        /// 增行逻辑：向下增行【123 免征明细表2】
        /// </summary>
        private void AddLineJmmxb2()
        {
            this.fpSpread1.StopCellEditing();
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            if (!(Convert.ToInt32(sheetView.Tag) == 123))
                return;
            // Same pattern as the upper insert, but at the bottom: insert before the last row,
            // copy the moved last row into it, then blank the new last row.
            sheetView.AddRows(sheetView.RowCount - 1, 1); ;
            sheetView.CopyRange(sheetView.RowCount - 1, 0, sheetView.RowCount - 2, 0, 1, sheetView.ColumnCount, false);
            //增行设置
            sheetView.Cells[sheetView.RowCount - 1, 2].Text = (sheetView.RowCount - 3 - GetJmmxbRg2RowStart()).ToString();
            sheetView.Rows[sheetView.RowCount - 1].Height = 20;
            sheetView.Cells[sheetView.RowCount - 2, 2].Text = (sheetView.RowCount - 4 - GetJmmxbRg2RowStart()).ToString();
            sheetView.Rows[sheetView.RowCount - 2].Height = 20;
            //起始单元格
            sheetView.Cells[sheetView.RowCount - 1, 0].Text = "";
            //清数据
            for (int j = 3; j < sheetView.ColumnCount; j++)
            {
                sheetView.Cells[sheetView.RowCount - 1, j].Text = "";
            }
            //原本是一行的
            int row = GetJmmxbRg2RowNo();
            // A count of 1 means section two has just grown from one row to two. The subtotal,
            // five rows above the bottom, then sums the last two rows. For example, 16 rows give
            // SUM(E15:E16).
            if (row == 1)
            {
                sheetView.Cells[sheetView.Rows.Count - 5, 4].Formula = string.Format("SUM(E{0}:E{1})", sheetView.Rows.Count - 1, sheetView.Rows.Count);
                sheetView.Cells[sheetView.Rows.Count - 5, 4].Note = sheetView.Cells[sheetView.Rows.Count - 5, 4].Formula;
                sheetView.Cells[sheetView.Rows.Count - 5, 6].Formula = string.Format("SUM(G{0}:G{1})", sheetView.Rows.Count - 1, sheetView.Rows.Count);
                sheetView.Cells[sheetView.Rows.Count - 5, 6].Note = sheetView.Cells[sheetView.Rows.Count - 5, 6].Formula;
                sheetView.Cells[sheetView.Rows.Count - 5, 7].Formula = string.Format("SUM(H{0}:H{1})", sheetView.Rows.Count - 1, sheetView.Rows.Count);
                sheetView.Cells[sheetView.Rows.Count - 5, 7].Note = sheetView.Cells[sheetView.Rows.Count - 5, 7].Formula;
            }
        }
        /// <summary>
        /// 【123 免征明细表1】
        /// 取得二开始行
        /// </summary>
        /// <returns></returns>
        private int GetJmmxbRg2RowStart()
        {
            // All row helpers rescan the sheet on every call, so positions stay correct after
            // AddRows or RemoveRows. The result is 0 when the active sheet is not 123.
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            if (!(Convert.ToInt32(sheetView.Tag) == 123))
                return 0;
            for (int i = 0; i < sheetView.RowCount; i++)
            {
                // The first row whose column-0 text matches the section-two heading is taken.
                if (sheetView.Cells[i, 0].Text.Trim() == "二、免税项目")
                    return i;
            }
            return 8;
        }
        /// <summary>
        /// 【123 免征明细表2】
        /// 取得第二个行数
        /// </summary>
        /// <returns></returns>
        private int GetJmmxbRg2RowNo()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            if (!(Convert.ToInt32(sheetView.Tag) == 123))
                return 0;
            for (int i = 0; i < sheetView.RowCount; i++)
            {
                if (sheetView.Cells[i, 0].Text.Trim() == "二、免税项目")
                    return (sheetView.RowCount - GetJmmxbRg2RowStart() - 7);
            }
            return 0;
        }
        /// <summary>
        /// 【SHEETVIEW：6 124】
        /// 新增附加免税申报表
        /// 增行设置
        /// </summary>
        private void tsbAddLine_6()
        {
            // The insert goes into the first sheet tagged 124, active or not. The total formula
            // below is updated only if that sheet is also the active one.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (Convert.ToInt32((fpSpread1.Sheets[i]).Tag) == 124)
                {
                    SheetView sheetView = fpSpread1.Sheets[i];
                    // With N rows, the new row goes in at N-2. The old row moves to N-1 and is
                    // copied into the new row, then cleared, so the blank row sits just above the
                    // final total row.
                    sheetView.AddRows(sheetView.RowCount - 2, 1);
                    sheetView.CopyRange(sheetView.RowCount - 2, 0, sheetView.RowCount - 3, 0, 1, sheetView.ColumnCount, false);
                    for (int j = 0; j < sheetView.ColumnCount; j++)
                    {
                        sheetView.Cells[sheetView.RowCount - 2, j].Text = "";
                    }
                    break;
                }
            }
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 124)
            {
                int rowCount = (this.fpSpread1.ActiveSheet.RowCount);
                // Six rows or fewer means one data row at index 4, so the total is just G5.
                // Otherwise it sums G5 to the row above the total. For example, 8 rows give
                // SUM(G5:G7).
                if (rowCount <= 6)
                {
                    for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 6)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula = "G5";
                    }
                }
                else
                {
                    for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 6)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula = "SUM(G5:G" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                    }
                }
            }
        }
        /// <summary>
        /// 【SHEETVIEW：OD_ZZ_Com_Fjsfb】
        /// 新增附加税费申报表
        /// 增行设置【110124 附加税费申报表】
        /// </summary>
        private void tsbAddLine_OD_ZZ_Com_Fjsfb()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheetView.Tag) == 110124)
            {
                // The last six rows are a footer. The new blank row ends up at RowCount-7,
                // directly above it. The last column is not cleared and keeps its copied content.
                sheetView.AddRows(sheetView.RowCount - 7, 1);
                sheetView.CopyRange(sheetView.RowCount - 7, 0, sheetView.RowCount - 8, 0, 1, sheetView.ColumnCount, false);
                for (int j = 0; j < sheetView.ColumnCount - 1; j++)
                {
                    sheetView.Cells[sheetView.RowCount - 7, j].Text = "";
                }
            }
        }
        /// <summary>
        /// 【SHEETVIEW：OD_ZZ_Com_Fjsfb】
        /// 添加下拉框新增合计值
        /// </summary>
        private void Cumulative_OD_ZZ_Com_Fjsfb()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheetView.Tag) == 110124)
            {
                // A zero with scale 2 makes the result print as "0.00" even when every row is
                // empty, because decimal addition keeps the larger scale.
                Decimal sumCol14 = new Decimal(0, 0, 0, false, 2);
                Decimal sumCol18 = new Decimal(0, 0, 0, false, 2);
                Decimal sumCol20 = new Decimal(0, 0, 0, false, 2);
                Decimal sumCol22 = new Decimal(0, 0, 0, false, 2);

                // Data rows run from index 10 to RowCount-7, matching the insert helper. Their
                // sums go into the first footer row, RowCount-6.
                for (int i = 10; i <= sheetView.RowCount - 7; i++)
                {
                    sumCol14 = sumCol14 + OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 14].Text);
                    sumCol18 = sumCol18 + OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 18].Text);
                    sumCol20 = sumCol20 + OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 20].Text);
                    sumCol22 = sumCol22 + OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 22].Text);
                }
                sheetView.Cells[sheetView.RowCount - 6, 14].Text = Convert.ToString(sumCol14);
                sheetView.Cells[sheetView.RowCount - 6, 18].Text = Convert.ToString(sumCol18);
                sheetView.Cells[sheetView.RowCount - 6, 20].Text = Convert.ToString(sumCol20);
                sheetView.Cells[sheetView.RowCount - 6, 22].Text = Convert.ToString(sumCol22);
            }
        }
        /// <summary>
        /// 【SHEETVIEW：OD_ZZ_Com_Fjsfb】
        /// 初始化移除行附加税费申报表
        /// </summary>
        private void RemoveRows_OD_ZZ_Com_Fjsfb()
        {
            this.fpSpread1.StopCellEditing();
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            // The first pass trims the sheet to 17 rows: 10 header rows, one data row at index 10
            // and the 6-row footer. The loop bound is re-read each pass, so later passes end
            // without removing anything.
            for (int i = 10; i <= sheetView.RowCount - 6; i++)
            {
                if (this.fpSpread1.ActiveSheet.RowCount > 17)
                {
                    this.fpSpread1.ActiveSheet.RemoveRows(11, this.fpSpread1.ActiveSheet.RowCount - 17);
                }
            }
            // Only the listed columns of the remaining data row are cleared; the others keep their
            // content.
            this.fpSpread1.ActiveSheet.Cells[10, 0].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 2].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 3].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 4].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 7].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 8].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 11].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 14].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 15].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 18].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 20].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 22].Text = "";
        }
        /// <summary>
        /// 【SHEETVIEW：OD_ZZ_XGMLSB_DQDEZXSBB】
        /// 即征即退之增值税申报表
        /// 增行设置【110125 即征即退之增值税申报表】
        /// </summary>
        private void tsbAddLine_OD_ZZ_XGMLSB_DQDEZXSBB()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheetView.Tag) == 110125)
            {
                // Same pattern as the sheet-124 insert: the blank row lands just above the last
                // row, and the last column keeps its copied content.
                sheetView.AddRows(sheetView.RowCount - 2, 1);
                sheetView.CopyRange(sheetView.RowCount - 2, 0, sheetView.RowCount - 3, 0, 1, sheetView.ColumnCount, false);
                for (int j = 0; j < sheetView.ColumnCount - 1; j++)
                {
                    sheetView.Cells[sheetView.RowCount - 2, j].Text = "";
                }
            }
        }

        /// <summary>
        /// 【获取OD_BB_BSY的BSY表】
        /// </summary>
        /// <param name="strSQ"></param>
        /// <param name="BDH"></param>
        /// <returns></returns>
        public OD_BB_BSY GetBsy(string strSQ, int BDH)
        {
            // The lookup is by company tax number, table code and period. When nothing is found, a
            // new record is inserted and read back, so the caller gets the stored record rather
            // than the local object.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
            if (model == null)
            {
                if (model == null)
                {
                    model = new OD_BB_BSY();
                    model.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                    model.BDH = BDH;
                    model.SSSQ = strSQ;
                    model.LRSJ = DateTime.Now;
                    model.JZSJ = string.Empty;
                    model.QSSJ = string.Empty;
                    model.SFGSJY = 0;
                    BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(model);
                    model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
                }
            }
            return model;
        }
        /// <summary>
        /// 【SHEETVIEW：OD_ZZ_XGMLSB_ZB 中附表二】
        /// 加3万和9万应扣除额是否成立检查
        /// </summary>
        /// <param name="MorS">【按月是20】【按季是30】</param>
        /// <param name="sv"></param>
        private void SpecialCheck(int MorS, SheetView sv)
        {
            Decimal MorSCode = new Decimal(0, 0, 0, false, 2);
            // Code 20 gives a 30000 limit and code 30 gives 90000. Any other code leaves 0.00, so
            // the rule then applies only when the sum is zero or less.
            if (MorS == 20)
                MorSCode = new Decimal(30000);
            else if (MorS == 30)
                MorSCode = new Decimal(90000);
            //若该值不为空，则取该值;否则取0
            decimal row6Sales = Convert.ToDecimal(sv.Cells[6, 5].Text.Trim() == String.Empty ? "0.00" : sv.Cells[6, 5].Text.Trim());
            decimal row9Sales = Convert.ToDecimal(sv.Cells[9, 5].Text.Trim() == String.Empty ? "0.00" : sv.Cells[9, 5].Text.Trim());
            // Up to the limit, the combined sales move into row 15 and rows 6 through 11 of column
            // 5 are zeroed. For example, with code 20, 20000 + 5000 = 25000 is written to row 15.
            if (row6Sales + row9Sales <= MorSCode)
            {
                sv.Cells[15, 5].Text = (row6Sales + row9Sales).ToString();
                for (int i = 0; i < 6; i++)
                {
                    sv.Cells[i + 6, 5].Text = "0.00";
                }
            }
        }

        /// <summary>
        /// 触发sheetview的change事件
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public void changeEventTrigger(int row, int col)
        {
            // The event args carry no sheet view, only the row and column. The handler still needs
            // the formula button checked and still reads the active sheet.
            ChangeEventArgs e = new ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, e);
        }
    }
}
