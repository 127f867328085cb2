/*
 * Imports rows from an .xls template into the active spread sheet, offers a template download, and
 * handles the form's toolbar and grid events. The import reads the file twice in one pass
 * structure: a first loop checks the header row and the required fields of every data row, and
 * only if all pass does a second loop write rows into the sheet, skipping any that duplicate an
 * existing grid row on twelve fields. Rows are always written at index RowCount - 5 of the active
 * sheet, whatever its Tag, and new lines are added with Add_line_10121021. The add-line and
 * delete-line buttons dispatch to sheet-specific helpers by the integer stored in the active
 * sheet's Tag.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using FarPoint.Win.Spread.CellType;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using FarPoint.Win.Spread;
using NPOI.SS.Util;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using FarPoint.Excel;
using System.Drawing;
using System.Data;

namespace Pelbevio.eTax.TaxService.Forms
{
	public partial class frmTS_HBS_CJB : Form, IFormState, ITS_SB_DeclareState
	{
        /// <summary>
        /// Import runs in three steps: validate the whole file, write each new row into the grid,
        /// then report. Any exception in any step, including a Substring call on text shorter than
        /// its start index or prefix length, goes to the single catch, and rows written before the
        /// failure stay in the grid.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;

            try
            {
                string s = "";
                OpenFileDialog f = new OpenFileDialog();

                f.Filter = "Excel 文件(*.xls)|*.xls";
                if (f.ShowDialog() == DialogResult.OK)
                {
                    FileStream file = new FileStream(f.FileName, FileMode.Open, FileAccess.Read);

                    HSSFWorkbook hssfworkbook = new HSSFWorkbook(file);
                    s = f.FileName;

                    // The cell text is read through a separate, off-screen FpSpread loaded from
                    // the same path, and every index below refers to its first sheet.
                    FarPoint.Win.Spread.FpSpread fp = new FarPoint.Win.Spread.FpSpread();
                    fp.OpenExcel(s, ExcelOpenFlags.NoFlagsSet);

                    DataTable dt = new DataTable();
                    // One DataTable column is made per used spreadsheet column. If the last used
                    // column index is 22, this gives col1 to col23, so dr[0] to dr[22] are all
                    // valid.
                    for (int i = 1; i <= fp.Sheets[0].GetLastNonEmptyColumn(FarPoint.Win.Spread.NonEmptyItemFlag.Data) + 1; i++)
                    {
                        dt.Columns.Add("col" + i.ToString());
                    }

                    // This loop only validates. Index 2 (sheet row 3) is the header row, and
                    // indexes 4 and up are data. Because it runs over the whole file before
                    // anything is written, a bad row leaves the grid untouched.
                    for (int i = 2; i < fp.Sheets[0].GetLastNonEmptyRow(FarPoint.Win.Spread.NonEmptyItemFlag.Data) + 1; i++)
                    {
                        DataRow dr = dt.NewRow();
                        for (int j = 0; j < fp.Sheets[0].GetLastNonEmptyColumn(FarPoint.Win.Spread.NonEmptyItemFlag.Data) + 1; j++)
                        {
                            dr[j] = fp.Sheets[0].Cells[i, j].Text;
                        }
                        dt.Rows.Add(dr);
                        Application.DoEvents();


                        if (i == 2)
                        {
                            // The import stops only when all four of these header cells differ
                            // from their expected titles.
                            if (dr.ItemArray[0].ToString() != "排污许可证编号" && dr.ItemArray[1].ToString() != "生产经营场所地址*" && dr.ItemArray[2].ToString() != "许可证有效期起" && dr.ItemArray[3].ToString() != "许可证有效期止")
                            {
                                MessageEx.ShowWarnMsg("环保税模版加载失败,请重新选择导入文件！");
                                return;
                            }
                        }

                        // Index 3 is neither checked as header nor as data. The message shows i +
                        // 1 as the row number the user sees, so index 4 is reported as row 5.
                        if (i > 3)
                        {
                            if (dr.ItemArray[1].ToString() == "")
                            {
                                MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行,生产经营场所地址为空,请维护后重新导入！");
                                return;
                            }
                            if (dr.ItemArray[5].ToString() == "")
                            {
                                MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行,排放口大类为空,请维护后重新导入！");
                                return;
                            }
                            if (dr.ItemArray[6].ToString() == "")
                            {
                                MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行,税源有效期起为空,请维护后重新导入！");
                                return;
                            }
                            if (dr.ItemArray[7].ToString() == "")
                            {
                                MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行,税源有效期止为空,请维护后重新导入！");
                                return;
                            }
                            if (dr.ItemArray[9].ToString() == "")
                            {
                                MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行,排放口或噪声源名称为空,请维护后重新导入！");
                                return;
                            }
                            if (dr.ItemArray[12].ToString() == "")
                            {
                                MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行,排放口或噪声源位置为空,请维护后重新导入！");
                                return;
                            }
                        }
                    }

                    // Cs counts filled cells on the grid's last data line. It is not reset for
                    // each Excel row, so once it becomes positive, every later imported row adds a
                    // new line first. Rs counts matching fields for one grid row, and Bzcfcs
                    // counts the grid rows that match all twelve.
                    int Cs = 0;
                    int Rs = 0;
                    int Bzcfcs = 0;
                    // The second pass starts at index 4, the first data row, so the header and
                    // index 3 are never written.
                    for (int i = 4; i < fp.Sheets[0].GetLastNonEmptyRow(FarPoint.Win.Spread.NonEmptyItemFlag.Data) + 1; i++)
                    {

                        DataRow dr = dt.NewRow();
                        for (int j = 0; j < fp.Sheets[0].GetLastNonEmptyColumn(FarPoint.Win.Spread.NonEmptyItemFlag.Data) + 1; j++)
                        {
                            dr[j] = fp.Sheets[0].Cells[i, j].Text;
                        }
                        dt.Rows.Add(dr);
                        Application.DoEvents();

                        Bzcfcs = 0;
                        // Grid data lines run from index 5 to RowCount - 5 inclusive, with four
                        // trailing rows below them that are never compared.
                        for (int j = 5; j <= sheet.RowCount - 5; j++)
                        {
                            Rs = 0;

                            if (sheet.Cells[j, 0].Text == dr.ItemArray[0].ToString())
                            {
                                Rs = Rs + 1;
                            }
                            if (sheet.Cells[j, 1].Text == dr.ItemArray[1].ToString())
                            {
                                Rs = Rs + 1;
                            }
                            if (sheet.Cells[j, 2].Text == dr.ItemArray[2].ToString())
                            {
                                Rs = Rs + 1;
                            }
                            if (sheet.Cells[j, 3].Text == dr.ItemArray[3].ToString())
                            {
                                Rs = Rs + 1;
                            }
                            // Coded columns are stored below as a prefix of the Excel text (as
                            // Value) but compared as that text with leading characters dropped,
                            // against the cell's displayed Text. For Excel text "A-BCD", column 4
                            // gets Value "A" and is matched against "BCD". Columns 15 to 18 follow
                            // the same scheme with their own cut points.
                            if (sheet.Cells[j, 4].Text == (dr.ItemArray[5].ToString() != "" ? dr.ItemArray[5].ToString().Substring(2) : ""))
                            {
                                Rs = Rs + 1;
                            }
                            if (sheet.Cells[j, 8].Text == dr.ItemArray[8].ToString())
                            {
                                Rs = Rs + 1;
                            }
                            if (sheet.Cells[j, 9].Text == dr.ItemArray[9].ToString())
                            {
                                Rs = Rs + 1;
                            }
                            if (sheet.Cells[j, 12].Text == dr.ItemArray[12].ToString())
                            {
                                Rs = Rs + 1;
                            }
                            if (sheet.Cells[j, 15].Text == (dr.ItemArray[19].ToString() != "" ? dr.ItemArray[19].ToString().Substring(4) : ""))
                            {
                                Rs = Rs + 1;
                            }
                            if (sheet.Cells[j, 16].Text == (dr.ItemArray[20].ToString() != "" ? dr.ItemArray[20].ToString().Substring(5) : ""))
                            {
                                Rs = Rs + 1;
                            }
                            if (sheet.Cells[j, 17].Text == (dr.ItemArray[21].ToString() != "" ? dr.ItemArray[21].ToString().Substring(2) : ""))
                            {
                                Rs = Rs + 1;
                            }
                            if (sheet.Cells[j, 18].Text == (dr.ItemArray[22].ToString() != "" ? dr.ItemArray[22].ToString().Substring(4) : ""))
                            {
                                Rs = Rs + 1;
                            }

                            // Twelve is the number of comparisons above, so only a row equal on
                            // every compared field counts as a duplicate.
                            if (Rs == 12)
                            {
                                Bzcfcs = Bzcfcs + 1;
                            }
                        }

                        // A file row already in the grid is skipped, so importing the same file
                        // again adds nothing new.
                        if (Bzcfcs > 0)
                        {
                            continue;
                        }

                        // The cells checked run from column 1 to ColumnCount - 3. Columns 6 and 7
                        // are left out, so dates alone do not mark the last line as used.
                        for (int j = 1; j <= sheet.ColumnCount - 3; j++)
                        {
                            if (j == 6 || j == 7)
                            {
                                continue;
                            }

                            if ((sheet.Cells[sheet.RowCount - 5, j].Text != "" &&  sheet.Cells[sheet.RowCount - 5, j].Text != string.Empty))
                            {
                                Cs = Cs + 1;
                            }
                        }


                        // The writes that follow re-read RowCount, so after a line is added they
                        // target the new last data line.
                        if (Cs > 0)
                        {
                            // 增加一行
                            Add_line_10121021();
                        }


                        sheet.Cells[sheet.RowCount - 5, 0].Text = dr.ItemArray[0].ToString();
                        sheet.Cells[sheet.RowCount - 5, 1].Text = dr.ItemArray[1].ToString();
                        sheet.Cells[sheet.RowCount - 5, 2].Text = (dr.ItemArray[2].ToString() != "" ? dr.ItemArray[2].ToString() : "");
                        sheet.Cells[sheet.RowCount - 5, 3].Text = (dr.ItemArray[3].ToString() != "" ? dr.ItemArray[3].ToString() : "");
                        sheet.Cells[sheet.RowCount - 5, 4].Value = (dr.ItemArray[5].ToString() != "" ? dr.ItemArray[5].ToString().Substring(0, 1) : "");
                        // An empty start or end date falls back to a fixed default. Required-field
                        // validation has already rejected empty values in columns 6 and 7 for data
                        // rows.
                        sheet.Cells[sheet.RowCount - 5, 6].Text = (dr.ItemArray[6].ToString() != "" ? dr.ItemArray[6].ToString() : "2018-01-01");
                        sheet.Cells[sheet.RowCount - 5, 7].Text = (dr.ItemArray[7].ToString() != "" ? dr.ItemArray[7].ToString() : "2099-12-31");
                        sheet.Cells[sheet.RowCount - 5, 8].Text = dr.ItemArray[8].ToString();
                        sheet.Cells[sheet.RowCount - 5, 9].Text = dr.ItemArray[9].ToString();
                        sheet.Cells[sheet.RowCount - 5, 12].Text = dr.ItemArray[12].ToString();
                        sheet.Cells[sheet.RowCount - 5, 15].Value = (dr.ItemArray[19].ToString() != "" ? dr.ItemArray[19].ToString().Substring(0, 3) : "");
                        sheet.Cells[sheet.RowCount - 5, 16].Value = (dr.ItemArray[20].ToString() != "" ? dr.ItemArray[20].ToString().Substring(0, 4) : "");
                        sheet.Cells[sheet.RowCount - 5, 17].Value = (dr.ItemArray[21].ToString() != "" ? dr.ItemArray[21].ToString().Substring(0, 1) : "");
                        sheet.Cells[sheet.RowCount - 5, 18].Value = (dr.ItemArray[22].ToString() != "" ? dr.ItemArray[22].ToString().Substring(0, 3) : "");
                    }

                    // Accumulator counts completed imports on this form. From the second import
                    // on, the message notes that rows already loaded were skipped.
                    if (Accumulator == 0)
                    {
                        MessageEx.ShowOkMsg("环保税信息采集表模版导入成功！");
                    }
                    else
                    {
                        MessageEx.ShowOkMsg("环保税信息采集表模版导入成功！\r\n\r\n（重复导入Excel,已加载过的数据不预再次载入）");
                    }
                    Accumulator = Accumulator + 1;
                }
                else
                {

                }
            }
            catch
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误:原因可能为被导入了Excel文件处在打开状态，请关闭后重试！");
            }
        }

        /// <summary>
        /// Excel模板下载
        /// </summary>
        private void ExcelDownload()
        {
            // The saved file holds only the bytes of this fixed text in the system default
            // encoding, not a workbook. Only the dialog title and file name depend on the sheet.
            SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog1.Filter = "Excel 文件(*.xls)|*.xls";

            byte[] buffer = System.Text.Encoding.Default.GetBytes("财务报表-保险类-下载模板");

            // Unboxing Tag throws if it is null or not an int. Unknown table codes also throw, and
            // tsbExcelDownload_Click turns either case into a warning message.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 912:
                    saveFileDialog1.Title = saveFileDialog1.FileName = "财务报表-小企业-现金流量表";

                    break;
                case 21101001:
                    saveFileDialog1.Title = saveFileDialog1.FileName = "财务报表-小企业-资产负债表";

                    break;
                default:
                    throw new Exception("表代号错误");
            }

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Existing files are overwritten because of FileMode.Create.
                FileStream fs = new FileStream(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(buffer, 0, buffer.Length);
                fs.Close();
            }
        }

        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Every bound item must be a TS_SB_SBReport with TS_BB_BXX set. Otherwise the member
            // access on the next lines throws while the grid is binding.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
	        {
		        TS_SB_SBReport report = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;

                // Shows the item as "BJC(BSM)", for example "X(Y)" for BJC "X" and BSM "Y".
                dgvBXX.Rows[i].Cells[this.colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", report.TS_BB_BXX.BJC, report.TS_BB_BXX.BSM);
                if (report.IsMust)
                {
                    dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "";
                }
                if (report.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Unsaved reports are flagged with a red cross so they stand out from saved
                    // ones.
                    dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Style.ForeColor = Color.Red;
                }
	        }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_CW_XQY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape is sent through the toolbar handler, so the key and the button use the same
            // toggle. Both arguments are null, which the handler does not read.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }



        #region IFormState 成员

        public void UpdateSBState()
        {
            
        }

        #endregion


        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // Commits any cell edit in progress before rows are added, so the typed value is not
            // lost or placed on a shifted row.
            fpSpread1.StopCellEditing();

            // The active sheet's integer Tag selects the helper. Sheets with any other Tag get no
            // new line.
            if ((int)fpSpread1.ActiveSheet.Tag == 10121022 || (int)fpSpread1.ActiveSheet.Tag == 10121025)
            {
                Add_line_TY();
            }
            else if ((int)fpSpread1.ActiveSheet.Tag == 10121024)
            {
                Add_line_TY();
                // On sheet 10121024 the new last row gets its own combo cell in column 10, preset
                // to "1".
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 10].CellType = InitNewComboxOnly();
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 10].Value = "1";
            }
            else if ((int)fpSpread1.ActiveSheet.Tag == 10121021)
            {
                Add_line_10121021();
            }
        }

        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            // Uses the same Tag dispatch as adding a line, with 10121024 and 10121021 each using
            // their own delete helper. No pending edit is committed first.
            if ((int)fpSpread1.ActiveSheet.Tag == 10121022 || (int)fpSpread1.ActiveSheet.Tag == 10121025)
            {
                Delete_line_TY();
            }
            else if ((int)fpSpread1.ActiveSheet.Tag == 10121024)
            {
                Delete_line_10121024();
            }
            else if ((int)fpSpread1.ActiveSheet.Tag == 10121021)
            {
                Delete_line_10121021();//环保
            }
        }
    }
}
