/*
 * Toolbar handlers for a two-sheet tax report spreadsheet, where the integer in the active sheet's
 * Tag (1501 or 1502) picks the layout each handler works on. On each sheet, detail rows sit
 * between fixed header rows and a fixed block of total and footer rows. Adding or deleting a
 * detail row changes the row count, and AddLineFormula then rebuilds the total-row SUM ranges and
 * the per-row formulas from that count. Delete, clear and select first go through
 * TS_SB_Declare.FxIfCanEditMsg with the reporting month, and return if it refuses. Select and
 * export rely on pubXMLFileLst, the shared list of loaded report files, staying in step with
 * fpSpread1.Sheets.
 */
#region 引用功能
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.Common.Model;

using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Http4J;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
#endregion

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 委托代征税款报告表
    /// </summary>
    public partial class frmTS_WTDZSK : Form
    {
        /// <summary>
        /// 添加行
        /// </summary>
        #region 添加行
        private void tsbAddLine_TS_WTDZSK_MXBGB()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            // Only the 1502 layout can grow. Its last two rows are the total row and a footer, so
            // the last detail row is always at RowCount-3.
            if ((int)sv.Tag == 1502)
            {
                int RowCount = sv.RowCount;
                // The new row goes in just above the last detail row. Example: with 7 rows, the
                // only detail row is index 4; the new row is inserted at 4, pushing the old detail
                // row to 5 and the total row to 6.
                sv.AddRows(sv.RowCount - 3, 1);
                // RowCount is now one larger, so this copies the old detail row (now RowCount-3)
                // up into the blank row at RowCount-4, bringing its cell setup along because
                // dataOnly is false.
                sv.CopyRange(sv.RowCount - 3, 0, sv.RowCount - 4, 0, 1, sv.ColumnCount, false);
                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    // The text of the moved-down row is then cleared. The net effect is that the
                    // existing rows keep their order and an empty, fully formatted detail row ends
                    // up last, just above the total row.
                    sv.Cells[sv.RowCount - 3, i].Text = "";
                }
                //初始化执行日期
                ((DateTimeCellType)sv.Cells[sv.RowCount - 3, 11].CellType).DateDefault = DateTime.Now;
                ((DateTimeCellType)sv.Cells[sv.RowCount - 3, 12].CellType).DateDefault = DateTime.Now;
            }
        }
        /// <summary>
        /// 添加行公式
        /// </summary>
        /// <param name="bIsFormula">是否增加公式</param>
        private void AddLineFormula(bool bIsFormula = true)
        {
            // Rebuilds formulas from the current row count, so it must run after any row insertion
            // or removal on either layout.
            SheetView sv = fpSpread1.ActiveSheet;
            int RowCount;

            if ((int)sv.Tag == 1501)
            {
                // On 1501 the total row is at RowCount-7 and detail rows start at index 5 (A1 row
                // 6). Example: with 14 rows, the total is at index 7 (A1 row 8) and gets
                // SUM(I6:I7), covering detail indices 5 and 6.
                RowCount = sv.RowCount;
                if (RowCount == 3)
                {
                    //WTFJ
                    sv.Cells[6, 8].Formula = "I6";
                    //YJZK
                    sv.Cells[6, 9].Formula = "J6";
                    //DJHCHS
                    sv.Cells[6, 10].Formula = "K6";
                    //MHQKCJE
                    sv.Cells[6, 11].Formula = "L6";
                    //YJSYSBFY
                    sv.Cells[6, 12].Formula = "M6";
                    //MRYFSE
                    sv.Cells[6, 13].Formula = "N6";
                }
                else
                {
                    //WTFJ
                    sv.Cells[RowCount - 7, 8].Formula = "SUM(I6:I" + (RowCount - 7) + ")";
                    //YJZK
                    sv.Cells[RowCount - 7, 9].Formula = "SUM(J6:J" + (RowCount - 7) + ")";
                    //DJHCHS
                    sv.Cells[RowCount - 7, 10].Formula = "SUM(K6:K" + (RowCount - 7) + ")";
                    //MHQKCJE
                    sv.Cells[RowCount - 7, 11].Formula = "SUM(L6:L" + (RowCount - 7) + ")";
                    //YJSYSBFY
                    sv.Cells[RowCount - 7, 12].Formula = "SUM(M6:M" + (RowCount - 7) + ")";
                    //MRYFSE
                    sv.Cells[RowCount - 7, 13].Formula = "SUM(N6:N" + (RowCount - 7) + ")";
                }
            }
            if ((int)sv.Tag == 1502)
            {
                RowCount = sv.RowCount;
                // Seven rows means a single detail row at index 4 (A1 row 5), so the total row at
                // index 5 just references it instead of summing a range.
                if (RowCount == 7)
                {
                    sv.Cells[5, 16].Formula = "Q5";
                    sv.Cells[5, 19].Formula = "T5";
                    sv.Cells[5, 20].Formula = "U5";
                    sv.Cells[5, 21].Formula = "V5";
                    sv.Cells[5, 22].Formula = "W5";
                    //判定值
                    sv.Cells[4, 16].Formula = "ROUND(N5*O5,2)";
                    // Column V (index 21) of each detail row is Q minus T minus U, and column Q
                    // (index 16) is N times O rounded to two places.
                    sv.Cells[4, 21].Formula = "Q5-T5-U5";
                }
                else
                {
                    // The loop runs through RowCount-2, which is the total row itself. The SUM
                    // formulas set below then overwrite that row's columns 16 and 21. When
                    // bIsFormula is false, only the Q rounding formula is skipped.
                    for (int index = 4; index <= sv.RowCount - 2; index++)
                    {
                        //判定值
                        if (bIsFormula)
                            sv.Cells[index, 16].Formula = "ROUND(N" + (index + 1) + "*O" + (index + 1) + ",2)";
                        sv.Cells[index, 21].Formula = "Q" + (index + 1) + "-T" + (index + 1) + "-U" + (index + 1);
                    }
                    // Example: with 9 rows, the detail rows are indices 4 to 6 and the total row
                    // is index 7, so its formulas are SUM(Q5:Q7) and so on.
                    sv.Cells[RowCount - 2, 16].Formula = "SUM(Q5:Q" + (RowCount - 2) + ")";
                    sv.Cells[RowCount - 2, 19].Formula = "SUM(T5:T" + (RowCount - 2) + ")";
                    sv.Cells[RowCount - 2, 20].Formula = "SUM(U5:U" + (RowCount - 2) + ")";
                    sv.Cells[RowCount - 2, 21].Formula = "SUM(V5:V" + (RowCount - 2) + ")";
                    sv.Cells[RowCount - 2, 22].Formula = "SUM(W5:W" + (RowCount - 2) + ")";
                }
            }
        }
        #endregion
        /// <summary>
        /// 清除公式
        /// </summary>
        #region 公式清除
        private void ClearFormula()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // Only on 1501, and only for cells whose Tag reads "1", are formulas removed. Those
            // cells are also unlocked so the user can type values where totals were computed.
            if ((int)sv.Tag == 1501)
            {
                int RowCount = sv.RowCount;
                int ColumnCount = sv.ColumnCount;
                for (int rowIndex = 0; rowIndex < RowCount; rowIndex++)
                {
                    for (int columnIndex = 0; columnIndex < ColumnCount; columnIndex++)
                    {
                        if (sv.Cells[rowIndex, columnIndex].Formula != "" && sv.Cells[rowIndex, columnIndex].Tag.ToString() == "1")
                        {
                            sv.Cells[rowIndex, columnIndex].Formula = "";
                            sv.Cells[rowIndex, columnIndex].Locked = false;
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        ///控制删除功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        #region 删除功能
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            if (!TS_SB_Declare.FxIfCanEditMsg(this.fpSpread1, TS_SB_Date.TS_SB_WTDZSKMonth()))
            {
                return;
            }
            SheetView sv = fpSpread1.ActiveSheet;
            // Ends any in-progress edit first, so that a pending value is committed before rows
            // are removed.
            fpSpread1.StopCellEditing();

            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            switch ((int)sv.Tag)
            {
                case 1501:
                    sv = fpSpread1.ActiveSheet;

                    // 1501 keeps at least 13 rows, which is one detail row. The removed row,
                    // RowCount-8, is always the last detail row, above the seven total and footer
                    // rows.
                    if (sv.RowCount > 13)
                        sv.RemoveRows(sv.RowCount - 8, 1);
                    else
                        MessageEx.ShowInfoMsg("最后一行不能删除！");
                    break;
                case 1502:
                    sv = fpSpread1.ActiveSheet;

                    // 1502 keeps at least 7 rows, which is one detail row. RowCount-3 is its last
                    // detail row.
                    if (sv.RowCount > 7)
                        sv.RemoveRows(sv.RowCount - 3, 1);
                    else
                        MessageEx.ShowInfoMsg("最后一行不能删除！");
                    break;
            }
            // Removing a row shifts the total row, so its SUM bounds and per-row formulas are
            // rebuilt from the new count.
            AddLineFormula(true);
        }
        #endregion

        /// <summary>
        /// 清空表格内容
        /// </summary>
        #region 清空表内容
        private void tsbClear_Click(object sender, EventArgs e)
        {
            if (!TS_SB_Declare.FxIfCanEditMsg(this.fpSpread1, TS_SB_Date.TS_SB_WTDZSKMonth()))
            {
                return;
            }
            SheetView sv = fpSpread1.ActiveSheet;
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // After FpSOperater.ClearData empties the sheet, the loops below also blank
                // columns that it may not cover.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                switch ((int)sv.Tag)
                {
                    case 1501:
                        // On 1501, columns 0 to 2 of every detail row (index 5 through RowCount-8)
                        // are blanked.
                        for (int i = 5; i < fpSpread1.ActiveSheet.RowCount - 7; i++)
                        {
                            fpSpread1.ActiveSheet.Cells[i, 0].Text = "";
                            fpSpread1.ActiveSheet.Cells[i, 1].Text = "";
                            fpSpread1.ActiveSheet.Cells[i, 2].Text = "";
                        }

                        break;
                    case 1502:
                        // On 1502, column 4 is blanked from index 4 through RowCount-2, which
                        // includes the total row.
                        for (int i = 4; i < fpSpread1.ActiveSheet.RowCount - 1; i++)
                        {
                            fpSpread1.ActiveSheet.Cells[i, 4].Text = "";

                        }
                        break;
                }
            }
        }
        #endregion
        /// <summary>
        /// Blanks every cell whose Tag reads "1". A null Tag is skipped, so untagged cells keep
        /// their text.
        /// </summary>
        private void ClearData()
        {
            for (int row = 0; row < fpSpread1.ActiveSheet.RowCount; row++)
            {
                for (int column = 0; column < fpSpread1.ActiveSheet.ColumnCount; column++)
                {
                    if (fpSpread1.ActiveSheet.Cells[row, column].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[row, column].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[row, column].Text = "";
                        }
                    }
                }
            }
            // Moves the active cell one row down and one column right, and the next line moves it
            // back, so the active cell ends where it started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }
        #region 选择事件
        /// <summary>
        ///  选择事件，重新加载所选报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            if (!TS_SB_Declare.FxIfCanEditMsg(this.fpSpread1, TS_SB_Date.TS_SB_WTDZSKMonth()))
            {
                return;
            }
            List<TS_XMLFileInfoEx> lst = new List<TS_XMLFileInfoEx>();
            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(TS_SB_Date.TS_SB_WTDZSKMonth());
            //加载 pubXMLFileLst
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            // LoadTS_XMLFileInfo fills the fresh pubXMLFileLst, which the dialog then edits in
            // place, including the IsVisible flags.
            LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.WTDZSK;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> lstXML = frm.pubXMLFileInfoLst;
                for (int row = 0; row < lstXML.Count; row++)
                {
                    if (!lstXML[row].IsVisible)
                    {
                        continue;
                    }
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].TS_BB_BXX.BJC == lstXML[row].TS_BB_BXX.BJC && !pubXMLFileLst[row].IsVisible)
                        {
                            lst.Add(lstXML[row]);
                            break;
                        }
                    }
                }
                // On OK, the dialog's list becomes the form's list, and the sheets are reloaded
                // from it.
                pubXMLFileLst = lstXML;
                //目录采集参数  重载
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
                // The flag is set before the sheet-changed handler is called directly, so that
                // handler runs as if a sheet tab had been clicked.
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }
        #endregion
        /// <summary>
        /// 打印
        /// </summary>
        #region 打印
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        #endregion
        /// <summary>
        /// //公式展示
        /// </summary>
        #region 公式展示
        private void tsbFormula_Click(object sender, EventArgs e)
        {

            fpSpread1.StopCellEditing();
            // Flips the formula-display state, then reruns the form's edit-change handler so the
            // sheet reflects the new Checked value.
            this.tsbFormula.Checked = !this.tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }
        #endregion
        /// <summary>
        /// //填报说明
        /// </summary>
        #region 填报说明
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            // The help panel is shown exactly when the button is checked.
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        #endregion
        /// <summary>
        /// 报表导出
        /// </summary>
        #region 报表导出
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress progress = new frmProgress();
            progress.ProValue = 0;
            progress.Text = "正在保存报表...";
            try
            {
                progress.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Percent done before sheet i. Example: with 4 sheets it shows 0, 25, 50 and
                    // 75, and the dialog closes without reaching 100.
                    progress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // Indexes pubXMLFileLst by sheet index, so the list must have at least as many
                    // entries as there are sheets, in the same order.
                    progress.Text = string.Format(@"正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Each sheet in turn is made active by calling the tab-click and
                        // sheet-changed handlers directly. A failure on one sheet is logged and
                        // the loop moves on to the next.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Pelbevio.eTax.Common.Utility.Log.Error(ex);
                    }
                }
                progress.Close();
            }
            catch (Exception ex)
            {
                // An error outside the per-sheet step aborts the whole export: the progress dialog
                // closes, the error is shown, and ExportToExcel is not reached.
                progress.Close();
                Pelbevio.eTax.Common.Utility.Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
        #endregion
    }
}
