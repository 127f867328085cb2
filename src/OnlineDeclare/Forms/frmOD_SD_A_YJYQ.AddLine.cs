/*
 * Adds and removes detail rows on a FarPoint Spread workbook of tax report sheets, picks which
 * reports are shown, and stores or reloads the running totals of the summary report. Each sheet is
 * identified by the integer in its Tag. The add-line and delete-line toolbar handlers branch on
 * the active sheet's Tag to routines that keep a fixed number of header and footer rows around the
 * detail rows. AddFormula then rewrites the total-row formulas to span the new detail range. The
 * save methods read 33 line values from column 4 of the active sheet into records keyed by the
 * report-510 header record for a period, creating that record first if it is absent; LoadsdsSJXml
 * writes values from an XML file back into that column.
 */
using System;
using FarPoint.Win.Spread;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJYQ : Form,IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 其它函数及方法

        /// <summary>
        /// 信息反馈
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Opens the result form modally; nothing is read back from it.
            frmOD_SB_Result fm = new frmOD_SB_Result();
            fm.ShowDialog();
        }

        #region 增行，删行
        /// <summary>
        /// 增行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // Ends any in-progress cell edit so the typed value is committed before rows are
            // inserted or shifted.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null) return;
            // Tag is unboxed to int, so a sheet whose Tag is not a boxed int throws here; tags 511
            // and 513 both go to AddLineFPB, and any other tag does nothing.
            if ((int)(fpSpread1.ActiveSheet.Tag) == 512)//主营业务收入
            {
                AddLine02();
            }
            else if ((int)(fpSpread1.ActiveSheet.Tag) == 511)//收入总额
            {
                AddLineFPB();
            }
            else if ((int)(fpSpread1.ActiveSheet.Tag) == 513)//成本费用
            {
                AddLineFPB();
            }
            else if ((int)(fpSpread1.ActiveSheet.Tag) == 515)//跨地区总机构统计
            {
                AddLineDYNSBAB();
            }
            else if ((int)(fpSpread1.ActiveSheet.Tag) == 520)//汇总纳税分支机构分配表
            {
                AddLineHZNSFZJGFPB();
            }
        }

        /// <summary>
        /// 删行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null) return;
            // Each branch below checks row counts and the active row against that sheet's layout
            // before removing anything.
            if ((int)(fpSpread1.ActiveSheet.Tag) == 512)//主营业务收入
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView asv = fpSpread1.ActiveSheet;
                // Sheet 512 keeps 13 fixed rows, rows 0 to 6 as header and the last 5 rows as footer; a row
                // is removed only when detail rows exist and the active row lies between them.
                if (asv.RowCount > 13 && asv.ActiveCell.Row.Index < asv.RowCount - 5 && asv.ActiveCell.Row.Index > 6)
                {
                    asv.RemoveRows(asv.ActiveCell.Row.Index, 1);
                }
                fpSpread1.StopCellEditing();
            }
            else if ((int)(fpSpread1.ActiveSheet.Tag) == 513 || (int)(fpSpread1.ActiveSheet.Tag) == 511)//收入总额和成本费用
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView asv = fpSpread1.ActiveSheet;
                // Sheets 511 and 513 keep 12 fixed rows, 7 header rows (0 to 6) and 4 footer rows;
                // with RowCount 14 only rows 7, 8 and 9 can be removed. Only the active sheet
                // shrinks here, while AddLineFPB grows both sheets.
                if (asv.RowCount > 12 && asv.ActiveCell.Row.Index < asv.RowCount - 4 && asv.ActiveCell.Row.Index > 6)
                {
                    asv.RemoveRows(asv.ActiveCell.Row.Index, 1);
                }
                fpSpread1.StopCellEditing();
            }
            else if ((int)(fpSpread1.ActiveSheet.Tag) == 515)//跨地区总机构统计
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView asv = fpSpread1.ActiveSheet;
                // On sheet 515 rows 0 to 5 and the last row are never removed, so only rows from
                // index 6 up to RowCount-2 are deletable and at least one detail row at index 5
                // always stays.
                if (asv.RowCount > 7 && asv.ActiveCell.Row.Index < asv.RowCount - 1 && asv.ActiveCell.Row.Index > 5)
                {
                    asv.RemoveRows(asv.ActiveCell.Row.Index, 1);
                }

                //序列号
                for (int i = 1; i <= asv.RowCount - 6; i++)
                {
                    asv.Cells[i + 4, 0].Text = i.ToString();
                }

                fpSpread1.StopCellEditing();
            }
            else if ((int)(fpSpread1.ActiveSheet.Tag) == 520)//汇总纳税分支机构分配表
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView asv = fpSpread1.ActiveSheet;
                // i is the row of the branch-section heading, or 6 if the heading is not found;
                // the sixth row from the bottom is removed, not the active row, and only while
                // RowCount exceeds 13 and more than 7 rows follow the heading (heading at 6,
                // RowCount 14 gives 8, so row 8 goes).
                int i = this.GetHZNSFZJGFPBIndex();
                if (asv.RowCount > 13 && asv.RowCount - i > 7)
                {
                    asv.RemoveRows(asv.RowCount - 6, 1);
                }

                // Called only after the 520 removal, before formulas are redone.
                AddlineandDeleteLineJisuan();
            }
            fpSpread1.StopCellEditing();

            // Runs for every tag; for 512 and 520 it has no formula branch, so only its
            // formula-cache step takes effect.
            AddFormula(fpSpread1.ActiveSheet);
        }
        #endregion

        /// <summary>
        /// 打印,只打印此张报表信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet through the shared helper.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 选表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<OD_XMLFileInfoEx> xmlLstTmp = new List<OD_XMLFileInfoEx>();
            frmOD_BB_SelEx frmSel = new frmOD_BB_SelEx(pubSQ);

            // The current list is kept so a cancelled dialog can restore it; a fresh list replaces
            // it, LoadOD_XMLFileInfo is called, and the dialog is given that same list object.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            this.LoadOD_XMLFileInfo();
            frmSel.pubXMLFileInfoLst = this.pubXMLFileLst;
            frmSel.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.OD_SDS_YJSB_Excel;

            #region 选表
            if (frmSel.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> resList = frmSel.pubXMLFileInfoLst;
                int i, j;
                for (i = 0; i < resList.Count; i++)
                {
                    // Entries the user left hidden in the dialog result are skipped.
                    if (!resList[i].IsVisible) continue;
                    for (j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        //判断是否新增的报表
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == resList[i].OD_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            xmlLstTmp.Add(resList[i]);
                            break;
                        }
                    }
                }
                // On OK the dialog's list becomes the form's list and the sheets are rebuilt from
                // it; the active-sheet-changed handler is then called directly with null
                // arguments, so it must not rely on sender or e.
                this.pubXMLFileLst = resList;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
                this.bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                // Cancel puts back the list that was in use before the dialog opened.
                pubXMLFileLst = oldPubFileLst;
            }
            #endregion
        }
        #region 清空，增行增列
        /// <summary>
        /// 清空
        /// </summary>
        private void ClearData()
        {
            // Only cells whose Tag converts to the string "1" are blanked; cells with any other or
            // no Tag keep their text.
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

            // Moves the active cell one step down-right and then back, leaving it where it
            // started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// 非跨地区总分机构
        /// </summary>
        private void AddLine02()
        {
            // Acts on the first sheet tagged 512 anywhere in the workbook, active or not, and
            // returns after it. With 20 rows a row is inserted at 14, the row pushed to 15 is
            // copied onto it and then row 15's text is cleared. The net result is a blank detail
            // row just above the 5 footer rows, keeping the former last row's formatting.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)(fpSpread1.Sheets[i].Tag) == 512)
                {
                    FarPoint.Win.Spread.SheetView asv = fpSpread1.Sheets[i];

                    asv.AddRows(asv.RowCount - 6, 1);
                    asv.CopyRange(asv.RowCount - 6, 0, asv.RowCount - 7, 0, 1, asv.ColumnCount, false);
                    for (int j = 0; j < asv.ColumnCount; j++)
                    {
                        asv.Cells[asv.RowCount - 6, j].Text = "";
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// 适用于跨地区
        /// </summary>
        private void AddLine03()
        {
            // Same insert-copy-clear pattern as AddLine02 but for the first sheet tagged 511; the
            // copy starts at column 1, so column 0 is not copied, while the clear covers every
            // column of row RowCount-6.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)(fpSpread1.Sheets[i].Tag) == 511)
                {
                    FarPoint.Win.Spread.SheetView asv = fpSpread1.Sheets[i];
                    asv.AddRows(asv.RowCount - 6, 1);
                    asv.CopyRange(asv.RowCount - 6, 1, asv.RowCount - 7, 1, 1, asv.ColumnCount, false);
                    for (int j = 0; j < asv.ColumnCount; j++)
                    {
                        asv.Cells[asv.RowCount - 6, j].Text = "";
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Rewrites the total row of sheets 511, 513 and 515 so its formulas cover every current
        /// detail row. For 511 and 513 the total is at RowCount-4 in columns E, G, I, K and L, and
        /// details begin at A1 row 8 (index 7). With RowCount 12 there is one detail row, so the
        /// total is just E8. With 14 it becomes SUM(E8:E10), covering indices 7 to 9. The cache
        /// step at the end always works on the active sheet, even when sv is another sheet.
        /// </summary>
        private void AddFormula(FarPoint.Win.Spread.SheetView sv)
        {
            if ((int)(sv.Tag) == 511)
            {
                if (sv.RowCount <= 12)
                {
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        if (j == 4)
                            sv.Cells[sv.RowCount - 4, j].Formula = "E8";
                        if (j == 6)
                            sv.Cells[sv.RowCount - 4, j].Formula = "G8";
                        if (j == 8)
                            sv.Cells[sv.RowCount - 4, j].Formula = "I8";
                        if (j == 10)
                            sv.Cells[sv.RowCount - 4, j].Formula = "K8";
                        if (j == 11)
                            sv.Cells[sv.RowCount - 4, j].Formula = "L8";
                    }
                }
                else
                {
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        if (j == 4)
                            sv.Cells[sv.RowCount - 4, j].Formula = "SUM(E8:E" + (sv.RowCount - 4) + ")";
                        if (j == 6)
                            sv.Cells[sv.RowCount - 4, j].Formula = "SUM(G8:G" + (sv.RowCount - 4) + ")";
                        if (j == 8)
                            sv.Cells[sv.RowCount - 4, j].Formula = "SUM(I8:I" + (sv.RowCount - 4) + ")";
                        if (j == 10)
                            sv.Cells[sv.RowCount - 4, j].Formula = "SUM(K8:K" + (sv.RowCount - 4) + ")";
                        if (j == 11)
                            sv.Cells[sv.RowCount - 4, j].Formula = "SUM(L8:L" + (sv.RowCount - 4) + ")";
                    }
                }

            }
            if ((int)(sv.Tag) == 513)
            {
                if (sv.RowCount <= 12)
                {
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        if (j == 4)
                            sv.Cells[sv.RowCount - 4, j].Formula = "E8";
                        if (j == 6)
                            sv.Cells[sv.RowCount - 4, j].Formula = "G8";
                        if (j == 8)
                            sv.Cells[sv.RowCount - 4, j].Formula = "I8";
                        if (j == 10)
                            sv.Cells[sv.RowCount - 4, j].Formula = "K8";
                        if (j == 11)
                            sv.Cells[sv.RowCount - 4, j].Formula = "L8";
                    }
                }
                else
                {
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        if (j == 4)
                            sv.Cells[sv.RowCount - 4, j].Formula = "SUM(E8:E" + (sv.RowCount - 4) + ")";
                        if (j == 6)
                            sv.Cells[sv.RowCount - 4, j].Formula = "SUM(G8:G" + (sv.RowCount - 4) + ")";
                        if (j == 8)
                            sv.Cells[sv.RowCount - 4, j].Formula = "SUM(I8:I" + (sv.RowCount - 4) + ")";
                        if (j == 10)
                            sv.Cells[sv.RowCount - 4, j].Formula = "SUM(K8:K" + (sv.RowCount - 4) + ")";
                        if (j == 11)
                            sv.Cells[sv.RowCount - 4, j].Formula = "SUM(L8:L" + (sv.RowCount - 4) + ")";
                    }
                }
            }
            if ((int)(sv.Tag) == 515)
            {
                // Sheet 515 details start at row 6; with 7 rows the total refers to E6 alone,
                // otherwise SUM(E6:E{RowCount-1}) ends just above the total row.
                if (sv.RowCount <= 7)
                {
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        if (j == 4)
                            sv.Cells[sv.RowCount - 1, j].Formula = "E6";
                        if (j == 5)
                            sv.Cells[sv.RowCount - 1, j].Formula = "F6";
                        if (j == 7)
                            sv.Cells[sv.RowCount - 1, j].Formula = "H6";
                    }
                }
                else
                {
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        if (j == 4)
                            sv.Cells[sv.RowCount - 1, j].Formula = "SUM(E6:E" + (sv.RowCount - 1) + ")";
                        if (j == 5)
                            sv.Cells[sv.RowCount - 1, j].Formula = "SUM(F6:F" + (sv.RowCount - 1) + ")";
                        if (j == 7)
                            sv.Cells[sv.RowCount - 1, j].Formula = "SUM(H6:H" + (sv.RowCount - 1) + ")";
                    }
                }
            }

            // Formulas are cached only when the formula button is checked, and only for file
            // entries whose BDH matches the active sheet's Tag.
            foreach (OD_XMLFileInfoEx Info in pubXMLFileLst)
            {
                if (Info.OD_BB_BXX.BDH == (int)(fpSpread1.ActiveSheet.Tag) && tsbFormula.Checked)
                {
                    FpSOperater.CacheFPSFormula(fpSpread1.ActiveSheet, Info);
                }
            }
        }

        /// <summary>
        /// Adds one row to every sheet tagged 511 or 513, so both stay the same length. With 12
        /// rows the new row goes in at 8, just above the 4 footer rows. Row 7, the first detail
        /// row, is copied onto it as a template from column 1 onward, and those columns are
        /// cleared. Column 0 of the new row is neither copied nor cleared. AddFormula is then
        /// called per sheet, so with 13 rows each total reads SUM(E8:E9).
        /// </summary>
        private void AddLineFPB()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // Both 511 and 513 sheets get a row whichever one is active, and formulas are
                // refreshed on each of them.
                if ((int)(fpSpread1.Sheets[i].Tag) == 513 || (int)(fpSpread1.Sheets[i].Tag) == 511)
                {
                    FarPoint.Win.Spread.SheetView asv = fpSpread1.Sheets[i];

                    asv.AddRows(asv.RowCount - 4, 1);
                    asv.CopyRange(7, 1, asv.RowCount - 5, 1, 1, asv.ColumnCount - 1, false);
                    for (int j = 1; j < asv.ColumnCount; j++)
                    {
                        asv.Cells[asv.RowCount - 5, j].Text = "";
                    }
                    AddFormula(asv);
                }
            }
        }

        /// <summary>
        /// Inserts above the last row of the sheet tagged 515 and copies row 5, the first detail
        /// row, onto the new row as a template. Then every column but 0 is cleared and column 0 is
        /// given the next sequence number. With 7 rows before, the new row is 6 and gets "2".
        /// AddFormula is given the active sheet, which is the 515 sheet when this runs from the
        /// add-line handler.
        /// </summary>
        private void AddLineDYNSBAB()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)(fpSpread1.Sheets[i].Tag) == 515)
                {
                    FarPoint.Win.Spread.SheetView asv = fpSpread1.Sheets[i];

                    asv.AddRows(asv.RowCount - 1, 1);
                    asv.CopyRange(5, 0, asv.RowCount - 2, 0, 1, asv.ColumnCount, false);
                    for (int j = 1; j < asv.ColumnCount; j++)
                    {
                        asv.Cells[asv.RowCount - 2, 0].Text = (asv.RowCount - 6).ToString();
                        asv.Cells[asv.RowCount - 2, j].Text = "";
                    }
                    AddFormula(fpSpread1.ActiveSheet);
                }
            }
        }

        /// <summary>
        /// Only the active sheet is changed, and only if its Tag is 520. Rows shift as in
        /// AddLine02: a row goes in at RowCount-5 and the row pushed below it is copied up. That
        /// row is then cleared in every column except 6 and 7, which keep their text.
        /// </summary>
        private void AddLineHZNSFZJGFPB()
        {
            FarPoint.Win.Spread.SheetView asv = fpSpread1.ActiveSheet;
            if ((int)(asv.Tag) == 520)
            {
                int i = this.GetHZNSFZJGFPBIndex();
                asv.AddRows(asv.RowCount - 5, 1);
                asv.CopyRange(asv.RowCount - 5, 0, asv.RowCount - 6, 0, 1, asv.ColumnCount, false);
                for (int j = 0; j < asv.ColumnCount; j++)
                {
                    if (j != 6 && j != 7)
                    {
                        asv.Cells[asv.RowCount - 5, j].Text = "";
                    }
                }

            }
        }

        /// <summary>
        /// Scans column 0 from the top and returns the first row whose trimmed text equals the
        /// heading string. Returns 0 when the active sheet is not tagged 520 and 6 when no row
        /// matches.
        /// </summary>
        private int GetHZNSFZJGFPBIndex()
        {
            FarPoint.Win.Spread.SheetView asv = fpSpread1.ActiveSheet;
            if ((int)(asv.Tag) != 520) return 0;

            for (int i = 0; i < asv.RowCount; i++)
            {
                if (asv.Cells[i, 0].Text.Trim() == "企业所得税汇总纳税分支机构分配表--分支机构情况") return i;
            }

            return 6;
        }

        #endregion

        #region 读取SQL数据 读取SQSJ
        /// <summary>
        /// Only delegates to LoadzzsYBSQSJDb.
        /// </summary>
        private void LoadSQSJ()
        {
            LoadzzsYBSQSJDb();
        }

        /// <summary>
        /// Does nothing unless the active sheet is tagged 510; the period comes from pubSQP. The
        /// header record is looked up by taxpayer number, report 510 and period. If absent it is
        /// added and read back, so the BXH used below is the stored record's. Its SFGSJY flag is
        /// then refreshed from the active sheet's formula setting and saved.
        /// </summary>
        public void SaveLJ()
        {
            FarPoint.Win.Spread.SheetView sheet_sd = fpSpread1.ActiveSheet;
            int i_sd = (int)(sheet_sd.Tag);
            String sbqj = pubSQP;
            if ((int)(fpSpread1.ActiveSheet.Tag) == 510)//企业所得税月（季）度预缴纳税申报表（A类）汇总表
            {
                OD_BB_BSY Bsyxx = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, sbqj);
                if (Bsyxx == null)
                {
                    Bsyxx = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 510,
                        SSSQ = sbqj,
                        LRSJ = DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_sd)
                    };
                    BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(Bsyxx);
                    Bsyxx = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, sbqj);
                }
                if (Bsyxx != null)
                {
                    Bsyxx.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_sd);
                    BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(Bsyxx);

                    // save xml
                    List<OD_SD_YJ_ZB_CZZS> list_SDzb = new List<OD_SD_YJ_ZB_CZZS>();
                    for (int i = 1; i <= 33; i++)
                    {
                        OD_SD_YJ_ZB_CZZS info_jksds_id = new OD_SD_YJ_ZB_CZZS();
                        info_jksds_id.BXH = Bsyxx.BXH;
                        info_jksds_id.LC = i;
                        info_jksds_id.BQJE = 0.00M;
                        info_jksds_id.LJJE = sheet_sd.Cells[(i + 5), 1].ColumnSpan > 2 ? 0 : OD_DataConvert.GetDecimalFromCellText(sheet_sd.Cells[(i + 5), 4].Text);
                        list_SDzb.Add(info_jksds_id);
                    }
                    BLLFactory.BLLInstance.CreateOD_SD_YJ_ZB_CZZS().DeleteAddTran(Bsyxx.BXH, list_SDzb);
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-季报A-预缴纳税申报表-保存上期累计数据");
                }
            }
        }

        /// <summary>
        /// Same steps as SaveLJ with two differences: it has no check on the active sheet's Tag,
        /// and the period comes from pubSQL. The record is still filed under report 510, while the
        /// formula flag uses the active sheet's Tag.
        /// </summary>
        public void SaveSQSJ()
        {
            FarPoint.Win.Spread.SheetView sheet_sd = fpSpread1.ActiveSheet;
            int i_sd = (int)(sheet_sd.Tag);
            String sbqj = pubSQL;
            OD_BB_BSY Bsyxx = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, sbqj);
            if (Bsyxx == null)
            {
                Bsyxx = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 510,
                    SSSQ = sbqj,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_sd)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(Bsyxx);
                Bsyxx = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, sbqj);
            }
            if (Bsyxx != null)
            {
                Bsyxx.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_sd);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(Bsyxx);

                // save xml
                List<OD_SD_YJ_ZB_CZZS> list_SDzb = new List<OD_SD_YJ_ZB_CZZS>();
                for (int i = 1; i <= 33; i++)
                {
                    OD_SD_YJ_ZB_CZZS info_jksds_id = new OD_SD_YJ_ZB_CZZS();
                    info_jksds_id.BXH = Bsyxx.BXH;
                    info_jksds_id.LC = i;
                    info_jksds_id.BQJE = 0.00M;
                    info_jksds_id.LJJE = sheet_sd.Cells[(i + 5), 1].ColumnSpan > 2 ? 0 : OD_DataConvert.GetDecimalFromCellText(sheet_sd.Cells[(i + 5), 4].Text);
                    fpSpread1.StopCellEditing();
                    list_SDzb.Add(info_jksds_id);
                }
                BLLFactory.BLLInstance.CreateOD_SD_YJ_ZB_CZZS().DeleteAddTran(Bsyxx.BXH, list_SDzb);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月报A-月季度预缴纳税申报表-保存基础数据");
            }
        }

        /// <summary>
        /// Reads a file under the application's startup folder, and only when it exists and the
        /// active sheet is tagged 510. From the first "rows" element each child gives a line number
        /// in its first child and a value in its fourth. The value is written to row line+5, column
        /// 4, the same mapping the save methods read from; children with an empty line number are
        /// skipped.
        /// </summary>
        private void LoadsdsSJXml()
        {
            XmlDocument doc = new XmlDocument();
            String _filename = Application.StartupPath + "\\OnlineDeclare\\SQSJ\\" + Report_CRC_Control_Name.sdslj;
            if (System.IO.File.Exists(_filename))
            {
                doc.Load(_filename);
                if ((int)(fpSpread1.ActiveSheet.Tag) == 510)//企业所得税月（季）度预缴纳税申报表（A类）汇总表
                {
                    XmlNode root = doc.GetElementsByTagName("rows")[0];
                    foreach (XmlNode node in root.ChildNodes)
                    {
                        if (node.ChildNodes[0].InnerText != "")
                        {
                            // The span check reads the same row, line number + 5, that the value
                            // is written to, so heading rows are skipped.
                            if (fpSpread1.ActiveSheet.Cells[OD_DataConvert.GetInt32FromCellText(node.ChildNodes[0].InnerText) + 5, 1].ColumnSpan > 2)
                                continue;
                            fpSpread1.ActiveSheet.Cells[OD_DataConvert.GetInt32FromCellText(node.ChildNodes[0].InnerText) + 5, 4].Text = node.ChildNodes[3].InnerText;
                        }
                    }
                }
            }
        }

        #endregion

        #endregion
    }
}
