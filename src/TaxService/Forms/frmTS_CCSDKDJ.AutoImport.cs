/*
 * Loads a vehicle and vessel tax withholding spreadsheet from disk into the form's grid fpSpread1
 * and checks every imported row. The Excel file is opened in a second FpSpread that is never
 * placed on the form. Each sheet row is read cell by cell into a DataTable row, then copied column
 * by column into the grid. The registration lookups Nsr_djxh, Zrr_djxh, Zrr_djxh_qt and Zrr_dj
 * pass their results back only through form-level state (ls_djxh, ls_nsrmc_xm and
 * SxParm.cs_fh_dm), so that state is reset before each row's lookup. The grid must keep its fixed
 * shape: rows 0 to 8, where row 8 is the first data line, plus five footer rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using FarPoint.Win.Spread;


namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CCSDKDJ : Form, IFormState, ITS_SB_DeclareState
    {
        #region 车船税代扣代缴
        /// <summary>
        /// Imports one vehicle and vessel tax withholding spreadsheet into fpSpread1. The sheet
        /// must carry the withholding agent's identifier in sheet row 2, column 1, and its data
        /// rows must start at sheet row 9. Each data row is copied to grid row i - 1. It is then
        /// validated, and the taxpayer is looked up or registered. Column 47 of the grid gets a
        /// status code and column 48 a message: "00" means the row is correct, "01" means a data
        /// error, and "02" means the remote call failed and should be retried. Any exception ends
        /// the import through the outer catch, which shows the error and leaves the rows copied so
        /// far in the grid.
        /// </summary>
        private void Auto_DR(string filepach)
        {
            // Declared but not read or written again in this method.
            int djxh = 0;
            //导入返回出错结果
            string srt_DR_Err = "", strch = "";

            //以下为变量
            string nsrSbh = "";//扣缴人识别号
            string nsrMc = "";//纳税人名称
            string zspmDm = "";//征收品目代码
            string zspmMc = "";//征收品目名称
            string hphm = "";//号牌号码
            string clsbm = "";//车辆识别码
            string cllx = "";//车辆类型
            string gzjzrq = "";//购置（进口）日期
            string jdfxrq = "";//检定发行日期
            string ccrq = "";//初次登记日期

            // kcdNsrmc, clsbm, gjdqDm, sfzjlxDm, fjzlxDm, fjzhm and bzsfjmmx are passed to Zrr_dj.
            // No line here reassigns them, so every call gets these initial values.
            string kcdNsrSbh = "";//扣除单位识别号
            string kcdNsrmc = "";//扣除单位名称
            string zzlxDm = "";//证照类型代码
            string zzhm = "";//证照号码
            // The only registration argument that starts with a non-empty value. It goes to Zrr_dj
            // unchanged for every row.
            string gjdqDm = "156";//国籍（地区）代码
            string sfzjlxDm = "";//身份证件类型代码
            string sfzjhm = "";//身份证件号码
            string fjzlxDm = "";//复检照类型代码
            string fjzhm = "";//复检照号码
            string bzsfjmmx = "";//车船税是否减免及免税减税情况
            string jmssxzDm = "";//车船税减免税性质代码
            string declarecount = "";

            decimal bnssje = new decimal(0);//本年度应缴车船税税额
            // jmse is the raw text of sheet column 29. ynse is its decimal form, and it drives the
            // reduction-code check at the end of each row.
            string jmse = "";//减免税额
            decimal ynse = 0.00M;//应缴车船税税额

            // totalnum is the number of data rows, used for the 5000-row limit and the progress
            // text. colnum is the DataTable column count, used to reject sheets that are too
            // narrow.
            int totalnum = 0;
            int colnum = 0;
            try
            {
                // Trims the grid back to 14 rows: rows 0 to 8 plus the last five footer rows. For
                // example, with 20 rows it removes 6 rows starting at index 9. Grids of 14 rows or
                // fewer are left as they are.
                if (fpSpread1.ActiveSheet.RowCount > 14)
                {
                    fpSpread1.ActiveSheet.RemoveRows(9, fpSpread1.ActiveSheet.RowCount - 14);
                }
                // Blanks the text of data row 8 in columns 1 to 49. Column 0 is not blanked here,
                // because the first imported row overwrites it.
                fpSpread1.ActiveSheet.Cells[8, 1].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 2].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 3].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 4].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 5].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 6].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 7].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 8].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 9].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 10].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 11].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 12].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 13].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 14].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 15].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 18].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 16].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 17].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 19].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 20].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 21].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 22].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 23].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 24].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 25].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 26].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 27].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 28].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 29].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 30].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 31].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 32].Text = "";

                fpSpread1.ActiveSheet.Cells[8, 33].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 34].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 35].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 36].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 37].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 38].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 39].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 40].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 41].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 42].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 43].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 44].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 45].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 46].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 47].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 48].Text = "";
                fpSpread1.ActiveSheet.Cells[8, 49].Text = "";
                // Resets the background of row 8, columns 0 to 49, to light grey.
                fpSpread1.ActiveSheet.Cells[8, 0].BackColor = System.Drawing.Color.FromArgb (238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 1].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 5].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 6].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 8].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 9].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 10].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 11].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 12].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 13].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 14].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 15].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 16].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 17].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 18].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 19].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 20].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 21].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 22].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 23].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 24].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 25].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 26].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 27].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 28].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 29].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 30].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 31].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 32].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                fpSpread1.ActiveSheet.Cells[8, 33].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 34].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 35].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 36].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 37].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 38].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 39].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 40].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 41].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 42].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 43].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 44].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 45].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 46].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 47].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 48].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                fpSpread1.ActiveSheet.Cells[8, 49].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                // This reset runs before the file is opened. So if the file can't be read, or
                // fails the checks below, the grid is left empty.
                FarPoint.Win.Spread.FpSpread fpSpread = new FarPoint.Win.Spread.FpSpread();
                // The sheet is read only through Sheets[0]. Any other sheet in the workbook is
                // ignored.
                fpSpread.OpenExcel(filepach, FarPoint.Excel.ExcelOpenFlags.NoFlagsSet);

                System.Data.DataTable dt = new System.Data.DataTable();//定义一个数据库的内存表，将Excel里的各列数据加载到表中；
                // Adds one DataTable column per sheet column, named col1 to colN. N is the last
                // non-empty column index plus 1, so a sheet whose data ends at column index 47
                // gives 48 columns.
                for (int k = 1; k <= fpSpread.Sheets[0].GetLastNonEmptyColumn(FarPoint.Win.Spread.NonEmptyItemFlag.Data) + 1; k++)
                {
                    dt.Columns.Add("col" + k.ToString());
                }
                // Runs only once, for sheet row 2, which holds the withholding agent's header
                // data.
                for (int i = 2; i < 3; i++)
                {
                    DataRow dr1 = dt.NewRow();
                    string rowText = "";
                    for (int c = 0; c < fpSpread.Sheets[0].GetLastNonEmptyColumn(FarPoint.Win.Spread.NonEmptyItemFlag.Data) + 1; c++)
                    {
                        rowText = rowText + fpSpread.Sheets[0].Cells[i, c].Text;
                        dr1[c] = fpSpread.Sheets[0].Cells[i, c].Text;
                    }
                    // A blank header row is not added to the table, but the identifier check below
                    // still runs on it.
                    if (rowText != "")
                        dt.Rows.Add(dr1);
                    // Sheet column 1 of row 2 must exactly equal the taxpayer identifier of the
                    // company logged into the client. A blank cell or different text stops the
                    // import, and the grid stays empty from the reset.
                    if (dr1.ItemArray[1].ToString() != PublicInfo.Sys_Comp.NSRSBH)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "导入文件中扣缴义务人识别号:" + dr1.ItemArray[1].ToString() + "，与网报客户端企业的纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH + "不一致，请检查导入文件！");
                        fpSpread1.ActiveSheet.Cells[0, 0].Text = "";
                        return;
                    }
                }
                // Data starts at sheet row 9, so the count is the last non-empty row index minus
                // 8. For example, a last row of 108 covers rows 9 to 108, which is 100 rows.
                totalnum = fpSpread.Sheets[0].GetLastNonEmptyRow(FarPoint.Win.Spread.NonEmptyItemFlag.Data) - 8;
                // Exactly 5000 rows is still accepted. A last row index of 5009 gives 5001 rows
                // and is rejected before any row is copied.
                if (totalnum > 5000)
                {
                    MessageEx.ShowWarnMsg("系统提示", "系统一次导入只支持5000笔（含5000）。");
                    fpSpread1.ActiveSheet.Cells[0, 0].Text = "";
                    return;
                }
                // i runs from sheet row 9 through the last non-empty row, inclusive.
                for (int i = 9; i < fpSpread.Sheets[0].GetLastNonEmptyRow(FarPoint.Win.Spread.NonEmptyItemFlag.Data) + 1; i++)
                {
                    DataRow dr1 = dt.NewRow();
                    string rowText = "";
                    // The column count is the same for every row, so in practice this check stops
                    // the import on the first data row. break only leaves the loop: the row count,
                    // the totals and the success message after the loop still run.
                    colnum = dr1.ItemArray.Count();
                    if (colnum< 48)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "您使用的车船税代收（代扣）导入模板为老版本，请到税务局网址或者https://www.template-download.example中，下载最新模板再进行导入操作！");
                        break;
                    }
                    // Text is added to rowText before Value is read. If Value is null, or
                    // Substring runs past the end of the text, the exception is caught and the
                    // cell becomes "". The row still counts as non-blank if the cell had text.
                    for (int c = 0; c < fpSpread.Sheets[0].GetLastNonEmptyColumn(FarPoint.Win.Spread.NonEmptyItemFlag.Data) + 1; c++)
                    {
                        try
                        {
                            rowText = rowText + fpSpread.Sheets[0].Cells[i, c].Text;

                            // Column 22 keeps its first 9 characters. A value shorter than 9
                            // characters throws, and the catch stores "".
                            if (c == 22)
                            {
                                dr1[c] = fpSpread.Sheets[0].Cells[i, c].Value.ToString().Substring(0, 9);
                            }

                            else if (c == 24)
                            {
                                // For a value longer than 5 characters, column 24 keeps only the
                                // single character at index 5. For example, "ABCDEFG" becomes "F".
                                // Shorter values are kept whole.
                                if (fpSpread.Sheets[0].Cells[i, c].Value.ToString().Length > 5)
                                {
                                    dr1[c] = fpSpread.Sheets[0].Cells[i, c].Value.ToString().Substring(5, 1);
                                }
                                else
                                {
                                    dr1[c] = fpSpread.Sheets[0].Cells[i, c].Value.ToString();
                                }
                            }
                            else if (c == 47)
                            {
                                // Column 47 keeps at most its first 3 characters.
                                if (fpSpread.Sheets[0].Cells[i, c].Value.ToString().Length > 3)
                                {
                                    dr1[c] = fpSpread.Sheets[0].Cells[i, c].Value.ToString().Substring(0, 3);
                                }
                                else
                                {
                                    dr1[c] = fpSpread.Sheets[0].Cells[i, c].Value.ToString();
                                }
                            }
                            else
                            {
                                // In every other column, a value whose text is exactly "0" is
                                // stored as empty. "0.0" or "00" are kept.
                                if (fpSpread.Sheets[0].Cells[i, c].Value.ToString() == "0")
                                {
                                    dr1[c] = "";
                                }
                                else
                                {
                                    dr1[c] = fpSpread.Sheets[0].Cells[i, c].Value.ToString();
                                }
                            }

                        }
                        catch
                        {
                            dr1[c] = "";
                        }
                    }
                    // A fully blank row is left out of the DataTable but is still copied into the
                    // grid and validated below.
                    if (rowText != "")
                        dt.Rows.Add(dr1);
                    // Processes pending window messages so the progress text in cell [0,0] can
                    // repaint during a long import.
                    Application.DoEvents();
                    // Sheet row 9 maps to grid row 8, which the reset kept.
                    // AddLine_TS_CCS21402001_dkdj is called for each later row before that row's
                    // cells are written to grid row i - 1.
                    if (i != 9)
                    {
                        AddLine_TS_CCS21402001_dkdj();
                    }
                    // The progress text shows the row's own value in sheet column 0, not a running
                    // counter, followed by the total.
                    fpSpread1.ActiveSheet.Cells[0, 0].Text = "正在提取数据，请稍后........" + dr1.ItemArray[0].ToString() + " / " + totalnum.ToString();
                    // Mapping from sheet column to grid column. Column 1 goes to grid column 44.
                    // Most columns k go to grid column k - 1. Columns 17, 18 and 19 go to grid
                    // columns 18, 16 and 17. Sheet columns 21 and 37 are not copied. Grid columns
                    // 46 to 49 are kept for the registration number, status, message and strch.
                    fpSpread1.ActiveSheet.Cells[i - 1, 0].Text = dr1.ItemArray[0].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 44].Text = dr1.ItemArray[1].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 1].Text = dr1.ItemArray[2].ToString();
                    // Keeps the first 3 characters of sheet column 3. For example, "101abc" is
                    // shown as "101". The same trimmed text becomes zspmDm below.
                    if (dr1.ItemArray[3].ToString().Length > 3)
                    {
                        fpSpread1.ActiveSheet.Cells[i - 1, 2].Value = dr1.ItemArray[3].ToString().Substring(0, 3);
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i - 1, 2].Value = dr1.ItemArray[3].ToString();
                    }
                    fpSpread1.ActiveSheet.Cells[i - 1, 3].Text = dr1.ItemArray[4].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 4].Text = dr1.ItemArray[5].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 5].Text = dr1.ItemArray[6].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 6].Text = dr1.ItemArray[7].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 7].Text = dr1.ItemArray[8].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 8].Text = dr1.ItemArray[9].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 9].Text = dr1.ItemArray[10].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 10].Text = dr1.ItemArray[11].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 11].Text = dr1.ItemArray[12].ToString();
                    // Sheet column 13 is cut to 2 characters, and column 16 to 1 character, before
                    // being written to grid columns 12 and 15.
                    if (dr1.ItemArray[13].ToString().Length > 2)
                    {
                        fpSpread1.ActiveSheet.Cells[i - 1, 12].Value = dr1.ItemArray[13].ToString().Substring(0, 2);
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i - 1, 12].Value = dr1.ItemArray[13].ToString();
                    }
                    fpSpread1.ActiveSheet.Cells[i - 1, 13].Text = dr1.ItemArray[14].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 14].Value = dr1.ItemArray[15].ToString();

                    if (dr1.ItemArray[16].ToString().Length > 1)
                    {
                        fpSpread1.ActiveSheet.Cells[i - 1, 15].Value = dr1.ItemArray[16].ToString().Substring(0, 1);
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i - 1, 15].Value = dr1.ItemArray[16].ToString();
                    }
                    fpSpread1.ActiveSheet.Cells[i - 1, 18].Value = dr1.ItemArray[17].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 16].Text = dr1.ItemArray[18].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 17].Text = dr1.ItemArray[19].ToString();

                    fpSpread1.ActiveSheet.Cells[i - 1, 19].Text = dr1.ItemArray[20].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 20].Value = dr1.ItemArray[22].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 21].Value = dr1.ItemArray[23].ToString();

                    fpSpread1.ActiveSheet.Cells[i - 1, 22].Text = dr1.ItemArray[24].ToString();

                    fpSpread1.ActiveSheet.Cells[i - 1, 23].Text = dr1.ItemArray[25].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 24].Text = dr1.ItemArray[26].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 25].Text = dr1.ItemArray[27].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 26].Text = dr1.ItemArray[28].ToString();

                    fpSpread1.ActiveSheet.Cells[i - 1, 27].Text = dr1.ItemArray[29].ToString();

                    fpSpread1.ActiveSheet.Cells[i - 1, 28].Text = dr1.ItemArray[30].ToString();
                    // Sheet columns 31 and 34 are cut to their first 10 characters for grid
                    // columns 29 and 32. jmssxzDm below still reads the untrimmed column 31.
                    if (dr1.ItemArray[31].ToString().Length > 10)
                    {
                        fpSpread1.ActiveSheet.Cells[i - 1, 29].Text = dr1.ItemArray[31].ToString().Substring(0, 10);
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i - 1, 29].Text = dr1.ItemArray[31].ToString();
                    }
                    fpSpread1.ActiveSheet.Cells[i - 1, 30].Text = dr1.ItemArray[32].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 31].Text = dr1.ItemArray[33].ToString();

                    if (dr1.ItemArray[34].ToString().Length > 10)
                    {
                        fpSpread1.ActiveSheet.Cells[i - 1, 32].Text = dr1.ItemArray[34].ToString().Substring(0, 10);
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i - 1, 32].Text = dr1.ItemArray[34].ToString();
                    }
                    fpSpread1.ActiveSheet.Cells[i - 1, 33].Text = dr1.ItemArray[35].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 34].Text = dr1.ItemArray[36].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 35].Text = dr1.ItemArray[38].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 36].Text = dr1.ItemArray[39].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 37].Text = dr1.ItemArray[40].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 38].Text = dr1.ItemArray[41].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 39].Text = dr1.ItemArray[42].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 40].Text = dr1.ItemArray[43].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 41].Text = dr1.ItemArray[44].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 42].Text = dr1.ItemArray[45].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 43].Text = dr1.ItemArray[46].ToString();
                    fpSpread1.ActiveSheet.Cells[i - 1, 45].Text = dr1.ItemArray[47].ToString();

                    nsrSbh = dr1.ItemArray[1].ToString();

                    nsrMc = dr1.ItemArray[2].ToString();
                    // nsrMc is stored in the form field gs_nsrmc_xm before the lookups run for
                    // this row.
                    gs_nsrmc_xm = nsrMc;
                    // zspmDm picks the registration path below: "101" or "199", "201", or anything
                    // else. zspmMc is treated as the document number and must have exactly 18
                    // characters on the "201" path.
                    if (dr1.ItemArray[3].ToString().Length > 3)
                    {
                        zspmDm = dr1.ItemArray[3].ToString().Substring(0, 3);
                    }
                    else
                    {
                        zspmDm=dr1.ItemArray[3].ToString();
                    }
                    zspmMc = dr1.ItemArray[4].ToString();
                    jmssxzDm = dr1.ItemArray[31].ToString();
                    // Cleared so that a row whose lookup sets nothing is not judged by the
                    // previous row's registration number.
                    ls_djxh = "";
                    jmse = dr1.ItemArray[29].ToString();
                    // GetDecimalFromCellText turns the column 29 text into the amount tested after
                    // registration. For example, "120.50" gives 120.50, which makes a reduction
                    // code required.
                    ynse = TS_DataConvert.GetDecimalFromCellText(jmse);

                    // Only the first failing rule is reported. Each failure writes status "01" and
                    // a message, and skips registration for this row.
                    hphm = dr1.ItemArray[9].ToString();
                    if (hphm.Length > 15)
                    {
                        fpSpread1.ActiveSheet.Cells[i - 1, 47].Text = "01";
                        fpSpread1.ActiveSheet.Cells[i - 1, 48].Text = @"号牌号码不能超过15位！";
                    }
                    else if (dr1.ItemArray[6].ToString()=="")
                    {
                        fpSpread1.ActiveSheet.Cells[i - 1, 5].Text = "";
                        fpSpread1.ActiveSheet.Cells[i - 1, 47].Text = "01";
                        fpSpread1.ActiveSheet.Cells[i - 1, 48].Text = @"保单期起、保单期止、签单日期、车辆发票或注册登记日期不能为空";
                    }
                    else if (dr1.ItemArray[7].ToString() == "")
                    {
                        fpSpread1.ActiveSheet.Cells[i - 1, 6].Text = "";
                        fpSpread1.ActiveSheet.Cells[i - 1, 47].Text = "01";
                        fpSpread1.ActiveSheet.Cells[i - 1, 48].Text = @"保单期起、保单期止、签单日期、车辆发票或注册登记日期不能为空";
                    }
                    else if (dr1.ItemArray[8].ToString() == "")
                    {
                        fpSpread1.ActiveSheet.Cells[i - 1, 8].Text = "";
                        fpSpread1.ActiveSheet.Cells[i - 1, 47].Text = "01";
                        fpSpread1.ActiveSheet.Cells[i - 1, 48].Text = @"保单期起、保单期止、签单日期、车辆发票或注册登记日期不能为空";
                    }
                    else if (dr1.ItemArray[14].ToString() == "")
                    {
                        fpSpread1.ActiveSheet.Cells[i - 1, 13].Text = "";
                        fpSpread1.ActiveSheet.Cells[i - 1, 47].Text = "01";
                        fpSpread1.ActiveSheet.Cells[i - 1, 48].Text = @"保单期起、保单期止、签单日期、车辆发票或注册登记日期不能为空";
                    }

                    else if (dr1.ItemArray[20].ToString() == "")
                    {
                        fpSpread1.ActiveSheet.Cells[i - 1, 19].Text = "";
                        fpSpread1.ActiveSheet.Cells[i - 1, 47].Text = "01";
                        fpSpread1.ActiveSheet.Cells[i - 1, 48].Text = @"税款所属年度不能为空";
                    }
                    else if (dr1.ItemArray[20].ToString() != DateTime.Now.Year.ToString())
                    {
                        fpSpread1.ActiveSheet.Cells[i - 1, 19].Text = "";
                        fpSpread1.ActiveSheet.Cells[i - 1, 47].Text = "01";
                        fpSpread1.ActiveSheet.Cells[i - 1, 48].Text = @"税款所属年度填写错误";
                    }
                    else if (dr1.ItemArray[27].ToString() == "")
                    {
                        fpSpread1.ActiveSheet.Cells[i - 1, 25].Text = "";
                        fpSpread1.ActiveSheet.Cells[i - 1, 47].Text = "01";
                        fpSpread1.ActiveSheet.Cells[i - 1, 48].Text = @"年应缴月份不能为空";
                    }
                    else
                    {

                        // Cleared so the test below reads only the return code from this row's
                        // lookup call.
                        SxParm.cs_fh_dm = "";
                        // Codes "101" and "199" look up by nsrSbh (strch "04"). Code "201" looks
                        // up by an 18-character document number (strch "01"). Any other code uses
                        // Zrr_djxh_qt (strch "02").
                        if ((zspmDm == "101") || (zspmDm == "199"))
                        {
                            Nsr_djxh(nsrSbh);
                            strch = "04";

                        }//企业登记（车船税要获取ls_djxh）

                        else if (zspmDm == "201")
                        {
                            if (zspmMc.Length != 18)
                            {
                                fpSpread1.ActiveSheet.Cells[i - 1, 47].Text = "01";
                                fpSpread1.ActiveSheet.Cells[i - 1, 48].Text = @"身份证号不为18为，请核实！";
                                // continue moves on to the next sheet row and skips the
                                // reduction-code check for this one.
                                continue;
                            }
                            else
                            {
                                Zrr_djxh(zspmDm, zspmMc, nsrMc, zspmMc);
                                strch = "01";
                            }
                            //个人身份证登记（车船税要获取ls_djxh）
                        }
                        else
                        {
                            Zrr_djxh_qt(zspmDm, zspmMc, nsrMc, zspmMc);
                            strch = "02";
                            //自然人非身份证登记（车船税要获取ls_djxh）
                        }

                        // A return code other than "00000000" with no registration number marks
                        // the row "02". Column 49 keeps strch to show which lookup the row used.
                        if (SxParm.cs_fh_dm != "00000000" && ls_djxh == "")
                        {
                            fpSpread1.ActiveSheet.Cells[i - 1, 47].Text = "02";
                            fpSpread1.ActiveSheet.Cells[i - 1, 48].Text = @"调用金三接口异常，导入完毕后点击【检测】按钮！";
                            fpSpread1.ActiveSheet.Cells[i - 1, 49].Text = strch;
                            continue;
                        }
                        // No registration number. For "101" and "199" this is a data error with
                        // nothing more to try. Every other code goes on to Zrr_dj, which may set
                        // ls_djxh.
                        if (ls_djxh == null || ls_djxh == "")
                        {
                            if ((zspmDm == "101") || (zspmDm == "199"))
                            {
                                fpSpread1.ActiveSheet.Cells[i - 1, 47].Text = "01";
                                fpSpread1.ActiveSheet.Cells[i - 1, 48].Text = @"请核对被代收代缴纳税人名称：【" + nsrMc + "】纳税人识别号：【" + nsrSbh + "】,在税务局没有登记，请携带组织代码证到税务局进行登记后再进行申报！";
                                continue;
                            }

                            else
                            {
                                Zrr_dj(zspmDm, zspmMc, nsrMc, clsbm, gjdqDm, sfzjlxDm, fjzlxDm, fjzhm,  kcdNsrmc,  bzsfjmmx);
                                strch = "03";
                            }
                            // Because of the trailing || ls_djxh == "", any empty result after
                            // Zrr_dj marks the row "01", whatever the code.
                            if (ls_djxh == "" && zspmDm == "201" || ls_djxh == "")
                            {
                                fpSpread1.ActiveSheet.Cells[i - 1, 47].Text = "01";
                                fpSpread1.ActiveSheet.Cells[i - 1, 48].Text = @"自然人登记失败，请核对被代收代缴纳税人名称：【" + nsrMc + "】证件号码：【" + zspmMc + "】信息是否有效！";
                                continue;
                            }
                            else
                            {                                
                                // The registration number found is written to grid column 46
                                // together with status "00".
                                fpSpread1.ActiveSheet.Cells[i - 1, 46].Text = ls_djxh;
                                fpSpread1.ActiveSheet.Cells[i - 1, 47].Text = "00";
                                fpSpread1.ActiveSheet.Cells[i - 1, 48].Text = "正确";
                            }

                            if (SxParm.cs_fh_dm != "00000000" && ls_djxh == "")
                            {
                                fpSpread1.ActiveSheet.Cells[i - 1, 47].Text = "02";
                                fpSpread1.ActiveSheet.Cells[i - 1, 48].Text = @"调用金三接口异常，导入完毕后点击【检查】按钮！";
                                fpSpread1.ActiveSheet.Cells[i - 1, 49].Text = strch;
                                continue;
                            }
                        }
                        else
                        {
                            // A number was found, but on the "201" path ls_nsrmc_xm differs from
                            // the row's name and ls_djxh is not "1". Zrr_dj is called again, and
                            // grid column 46 is overwritten with its result even if that result is
                            // empty.
                            if (ls_nsrmc_xm != nsrMc && ls_djxh != "1" && zspmDm == "201")
                            {
                                Zrr_dj(zspmDm, zspmMc, nsrMc, clsbm, gjdqDm, sfzjlxDm, fjzlxDm, fjzhm, kcdNsrmc, bzsfjmmx);
                                fpSpread1.ActiveSheet.Cells[i - 1, 46].Text = ls_djxh;
                                if (ls_djxh == "")
                                {
                                    fpSpread1.ActiveSheet.Cells[i - 1, 47].Text = "01";
                                    fpSpread1.ActiveSheet.Cells[i - 1, 48].Text = @"自然人登记失败，请核对被代收代缴纳税人名称：【" + nsrMc + "】证件号码：【" + zspmMc + "】信息是否有效！";
                                }
                                else
                                {
                                    fpSpread1.ActiveSheet.Cells[i - 1, 47].Text = "00";
                                    fpSpread1.ActiveSheet.Cells[i - 1, 48].Text = "正确";
                                }
                            }
                            else
                            {                                
                                // "00" is written only when the message cell is blank (" ", null
                                // or ""). A message already in that cell is kept.
                                fpSpread1.ActiveSheet.Cells[i - 1, 46].Text = ls_djxh;
                                if (fpSpread1.ActiveSheet.Cells[i - 1, 48].Text == " " || fpSpread1.ActiveSheet.Cells[i - 1, 48].Text == null || fpSpread1.ActiveSheet.Cells[i - 1, 48].Text == "")
                                {
                                    fpSpread1.ActiveSheet.Cells[i - 1, 47].Text = "00";
                                    fpSpread1.ActiveSheet.Cells[i - 1, 48].Text = "正确";
                                }
                            }
                        }
                        // A positive reduction amount needs a reduction code in sheet column 31.
                        // This check can replace a "00" status written just above with "01".
                        if (ynse > 0)
                        {
                            if (jmssxzDm == null || jmssxzDm == "")
                            {
                                fpSpread1.ActiveSheet.Cells[i - 1, 47].Text = "01";
                                fpSpread1.ActiveSheet.Cells[i - 1, 48].Text = @"有本年减免税额的情况下，减免性质代码不能为空";
                                continue;
                            }
                        }
                    }
                }
                // Writes the number of data rows into the footer cell at RowCount - 4, column 10.
                // With the base 14 rows the count is 1, and each added row raises it by one.
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 4, 10].Text = (this.fpSpread1.ActiveSheet.RowCount - 13).ToString();
                // Empties the grid back to its base shape, the same way as the reset at the start.
                if (srt_DR_Err == "1")
                {
                    if (fpSpread1.ActiveSheet.RowCount > 14)
                    {
                        fpSpread1.ActiveSheet.RemoveRows(9, fpSpread1.ActiveSheet.RowCount - 14);
                    }
                    fpSpread1.ActiveSheet.Cells[8, 1].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 2].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 3].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 4].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 5].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 6].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 7].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 8].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 9].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 10].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 11].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 12].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 13].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 14].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 15].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 18].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 16].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 17].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 19].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 20].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 21].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 22].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 23].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 24].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 25].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 26].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 27].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 28].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 29].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 30].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 31].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 32].Text = "";

                    fpSpread1.ActiveSheet.Cells[8, 33].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 34].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 35].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 36].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 37].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 38].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 39].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 40].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 41].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 42].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 43].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 44].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 45].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 46].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 47].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 48].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 49].Text = "";

                }
                // Hz_21402001 runs after every row has been written, so the totals cover the whole
                // import. An operation log entry is then added.
                if (srt_DR_Err != "1")
                {
                    Hz_21402001(); //求和
                    fpSpread1.ActiveSheet.Cells[0, 0].Text = "恭喜你导入成功！";
                    //保存操作日志
                    Pelbevio.eTax.Common.Public.PublicInfo ps = new Pelbevio.eTax.Common.Public.PublicInfo();
                    ps.AddOprLog("代扣代缴车船税-导入数据");
                }
                else
                {
                    // Sets only the status cell text. The rows have already been cleared by the
                    // branch above.
                    fpSpread1.ActiveSheet.Cells[0, 0].Text = "导入失败，系统一次导入只支持5000笔（含5000）";
                }
            }
            catch (Exception ex)
            {
                // Shows the exception message. Rows already copied, and their status columns, stay
                // in the grid.
                MessageEx.ShowWarnMsg("系统提示", "导入失败：" + ex.Message);
            }
        }

        #endregion
    }

}
