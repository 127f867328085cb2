/*
 * Handles editing of the property-tax declaration spreadsheet. While formula mode is on, each cell
 * change recomputes derived cells on the active sheet, which is chosen by the sheet's integer Tag,
 * and then refreshes the subtotal rows. Toolbar handlers toggle formula mode, a side panel and
 * full screen, import values from the first worksheet of an .xls file into fixed cell ranges, and
 * save a file for the active table. Row helpers insert one template row for each extra stored
 * record and locate section heading rows. They store the found indexes in the shared fields
 * cj_count and cj_count1, and the change handler and SummarizeForm21001002 use cj_count as the
 * boundary between the block above the heading and the block below it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.BLLFactory;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;
using TS_BB_BXX = Pelbevio.eTax.TaxService.Model.TS_BB_BXX;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_FCS : Form, IFormState, ITS_SB_DeclareState
    {

        #region 金额汇总预览
        /// <summary>
        /// Recalculates derived cells on the row given by ActiveRowIndex, not on the row carried in
        /// the event args. It does nothing while tsbFormula is unchecked, so turning formula mode
        /// off freezes every computed cell. Only sheets tagged 21001002 and 21001003 react; any
        /// other Tag passes through untouched.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            if (tsbFormula.Checked)
            {


                #region 房产税
                // The 21001002 sheet holds two variable-length blocks separated by a heading row.
                // cj_count is searched again on every change because inserted rows move the
                // heading.
                if ((int)fpSpread1.ActiveSheet.Tag == 21001002)
                {
                    SheetView sheetview = fpSpread1.ActiveSheet;
                    int row = 0;
                    decimal jse = 0;
                    decimal jmse = 0;
                    decimal jsdywj = 0;
                    decimal jse2 = 0;
                    decimal szjdmj1 = 0;
                    decimal czmmzl1 = 0;
                    decimal abc1 = 0;

                    row = fpSpread1.ActiveSheet.ActiveRowIndex;
                    // Scans from the top and stops at the first match. If no row carries the
                    // heading, cj_count keeps whatever value an earlier search left in it.
                    for (int i = 0; i <= sheetview.RowCount - 1; i++)
                    {
                        if (sheetview.Cells[i, 0].Text == "二、从租计征房产税")
                        {
                            cj_count = i;
                            break;
                        }
                    }
                    #region
                    // Rows 9 through cj_count−2 are the first block's detail rows. Row cj_count−1,
                    // just above the heading, is its total row, which SummarizeForm21001002
                    // writes. Column 14 is column 9 minus columns 10 and 12; for example, 1000 −
                    // 200 − 50 gives 750.
                    if (row >= 9 && row <= cj_count - 2)
                    {
                        szjdmj1 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[row, 9].Text);
                        czmmzl1 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[row, 10].Text);
                        abc1 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[row, 12].Text);
                        jse = szjdmj1 - czmmzl1 - abc1;
                        fpSpread1.ActiveSheet.Cells[row, 14].Value = jse;
                    }
                    #endregion
                    #region
                    // Detail rows of the second block run from two rows below the heading to seven
                    // rows from the bottom, and row RowCount−6 holds their totals. Column 6 is
                    // column 1 × column 4, then column 13 is column 6 − column 9 − column 11. For
                    // example, 5000 × 0.12 = 600, and 600 − 100 − 0 = 500.
                    if (row >= cj_count + 2 && row <= sheetview.RowCount - 7)
                    {
                        jmse = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[row, 1].Text);
                        jsdywj = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[row, 4].Text);
                        jse2 = jmse * jsdywj; //计算
                        fpSpread1.ActiveSheet.Cells[row, 6].Value = jse2;
                        // Re-reads column 6 from the cell text just written, so the subtraction
                        // works from the cell's own value rather than from jse2.
                        szjdmj1 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[row, 6].Text);

                        czmmzl1 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[row, 9].Text);

                        abc1 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[row, 11].Text);

                        jse = szjdmj1 - czmmzl1 - abc1;
                        fpSpread1.ActiveSheet.Cells[row, 13].Value = jse;
                    }

                    // Editing either date cell (rows 7 and 8, column 9) triggers the subsidy
                    // recalculation, but only when SxParm.cs_sf_xgm is "Y". Both cells must parse
                    // as dates; otherwise the handler returns without touching any row or total.
                    if ((fpSpread1.ActiveSheet.ActiveRowIndex == 8 || fpSpread1.ActiveSheet.ActiveRowIndex == 7) && fpSpread1.ActiveSheet.ActiveColumnIndex == 9)
                    {
                        if (SxParm.cs_sf_xgm == "Y")
                        {
                            DateTime dtStart, dtEnd;
                            if (!DateTime.TryParse(sheetview.Cells[7, 9].Text, out dtStart) || !DateTime.TryParse(sheetview.Cells[8, 9].Text, out dtEnd))
                            {
                                return;
                            }
                            // Both dates are normalised to yyyy-MM-dd strings before validation. A
                            // result of "1" ends the handler, so neither the subsidy rows nor the
                            // totals below are recomputed.
                            if (ValidateSubsidyDates(Convert.ToDateTime(sheetview.Cells[7, 9].Text).ToString("yyyy-MM-dd"), Convert.ToDateTime(sheetview.Cells[8, 9].Text).ToString("yyyy-MM-dd")) == "1")
                            {
                                return;
                            }
                            // TaxpayerCategoryCode chooses the recalculation: "06" runs
                            // CalculateSubsidyRows, "08" recomputes over a month-key range, and
                            // any other code goes straight to the totals.
                            if (TaxpayerCategoryCode == "06")
                            {
                                CalculateSubsidyRows();
                            }
                            else if (TaxpayerCategoryCode == "08")
                            {
                                // The key is the four-digit year followed by the two-digit month;
                                // for example, 2023-04-15 gives "202304".
                                PhStartKey = Convert.ToDateTime(sheetview.Cells[7, 9].Text).ToString("yyyy-MM-dd").Substring(0, 4) + Convert.ToDateTime(sheetview.Cells[7, 9].Text).ToString("yyyy-MM-dd").Substring(5, 2);
                                // The end key is built the same way from the date in row 8, and
                                // the two keys bound the range passed to CalculateSubsidyByPeriod.
                                PhEndKey = Convert.ToDateTime(sheetview.Cells[8, 9].Text).ToString("yyyy-MM-dd").Substring(0, 4) + Convert.ToDateTime(sheetview.Cells[8, 9].Text).ToString("yyyy-MM-dd").Substring(5, 2);
                                CalculateSubsidyByPeriod(PhStartKey, PhEndKey);
                            }
                            // Runs after whichever subsidy path was taken, so both total rows
                            // reflect the updated detail rows.
                            SummarizeForm21001002();

                        }

                    }
                    #endregion

                }

                #endregion

                #region 房产税 优惠明细表
                // On the 21001003 sheet, editing cell (15,2), cell (15,7) or column 9 of rows
                // 18–20 refreshes the three reduction lines at rows 18, 19 and 20. Each line is
                // driven by the code entered in column 2 of its own row.
                if ((int)fpSpread1.ActiveSheet.Tag == 21001003)
                {
                    decimal _jmmmj = 0;
                    decimal ywjsgms = 0;
                    decimal _years = 0;
                    int rows = 0;
                    int cols = 0;
                    rows = fpSpread1.ActiveSheet.ActiveRowIndex;
                    cols = fpSpread1.ActiveSheet.ActiveColumnIndex;

                    if ((cols == 2 && rows == 15) || (cols == 7 && rows == 15) || (cols == 9 && rows == 18) || (cols == 9 && rows == 19) || (cols == 9 && rows == 20))
                    {
                        string jmdm = fpSpread1.ActiveSheet.Cells[18, 2].Text;//减征1
                        string jmdm1 = fpSpread1.ActiveSheet.Cells[19, 2].Text;//减征2
                        string jmdm2 = fpSpread1.ActiveSheet.Cells[20, 2].Text;//减征3


                        if (jmdm != null && jmdm != "")
                        {
                            // Single quotes in the code are doubled before it goes into the filter
                            // text. Only the first matching record is used, and a code with no
                            // match leaves the line unchanged.
                            IList<Model.TS_DM_JMGS> listJmgs_jm = new BLL.TS_DM_JMGS().GetModelList("jmdm='" + jmdm.Replace("'", "''") + "'");
                            if (listJmgs_jm.Count > 0)
                            {
                                // When jmmjbs is "1", column 9 is derived as cell (15,2) minus
                                // cell (15,7) and locked against input. Otherwise the value the
                                // user typed in column 9 is used, and the cell is unlocked so it
                                // can be edited.
                                if (listJmgs_jm[0].jmmjbs.ToString() == "1")
                                {
                                    ywjsgms = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[15, 2].Text);
                                    _jmmmj = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[15, 7].Text);
                                    _years = ywjsgms - _jmmmj;
                                    fpSpread1.ActiveSheet.Cells[18, 9].Value = _years;
                                    fpSpread1.ActiveSheet.Cells[18, 9].Locked = true;
                                }
                                else
                                {
                                    _years = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[18, 9].Text);
                                    fpSpread1.ActiveSheet.Cells[18, 9].Locked = false;
                                }

                                // When bz is "1", column 10 is column 9 × 0.7 × 0.012 ÷ 12; for
                                // example, 1200 becomes 840, then 10.08, then 0.84. Any other bz
                                // writes 0.
                                if (listJmgs_jm[0].bz.ToString() == "1")
                                {
                                    decimal ye = _years * 0.7m * 0.012m / 12;
                                    fpSpread1.ActiveSheet.Cells[18, 10].Value = ye;
                                }
                                else
                                {
                                    fpSpread1.ActiveSheet.Cells[18, 10].Value = 0;
                                }

                            }
                        }


                        // Row 19 follows the same steps as row 18, using its own code and writing
                        // to its own columns 9 and 10.
                        if (jmdm1 != null)
                        {
                            IList<Model.TS_DM_JMGS> listJmgs_jm1 = new BLL.TS_DM_JMGS().GetModelList("jmdm='" + jmdm1.Replace("'", "''") + "'");
                            if (listJmgs_jm1.Count > 0)
                            {
                                if (listJmgs_jm1[0].jmmjbs.ToString() == "1")
                                {
                                    ywjsgms = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[15, 2].Text);
                                    _jmmmj = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[15, 7].Text);
                                    _years = ywjsgms - _jmmmj;
                                    fpSpread1.ActiveSheet.Cells[19, 9].Value = _years;
                                    fpSpread1.ActiveSheet.Cells[19, 9].Locked = true;
                                }
                                else
                                {
                                    _years = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[19, 9].Text);
                                    fpSpread1.ActiveSheet.Cells[19, 9].Locked = false;
                                }

                                if (listJmgs_jm1[0].bz.ToString() == "1")
                                {
                                    decimal ye = _years * 0.7m * 0.012m / 12;
                                    fpSpread1.ActiveSheet.Cells[19, 10].Value = ye;
                                }
                                else
                                {
                                    fpSpread1.ActiveSheet.Cells[19, 10].Value = 0;
                                }

                            }
                        }


                        // Row 20 repeats the same steps with the code in cell (20,2).
                        if (jmdm2 != null)
                        {
                            IList<Model.TS_DM_JMGS> listJmgs_jm2 = new BLL.TS_DM_JMGS().GetModelList("jmdm='" + jmdm2.Replace("'", "''") + "'");
                            if (listJmgs_jm2.Count > 0)
                            {
                                if (listJmgs_jm2[0].jmmjbs.ToString() == "1")
                                {
                                    ywjsgms = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[15, 2].Text);
                                    _jmmmj = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[15, 7].Text);
                                    _years = ywjsgms - _jmmmj;
                                    fpSpread1.ActiveSheet.Cells[20, 9].Value = _years;
                                    fpSpread1.ActiveSheet.Cells[20, 9].Locked = true;
                                }
                                else
                                {
                                    _years = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[20, 9].Text);
                                    fpSpread1.ActiveSheet.Cells[20, 9].Locked = false;
                                }

                                if (listJmgs_jm2[0].bz.ToString() == "1")
                                {
                                    decimal ye = _years * 0.7m * 0.012m / 12;
                                    fpSpread1.ActiveSheet.Cells[20, 10].Value = ye;
                                }
                                else
                                {
                                    fpSpread1.ActiveSheet.Cells[20, 10].Value = 0;
                                }

                            }
                        }

                    }
                }

                #endregion
            }
        }
        #endregion

        /// <summary>
        /// Flips the button's checked state and shows the splitter's second panel only while the
        /// button is checked.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            toggleSidePanelButton.Checked = !toggleSidePanelButton.Checked;
            sidePanelSplitter.Panel2Collapsed = !toggleSidePanelButton.Checked;
        }

        /// <summary>
        /// Commits any in-progress cell edit before flipping formula mode, so the pending value is
        /// stored first. Changing Checked then raises tsbFormula_CheckedChanged.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
        }

        /// <summary>
        /// Saves the new formula flag for the active sheet's Tag through FpSOperater and reapplies
        /// that sheet's formulas. The button text turns red while formula mode is on and black when
        /// it is off.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {

            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Copies values from the first worksheet of a chosen .xls file into fixed ranges of the
        /// active sheet, picked by its Tag. A sheet whose Tag matches none of the three cases
        /// receives no data and no log entry. Target cells currently showing "--" are skipped, so
        /// they keep their text.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "Excel 文件(*.xls)|*.xls";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                System.IO.FileStream fs = new System.IO.FileStream(openFile.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                NPOI.HSSF.UserModel.HSSFWorkbook wk = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)wk.GetSheetAt(0);
                if ((int)fpSpread1.ActiveSheet.Tag == 21001001)
                {
                    #region 利润表
                    // Covers rows 5–36 in spreadsheet columns 2 and 3. Each cell takes the Excel
                    // row's entry at position j+1, so spreadsheet column 2 reads the fourth entry
                    // of that row's cell list.
                    for (int i = 5; i <= 36; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i);

                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {

                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j + 1]);
                            }
                        }
                    }
                    // The log entry is written only if every row in the range was copied without
                    // an exception.
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-利润表-导入数据");//生成操作日志
                    #endregion
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 912)
                {
                    #region 现金流量表
                    // Same copy as above, with the same j+1 offset, for rows 6–29.
                    for (int i = 6; i <= 29; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i);

                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {

                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j + 1]);
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-现金流量表-导入数据");//生成操作日志
                    #endregion
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 21001002)
                {
                    #region 资产负债表
                    // Covers rows 6–36 and two column pairs, 2–3 and 6–7. Here each cell reads the
                    // Excel entry at the same index j, with no offset.
                    for (int i = 6; i <= 36; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i);

                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {

                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j]);
                            }
                        }
                        for (int j = 6; j <= 7; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {

                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j]);
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-资产负债表-导入数据");//生成操作日志
                    #endregion
                }
            }
        }

        /// <summary>
        /// Any exception from the dialog, opening the file, parsing the workbook or copying ends in
        /// one generic warning. Rows copied before the failure stay in the sheet.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }

        /// <summary>
        /// The active sheet's Tag sets the dialog title and default file name. An unknown Tag
        /// throws before the dialog opens, and tsbExcelDownload_Click reports it with the exception
        /// text.
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel 文件(*.xls)|*.xls";
            byte[] _result = Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            string title = "";
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {

                case 21001002:
                    saveFileDialog.Title = saveFileDialog.FileName = title = "房产税纳税申报表";
                    break;
                case 912:
                    saveFileDialog.Title = saveFileDialog.FileName = title = "财务报表-小企业-现金流量表";
                    break;
                case 21001001:
                    saveFileDialog.Title = saveFileDialog.FileName = title = "房产税纳税申报表（汇总版）";
                    break;       
                default:
                    throw new Exception("表代号错误");
            }

            // FileMode.Create replaces any existing file. The saved content is the fixed text
            // prepared above, encoded with the system default code page.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                System.IO.FileStream _FileStream = new System.IO.FileStream(saveFileDialog.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                _FileStream.Write(_result, 0, _result.Length);
                _FileStream.Close();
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

        /// <summary>
        /// After binding, each row's bound item is read as a TS_SB_SBReport. The name column shows
        /// BJC followed by BSM in parentheses; for example, BJC "A01" and BSM "21001002" give
        /// "A01(21001002)". Required reports get "√" and unsaved ones a red "×".
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < itemsGrid.Rows.Count; i++)
            {
                TS_SB_SBReport report = itemsGrid.Rows[i].DataBoundItem as TS_SB_SBReport;
                itemsGrid.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = String.Format("{0}({1})", report.TS_BB_BXX.BJC, report.TS_BB_BXX.BSM);
                if (report.IsMust) { itemsGrid.Rows[i].Cells[colIsMust.Name].Value = "√"; } else { itemsGrid.Rows[i].Cells[colIsMust.Name].Value = ""; }
                if (report.IsSaved)
                {
                    itemsGrid.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    itemsGrid.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    // Only the unsaved mark is given a colour; saved rows keep the grid's default
                    // cell style.
                    itemsGrid.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// Escape calls the full-screen click handler with null arguments, which it does not read,
        /// so the key acts the same as clicking tsbFullScreen.
        /// </summary>
        private void frmOD_CW_XQY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        #region 财务从租增加行共通方式
        /// <summary>
        /// 财务从租增加行共通方式
        /// </summary>
        private void AddRow_21001002_CJ()
        {

            // Grows the 21001002 sheet to match stored data. For the declaration found by G3_djxh,
            // table 21001002 and strSQ, it adds one row for each cj record beyond the first and
            // one for each cz record beyond the first. Empty and single-record lists therefore add
            // nothing, and the outer loop runs once.
            SheetView sheetview = fpSpread1.ActiveSheet;
            for (int i = 0; i <= 0; i++)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 21001002)
                {
                        Model.TS_BB_BSY BSYModel = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 21001002, this.strSQ);

                        IList<Model.TS_FCS_21001002_cj> valuess_cj = new BLL.TS_FCS_21001002_cj().GetModelList("BXH=" + BSYModel.BXH);

                        Model.TS_BB_BSY BSYModel_cz = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 21001002, this.strSQ);

                        IList<Model.TS_FCS_21001002_cz> valuess_cz = new BLL.TS_FCS_21001002_cz().GetModelList("BXH=" + BSYModel_cz.BXH);

                        //拿到增加的行数
                        for (int j = 0; j < valuess_cj.Count - 1; j++)
                        {


                            // Each insert lands 11 rows above the bottom. CopyRange then copies
                            // row RowCount−11, the row just pushed down, onto the new row
                            // RowCount−12, including formatting because dataOnly is false. For
                            // example, with 30 rows a row is inserted at 19, the count becomes 31,
                            // and row 20 is copied into row 19.
                            sheetview.AddRows(sheetview.RowCount - 11, 1);

                            sheetview.CopyRange(sheetview.RowCount - 11, 0, sheetview.RowCount - 12, 0, 1, sheetview.ColumnCount, false);

                        }
                        // The first block is grown before the second on purpose. Rows added lower
                        // down would move the first block further from the end, and RowCount−11
                        // would then no longer point at it.
                        for (int j = 0; j < valuess_cz.Count - 1; j++)
                        {

                            // The second block is anchored 7 rows above the bottom. Because the
                            // anchor counts from the end, rows already added to the first block do
                            // not shift it.
                            sheetview.AddRows(sheetview.RowCount - 7, 1);

                            sheetview.CopyRange(sheetview.RowCount - 7, 0, sheetview.RowCount - 8, 0, 1, sheetview.ColumnCount, false);
                        }




                    }

                }
            }

            #endregion

        #region 财务自增加行共通方式
        /// <summary>
        /// 财务自增加行共通方式
        /// </summary>
        private void AddRow_21003001_CJ()
        {

            // Performs the same expansion for a sheet tagged 21003001, reading the 21003001 cj and
            // cz tables for the declaration.
            SheetView sheetview = fpSpread1.ActiveSheet;
            for (int i = 0; i <= 0; i++)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 21003001)
                {
                    Model.TS_BB_BSY BSYModel = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 21003001, this.strSQ);

                    IList<Model.TS_FCS_21003001_cj> valuess_cj = new BLL.TS_FCS_21003001_cj().GetModelList("BXH=" + BSYModel.BXH);

                    Model.TS_BB_BSY BSYModel_cz = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 21003001, this.strSQ);

                    IList<Model.TS_FCS_21003001_cz> valuess_cz = new BLL.TS_FCS_21003001_cz().GetModelList("BXH=" + BSYModel_cz.BXH);

                    //拿到增加的行数
                    for (int j = 0; j < valuess_cj.Count - 1; j++)
                    {


                        sheetview.AddRows(sheetview.RowCount - 11, 1);

                        sheetview.CopyRange(sheetview.RowCount - 11, 0, sheetview.RowCount - 12, 0, 1, sheetview.ColumnCount, false);

                    }
                    for (int j = 0; j < valuess_cz.Count - 1; j++)
                    {

                        sheetview.AddRows(sheetview.RowCount - 7, 1);

                        sheetview.CopyRange(sheetview.RowCount - 7, 0, sheetview.RowCount - 8, 0, 1, sheetview.ColumnCount, false);
                    }




                }

            }
        }

        #endregion

        #region   //从租计征房产税：小计、合计
        /// <summary>
        /// //计算行数
        /// </summary>
        private void FindLeaseSectionRow()//计算行数
        {           
            // Stores in cj_count the index of the first row whose column 0 holds the given
            // heading. If no row matches, cj_count is left unchanged.
            SheetView sheetview = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sheetview.RowCount - 1; i++)
            {
                if (sheetview.Cells[i, 0].Text == "二、从租计征房产税")
                {
                    cj_count = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Runs the same search for a different heading and stores the index in cj_count1.
        /// </summary>
        private void calculateRow_21001002_1()//计算行数
        {
           
            SheetView sheetview = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sheetview.RowCount - 1; i++)
            {
                if (sheetview.Cells[i, 0].Text == "以下由纳税人填写：")
                {
                    cj_count1 = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Writes the same cj_count field as FindLeaseSectionRow, but for a different heading.
        /// Whichever search ran last therefore decides the boundary that later code uses.
        /// </summary>
        private void FindExemptionSectionRow()//计算行数
        {
            SheetView sheetview = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sheetview.RowCount - 1; i++)
            {
                if (sheetview.Cells[i, 0].Text == "二、从租计征房产税减免信息")
                {
                    cj_count = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Rebuilds both total rows of the 21001002 sheet from their detail rows. StopCellEditing
        /// first commits any pending edit so that value is counted, and each total is written as
        /// text from decimal.ToString().
        /// </summary>
        private void SummarizeForm21001002()
        {
            decimal jsgl = 0.00M;
            decimal jmgl = 0.00M;
            decimal nyetshe = 0.00M;
            decimal js1 = 0.00M;

            decimal nyetshe12 = 0.00M;
            decimal yebu12 = 0.00M;

            fpSpread1.StopCellEditing();

            SheetView sheetview = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sheetview.RowCount - 1; i++)
            {
                if (sheetview.Cells[i, 0].Text == "二、从租计征房产税")
                {
                    cj_count = i;
                    break;
                }
            }

            // The first block sums columns 9, 10, 13, 14 and 16 from row li_add_row through
            // cj_count−2 into row cj_count−1. For example, with the heading at row 20, rows
            // li_add_row–18 are summed into row 19. If li_add_row is greater than cj_count−2, the
            // loop is skipped and zeros are written.
            for (int i = li_add_row; i <= cj_count - 2; i++)
            {
                jmgl += TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 9].Text);

                jsgl += TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 10].Text);

                nyetshe += TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 14].Text);

                yebu12 += TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 16].Text);
                js1 += TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 13].Text);
            }

            sheetview.Cells[cj_count - 1, 9].Text = jmgl.ToString();
            sheetview.Cells[cj_count - 1, 10].Text = jsgl.ToString();
            sheetview.Cells[cj_count - 1, 14].Text = nyetshe.ToString();
            sheetview.Cells[cj_count - 1, 16].Text = yebu12.ToString();
            sheetview.Cells[cj_count - 1, 13].Text = js1.ToString();

            // The accumulators are reused for the second block, so they are reset to zero here.
            jmgl = 0.00M;
            jsgl = 0.00M;
            nyetshe = 0.00M;
            yebu12 = 0.00M;
            js1 = 0.00M;

            // The second block sums columns 1, 6, 9, 11, 12 and 15 from cj_count+2 through
            // RowCount−7 into row RowCount−6. This is the same detail range that the change
            // handler recalculates.
            for (int i = cj_count + 2; i <= sheetview.RowCount - 7; i++)
            {
                nyetshe12 += TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 1].Text);

                jmgl += TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 6].Text);

                jsgl += TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 9].Text);

                nyetshe += TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 12].Text);

                yebu12 += TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 15].Text);
                js1 += TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 11].Text);
            }

            sheetview.Cells[sheetview.RowCount - 6, 1].Text = nyetshe12.ToString();
            sheetview.Cells[sheetview.RowCount - 6, 6].Text = jmgl.ToString();
            sheetview.Cells[sheetview.RowCount - 6, 9].Text = jsgl.ToString();
            sheetview.Cells[sheetview.RowCount - 6, 12].Text = nyetshe.ToString();
            sheetview.Cells[sheetview.RowCount - 6, 15].Text = yebu12.ToString();
            sheetview.Cells[sheetview.RowCount - 6, 11].Text = js1.ToString();
            
        }
        #endregion

    }
}
