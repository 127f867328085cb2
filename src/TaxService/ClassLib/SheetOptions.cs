/*
 * Copies a block of an Excel worksheet into a DataTable supplied by the caller, storing every cell
 * as a string; the constructor only stores the sheet, column count, row range and table, and
 * SheetToDataTable does the reading.
 */
using Microsoft.Office.Interop.Excel;
using System.Data;


namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 通过操作Excel表格将其数据存入DataTable的类
    /// </summary>
    public class SheetOptions
    {
        //excel对象实体
        private Worksheet worksheet;

        //列数
        private int iColCount;

        //开始行数
        private int star;

        //结束行数
        private int end;

        //DataTable对象
        private System.Data.DataTable dt;

        /// <summary>
        /// 对外方法
        /// </summary>
        /// <param name="worksheet">excel对象</param>
        /// <param name="iColCount">列数</param>
        /// <param name="star">开始行数</param>
        /// <param name="end">结束行数</param>
        /// <param name="dt">DataTable</param>
        public SheetOptions(Worksheet worksheet,int iColCount,int star,int end,
                                System.Data.DataTable dt)
        {
            this.worksheet = worksheet;
            this.iColCount = iColCount;
            this.star =star;
            this.end = end;
            this.dt = dt;
        }

        /// <summary>
        /// 将excel数据存入DataTable
        /// </summary>
        public void SheetToDataTable()
        {
            string text;
            Range range;

            // Rows run from star to end inclusive, so end less than star adds nothing.
            for(int row=star;row<=end;row++)
            {
                DataRow dataRow =dt.NewRow();
                // Excel columns start at 1 and map to DataTable column col-1, so the table needs
                // at least iColCount columns.
                for(int col=1;col<=iColCount;col++)
                {
                    range = (Range)worksheet.Cells[row,col];
                    // A cell whose Value2 is null becomes an empty string, and any other cell
                    // keeps its displayed, formatted Text.
                    text = (range.Value2 != null) ? range.Text.ToString() : "";
                    dataRow[col - 1] = text;
                }
                dt.Rows.Add(dataRow);
            }
        }
    }
}
