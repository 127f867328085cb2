/*
 * Keeps the tax declaration grid in fpSpread1 consistent as rows are added, removed and totalled.
 * The Summarize methods treat sheets 1 to 3 as header rows 0–6, detail rows from row 7 and one
 * totals row at the bottom. They add the detail cells column by column and write the results into
 * that last row. The Append and AddRows methods find a sheet by its integer Tag code and insert
 * rows above a fixed number of trailing rows, cloning a neighbouring row's layout; the AddRows
 * variants size the grid from records loaded through BLLInstance. The Renumber methods delete the
 * active row unless the sheet is at its minimal size, rewrite the serials in column 0 and then
 * recompute totals, while Get_xmlcode builds a quoted code list from an XML file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using FarPoint.Excel;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;
using TS_BB_BSY = Pelbevio.eTax.TaxService.Model.TS_BB_BSY;
using TS_CXS_TDSYXXCJB = Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYXXCJB;
using TS_ZYS_20702001 = Pelbevio.eTax.TaxService.Model.TS_ZYS_20702001;
using TS_ZYS_20703001 = Pelbevio.eTax.TaxService.Model.TS_ZYS_20703001;
using TS_ZYS_20703002 = Pelbevio.eTax.TaxService.Model.TS_ZYS_20703002;
using TS_ZYS_20703003 = Pelbevio.eTax.TaxService.Model.TS_ZYS_20703003;
using TS_ZYS_20703004 = Pelbevio.eTax.TaxService.Model.TS_ZYS_20703004;

namespace Pelbevio.eTax.TaxService.Forms
{
	public partial class frmTS_TDSY : System.Windows.Forms.Form, IFormState, ITS_SB_DeclareState
    {
		#region 表间汇总
		private void SummarizeSheet1Totals() { //土地使用税申报表（附表二）
            // Each sum starts at zero with scale 2, and decimal addition keeps the larger scale,
            // so totals print with at least two decimals: adding cells 5 and 2.5 gives 7.50, and
            // with no detail rows the result is 0.00 in a culture that uses a dot.
            decimal sumA7 = new decimal(00, 00, 00, false, 2); decimal sumB7 = new decimal(00, 00, 00, false, 2); decimal sumA6 = new decimal(00, 00, 00, false, 2); decimal sumB6 = new decimal(00, 00, 00, false, 2); decimal sumA8 = new decimal(00, 00, 00, false, 2); decimal sumB8 = new decimal(00, 00, 00, false, 2); decimal sumA9 = new decimal(00, 00, 00, false, 2); decimal sumB9 = new decimal(00, 00, 00, false, 2); decimal sumA11 = new decimal(00, 00, 00, false, 2); decimal sumB11 = new decimal(00, 00, 00, false, 2);

            SheetView sv = fpSpread1.Sheets[1];
            // Detail rows run from row 7 to the row just above the last one; the last row
            // (RowCount - 1) is left out because it receives the totals. With RowCount 8 the loop
            // body never runs.
            for (int i = 7; i <= sv.RowCount - 2; i++)
            {
                // Columns 3, 4, 6, 7 and 8 feed the A sums and columns 9, 11, 12, 14 and 15 feed
                // the B sums; columns 5, 10 and 13 are not totalled.
                sumA7 = sumA7 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                sumA6 = sumA6 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                sumA8 = sumA8 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                sumA9 = sumA9 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                sumA11 = sumA11 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                sumB7 = sumB7 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                sumB6 = sumB6 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                sumB8 = sumB8 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                sumB9 = sumB9 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                sumB11 = sumB11 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i,15].Text);
            }
            // Each total goes into the same column of the last row that it was read from, so the
            // column lists here and in the loop must stay in step.
            sv.Cells[sv.RowCount - 1, 3].Text = sumA7.ToString();
            sv.Cells[sv.RowCount - 1, 4].Text = sumA6.ToString();
            sv.Cells[sv.RowCount - 1, 6].Text = sumA8.ToString();
            sv.Cells[sv.RowCount - 1, 7].Text = sumA9.ToString();
            sv.Cells[sv.RowCount - 1, 8].Text = sumA11.ToString();
            sv.Cells[sv.RowCount - 1, 9].Text = sumB7.ToString();
            sv.Cells[sv.RowCount - 1, 11].Text = sumB6.ToString();
            sv.Cells[sv.RowCount - 1, 12].Text = sumB8.ToString();
            sv.Cells[sv.RowCount - 1, 14].Text = sumB9.ToString();
            sv.Cells[sv.RowCount - 1, 15].Text = sumB11.ToString();
            
        }
		
        /// <summary>
        /// Uses the same ten columns and the same row range as SummarizeSheet1Totals, applied to
        /// sheet index 2; RenumberRows20703003 calls it after renumbering.
        /// </summary>
        private void SummarizeSheet2Totals() {//土地使用税免税、减税明细表（附表三）
            decimal sumA7 = new decimal(00, 00, 00, false, 2); decimal sumB7 = new decimal(00, 00, 00, false, 2); decimal sumA6 = new decimal(00, 00, 00, false, 2); decimal sumB6 = new decimal(00, 00, 00, false, 2); decimal sumA8 = new decimal(00, 00, 00, false, 2); decimal sumB8 = new decimal(00, 00, 00, false, 2); decimal sumA9 = new decimal(00, 00, 00, false, 2); decimal sumB9 = new decimal(00, 00, 00, false, 2); decimal sumA11 = new decimal(00, 00, 00, false, 2); decimal sumB11 = new decimal(00, 00, 00, false, 2);

            SheetView sv = fpSpread1.Sheets[2];
            for (int i = 7; i <= sv.RowCount - 2; i++)
            {
                sumA7 = sumA7 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                sumA6 = sumA6 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                sumA8 = sumA8 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                sumA9 = sumA9 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                sumA11 = sumA11 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                sumB7 = sumB7 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                sumB6 = sumB6 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                sumB8 = sumB8 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                sumB9 = sumB9 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                sumB11 = sumB11 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 15].Text);
            }
            sv.Cells[sv.RowCount - 1, 3].Text = sumA7.ToString();
            sv.Cells[sv.RowCount - 1, 4].Text = sumA6.ToString();
            sv.Cells[sv.RowCount - 1, 6].Text = sumA8.ToString();
            sv.Cells[sv.RowCount - 1, 7].Text = sumA9.ToString();
            sv.Cells[sv.RowCount - 1, 8].Text = sumA11.ToString();
            sv.Cells[sv.RowCount - 1, 9].Text = sumB7.ToString();
            sv.Cells[sv.RowCount - 1, 11].Text = sumB6.ToString();
            sv.Cells[sv.RowCount - 1, 12].Text = sumB8.ToString();
            sv.Cells[sv.RowCount - 1, 14].Text = sumB9.ToString();
            sv.Cells[sv.RowCount - 1, 15].Text = sumB11.ToString();
        }

        /// <summary>
        /// Sheet index 3 totals only columns 5, 6 and 10 over rows 7 to RowCount - 2 and writes
        /// them into the last row; RenumberRows20703004 calls it.
        /// </summary>
        private void SummarizeSheet3Totals()
        {//土地使用情况明细表（附表四）
            // These sums also start at zero with scale 2, so the results show at least two
            // decimals.
            decimal sumA6 = new decimal(00, 00, 00, false, 2);
            decimal sumA7 = new decimal(00, 00, 00, false, 2);         
            decimal sumB10 = new decimal(00, 00, 00, false, 2);

            SheetView sv = fpSpread1.Sheets[3];
            for (int i = 7; i <= sv.RowCount - 2; i++)
            {
                sumA7 = sumA7 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                sumA6 = sumA6 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                sumB10 = sumB10 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);                
            }

            sv.Cells[sv.RowCount - 1, 5].Text = sumA7.ToString();
            sv.Cells[sv.RowCount - 1, 6].Text = sumA6.ToString();
            sv.Cells[sv.RowCount - 1, 10].Text = sumB10.ToString();
        
        }
		#endregion
		#region 增加行，加在“小计”行的上面
        /// <summary>
        ///  土地使用税纳税人减免税基础信息表（土地使用税附表一）
        /// </summary>
        private void AppendLineToTaggedSheet21299001()
        {

            // The loop only tests whether some sheet carries tag 21299001; the row is then added
            // to sheet index 0, and the return stops after the first match. Each Tag must hold a
            // boxed int, because the cast throws on null or on any other type.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (((int)fpSpread1.Sheets[i].Tag) == 21299001)
                {
                    SheetView sv = fpSpread1.Sheets[0];
                    // Inserting at RowCount - 1 pushes the current last row down by one. CopyRange
                    // then copies that pushed-down row, format and data since dataOnly is false,
                    // into the empty slot above it.
                    sv.AddRows(sv.RowCount - 1, 1);
                    sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                    // The row at the bottom gets serial RowCount - 3 and is then blanked; for
                    // example, going from 10 to 11 rows gives row 10 the serial 8.
                    sv.Cells[sv.RowCount - 1, 0].Text = (sv.RowCount - 3).ToString();
                    // Clears columns 1 to ColumnCount - 1, so only the serial just written in
                    // column 0 remains.
                    for (int j = 0; j < sv.ColumnCount - 1; j++)
                    {
                        sv.Cells[sv.RowCount - 1, j + 1].Text = "";
                    }
                    return;
                }
            }

        }

        /// <summary>
        /// 房产税纳税人减免税备案登记表
        /// </summary>
        private void AppendLineToTaggedSheet20702001()
        {

            // For tag 20702001 the work is done on sheet index 1, where six rows sit below the
            // detail block, so the insert point is RowCount - 7.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (((int)fpSpread1.Sheets[i].Tag) == 20702001)
                {
                    SheetView sv = fpSpread1.Sheets[1];
                    sv.AddRows(sv.RowCount - 7, 1);
                    // After the insert, the row that held the old RowCount - 7 index sits at the
                    // new RowCount - 7; CopyRange copies it up into the new slot at RowCount - 8.
                    sv.CopyRange(sv.RowCount - 7, 0, sv.RowCount - 8, 0, 1, sv.ColumnCount, false);
                    // That lower row is numbered RowCount - 13 and cleared. With 20 rows after the
                    // insert, row 13 gets 7, so the count starts at row 7 as serial 1.
                    sv.Cells[sv.RowCount - 7, 0].Text = (sv.RowCount - 13).ToString();
                    for (int j = 0; j < sv.ColumnCount - 1; j++)
                    {
                        sv.Cells[sv.RowCount - 7, j+1].Text = "";
                    }
                    return;
                }
            }

        }
		
        /// <summary>
        ///  城镇土地使用税申报表
        /// </summary>
        private void AppendPlainLineToTaggedSheet20703001()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (((int)fpSpread1.Sheets[i].Tag) == 20703001)
                {
                    SheetView sv = fpSpread1.Sheets[0];
                    // Uses the same six-trailing-row layout as the 20702001 sheet: the row is
                    // inserted at RowCount - 7 and the row pushed down is copied into the new slot
                    // above it.
                    sv.AddRows(sv.RowCount - 7, 1);
                    sv.CopyRange(sv.RowCount - 7, 0, sv.RowCount - 8, 0, 1, sv.ColumnCount, false);

                    // No serial is written here, and this loop starts at column 0, so the first
                    // column is blanked as well.
                    for (int j = 0; j < sv.ColumnCount - 1;j++ )
                    {
                        sv.Cells[sv.RowCount - 7,j].Text = "";
                    }
                    return;
                }
            }

        }

        /// <summary>
        /// 土地使用税计算表
        /// </summary>
        private void AppendLineToTaggedSheet20703002()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (((int)fpSpread1.Sheets[i].Tag) == 20703002)
                {
                    SheetView sv = fpSpread1.Sheets[1];
                    // Tags 20703002 to 20703004 keep one totals row at the bottom, so the insert
                    // goes in above the last detail row. That detail row moves to RowCount - 2 and
                    // is copied into the new slot at RowCount - 3.
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    // The moved row is renumbered RowCount - 8 and then cleared. For example,
                    // going from 9 to 10 rows leaves row 7 holding the copy and gives row 8 the
                    // serial 2, which matches the range SummarizeSheet1Totals reads.
                    sv.Cells[sv.RowCount - 2, 0].Text = (sv.RowCount - 8).ToString();
                    for (int j = 0; j < sv.ColumnCount - 1; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j+1].Text = "";
                    }
                    return;
                }
            }

        }

        /// <summary>
        /// 土地使用税免税、减税明细表
        /// </summary>
        private void AppendLineToTaggedSheet20703003()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (((int)fpSpread1.Sheets[i].Tag) == 20703003)
                {
                    // Same steps as for tag 20703002, applied to sheet index 2, the sheet that
                    // SummarizeSheet2Totals totals.
                    SheetView sv = fpSpread1.Sheets[2];
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    sv.Cells[sv.RowCount - 2, 0].Text = (sv.RowCount - 8).ToString();
                    for (int j = 0; j < sv.ColumnCount - 1; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j + 1].Text = "";
                    }
                    return;
                }

            }

        }
        /// <summary>
        /// 土地使用情况明细表
        /// </summary>
        private void AppendLineToTaggedSheet20703004()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (((int)fpSpread1.Sheets[i].Tag) == 20703004)
                {
                    // Same steps again, applied to sheet index 3, the sheet that
                    // SummarizeSheet3Totals totals.
                    SheetView sv = fpSpread1.Sheets[3];
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    sv.Cells[sv.RowCount - 2, 0].Text = (sv.RowCount - 8).ToString();
                    for (int j = 0; j < sv.ColumnCount - 1; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j + 1].Text = "";
                    }
                    return;
                }

            }

        }
		#endregion
		#region 增加行，加在表格中的某一行下面
        /// <summary>
        ///  土地使用税纳税人减免税基础信息表（土地使用税附表一）
        /// </summary>
        private void AddRowsFromDeclarationModels()
        {
            int nCount = 0;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (((int)fpSpread1.Sheets[i].Tag) == 21299001)
                {
                    SheetView sv = fpSpread1.Sheets[0];

                    // The registration id is turned into text and its single quotes are doubled,
                    // so it can sit inside the quoted literal of the filter string below.
                    string djxh = Convert.ToString(PublicInfo.Sys_Comp.G3_djxh).Replace("'", "''");
                    // Loads the records for that id whose yxbz is 'Y'; how many there are decides
                    // how many rows get added.
                    IList<TS_CXS_TDSYXXCJB> ts_TS_CXS_TDGLJCXXB = BLLInstance.CreateTS_CXS_TDSYXXCJB().GetModelList("djxh='" + djxh + "' and yxbz='Y'");
                    nCount = ts_TS_CXS_TDGLJCXXB.Count;//得到当前需要添加的行数
                    // Runs nCount - 1 times: three records add two rows, while zero or one record
                    // adds none.
                    for (int j = 0; j <= nCount - 2; j++)
                    {
                        // RowCount grows by one with each insert, so RowCount - 1 - j works out to
                        // the starting RowCount - 1 on every pass and every insert lands at the
                        // same index.
                        sv.AddRows(sv.RowCount - 1 - j, 1);
                        sv.CopyRange(sv.RowCount - 1 - j, 0, sv.RowCount - 2 - j, 0, 1, sv.ColumnCount, false);
                        // The serial written is the current RowCount - 3, so it goes up by one
                        // with each pass.
                        sv.Cells[sv.RowCount - 1 - j, 0].Text = (sv.RowCount - 3).ToString();

                    }
                    // Afterwards only the last row is blanked from column 1 onward; the other rows
                    // keep whatever CopyRange put in them.
                    for (int k = 0; k < sv.ColumnCount - 1; k++)
                    { sv.Cells[sv.RowCount - 1, k + 1].Text = ""; }
                    return;
                }
            }

        }


        /// <summary>
        ///  房产税纳税人减免税备案登记表
        /// </summary>
        private void AddRowsFromSheet20702001Models()
        {
           

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (((int)fpSpread1.Sheets[1].Tag) == 20702001)
                {
                    SheetView sv = fpSpread1.Sheets[1];

                    // Looks up the report record for this registration id, code 20702001 and
                    // strSQ; its BXH then selects the detail records.
                    TS_BB_BSY ts_table1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20702001, strSQ);
                   
                    IList<TS_ZYS_20702001> ts_table = BLLInstance.CreateTS_ZYS_20702001().GetModelList("BXH=" + ts_table1.BXH);

                    // Inserts Count - 2 rows, so five records add three rows; with two or fewer
                    // records the loop never runs.
                    for (int j = 0; j < ts_table.Count - 2; j++)
                    {
                        // As in the Append method, RowCount - 7 - j points to the same slot on
                        // every pass, because each insert raises RowCount by one.
                        sv.AddRows(sv.RowCount - 7 - j, 1);
                        sv.CopyRange(sv.RowCount - 7 - j, 0, sv.RowCount - 8 - j, 0, 1, sv.ColumnCount, false);
                        // Serials follow the RowCount - 13 rule from
                        // AppendLineToTaggedSheet20702001.
                        sv.Cells[sv.RowCount - 7 - j, 0].Text = (sv.RowCount - 13).ToString();

                    }
                    
                    // Only the row just above the six trailing rows is blanked at the end.
                    for (int k = 0; k < sv.ColumnCount - 1; k++)
                    { sv.Cells[sv.RowCount - 7, k + 1].Text = ""; }
                    return;
                }
            }
        }
        /// <summary>
        ///  城镇土地使用税纳税申报表（附表一）JV_TS_TDSY_ZYS_20703001
        /// </summary>
        private void AddRowsFromSheet20703001Models()
        {
            int nCount = 0;

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (((int)fpSpread1.Sheets[i].Tag) == 20703001)
                {
                    SheetView sv = fpSpread1.Sheets[0];

                    TS_BB_BSY ts_table1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703001, strSQ);
                 
                    IList<TS_ZYS_20703001> ts_table = BLLInstance.CreateTS_ZYS_20703001().GetModelList("BXH=" + ts_table1.BXH);
                    // nCount is two less than the record count; with fewer than three records it
                    // is zero or negative and nothing is inserted.
                    nCount = ts_table.Count - 2;//得到当前需要添加的行数

                    for (int j = 0; j <= nCount-1; j++)
                    {
                        sv.AddRows(sv.RowCount - 7 - j, 1);
                        sv.CopyRange(sv.RowCount - 7 - j, 0, sv.RowCount - 8 - j, 0, 1, sv.ColumnCount, false);

                    }
                   
                    // Clears row RowCount - 7 starting from column 0, the same as
                    // AppendPlainLineToTaggedSheet20703001, and writes no serial.
                    for (int k = 0; k < sv.ColumnCount - 1; k++)
                    { sv.Cells[sv.RowCount - 7, k]  .Text = ""; }
                    return;
                }
            }

        }

        /// <summary>
        ///  土地使用税计算表（附表二）JV_TS_TDSY_ZYS_20703002
        /// </summary>
        private void AddRowsFromSheet20703002Models()
        {
            int nCount = 0;

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (((int)fpSpread1.Sheets[i].Tag) == 20703002)
                {
                    SheetView sv = fpSpread1.Sheets[1];

                    TS_BB_BSY ts_table1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703002, strSQ);
                
                        IList<TS_ZYS_20703002> ts_table = BLLInstance.CreateTS_ZYS_20703002().GetModelList("BXH=" + ts_table1.BXH);
                    // Two less than the record count, so four records add two rows above the
                    // totals row.
                    nCount = ts_table.Count - 2;//得到当前需要添加的行数

                    for (int j = 0; j <= nCount-1; j++)
                    {
                        // Each insert raises RowCount, so RowCount - 2 - j stays at the same index
                        // on every pass.
                        sv.AddRows(sv.RowCount - 2 - j, 1);
                        sv.CopyRange(sv.RowCount - 2 - j, 0, sv.RowCount - 3 - j, 0, 1, sv.ColumnCount, false);
                        // Each pass writes the current RowCount - 8 as the serial, the same rule
                        // that AppendLineToTaggedSheet20703002 uses.
                        sv.Cells[sv.RowCount - 2 - j, 0].Text = (sv.RowCount - 8).ToString();

                    }
                    for (int k = 0; k < sv.ColumnCount - 1; k++)
                    { sv.Cells[sv.RowCount - 2, k + 1].Text = ""; }
                    return;
                }
            }

        }

        /// <summary>
        ///  土地使用税免税、减税明细表（附表三）JV_TS_TDSY_ZYS_20703003
        /// </summary>
        private void AddRowsFromSheet20703003Models()
        {
            int nCount = 0;

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (((int)fpSpread1.Sheets[i].Tag) == 20703003)
                {
                    SheetView sv = fpSpread1.Sheets[2];

                    TS_BB_BSY ts_table1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703003, strSQ);
               
                        IList<TS_ZYS_20703003> ts_table = BLLInstance.CreateTS_ZYS_20703003().GetModelList("BXH=" + ts_table1.BXH);
                    // Same sizing as for sheet 20703002: the record count minus two gives the
                    // number of rows inserted on sheet index 2.
                    nCount = ts_table.Count - 2;//得到当前需要添加的行数

                    for (int j = 0; j <= nCount-1; j++)
                    {
                        sv.AddRows(sv.RowCount - 2 - j, 1);
                        sv.CopyRange(sv.RowCount - 2 - j, 0, sv.RowCount - 3 - j, 0, 1, sv.ColumnCount, false);
                        sv.Cells[sv.RowCount - 2 - j, 0].Text = (sv.RowCount - 8).ToString();

                    }
                    for (int k = 0; k < sv.ColumnCount - 1; k++)
                    { sv.Cells[sv.RowCount - 2, k + 1].Text = ""; }
                    return;
                }
            }
        }

        /// <summary>
        ///  土地使用情况明细表（附表四）JV_TS_TDSY_ZYS_20703004
        /// </summary>
        private void AddRowsFromSheet20703004Models()
        {
            int nCount = 0;

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (((int)fpSpread1.Sheets[i].Tag) == 20703004)
                {
                    SheetView sv = fpSpread1.Sheets[3];

                    TS_BB_BSY ts_table1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703004, strSQ);
              
                        IList<TS_ZYS_20703004> ts_table = BLLInstance.CreateTS_ZYS_20703004().GetModelList("BXH=" + ts_table1.BXH);
                    // Same sizing rule applied to sheet index 3; the serials come from RowCount -
                    // 8 as in the other one-totals-row sheets.
                    nCount = ts_table.Count - 2;//得到当前需要添加的行数

                    for (int j = 0; j <= nCount-1; j++)
                    {
                        sv.AddRows(sv.RowCount - 2 - j, 1);
                        sv.CopyRange(sv.RowCount - 2 - j, 0, sv.RowCount - 3 - j, 0, 1, sv.ColumnCount, false);
                        sv.Cells[sv.RowCount - 2 - j, 0].Text = (sv.RowCount - 8).ToString();

                    }
                    for (int k = 0; k < sv.ColumnCount - 1; k++)
                    { sv.Cells[sv.RowCount - 2, k + 1].Text = ""; }
                    return;
                }
            }
        }
		#endregion
		#region 刷新表格序号
        private void RenumberRows20701001()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (((int)fpSpread1.Sheets[i].Tag) == 20701001)
                {
                    // Renumbering works on the active sheet, not on the sheet whose tag matched.
                    SheetView sv = fpSpread1.ActiveSheet;

                    // A sheet with exactly 14 rows is left as it is; at any other size the row
                    // holding the active cell is removed first.
                    if (sv.RowCount - 1 != 13)
                    {
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    }

                    // The guard limits writes to rows 7 through RowCount - 7, so the six bottom
                    // rows are left untouched.
                    for (int j = 0; j <= sv.RowCount - 7; j++)
                    {
                        if (7 + j <= sv.RowCount - 7)
                        {
                            // RowCount - (RowCount - 1) is always 1, so row 7 + j gets serial 1 +
                            // j; with 15 rows, for example, rows 7 and 8 become 1 and 2.
                            sv.Cells[7 + j, 0].Text = (sv.RowCount - (sv.RowCount - 1) + j).ToString();
                        }
                    }
                }

                Hz_20701001();
            }
        }

        private void RenumberRows20702001()
        {
            // This loop runs once and checks the active sheet's tag instead of scanning through
            // the sheets.
            for (int i = 0; i <= 0; i++)
            {
                if (((int)fpSpread1.ActiveSheet.Tag) == 20702001)
                {
                    
                    
                        SheetView sv = fpSpread1.ActiveSheet;
                        // Uses the same 14-row minimum and the same renumbering as
                        // RenumberRows20701001.
                        if (sv.RowCount - 1 != 13)
                        {
                            sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                        }

                        for (int j = 0; j <= sv.RowCount - 7; j++)
                        {
                            if (7 + j <= sv.RowCount - 7)
                            {
                                sv.Cells[7 + j, 0].Text = (sv.RowCount - (sv.RowCount - 1) + j).ToString();
                            }
                        }

                    
                }
                this.Hz_20702001();
            }
        }

        private void RenumberRows20703002()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (((int)fpSpread1.Sheets[i].Tag) == 20703002)
                {
                    SheetView sv = fpSpread1.ActiveSheet;

                    // A sheet of 9 rows (rows 0–6, one detail row at 7 and the totals row) is
                    // kept; at any other size the active cell's row is deleted.
                    if (sv.RowCount - 1 != 8)
                    {
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    }

                    // j runs up to RowCount - 9, so rows 7 through RowCount - 2 get serials from 1
                    // upward and the totals row is skipped; with 11 rows, rows 7–9 get 1–3.
                    for (int j = 0; j <= sv.RowCount - 9; j++)
                    {
                        sv.Cells[7 + j, 0].Text = (1 + j).ToString();
                    }
                }

                // Tag 20703002 is placed on sheet index 1 by the Append and AddRows methods, so
                // its totals come from SummarizeSheet1Totals.
                SummarizeSheet1Totals();
            }
        }

        private void RenumberRows20703003()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (((int)fpSpread1.Sheets[i].Tag) == 20703003)
                {
                    SheetView sv = fpSpread1.ActiveSheet;

                    if (sv.RowCount - 1 != 8)
                    {
                        // Uses the same 9-row minimum as RenumberRows20703002.
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    }

                    for (int j = 0; j <= sv.RowCount - 9; j++)
                    {
                        sv.Cells[7 + j, 0].Text = (1 + j).ToString();
                    }
                }

                // Tag 20703003 is placed on sheet index 2, so SummarizeSheet2Totals refreshes its
                // totals row.
                SummarizeSheet2Totals();
            }
        }
        
        private void RenumberRows20703004()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (((int)fpSpread1.Sheets[i].Tag) == 20703004)
                {
                    SheetView sv = fpSpread1.ActiveSheet;

                    if (sv.RowCount - 1 != 8)
                    {
                        // Uses the same 9-row minimum and the same serial range as the other
                        // one-totals-row sheets.
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    }

                    for (int j = 0; j <= sv.RowCount - 9; j++)
                    {
                        sv.Cells[7 + j, 0].Text = (1 + j).ToString();
                    }
                }

                // Tag 20703004 is placed on sheet index 3, which SummarizeSheet3Totals totals.
                SummarizeSheet3Totals();
            }
        }
		#endregion
		#region 读取XML数据文件
        //从指定XML文件读取数据并生成字符串
        private String Get_xmlcode(String inType)
        {
            String strReturn = "", strCode;
            // The file is read on every call from TaxService\XMLDB under the application's startup
            // folder; if the file is missing, Load throws.
            String xmlfile = System.IO.Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst_Bc.xml");
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver set, the document loads without fetching external DTDs or entities.
            xmldoc.XmlResolver = null;
            xmldoc.Load(xmlfile);
            // ChildNodes[1] is the document's second top-level node, so one node, such as the XML
            // declaration, must come before the element whose children are scanned. Each child
            // needs Type and Code attributes, or the indexer returns null and .Value throws.
            foreach (XmlNode node in xmldoc.ChildNodes[1].ChildNodes)//floor
            {
                // Both sides are trimmed, so a Type of " A " matches an inType of "A"; an inType
                // of null throws at Trim.
                if (node.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    strCode = node.Attributes["Code"].Value.Trim();
                    // Each matching code is wrapped in single quotes and followed by a comma, in
                    // document order; duplicate codes are kept.
                    strReturn = strReturn + "'" + strCode + "',";
                }
            }
            // Appending '-' closes the list without a dangling comma and keeps it non-empty: codes
            // X1 and X2 give 'X1','X2','-', and when nothing matches the result is just '-' in
            // quotes.
            strReturn = strReturn + "'-'";
            return strReturn;
        }
		#endregion
	}
}
