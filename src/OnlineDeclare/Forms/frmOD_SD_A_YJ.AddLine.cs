/*
 * Adds and removes detail rows on the editable grid sheets of the prepaid income-tax declaration
 * form, keeps their total formulas in step with the row count, and saves or loads per-line amounts
 * for form 510. Each sheet's layout is chosen by the integer in its Tag (510, 511, 512, 513, 515,
 * 520), and every row rule below is worked out from RowCount relative to fixed header and footer
 * rows. The toolbar handlers commit any open cell edit, call the add-line helper for the active
 * sheet's tag, and rebuild totals through AddFormula after a deletion. SaveLJ and SaveSQSJ find or
 * create an OD_BB_BSY header for taxpayer, form 510 and period, then replace its 33 line rows in
 * one DeleteAddTran call. LoadsdsSJXml writes amounts from an XML file back into the same cells
 * those saves read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Pelbevio.eTax.OnlineDeclare.ClassLib;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Xml;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Public;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJ : Form, Common.Interface.IFormState, IOD_SB_DeclareState, Common.Interface.IFinalGetData
    {
        #region   菜单
        /// <summary>
        /// Opens the result dialog modally; nothing is passed in or read back.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmOD_SB_Result frm = new frmOD_SB_Result();
            frm.ShowDialog();
        }
        //添加一行
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited, so the row operations below see the typed value
            // and not the editor's.
            this.fpSpread1.StopCellEditing();
            if (this.fpSpread1.ActiveSheet == null)
            {
                return;
            }

            // The sheet type comes from the sheet's Tag cast to int. The five checks are separate
            // ifs, but each tag matches only one of them; 511 and 513 share one layout and one
            // handler.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 512)
            {
                this.AddLine02();
            }

            if ((int)this.fpSpread1.ActiveSheet.Tag == 511)
            {
                this.AddLineFPB();
            }

            if ((int)this.fpSpread1.ActiveSheet.Tag == 513)
            {
                this.AddLineFPB();
            }

            if ((int)this.fpSpread1.ActiveSheet.Tag == 515)
            {
                this.AddLineDYNSBAB();
            }

            if ((int)this.fpSpread1.ActiveSheet.Tag == 520)
            {
                AddLineHZNSFZJGFPB();
            }
        }
        //删除一行
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            if (this.fpSpread1.ActiveSheet == null)
            {
                return;
            }

            SheetView spreadsht;

            if ((int)this.fpSpread1.ActiveSheet.Tag == 512)
            {
                this.fpSpread1.StopCellEditing();
                spreadsht = this.fpSpread1.ActiveSheet;
                // Sheet 512 keeps at least 13 rows; rows 0 to 6 are the header and the last five
                // rows (totals and footer) can never be removed; only a detail row between them is deleted.
                if (spreadsht.RowCount > 13 && spreadsht.ActiveCell.Row.Index < spreadsht.RowCount - 5 && spreadsht.ActiveCell.Row.Index > 6)
                {
                    spreadsht.RemoveRows(spreadsht.ActiveCell.Row.Index, 1);
                }
                this.fpSpread1.StopCellEditing();
            }

            // Sheets 511 and 513 have detail rows from index 7 to RowCount-5, with four fixed rows
            // below. Needing more than 12 rows keeps at least one detail row; with 13 rows only
            // active rows 7 and 8 can be deleted.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 513 || (int)this.fpSpread1.ActiveSheet.Tag == 511)
            {
                this.fpSpread1.StopCellEditing();
                spreadsht = this.fpSpread1.ActiveSheet;
                if (spreadsht.RowCount > 12 && spreadsht.ActiveCell.Row.Index < spreadsht.RowCount - 4 && spreadsht.ActiveCell.Row.Index > 6)
                {
                    spreadsht.RemoveRows(spreadsht.ActiveCell.Row.Index, 1);
                }
                this.fpSpread1.StopCellEditing();
            }

            if ((int)this.fpSpread1.ActiveSheet.Tag == 515)
            {
                this.fpSpread1.StopCellEditing();
                spreadsht = this.fpSpread1.ActiveSheet;
                // Sheet 515 has detail rows from index 5 to RowCount-2 and its total in the last
                // row. Needing more than 7 rows keeps at least one detail row.
                if (spreadsht.RowCount > 7 && spreadsht.ActiveCell.Row.Index < spreadsht.RowCount - 1 && spreadsht.ActiveCell.Row.Index > 5)
                {
                    spreadsht.RemoveRows(spreadsht.ActiveCell.Row.Index, 1);
                }
                // Renumbers column 0 of every detail row from 1, starting at index 5; with 9 rows,
                // rows 5, 6 and 7 get 1, 2 and 3. This runs even when no row was removed.
                for (int i = 1; i <= spreadsht.RowCount - 6; i++)
                {
                    spreadsht.Cells[i + 4, 0].Text = i.ToString();
                }
                this.fpSpread1.StopCellEditing();

            }

            if ((int)this.fpSpread1.ActiveSheet.Tag == 520)
            {
                this.fpSpread1.StopCellEditing();
                spreadsht = this.fpSpread1.ActiveSheet;
                // Finds the branch-section caption row, so the check below keeps more than seven
                // rows from that caption to the end of the sheet.
                int iParentIndex = GetHZNSFZJGFPBIndex();

                // Removes the row at RowCount-6 whatever the active cell is; with 15 rows and the
                // caption at 6, 15-6=9>7, so row 9 is removed.
                if (spreadsht.RowCount > 13 && spreadsht.RowCount - iParentIndex > 7)
                {
                    spreadsht.RemoveRows(spreadsht.RowCount - 6, 1);
                }

                // AddlineandDeleteLineJisuan is called here only on the 520 path, after the
                // removal check.
                AddlineandDeleteLineJisuan();

            }


            // Totals are rebuilt for the active sheet after any deletion, because the SUM ranges
            // for 511, 513 and 515 end at a row worked out from RowCount.
            this.fpSpread1.StopCellEditing();
            this.AddFormula(this.fpSpread1.ActiveSheet);
        }
        //打印
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Printing covers only the active sheet of the grid.
            FpSOperater.PrintFPActiveSheet(this.fpSpread1);
        }
        //选择与关联
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<OD_XMLFileInfoEx> ods = new List<OD_XMLFileInfoEx>();
            frmOD_BB_SelEx frm = new frmOD_BB_SelEx(pubSQ);
            // Keeps the current list so it can be restored if the dialog is cancelled;
            // LoadOD_XMLFileInfo then fills the fresh pubXMLFileLst that the dialog is given.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            this.LoadOD_XMLFileInfo();
            frm.pubXMLFileInfoLst = this.pubXMLFileLst;
            frm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.UISZDM_YBSQSJDZ_ZZSYBJSDJ;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> xmlFileInfoLst = frm.pubXMLFileInfoLst;
                for (int i = 0; i < xmlFileInfoLst.Count; i++)
                {
                    if (!xmlFileInfoLst[i].IsVisible)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == xmlFileInfoLst[i].OD_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            ods.Add(xmlFileInfoLst[i]);
                            break;
                        }
                    }
                }
                // Takes the dialog's list and reloads the grid from it. It then calls the
                // ActiveSheetChanged handler directly, with null arguments and bIsClickSheet set,
                // so the handler runs as it would after a sheet click.
                pubXMLFileLst = xmlFileInfoLst;
                //加载表单
                FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, pubXMLFileLst, false);
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                // On cancel the earlier list is put back, undoing the reload done before the
                // dialog opened.
                pubXMLFileLst = oldPubFileLst;
            }
        }
        #endregion

        #region  表格操作






        /// <summary>
        /// Blanks, on the active sheet, every cell whose Tag string is "1"; cells with any other or
        /// no Tag, formulas included, are left as they are.
        /// </summary>
        private void ClearData()
        {
            for (int r = 0; r < this.fpSpread1.ActiveSheet.RowCount; r++)
            {
                for (int c = 0; c < this.fpSpread1.ActiveSheet.ColumnCount; c++)
                {
                    if (this.fpSpread1.ActiveSheet.Cells[r, c].Tag != null)
                    {
                        if (this.fpSpread1.ActiveSheet.Cells[r, c].Tag.ToString() == "1")
                        {
                            this.fpSpread1.ActiveSheet.Cells[r, c].Text = "";
                        }
                    }
                }
            }
            // Moves the active cell one row and one column forward and then back, so it ends on
            // the cell it started from; this needs a cell at row+1, column+1 to exist.
            this.fpSpread1.ActiveSheet.SetActiveCell(this.fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, this.fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            this.fpSpread1.ActiveSheet.SetActiveCell(this.fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, this.fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }
        #endregion

        #region 表单事件
        /// <summary>
        /// 添加行
        /// </summary>
        private void AddLine02()
        {
            // Acts only on the first sheet tagged 512, then returns.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 512)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    // Trace with 13 rows: the insert is at 7 and the count becomes 14; row 8 (the
                    // pushed-down row) is copied into row 7 with its formatting, and row 8 is then
                    // cleared. The blank row ends up directly above the last five rows.
                    sv.AddRows(sv.RowCount - 6, 1);
                    sv.CopyRange(sv.RowCount - 6, 0, sv.RowCount - 7, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 6, j].Text = "";
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// 添加行
        /// </summary>
        private void AddLine03()
        {
            // Same insert-copy-clear pattern for the first sheet tagged 511, except the copy
            // starts at column 1 and not column 0.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 511)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 6, 1);
                    sv.CopyRange(sv.RowCount - 6, 1, sv.RowCount - 7, 1, 1, sv.ColumnCount, false);
                    for (int k = 0; k < sv.ColumnCount; k++)
                    {
                        sv.Cells[sv.RowCount - 6, k].Text = "";
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// 添加公式
        /// </summary>
        /// <param name="sv"></param>
        private void AddFormula(SheetView sv)
        {
            // Sheet 511 keeps its totals row at index RowCount-4, in columns E, G, I, K and L. The
            // A1 row number RowCount-4 is index RowCount-5, the last detail row.
            if ((int)sv.Tag == 511)
            {
                // With 12 rows or fewer the only detail row is index 7 (A1 row 8), so each total
                // points straight at it; with 13 rows the total at index 9 becomes SUM(E8:E9).
                if (sv.RowCount <= 12)
                {
                    for (int k = 0; k < sv.ColumnCount; k++)
                    {
                        if (k == 4)
                            sv.Cells[sv.RowCount - 4, k].Formula = "E8";
                        if (k == 6)
                            sv.Cells[sv.RowCount - 4, k].Formula = "G8";
                        if (k == 8)
                            sv.Cells[sv.RowCount - 4, k].Formula = "I8";
                        if (k == 10)
                            sv.Cells[sv.RowCount - 4, k].Formula = "K8";
                        if (k == 11)
                            sv.Cells[sv.RowCount - 4, k].Formula = "L8";
                    }
                }
                else
                {
                    for (int k = 0; k < sv.ColumnCount; k++)
                    {
                        if (k == 4)
                            sv.Cells[sv.RowCount - 4, k].Formula = "SUM(E8:E" + (sv.RowCount - 4) + ")";
                        if (k == 6)
                            sv.Cells[sv.RowCount - 4, k].Formula = "SUM(G8:G" + (sv.RowCount - 4) + ")";
                        if (k == 8)
                            sv.Cells[sv.RowCount - 4, k].Formula = "SUM(I8:I" + (sv.RowCount - 4) + ")";
                        if (k == 10)
                            sv.Cells[sv.RowCount - 4, k].Formula = "SUM(K8:K" + (sv.RowCount - 4) + ")";
                        if (k == 11)
                            sv.Cells[sv.RowCount - 4, k].Formula = "SUM(L8:L" + (sv.RowCount - 4) + ")";
                    }
                }
            }


            // Sheet 513 uses exactly the layout and formulas of 511.
            if ((int)sv.Tag == 513)
            {
                if (sv.RowCount <= 12)
                {
                    for (int k = 0; k < sv.ColumnCount; k++)
                    {
                        if (k == 4)
                            sv.Cells[sv.RowCount - 4, k].Formula = "E8";
                        if (k == 6)
                            sv.Cells[sv.RowCount - 4, k].Formula = "G8";
                        if (k == 8)
                            sv.Cells[sv.RowCount - 4, k].Formula = "I8";
                        if (k == 10)
                            sv.Cells[sv.RowCount - 4, k].Formula = "K8";
                        if (k == 11)
                            sv.Cells[sv.RowCount - 4, k].Formula = "L8";
                    }
                }
                else
                {
                    for (int k = 0; k < sv.ColumnCount; k++)
                    {
                        if (k == 4)
                            sv.Cells[sv.RowCount - 4, k].Formula = "SUM(E8:E" + (sv.RowCount - 4) + ")";
                        if (k == 6)
                            sv.Cells[sv.RowCount - 4, k].Formula = "SUM(G8:G" + (sv.RowCount - 4) + ")";
                        if (k == 8)
                            sv.Cells[sv.RowCount - 4, k].Formula = "SUM(I8:I" + (sv.RowCount - 4) + ")";
                        if (k == 10)
                            sv.Cells[sv.RowCount - 4, k].Formula = "SUM(K8:K" + (sv.RowCount - 4) + ")";
                        if (k == 11)
                            sv.Cells[sv.RowCount - 4, k].Formula = "SUM(L8:L" + (sv.RowCount - 4) + ")";
                    }
                }
            }
            if ((int)sv.Tag == 515)
            {
                // Sheet 515 has its first detail row at index 5 (row 6) and the total in the last
                // row; with 7 rows or fewer the total points at row 6 only.
                if (sv.RowCount <= 7)
                {
                    for (int k = 0; k < sv.ColumnCount; k++)
                    {
                        if (k == 4)
                            sv.Cells[sv.RowCount - 1, k].Formula = "E6";
                        if (k == 5)
                            sv.Cells[sv.RowCount - 1, k].Formula = "F6";
                        if (k == 7)
                            sv.Cells[sv.RowCount - 1, k].Formula = "H6";
                    }
                }
                else
                {
                    // With 9 rows the total at index 8 gets SUM(E6:E8), which covers detail
                    // indices 5 to 7 in columns E, F and H.
                    for (int k = 0; k < sv.ColumnCount; k++)
                    {
                        if (k == 4)
                            sv.Cells[sv.RowCount - 1, k].Formula = "SUM(E6:E" + (sv.RowCount - 1) + ")";
                        if (k == 5)
                            sv.Cells[sv.RowCount - 1, k].Formula = "SUM(F6:F" + (sv.RowCount - 1) + ")";
                        if (k == 7)
                            sv.Cells[sv.RowCount - 1, k].Formula = "SUM(H6:H" + (sv.RowCount - 1) + ")";
                    }
                }
            }
            // When the tsbFormula button is checked, the active sheet's formulas are cached for
            // each list entry whose BDH equals the active sheet's tag. This uses ActiveSheet, not
            // the sv argument.
            foreach (OD_XMLFileInfoEx item in this.pubXMLFileLst)
            {
                if (item.OD_BB_BXX.BDH == (int)this.fpSpread1.ActiveSheet.Tag)
                {
                    if (this.tsbFormula.Checked)
                        FpSOperater.CacheFPSFormula(this.fpSpread1.ActiveSheet, item);
                }
            }
        }

        //分摊表插入行
        private void AddLineFPB()
        {
            // Adds a row to every sheet tagged 511 or 513, not only to the active one.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 513 || (int)this.fpSpread1.Sheets[i].Tag == 511)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    // Trace with 12 rows: the insert is at 8 and the count becomes 13. Columns 1
                    // onward of the first detail row (index 7) are copied into new row 8 to give
                    // it the same format, then cleared; column 0 is neither copied nor cleared.
                    sv.AddRows(sv.RowCount - 4, 1);
                    sv.CopyRange(7, 1, sv.RowCount - 5, 1, 1, sv.ColumnCount - 1, false);
                    for (int j = 1; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 5, j].Text = "";
                    }
                    // Totals are refreshed for the active sheet, whichever matching sheet just got
                    // the row.
                    this.AddFormula(this.fpSpread1.ActiveSheet);
                }
            }
        }

        //添加行
        private void AddLineDYNSBAB()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 515)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    // Inserts above the total row; with 7 rows the new row is index 6 and the
                    // count becomes 8. The first detail row, index 5, is copied in so the new row
                    // takes its format.
                    sv.AddRows(sv.RowCount - 1, 1);
                    sv.CopyRange(5, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                    for (int j = 1; j < sv.ColumnCount; j++)
                    {
                        // Sequence number is RowCount-6, matching the renumbering done on delete;
                        // the new row 6 in an 8-row sheet gets 2.
                        sv.Cells[sv.RowCount - 2, 0].Text = (sv.RowCount - 6).ToString();
                        sv.Cells[sv.RowCount - 2, j].Text = "";
                    }

                    this.AddFormula(this.fpSpread1.ActiveSheet);
                }
            }
        }
        //添加行
        private void AddLineHZNSFZJGFPB()
        {
            SheetView sv = this.fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 520)
            {
                int index = this.GetHZNSFZJGFPBIndex();
                // Trace with 14 rows: the insert is at 9 and the count becomes 15; row 10 is
                // copied into row 9, then row 10 is cleared except columns 6 and 7, which keep
                // their content.
                sv.AddRows(sv.RowCount - 5, 1);
                sv.CopyRange(sv.RowCount - 5, 0, sv.RowCount - 6, 0, 1, sv.ColumnCount, false);
                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    if (i == 6 || i == 7)
                    {
                        continue;
                    }
                    sv.Cells[sv.RowCount - 5, i].Text = "";
                }
            }
        }

        /// <summary>
        /// 获取企业所得税汇总纳税分支机构分配表中分支机构行
        /// </summary>
        /// <returns></returns>
        private int GetHZNSFZJGFPBIndex()
        {
            // Returns 0 when the active sheet is not 520. Otherwise it returns the first row whose
            // trimmed column 0 text equals the caption exactly, or 6 when no row matches.
            SheetView sv = this.fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 520)
            {
                return 0;
            }
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "企业所得税汇总纳税分支机构分配表--分支机构情况")
                {
                    return i;
                }
            }
            return 6;
        }
        #endregion

        #region  历史数据
        private void LoadSQSJ()
        {
            // Only forwards to LoadzzsYBSQSJDb.
            LoadzzsYBSQSJDb();
        }
        #endregion

        #region  基础数据
        //保存累计表
        public void SaveLJ()
        {
            // The period is pubSQP, and the body runs only when the active sheet is 510.
            SheetView sv = this.fpSpread1.ActiveSheet;
            int formTypeId = (int)sv.Tag;
            string SSSQ = pubSQP;
            if ((int)this.fpSpread1.ActiveSheet.Tag == 510)
            {
                // The header record is keyed by taxpayer number, form 510 and period.
                OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 510, SSSQ);
                if (bsy == null)
                {
                    bsy = new OD_BB_BSY()
                    {
                        NSRSBH = Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 510,
                        SSSQ = SSSQ,
                        LRSJ = DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, formTypeId)
                    };
                    BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(bsy);
                    // Reads the record back after Add, so bsy is the stored record and carries the
                    // BXH used as the key for the line rows below.
                    bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 510, SSSQ);
                }
                if (bsy != null)
                {
                    // SFGSJY is refreshed and saved on both paths, so a header found in the store
                    // also picks up the current formula setting.
                    bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, formTypeId);
                    BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(bsy);
                    List<OD_SD_YJ_ZB_CZZS> basedatalistr = new List<OD_SD_YJ_ZB_CZZS>();
                    for (int i = 1; i <= 33; i++)
                    {
                        OD_SD_YJ_ZB_CZZS basedatarow = new OD_SD_YJ_ZB_CZZS();
                        basedatarow.BXH = bsy.BXH;
                        basedatarow.LC = i;
                        basedatarow.BQJE = 0.00m;
                        basedatarow.LJJE = sv.Cells[i + 5, 1].ColumnSpan > 2 ? 0 : OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text);
                        basedatalistr.Add(basedatarow);
                    }
                    // DeleteAddTran takes the header's BXH and the full 33-row list, replacing the
                    // lines held under that header in one call.
                    BLLFactory.BLLInstance.CreateOD_SD_YJ_ZB_CZZS().DeleteAddTran(bsy.BXH, basedatalistr);
                    new PublicInfo().AddOprLog("企业所得税-季报A-预缴纳税申报表-保存上期累计数据");
                }
            }
        }

        //保存基础数据
        public void SaveSQSJ()
        {
            // Does the same as SaveLJ but uses period pubSQL and has no tag check. It reads the
            // active sheet whatever its tag, while always storing under form 510.
            SheetView sv = this.fpSpread1.ActiveSheet;
            int formTypeId = (int)sv.Tag;
            string SSSQ = pubSQL;
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 510, SSSQ);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY()
                {
                    NSRSBH = Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 510,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, formTypeId)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 510, SSSQ);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, formTypeId);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(bsy);
                List<OD_SD_YJ_ZB_CZZS> basedatalistr = new List<OD_SD_YJ_ZB_CZZS>();
                for (int i = 1; i <= 33; i++)
                {
                    OD_SD_YJ_ZB_CZZS basedatarow = new OD_SD_YJ_ZB_CZZS();
                    basedatarow.BXH = bsy.BXH;
                    basedatarow.LC = i;
                    if (i != 34)
                    {
                        basedatarow.BQJE =0;
                        basedatarow.LJJE = sv.Cells[i + 5, 1].ColumnSpan > 2 ? 0 : OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text);
                    }
                    else
                    {
                        basedatarow.BQJE = 0;
                        basedatarow.LJJE = 0;
                    }
                    // Commits any open edit on each pass, so a cell still in edit mode is not read
                    // with stale text on later lines.
                    fpSpread1.StopCellEditing();
                    basedatalistr.Add(basedatarow);
                }
                BLLFactory.BLLInstance.CreateOD_SD_YJ_ZB_CZZS().DeleteAddTran(bsy.BXH, basedatalistr);
                new PublicInfo().AddOprLog("企业所得税-月报A-月季度预缴纳税申报表-保存基础数据");
            }
        }

        //加载市县数据
        private void LoadsdsSJXml()
        {
            XmlDocument xdoc = new XmlDocument();
            // A null XmlResolver stops Load from resolving external DTDs or entities named in the
            // file.
            xdoc.XmlResolver = null;
            // The file is looked for under OnlineDeclare\SQSJ in the application's startup folder;
            // when it is missing nothing is loaded.
            string path = Application.StartupPath + "\\OnlineDeclare\\SQSJ\\" + Report_CRC_Control_Name.sdslj;
            if (File.Exists(path))
            {
                xdoc.Load(path);
                if ((int)this.fpSpread1.ActiveSheet.Tag == 510)
                {
                    // Uses the first "rows" element. In each child, node 0 holds the line number
                    // and node 3 the amount; children with an empty line number are skipped.
                    XmlNode xnode = xdoc.GetElementsByTagName("rows")[0];
                    foreach (XmlNode xnodes in xnode.ChildNodes)
                    {
                        if (xnodes.ChildNodes[0].InnerText != "")
                        {
                            // Line n goes to row n+5, the mapping SaveLJ reads from. Rows whose
                            // column 1 cell spans more than two columns are skipped, so header
                            // cells are never overwritten.
                            if (fpSpread1.ActiveSheet.Cells[ OD_DataConvert.GetInt32FromCellText( xnodes.ChildNodes[0].InnerText)+5, 1].ColumnSpan > 2)
                            {
                                continue;
                            }
                            fpSpread1.ActiveSheet.Cells[OD_DataConvert.GetInt32FromCellText(xnodes.ChildNodes[0].InnerText)+5, 4].Text = xnodes.ChildNodes[3].InnerText;
                        }
                    }
                }
            }

        }

        #endregion
       
    }
}
