/*
 * Code-behind for the form's FarPoint spreadsheet that grows, shrinks, renumbers and totals the
 * declaration sheets, plus a lookup that turns an XML code table into a quoted list. Each routine
 * first scans fpSpread1.Sheets for a known integer Tag and then works on a fixed sheet index or on
 * the active sheet. Row-adding routines either insert one line on demand or insert enough lines to
 * fit a record list loaded through BLLInstance, keyed by PublicInfo.Sys_Comp.G3_djxh and strSQ.
 * Delete routines remove the active row, rewrite the serial column from row 7 down and then
 * recompute totals. The Sum routines add up detail rows starting at row 7 and write the totals
 * into the sheet's last row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using System.Xml;
using Ionic.Zip;
using Pelbevio.eTax.TaxService.BLL;
using TS_BB_BSY = Pelbevio.eTax.TaxService.Model.TS_BB_BSY;
using TS_CXS_FYXXCJB = Pelbevio.eTax.TaxService.Model.TS_CXS_FYXXCJB;
using TS_ZYS_20702001 = Pelbevio.eTax.TaxService.Model.TS_ZYS_20702001;
using TS_ZYS_20703001 = Pelbevio.eTax.TaxService.Model.TS_ZYS_20703001;
using TS_ZYS_20703002 = Pelbevio.eTax.TaxService.Model.TS_ZYS_20703002;
using TS_ZYS_20703003 = Pelbevio.eTax.TaxService.Model.TS_ZYS_20703003;
using TS_ZYS_20703004 = Pelbevio.eTax.TaxService.Model.TS_ZYS_20703004;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_FCSY : Form, IFormState, ITS_SB_DeclareState
    {
        #region 声明栏生成逻 辑：所有栏次生成方法
        /// <summary>
        /// Totals ten amount columns of sheet 2 (3, 4, 6, 7, 8, 9, 11, 12, 14 and 15) into its last
        /// row; columns 5, 10 and 13 are not totalled.
        /// </summary>
        private void SumSheet2Totals()
        {
            decimal decJe = (decimal)0.00; decimal decJe1 = (decimal)0.00; decimal decJek = (decimal)0.00; decimal decJek1 = (decimal)0.00; decimal decJb = (decimal)0.00; decimal decJb1 = (decimal)0.00; decimal decBAs = (decimal)0.00; decimal decDs = (decimal)0.00; decimal decJees = (decimal)0.00; decimal decJeds = (decimal)0.00;
            SheetView sv = fpSpread1.Sheets[2];
            // Detail rows run from row 7 through the row just above the last. With RowCount 10,
            // rows 7 and 8 are summed and the result goes to row 9. With 8 rows or fewer the loop
            // does not run and every total is written as 0.
            for (int i = 7; i <= sv.RowCount - 2; i++)
            {
                decJe = decJe + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                decJe1 = decJe1 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                decJek = decJek + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                decJek1 = decJek1 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                decJb = decJb + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                decJb1 = decJb1 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                decBAs = decBAs + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                decDs = decDs + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                decJees = decJees + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                decJeds = decJeds + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 15].Text);
            }
            // Writes each total over whatever the last row held, so the routine can be rerun after
            // any edit without double counting.
            sv.Cells[sv.RowCount - 1, 3].Text = decJe.ToString();
            sv.Cells[sv.RowCount - 1, 4].Text = decJe1.ToString();
            sv.Cells[sv.RowCount - 1, 6].Text = decJek.ToString();
            sv.Cells[sv.RowCount - 1, 7].Text = decJek1.ToString();
            sv.Cells[sv.RowCount - 1, 8].Text = decJb.ToString();
            sv.Cells[sv.RowCount - 1, 9].Text = decJb1.ToString();
            sv.Cells[sv.RowCount - 1, 11].Text = decBAs.ToString();
            sv.Cells[sv.RowCount - 1, 12].Text = decDs.ToString();
            sv.Cells[sv.RowCount - 1, 14].Text = decJees.ToString();
            sv.Cells[sv.RowCount - 1, 15].Text = decJeds.ToString();
        }
        /// <summary>
        /// Same pattern as SumSheet2Totals, but for sheet 3: only columns 5, 6 and 10 are summed
        /// into the last row.
        /// </summary>
        private void SumSheet3Totals()
        {
            decimal decJeE = (decimal)0.00; decimal decJeS = (decimal)0.00; decimal decSeY = (decimal)0.00;
            SheetView sv = fpSpread1.Sheets[3];
            for (int i = 7; i <= sv.RowCount - 2; i++)
            {
                decSeY = decSeY + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                decJeS = decJeS + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                decJeE = decJeE + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);
            }
            sv.Cells[sv.RowCount - 1, 5].Text = decSeY.ToString();
            sv.Cells[sv.RowCount - 1, 6].Text = decJeS.ToString();
            sv.Cells[sv.RowCount - 1, 10].Text = decJeE.ToString();
        }
        #endregion

        #region 声明栏添行逻 辑：所有栏次添行方法
        /// <summary>
        /// Adds one blank line just above the last row of sheet 0 when any sheet carries Tag
        /// 21099001. Sheet 0 is edited whichever sheet matched.
        /// </summary>
        private void AddLineToSheet0Bottom()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // The Tag is unboxed straight to int, so each sheet checked before the match must
                // carry an int Tag; a null or non-int Tag throws.
                if ((int)fpSpread1.Sheets[i].Tag == 21099001)
                {
                    SheetView sv = fpSpread1.Sheets[0];
                        // Inserting at RowCount - 1 pushes the old last row down one place. After
                        // the insert, RowCount - 1 points at that moved row and RowCount - 2 at
                        // the new empty row.
                        sv.AddRows(sv.RowCount - 1, 1);
                        // Copies the moved row back up into the inserted row, so the bottom row
                        // becomes the one that gets renumbered and cleared.
                        sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                        // The serial number is the new row count minus 3. Growing from 5 to 6 rows
                        // writes "3" into column 0 of row 5.
                        sv.Cells[sv.RowCount - 1, 0].Text = (sv.RowCount - 3).ToString();
                        for (int j = 0; j < sv.ColumnCount - 2; j++)
                        {
                            // Clearing starts at column 2 and runs through the last column, so columns
                            // 0 and 1 keep their values.
                            sv.Cells[sv.RowCount - 1, j + 2].Text = "";
                        }
                    break;
                }
            }
        }
        /// <summary>
        /// Adds a line to sheet 1 (Tag 20702001) just above the seven trailing rows, using the same
        /// insert, copy-up, then number-and-clear steps as AddLineToSheet0Bottom.
        /// </summary>
        private void AddLineToSheet1Bottom()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20702001)
                {
                    SheetView sv = fpSpread1.Sheets[1];
                        // RowCount - 7 is read before the insert, so the new row lands directly
                        // above the last seven rows.
                        sv.AddRows(sv.RowCount - 7, 1);
                        sv.CopyRange(sv.RowCount - 7, 0, sv.RowCount - 8, 0, 1, sv.ColumnCount, false);
                        // After the insert RowCount - 7 is the former last detail row. With 20
                        // rows before the insert, that row is 14 and it receives serial "8" (21 -
                        // 13).
                        sv.Cells[sv.RowCount - 7, 0].Text = (sv.RowCount - 13).ToString();
                        for (int j = 0; j < sv.ColumnCount - 1; j++)
                        {
                            sv.Cells[sv.RowCount - 7, j + 1].Text = "";
                        }
                    break;
                }
            }
        }
        /// <summary>
        /// Inserts a line above the last seven rows of sheet 0 when Tag 20703001 is present. Unlike
        /// the other add routines it writes no serial number.
        /// </summary>
        private void AddLineToSheet0Footer()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20703001)
                {
                     SheetView sv = fpSpread1.Sheets[0];
                        sv.AddRows(sv.RowCount - 7, 1);
                        sv.CopyRange(sv.RowCount - 7, 0, sv.RowCount - 8, 0, 1, sv.ColumnCount, false);
                        // Clearing starts at column 0 and stops before the last column, so the
                        // last column keeps the value copied from the row above.
                        for (int j = 0; j < sv.ColumnCount - 1; j++)
                        {
                            sv.Cells[sv.RowCount - 7, j].Text = "";
                        }
                    break;
                }
            }
        }
        /// <summary>
        /// Adds a detail line to sheet 1 (Tag 20703002) just above the single total row at the
        /// bottom.
        /// </summary>
        private void AddLineToSheet1Footer()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20703002)
                {
                    SheetView sv = fpSpread1.Sheets[1];
                        // Data rows sit between row 7 and the total row, so inserting at RowCount
                        // - 2 keeps the total row last.
                        sv.AddRows(sv.RowCount - 2, 1);
                        sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                        // The serial is RowCount - 8, which counts data rows from row 7. Growing
                        // from 10 to 11 rows gives rows 7, 8 and 9 as data, and row 9 receives
                        // "3".
                        sv.Cells[sv.RowCount - 2, 0].Text = (sv.RowCount - 8).ToString();
                        for (int j = 0; j < sv.ColumnCount - 1; j++)
                        {
                            sv.Cells[sv.RowCount - 2, j + 1].Text = "";
                        }
                    break;
                }
            }
        }
        /// <summary>
        /// Same steps as AddLineToSheet1Footer, applied to sheet 2 when Tag 20703003 is present.
        /// </summary>
        private void AddLineToSheet2Footer()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20703003)
                {
                    SheetView sv = fpSpread1.Sheets[2];
                        sv.AddRows(sv.RowCount - 2, 1);
                        sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                        sv.Cells[sv.RowCount - 2, 0].Text = (sv.RowCount - 8).ToString();
                        for (int j = 0; j < sv.ColumnCount - 1; j++)
                        {
                            sv.Cells[sv.RowCount - 2, j + 1].Text = "";
                        }
                    break;
                }
            }
        }
        /// <summary>
        /// Same steps as AddLineToSheet1Footer, applied to sheet 3 when Tag 20703004 is present.
        /// </summary>
        private void AddLineToSheet3Footer()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20703004)
                {
                    SheetView sv = fpSpread1.Sheets[3];
                        sv.AddRows(sv.RowCount - 2, 1);
                        sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                        sv.Cells[sv.RowCount - 2, 0].Text = (sv.RowCount - 8).ToString();
                        for (int j = 0; j < sv.ColumnCount - 1; j++)
                        {
                            sv.Cells[sv.RowCount - 2, j + 1].Text = "";
                        }
                    break;
                }
            }
        }
        #endregion

        #region 声明添加多行逻 辑 所有栏次新增所有行方法
        /// <summary>
        /// Grows sheet 0 to hold one line per active record (yxbz='Y') for the current djxh when
        /// Tag 21099001 is present.
        /// </summary>
        private void AddRowsFromModelToSheet0()
        {
            int jls = 0;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 21099001)
                {
                    SheetView sv = fpSpread1.Sheets[0];
                    // Appending "" turns a null djxh into an empty string, and doubling single
                    // quotes keeps the value inside its SQL literal.
                    IList<TS_CXS_FYXXCJB> fyxxlist = BLLInstance.CreateTS_CXS_FYXXCJB().GetModelList("djxh='" + (PublicInfo.Sys_Comp.G3_djxh + "").Replace("'", "''") + "' and yxbz='Y'");
                    jls = fyxxlist.Count;
                    // Runs Count - 1 times, so the existing line counts as the first record. Zero
                    // or one record inserts nothing; three records insert two lines.
                    for (int j = 0; j <= jls - 2; j++)
                    {
                        sv.AddRows(sv.RowCount - 1 - j, 1);
                        sv.CopyRange(sv.RowCount - 1 - j, 0, sv.RowCount - 2 - j, 0, 1, sv.ColumnCount, false);
                        sv.Cells[sv.RowCount - 1 - j, 0].Text = (sv.RowCount - 3).ToString();
                    }
                    // Only the last row is cleared, from column 1 onward. Lines copied into the
                    // inserted rows keep their copied text.
                    for (int j = 0; j < sv.ColumnCount - 1; j++)
                    {
                        sv.Cells[sv.RowCount - 1, j + 1].Text = "";
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Grows sheet 1 to fit the 20702001 detail records stored under the current declaration
        /// period (strSQ).
        /// </summary>
        private void AddRowsFromModelToSheet1()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // Tests sheet 1's Tag directly rather than sheet i's. The break below ends the
                // loop after the first pass whenever this test holds.
                if ((int)fpSpread1.Sheets[1].Tag == 20702001)
                {
                    SheetView sv = fpSpread1.Sheets[1];
                    TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20702001, strSQ);
                    IList<TS_ZYS_20702001> zysList = BLLInstance.CreateTS_ZYS_20702001().GetModelList("BXH=" + bsy.BXH);
                    // Inserts Count - 2 lines. For example, 5 records insert 3 lines, and 2 or
                    // fewer records insert none.
                    for (int j = 0; j < zysList.Count - 2; j++)
                    {
                        sv.AddRows(sv.RowCount - 7 - j, 1);
                        sv.CopyRange(sv.RowCount - 7 - j, 0, sv.RowCount - 8 - j, 0, 1, sv.ColumnCount, false);
                        sv.Cells[sv.RowCount - 7 - j, 0].Text = (sv.RowCount - 13).ToString();
                    }
                    for (int j = 0; j < sv.ColumnCount - 1; j++)
                    {
                        sv.Cells[sv.RowCount - 7, j + 1].Text = "";
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Grows sheet 0 to fit the 20703001 records of the current period. It writes no serial
        /// numbers, matching AddLineToSheet0Footer.
        /// </summary>
        private void AddRowsFromModelToSheet0Footer()
        {
            int jls = 0;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20703001)
                {
                    SheetView sv = fpSpread1.Sheets[0];
                    TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703001, strSQ);
                    IList<TS_ZYS_20703001> zysList = BLLInstance.CreateTS_ZYS_20703001().GetModelList("BXH=" + bsy.BXH);
                    // jls is Count - 2, and the loop runs for j = 0 through jls - 1. Four records
                    // insert two lines above the last seven rows.
                    jls = zysList.Count - 2;
                    for (int j = 0; j <= jls-1; j++)
                    {
                        sv.AddRows(sv.RowCount - 7 - j, 1);
                        sv.CopyRange(sv.RowCount - 7 - j, 0, sv.RowCount - 8 - j, 0, 1, sv.ColumnCount, false);
                    }
                    // The row just above the seven trailing rows is cleared from column 0, and its
                    // last column is kept.
                    for (int j = 0; j < sv.ColumnCount - 1; j++)
                    {
                        sv.Cells[sv.RowCount - 7,j].Text = "";
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Grows sheet 1 to fit the 20703002 records of the current period, inserting above the
        /// total row and numbering as AddLineToSheet1Footer does.
        /// </summary>
        private void AddRowsFromModelToSheet1Footer()
        {
            int jls = 0;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20703002)
                {
                    SheetView sv = fpSpread1.Sheets[1];
                    TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703002, strSQ);
                    IList<TS_ZYS_20703002> zysList = BLLInstance.CreateTS_ZYS_20703002().GetModelList("BXH=" + bsy.BXH);
                    // Count - 2 lines are inserted. For example, 6 records insert 4 lines, and 2
                    // or fewer insert none.
                    jls = zysList.Count - 2;
                    for (int j = 0; j <= jls - 1; j++)
                    {
                        sv.AddRows(sv.RowCount - 2 - j, 1);
                        sv.CopyRange(sv.RowCount - 2 - j, 0, sv.RowCount - 3 - j, 0, 1, sv.ColumnCount, false);
                        sv.Cells[sv.RowCount - 2 - j, 0].Text = (sv.RowCount - 8).ToString();
                    }
                    for (int j = 0; j < sv.ColumnCount - 1; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j + 1].Text = "";
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Same as AddRowsFromModelToSheet1Footer, but for sheet 2 and the 20703003 records.
        /// </summary>
        private void AddRowsFromModelToSheet2Footer()
        {
            int jls = 0;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20703003)
                {
                    SheetView sv = fpSpread1.Sheets[2];
                    TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703003, strSQ);
                    IList<TS_ZYS_20703003> zysList = BLLInstance.CreateTS_ZYS_20703003().GetModelList("BXH=" + bsy.BXH);
                    jls = zysList.Count - 2;
                    for (int j = 0; j <= jls - 1; j++)
                    {
                        sv.AddRows(sv.RowCount - 2 - j, 1);
                        sv.CopyRange(sv.RowCount - 2 - j, 0, sv.RowCount - 3 - j, 0, 1, sv.ColumnCount, false);
                        sv.Cells[sv.RowCount - 2 - j, 0].Text = (sv.RowCount - 8).ToString();
                    }
                    for (int j = 0; j < sv.ColumnCount - 1; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j + 1].Text = "";
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Same as AddRowsFromModelToSheet1Footer, but for sheet 3 and the 20703004 records.
        /// </summary>
        private void AddRowsFromModelToSheet3Footer()
        {
            int jls = 0;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20703004)
                {
                    SheetView sv = fpSpread1.Sheets[3];
                    TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703004, strSQ);
                    IList<TS_ZYS_20703004> zysList = BLLInstance.CreateTS_ZYS_20703004().GetModelList("BXH=" + bsy.BXH);
                    jls = zysList.Count - 2;
                    for (int j = 0; j <= jls - 1; j++)
                    {
                        sv.AddRows(sv.RowCount - 2 - j, 1);
                        sv.CopyRange(sv.RowCount - 2 - j, 0, sv.RowCount - 3 - j, 0, 1, sv.ColumnCount, false);
                        sv.Cells[sv.RowCount - 2 - j, 0].Text = (sv.RowCount - 8).ToString();
                    }
                    for (int j = 0; j < sv.ColumnCount - 1; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j + 1].Text = "";
                    }
                    break;
                }
            }
        }
        #endregion

        #region 声明删行/列逻 辑：所有栏次重新生成栏
        /// <summary>
        /// Deletes the active row of the active sheet when a sheet tagged 20701001 exists, then
        /// renumbers the remaining rows.
        /// </summary>
        private void RenumberRowsSheetA()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20701001)
                {
                    // Edits the active sheet, not sheet i, so the matched Tag only decides whether
                    // the body runs.
                    SheetView sv = fpSpread1.ActiveSheet;
                    // A sheet of exactly 14 rows is left intact. Any other row count loses the row
                    // holding the active cell.
                    if (sv.RowCount - 1 != 13)
                    {
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    }
                    // The skip test limits numbering to rows 7 through RowCount - 7. With 16 rows,
                    // rows 7, 8 and 9 get 1, 2 and 3, and the last six rows are left alone.
                    for (int j = 0; j <= sv.RowCount - 7; j++)
                    {
                        if (7 + j > sv.RowCount - 7)
                        {
                            continue;
                        }
                        // RowCount - (RowCount - 1) is always 1, so the written value is j + 1.
                        sv.Cells[7 + j, 0].Text = (sv.RowCount - (sv.RowCount - 1) + j).ToString();
                    }
                }
                // Sits outside the Tag test, so Hz_20701001 is called once for every sheet in the
                // collection.
                Hz_20701001();
            }
        }
        /// <summary>
        /// Deletes and renumbers on the active sheet when that sheet is tagged 20702001, using the
        /// same 14-row guard and row range as RenumberRowsSheetA.
        /// </summary>
        private void RenumberRowsSheetB()
        {
            // The loop bound is 0, so the body runs exactly once and Hz_20702001 is called once
            // whether or not the Tag matched.
            for (int i = 0; i <= 0; i++)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 20702001)
                {
                    SheetView sv = fpSpread1.ActiveSheet;
                    if (sv.RowCount - 1 != 13)
                    {
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    }
                    for (int j = 0; j <= sv.RowCount - 7; j++)
                    {
                        if (7 + j > sv.RowCount - 7)
                        {
                            continue;
                        }
                        sv.Cells[7 + j, 0].Text = (sv.RowCount - (sv.RowCount - 1) + j).ToString();
                    }
                }
                Hz_20702001();
            }
        }
        /// <summary>
        /// Deletes the active row and renumbers when a sheet tagged 20703002 exists, for layouts
        /// with data from row 7 and a single total row.
        /// </summary>
        private void RenumberRowsSheetC()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20703002)
                {
                    SheetView sv = fpSpread1.ActiveSheet;
                    // A sheet of exactly 9 rows (7 header rows, one data row and the total) is not
                    // shrunk further.
                    if (sv.RowCount - 1 != 8)
                    {
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    }
                    // Numbers rows 7 through RowCount - 2 as 1, 2, and so on, leaving the total
                    // row untouched. With 11 rows, rows 7 to 9 get 1 to 3.
                    for (int j = 0; j <= sv.RowCount - 9; j++)
                    {
                        sv.Cells[7 + j, 0].Text = (1 + j).ToString();
                    }
                }
                // Called once per sheet in the collection, whether or not the Tag matched.
                Hz_20703002();
            }
        }
        /// <summary>
        /// Same delete-and-renumber steps as RenumberRowsSheetC, for Tag 20703003.
        /// </summary>
        private void RenumberRowsSheetD()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20703003)
                {
                    SheetView sv = fpSpread1.ActiveSheet;
                    if (sv.RowCount - 1 != 8)
                    {
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    }
                    for (int j = 0; j <= sv.RowCount - 9; j++)
                    {
                        sv.Cells[7 + j, 0].Text = (1 + j).ToString();
                    }
                }
                // Recomputes sheet 2's totals on every pass of the loop, whichever sheet is
                // active.
                SumSheet2Totals();
            }
        }
        /// <summary>
        /// Same delete-and-renumber steps as RenumberRowsSheetC, for Tag 20703004.
        /// </summary>
        private void RenumberRowsSheetE()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20703004)
                {
                    SheetView sv = fpSpread1.ActiveSheet;
                    if (sv.RowCount - 1 != 8)
                    {
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    }
                    for (int j = 0; j <= sv.RowCount - 9; j++)
                    {
                        sv.Cells[7 + j, 0].Text = (1 + j).ToString();
                    }
                }
                // Recomputes sheet 3's totals on every pass of the loop, whichever sheet is
                // active.
                SumSheet3Totals();
            }
        }
        #endregion

        #region 通过XML_TS_BB_ComLst_Bc.xml 返回一段逗号连接字符串
        /// <summary>
        /// Returns every Code whose Type matches inType as a list of single-quoted literals
        /// separated by commas.
        /// </summary>
        private string Get_xmlcode(string inType)
        {
            string xmlstr = "";
            string strCode = "";
            string pathstr = Path.Combine(Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst_Bc.xml");
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, the loader does not fetch external DTDs or entities that the file
            // refers to.
            xmldoc.XmlResolver = null;
            xmldoc.Load(pathstr);
            // Takes the document's second top-level node, so the file's first node must come
            // before the element that holds the entries.
            XmlNode nodelist = xmldoc.ChildNodes[1];
            foreach (XmlNode xn in nodelist.ChildNodes)
            {
                // Both sides are trimmed, so surrounding whitespace in the attribute or the
                // argument does not prevent a match.
                if (xn.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    strCode = xn.Attributes["Code"].Value.Trim();
                    xmlstr = xmlstr + "'" + strCode + "',";
                }
            }
            // The closing '-' means the result is never empty and never ends in a comma. Codes A
            // and B give "'A','B','-'", and no matches give "'-'".
            xmlstr += "'-'";
            return xmlstr;
        }
        #endregion
    }
}
