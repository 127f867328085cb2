/*
 * Handles toolbar actions and data loading/saving for a FarPoint spreadsheet form whose sheets are
 * told apart by an integer Tag. The add-row and delete-row handlers check the active sheet's Tag
 * and call helpers that insert or remove rows above a fixed block of trailing rows, copying cell
 * setup from a neighbouring row and clearing text. AddFormula then rewrites the total-row formulas
 * to cover the new row range. The save methods find or create a TS_BB_BSY header for form 510 and
 * a period string, then pass 33 detail entries read from the sheet to DeleteAddTran. The load
 * methods either write values from an XML file into cells or store database cumulative amounts in
 * cell Tags.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
#endregion

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 月报A表
    /// </summary>

    public partial class frmTS_SD_A_YJ : Form, IFormState, ITS_SB_DeclareState
    {
        #region 报表工具栏菜单事件
        /// <summary>
        /// 添加反馈结果面板
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Opens the result dialog modally; nothing is read back from it afterwards.
            frmTS_SB_Result frmFeedback = new frmTS_SB_Result();
            frmFeedback.ShowDialog();
        }
        /// <summary>
        /// 增行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {

            // Commits any cell edit in progress before the row count changes, so typed text is not
            // lost or left on a shifted row.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
                return;

            // Tag is unboxed to int on every check, so a sheet whose Tag is null or not an int
            // throws here. The checks are independent ifs; tags 511 and 513 both go to AddLineFPB,
            // and any other tag adds nothing.
            if ((int)fpSpread1.ActiveSheet.Tag == 512)//A201020汇总纳税企业分支机构预缴企业所得税分配表,可增行
            {
                AddLine02();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 511)//A201020汇总纳税企业分支机构预缴企业所得税分配表,可增行
            {
                AddLineFPB();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 513)//A201020汇总纳税企业分支机构预缴企业所得税分配表,可增行
            {
                AddLineFPB();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 520)//A201020汇总纳税企业分支机构预缴企业所得税分配表,可增行
            {
                AddLineHZNSFZJGFPB();
            }
        }
        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {

            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
                return;
            SheetView sv;
            // For tag 512 a row is removed only when there are more than 13 rows and the active
            // row lies above the last five. Example: with 15 rows, RowCount - 5 = 10, so rows 0 to
            // 9 can be removed and rows 10 to 14 cannot.
            if ((int)fpSpread1.ActiveSheet.Tag == 512)//A201020汇总纳税企业总机构预缴企业所得税分配表,可增行
            {
                fpSpread1.StopCellEditing();
                sv = this.fpSpread1.ActiveSheet;
                if (sv.RowCount > 13 &&
                    sv.ActiveCell.Row.Index < sv.RowCount - 5)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                fpSpread1.StopCellEditing();
            }

            // For tags 511 and 513 the sheet needs more than 12 rows, and the active row must lie
            // strictly between 6 and RowCount - 4. Example: with 14 rows only rows 7, 8 and 9
            // qualify, which keeps the top seven rows and the last four.
            if (((int)fpSpread1.ActiveSheet.Tag == 513) || ((int)fpSpread1.ActiveSheet.Tag == 511))//A201020汇总纳税企业分支机构预缴企业所得税分配表,可增行
            {
                fpSpread1.StopCellEditing();
                sv = this.fpSpread1.ActiveSheet;
                if (sv.RowCount > 12 &&
                    sv.ActiveCell.Row.Index < sv.RowCount - 4 && sv.ActiveCell.Row.Index > 6)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                fpSpread1.StopCellEditing();
            }
            // For tag 520 the active cell is ignored and the row at RowCount - 6, just above the
            // last five rows, is removed. This happens only when there are more than 13 rows and
            // more than seven rows sit at or below the section title row. Example: title at row 6
            // and 14 rows gives 14 - 6 = 8 > 7, so row 8 is removed.
            if ((int)fpSpread1.ActiveSheet.Tag == 520)//A201020汇总纳税企业分支机构预缴企业所得税分配表,可增行
            {
                fpSpread1.StopCellEditing();
                sv = this.fpSpread1.ActiveSheet;

                int fpbindex = GetHZNSFZJGFPBIndex();

                if (sv.RowCount > 13 &&
                    (sv.RowCount - fpbindex) > 7)
                {
                    sv.RemoveRows(sv.RowCount - 6, 1);
                }
                AddlineandDeleteLineJisuan();
            }
            fpSpread1.StopCellEditing();
            // Runs after every delete whatever the tag, so the 511/513 total formulas match the
            // new row count and the active sheet's formulas are re-cached.
            AddFormula(fpSpread1.ActiveSheet);
        }
        /// <summary>
        /// 打印
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Printing of the active sheet is left entirely to FpSOperater.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        /// <summary>
        /// 申报表查询窗口
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> afterModifyLst = new List<TS_XMLFileInfoEx>();
            // The dialog gets the form's pubSQ value.
            frmTS_BB_SelEx frmBBSelect = new frmTS_BB_SelEx(pubSQ);

            // The current list is kept so it can be restored if the dialog is cancelled.
            // pubXMLFileLst is set to an empty list before LoadTS_XMLFileInfo runs, and that same
            // field is then given to the dialog.
            IList<ClassLib.TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<ClassLib.TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frmBBSelect.pubXMLFileInfoLst = pubXMLFileLst;
            frmBBSelect.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.SD_QTBD_A_YJ;

            if (frmBBSelect.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> lstAfterModify = frmBBSelect.pubXMLFileInfoLst;
                for (int i = 0; i < lstAfterModify.Count; i++)//筛选出修改后勾选显示的报表XMLFileInfo
                {
                    if (!(lstAfterModify[i]).IsVisible)
                        continue;
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == lstAfterModify[i].TS_BB_BXX.BJC &&
                            !pubXMLFileLst[i].IsVisible)
                        {
                            afterModifyLst.Add(lstAfterModify[i]);
                            break;
                        }

                    }
                }
                // On OK the dialog's list becomes the form's list, and the spreadsheet is rebuilt
                // from it by LoadSpreadSheetEx.
                pubXMLFileLst = lstAfterModify;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                // On cancel the list saved before the reload is put back, so nothing the dialog
                // changed is kept.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Clears the text of every cell on the active sheet whose Tag converts to the string "1".
        /// Cells with a null Tag or any other Tag value keep their text.
        /// </summary>
        private void ClearData()
        {

            for (int r = 0; r < fpSpread1.ActiveSheet.RowCount; ++r)
            {
                for (int c = 0; c < fpSpread1.ActiveSheet.ColumnCount; ++c)
                {
                    if ((fpSpread1.ActiveSheet.Cells[r, c].Tag) != null)
                    {
                        if ((fpSpread1.ActiveSheet.Cells[r, c].Tag).ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[r, c].Text = "";
                        }
                    }
                }
            }
            // Moves the active cell one row and one column forward, then one back, so it ends on
            // the cell where it started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
    
        }
        /// <summary>
        /// Acts on the first sheet tagged 512 only. Example with 15 rows: the insert goes at index
        /// 9 and the sheet grows to 16 rows. Row 10, which now holds the former row 9, is copied
        /// with its formatting onto row 9. Row 10's text is then cleared, so the blank row ends up
        /// at index 10 and row 9 keeps the earlier contents.
        /// </summary>
        private void AddLine02()
        {//A201020
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 512)
                {
                    SheetView sv = this.fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 6, 1);

                    sv.CopyRange(sv.RowCount - 6, 0, sv.RowCount - 7, 0, 1, sv.ColumnCount, false);
                    for (int i2 = 0; i2 < sv.ColumnCount; i2++)
                    {
                        sv.Cells[sv.RowCount - 6, i2].Text = "";
                    }
                    // Returning here means at most one sheet gets a new row, even if several carry
                    // tag 512.
                    return;
                }
            }
        }
        /// <summary>
        /// Runs the same steps as AddLine02, but on the first sheet tagged 511 and with the copy
        /// starting at column 1 instead of column 0.
        /// </summary>
        private void AddLine03()
        {//A201020
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 511)
                {
                    SheetView sv = this.fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 6, 1);

                    sv.CopyRange(sv.RowCount - 6, 1, sv.RowCount - 7, 1, 1, sv.ColumnCount, false);
                    for (int i2 = 0; i2 < sv.ColumnCount; i2++)
                    {
                        sv.Cells[sv.RowCount - 6, i2].Text = "";
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// For tags 511 and 513 the total row is RowCount - 4, and columns 4, 6, 8, 10 and 11 (E,
        /// G, I, K and L) get formulas.
        /// </summary>
        private void AddFormula(SheetView sv)
        {
            if ((int)sv.Tag == 511)//A101020
            {
                // With 12 or fewer rows there is one detail row, so each total just points at row
                // 8, which is index 7. Example: with 12 rows the total sits at index 8 and reads
                // E8.
                if (sv.RowCount <= 12)
                {
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        if (i == 4)
                            sv.Cells[sv.RowCount - 4, i].Formula = "E8";
                        if (i == 6)
                            sv.Cells[sv.RowCount - 4, i].Formula = "G8";
                        if (i == 8)
                            sv.Cells[sv.RowCount - 4, i].Formula = "I8";
                        if (i == 10)
                            sv.Cells[sv.RowCount - 4, i].Formula = "K8";
                        if (i == 11)
                            sv.Cells[sv.RowCount - 4, i].Formula = "L8";
                    }
                }
                else
                {
                    // With more rows each total sums from row 8 up to the row above the total.
                    // Example: with 14 rows the total is at index 10 (row 11) and gets
                    // SUM(E8:E10), which covers indices 7 to 9.
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                         
                        if(i==4)
                            sv.Cells[sv.RowCount - 4, i].Formula = "SUM(E8:E" + (sv.RowCount - 4).ToString () + ")";
                         if (i == 6)
                            sv.Cells[sv.RowCount - 4, i].Formula = "SUM(G8:G" + (sv.RowCount - 4).ToString() + ")";
                         if (i == 8)
                            sv.Cells[sv.RowCount - 4, i].Formula = "SUM(I8:I" + (sv.RowCount - 4).ToString() + ")";
                        if (i == 10)
                            sv.Cells[sv.RowCount - 4, i].Formula = "SUM(K8:K" + (sv.RowCount - 4).ToString() + ")";
                         if (i == 11)
                            sv.Cells[sv.RowCount - 4, i].Formula = "SUM(L8:L" + (sv.RowCount - 4).ToString() + ")";

                    }
                }
            }
            if ((int)sv.Tag == 513)//A101020
            {
                if (sv.RowCount <= 12)
                {
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        if (i == 4)
                            sv.Cells[sv.RowCount - 4, i].Formula = "E8";
                        if (i == 6)
                            sv.Cells[sv.RowCount - 4, i].Formula = "G8";
                        if (i == 8)
                            sv.Cells[sv.RowCount - 4, i].Formula = "I8";
                        if (i == 10)
                            sv.Cells[sv.RowCount - 4, i].Formula = "K8";
                        if (i == 11)
                            sv.Cells[sv.RowCount - 4, i].Formula = "L8";
                    }
                }
                else
                {
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        if (i == 4)
                            sv.Cells[sv.RowCount - 4, i].Formula = "SUM(E8:E" + (sv.RowCount - 4).ToString() + ")";
                        if (i == 6)
                            sv.Cells[sv.RowCount - 4, i].Formula = "SUM(G8:G" + (sv.RowCount - 4).ToString() + ")";
                        if (i == 8)
                            sv.Cells[sv.RowCount - 4, i].Formula = "SUM(I8:I" + (sv.RowCount - 4).ToString() + ")";
                        if (i == 10)
                            sv.Cells[sv.RowCount - 4, i].Formula = "SUM(K8:K" + (sv.RowCount - 4).ToString() + ")";
                        if (i == 11)
                            sv.Cells[sv.RowCount - 4, i].Formula = "SUM(L8:L" + (sv.RowCount - 4).ToString() + ")";
                    }
                }
            }
            // This step runs whatever the tag. If the formula toolbar button is checked, the
            // active sheet's formulas are cached for each file-info entry whose BDH equals the
            // active sheet's Tag.
            foreach (TS_XMLFileInfoEx XMLfileInfo in this.pubXMLFileLst)
            {
                if (XMLfileInfo.TS_BB_BXX.BDH == (int)this.fpSpread1.ActiveSheet.Tag && this.tsbFormula.Checked)
                {
                    FpSOperater.CacheFPSFormula(this.fpSpread1.ActiveSheet, XMLfileInfo);
                }
            }
        }
        /// <summary>
        /// Unlike AddLine02, this does not stop at the first match: every sheet tagged 511 or 513
        /// gets a row. Example with 12 rows: the insert goes at index 8 and the sheet grows to 13.
        /// Row 7, the first detail row, is copied onto row 8 (RowCount - 5) from column 1 onward.
        /// Row 8 is then cleared from column 1 on, and column 0 is left as it is.
        /// </summary>
        private void AddLineFPB()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 513 || (int)fpSpread1.Sheets[i].Tag == 511)
                {
                    SheetView sv = this.fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 4, 1);

                    sv.CopyRange(7, 1, sv.RowCount - 5, 1, 1, sv.ColumnCount-1, false);
                    for (int i2 = 1; i2 < sv.ColumnCount; i2++)
                    {
                        sv.Cells[sv.RowCount - 5, i2].Text = "";
                    }
                    // Rebuilds the totals of the active sheet after each row added.
                    AddFormula(fpSpread1.ActiveSheet);
                }
            }
        }
        /// <summary>
        /// Works only when the active sheet is tagged 520. Example with 14 rows: a row is inserted
        /// at index 9 and the sheet grows to 15. Row 8 (RowCount - 7) is copied onto the new row 9.
        /// Row 9's text is then cleared in every column except 6 and 7, which keep what was copied.
        /// </summary>
        private void AddLineHZNSFZJGFPB()
        {
            SheetView sv = this.fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 520)
            {
                int fpbindex = GetHZNSFZJGFPBIndex();
                sv.AddRows(sv.RowCount - 5, 1);

                sv.CopyRange(sv.RowCount - 7, 0, sv.RowCount - 6, 0, 1, sv.ColumnCount, false);
                for (int i2 = 0; i2 < sv.ColumnCount; i2++)
                {
                    if(i2!=6&&i2!=7)
                    {
                        sv.Cells[sv.RowCount - 6, i2].Text = "";
                    }
                }

            }
        }
        /// <summary>
        /// Returns 0 for any sheet not tagged 520. Otherwise it returns the first row whose column
        /// 0 text, trimmed, equals the branch-section title, or 6 if no row matches. The delete
        /// handler measures its minimum row count from this value.
        /// </summary>
        private int GetHZNSFZJGFPBIndex()
        {
            SheetView sv = this.fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 520)
                return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "企业所得税汇总纳税分支机构分配表--分支机构情况")
                    return i;
            }

            return 6;
        }
        #endregion

        #region 方法函数       
        /// <summary>
        /// 加载申请数据
        /// </summary>
        private void LoadSQSJ()
        {
            
            LoadzzsYBSQSJDb();
        }
        /// <summary>
        /// 保存上期累计数据
        /// </summary>
        public void SaveLJ()
        {
            // Saves the active sheet's amounts under the period in pubSQP. Only tag 510 writes
            // anything; other tags return without a database call.
            SheetView sv = this.fpSpread1.ActiveSheet;
            int FormTagInt = (int)fpSpread1.ActiveSheet.Tag;
            string SSSQ = pubSQP;

            if ((int)fpSpread1.ActiveSheet.Tag == 510)//小型微利企业所得税月(季)度预缴纳税申报表.季度
            {
                TS_BB_BSY bsyLjModel;
                // The header is looked up by taxpayer id, form 510 and period. If it is missing,
                // one is added and then read back, so bsyLjModel holds the stored record and its
                // BXH for the detail rows.
                bsyLjModel = BLLInstance.CreateTS_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, 510, SSSQ);
                if (bsyLjModel == null)
                {
                    bsyLjModel = new TS_BB_BSY
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 510,
                        SSSQ = SSSQ,
                        LRSJ = DateTime.Now,
                        JZSJ = "",
                        QSSJ = "",
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormTagInt)
                    };

                    BLLInstance.CreateTS_BB_BSY().Add(bsyLjModel);
                    bsyLjModel = BLLInstance.CreateTS_BB_BSY().GetModel(
                        PublicInfo.Sys_Comp.NSRSBH, 510, SSSQ);
                }

                #region 表体保存数据

                if (bsyLjModel != null)
                {
                    // SFGSJY is refreshed from the current formula setting on every save,
                    // including when the header already existed.
                    bsyLjModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormTagInt);
                    BLLInstance.CreateTS_BB_BSY().Update(bsyLjModel);

                    List<TS_SD_YJ_ZB_CZZS> mtbzsZbLst = new List<TS_SD_YJ_ZB_CZZS>();

                    // Builds entries LC 1 to 33 from column 4 of sheet row LC + 5, so LC 1 reads
                    // row 6 and LC 33 reads row 38. A row whose column-1 cell spans more than two
                    // columns is stored as 0. BQJE is always 0.
                    for (int i = 1; i <= 33; i++)
                    {
                        TS_SD_YJ_ZB_CZZS mtbzsZb = new TS_SD_YJ_ZB_CZZS
                        {
                            BXH = bsyLjModel.BXH,
                            LC = i,
                            BQJE = 0.00M,
                            LJJE = sv.Cells[i + 5, 1].ColumnSpan > 2
                            ? 0
                            : TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text)
                        };
                        mtbzsZbLst.Add(mtbzsZb);
                    }
                    BLLInstance.CreateTS_SD_YJ_ZB_CZZS().DeleteAddTran(bsyLjModel.BXH, mtbzsZbLst);
                    Pelbevio.eTax.Common.Public.PublicInfo fPublic = new Pelbevio.eTax.Common.Public.PublicInfo();
                    // An operation log entry is written only after the header update and the
                    // detail save have both run.
                    fPublic.AddOprLog("企业所得税-季报A-预缴纳税申报表-保存上期累计数据");

                }

                #endregion
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 516)//hzfzjg.cpt,汇总纳税分支机构所得税分配表
            {
            }
        }
        /// <summary>
        /// 保存申请数据
        /// </summary>
        public void SaveSQSJ()
        {
            // Follows the same steps as SaveLJ, but keys the header by the period in pubSQL and
            // writes a different log text.
            SheetView sv = this.fpSpread1.ActiveSheet;
            int FormTagInt = (int)fpSpread1.ActiveSheet.Tag;
            string SSSQ = pubSQL;

            if ((int)fpSpread1.ActiveSheet.Tag == 510)//小型微利企业所得税月(季)度预缴纳税申报表.月度
            {
                TS_BB_BSY bsyLjModel;
                bsyLjModel = BLLInstance.CreateTS_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, 510, SSSQ);
                if (bsyLjModel == null)
                {
                    bsyLjModel = new TS_BB_BSY
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 510,
                        SSSQ = SSSQ,
                        LRSJ = DateTime.Now,
                        JZSJ = "",
                        QSSJ = "",
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormTagInt)
                    };

                    BLLInstance.CreateTS_BB_BSY().Add(bsyLjModel);
                    bsyLjModel = BLLInstance.CreateTS_BB_BSY().GetModel(
                        PublicInfo.Sys_Comp.NSRSBH, 510, SSSQ);
                }

                #region 表体保存数据

                if (bsyLjModel != null)
                {
                    bsyLjModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormTagInt);
                    BLLInstance.CreateTS_BB_BSY().Update(bsyLjModel);

                    List<TS_SD_YJ_ZB_CZZS> mtbzsZbLst = new List<TS_SD_YJ_ZB_CZZS>();

                    // Uses the same 33-row, row = LC + 5 mapping as SaveLJ. StopCellEditing is
                    // called on each pass before the entry is added.
                    for (int i = 1; i <= 33; i++)
                    {
                        TS_SD_YJ_ZB_CZZS mtbzsZb = new TS_SD_YJ_ZB_CZZS();
                        mtbzsZb.BXH = bsyLjModel.BXH;
                        mtbzsZb.LC = i;
                        if (i != 34)
                        {
                            mtbzsZb.BQJE = 0M;

                            mtbzsZb.LJJE = sv.Cells[i + 5, 1].ColumnSpan > 2
                                ? 0
                                : TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text);
                        }
                        else
                        {
                            mtbzsZb.BQJE = 0M;
                            mtbzsZb.LJJE = 0M;
                        }
                        fpSpread1.StopCellEditing();
                        mtbzsZbLst.Add(mtbzsZb);
                    }
                    BLLInstance.CreateTS_SD_YJ_ZB_CZZS().DeleteAddTran(bsyLjModel.BXH, mtbzsZbLst);
                    Pelbevio.eTax.Common.Public.PublicInfo fPublic = new Pelbevio.eTax.Common.Public.PublicInfo();
                    fPublic.AddOprLog("企业所得税-月报A-月季度预缴纳税申报表-保存基础数据");

                }

                #endregion
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 516)//hzfzjg.cpt,汇总纳税分支机构所得税分配表
            {
            }

        }
        /// <summary>
        /// 加载申请数据
        /// </summary>
        private void LoadsdsSJXml()
        {
            // Reads an XML file named by Report_CRC_Control_Name.sdslj from TaxService\SQSJ under
            // the startup folder. If the file is missing, the method returns and the sheet is not
            // changed.
            XmlDocument xd = new XmlDocument();
            string path = System.Windows.Forms.Application.StartupPath + "\\TaxService\\SQSJ\\" + Report_CRC_Control_Name.sdslj;
            if (System.IO.File.Exists(path))
            {
                xd.Load(path);
            }
            else
            {
                return;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 510)//小型微利企业所得税月(季)度预缴纳税申报表
            {
                #region A100000
                XmlNode xn = xd.GetElementsByTagName("rows")[0];
                foreach (XmlNode xn1 in xn.ChildNodes)
                {
                    if (xn1.ChildNodes[0].InnerText != "")
                    {
                        if (fpSpread1.ActiveSheet.Cells[TS_DataConvert.GetInt32FromCellText(xn1.ChildNodes[0].InnerText) + 5, 1].ColumnSpan > 2)
                            continue;
                        fpSpread1.ActiveSheet.Cells[TS_DataConvert.GetInt32FromCellText(xn1.ChildNodes[0].InnerText) + 5, 4].Text = xn1.ChildNodes[3].InnerText;
                    }
                }
                #endregion
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 516)//hzfzjg.cpt,汇总纳税分支机构
            {
            }
        }
        /// <summary>
        /// Stores database cumulative amounts (LJJE1) as strings in cell Tags, not in Text. Each
        /// case is skipped when pubMMOrSSInt is 1. Each case filters records by the company's djxh
        /// and a category, and stops unless the record count is exactly the one expected.
        /// </summary>
        private void LoadzzsYBSQSJDbTag()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            List<TS_SD_YJ_A_LJ> LJModelLst = new List<TS_SD_YJ_A_LJ>();
            int i;
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 510://小型微利企业所得税月(季)度预缴纳税申报表.季度

                    if (pubMMOrSSInt != 1)
                    {
                        LJModelLst = BLLInstance.CreateTS_SD_YJ_A_LJ().GetModelList(
                            "djxh='" + EscapeSqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "' and lb='zb'");
                        // Tag 510 needs exactly 29 records, which go to column 4 of rows 7 to 38.
                        // Entries 8, 11 and 18 are not used. Row 18 is set to "0", and rows 15,
                        // 23, 26, 30 and 32 are left alone.
                        if (LJModelLst.Count != 29)
                            break;
                        sv.Cells[7, 4].Tag = LJModelLst[0].LJJE1.ToString();
                        sv.Cells[8, 4].Tag = LJModelLst[1].LJJE1.ToString();
                        sv.Cells[9, 4].Tag = LJModelLst[2].LJJE1.ToString();
                        sv.Cells[10, 4].Tag = LJModelLst[3].LJJE1.ToString();
                        sv.Cells[11, 4].Tag = LJModelLst[4].LJJE1.ToString();
                        sv.Cells[12, 4].Tag = LJModelLst[5].LJJE1.ToString();
                        sv.Cells[13, 4].Tag = LJModelLst[6].LJJE1.ToString();
                        sv.Cells[14, 4].Tag = LJModelLst[7].LJJE1.ToString();
                        sv.Cells[16, 4].Tag = LJModelLst[9].LJJE1.ToString();
                        sv.Cells[17, 4].Tag = LJModelLst[10].LJJE1.ToString();

                        sv.Cells[18, 4].Tag = "0";

                        sv.Cells[19, 4].Tag = LJModelLst[12].LJJE1.ToString();
                        sv.Cells[20, 4].Tag = LJModelLst[13].LJJE1.ToString();
                        sv.Cells[21, 4].Tag = LJModelLst[14].LJJE1.ToString();
                        sv.Cells[22, 4].Tag = LJModelLst[15].LJJE1.ToString();
                        sv.Cells[24, 4].Tag = LJModelLst[16].LJJE1.ToString();
                        sv.Cells[25, 4].Tag = LJModelLst[17].LJJE1.ToString();
                        sv.Cells[27, 4].Tag = LJModelLst[19].LJJE1.ToString();
                        sv.Cells[28, 4].Tag = LJModelLst[20].LJJE1.ToString();
                        sv.Cells[29, 4].Tag = LJModelLst[21].LJJE1.ToString();
                        sv.Cells[31, 4].Tag = LJModelLst[22].LJJE1.ToString();
                        sv.Cells[33, 4].Tag = LJModelLst[23].LJJE1.ToString();
                        sv.Cells[34, 4].Tag = LJModelLst[24].LJJE1.ToString();
                        sv.Cells[35, 4].Tag = LJModelLst[25].LJJE1.ToString();
                        sv.Cells[36, 4].Tag = LJModelLst[26].LJJE1.ToString();
                        sv.Cells[37, 4].Tag = LJModelLst[27].LJJE1.ToString();
                        sv.Cells[38, 4].Tag = LJModelLst[28].LJJE1.ToString();
                    }
                    break;
                case 5101://小型微利企业所得税月(季)度预缴纳税申报（适用于跨省市总分机构企业填报).月度 表一

                    if (pubMMOrSSInt != 1)
                    {
                        LJModelLst = BLLInstance.CreateTS_SD_YJ_A_LJ().GetModelList(
          "djxh='" + EscapeSqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "' and lb='f1'");
                        // Tag 5101 needs exactly 34 records, placed in order so entry i goes to
                        // column 5 of row 4 + i, covering rows 4 to 37.
                        if (LJModelLst.Count != 34)
                            break;
                        for (i = 0; i <= LJModelLst.Count - 1; i++)
                        {
                            sv.Cells[4 + i, 5].Tag = LJModelLst[i].LJJE1.ToString();
                        }
                    }
                    break;
                case 5102://小型微利企业所得税月(季)度预缴纳税申报（适用于跨省市总分机构企业填报).月度 表一
                case 5103:
                    if (pubMMOrSSInt != 1)
                    {
                        LJModelLst = BLLInstance.CreateTS_SD_YJ_A_LJ().GetModelList(
                            "djxh='" + EscapeSqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "' and lb='f3'");
                        // Tags 5102 and 5103 share the f3 records. Exactly 30 are needed, placed
                        // into column 4 of rows 4 to 33.
                        if (LJModelLst.Count != 30)
                            break;
                        for (i = 0; i <= LJModelLst.Count - 1; i++)
                        {
                            sv.Cells[4 + i, 4].Tag = LJModelLst[i].LJJE1.ToString();
                        }
                    }
                    break;
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 516)//hzfzjg.cpt,汇总纳税分支机构
            {
            }
        }
        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            // Converts the value to a string and doubles each single quote, so it can sit inside
            // the quoted literals in the filter strings above. Example: a'b becomes a''b. A null
            // string result gives an empty string.
            string text = Convert.ToString(value);
            return text == null ? string.Empty : text.Replace("'", "''");
        }
        #endregion
    }
}
