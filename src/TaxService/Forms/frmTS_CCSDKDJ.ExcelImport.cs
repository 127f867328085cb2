/*
 * Loads a user-chosen .xls workbook into the form's FarPoint spreadsheet. It fills a header block
 * from fixed Excel cells, then writes one spreadsheet row per Excel data row, matching each Excel
 * column to a spreadsheet column by the title text in Excel row 6. Each record is checked as it is
 * copied: empty dates, a wrong certificate length, a missing reduction code or an unresolved
 * registration are marked in columns 38 and 39, and records that pass the registration check get
 * "00" and 正确. For records with a reduction amount above zero, the import calls Nsr_djxh,
 * Zrr_djxh, Zrr_djxh_qt or Zrr_dj and reads the form field ls_djxh afterwards to decide the
 * outcome. Hitting the row limit resets the sheet to its template; otherwise Hz_21402001 runs and
 * an operation log entry is written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using System.Collections;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using NPOI.Util;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Utility;
namespace Pelbevio.eTax.TaxService.Forms
{
public partial  class frmTS_CCSDKDJ 
{
/// <summary>
/// The import runs only when the user confirms the file dialog and the active sheet's Tag equals
/// 21402001; for any other sheet nothing happens after the file is opened. Data always starts at
/// spreadsheet row 8, which pairs with Excel row 9, so every record lands at spreadsheet row =
/// Excel row - 1.
/// </summary>
private void ExcelImport()
{
    // _sl holds the parsed reduction amount. It is declared outside the row loop, so a record
    // whose reduction column has not been visited yet sees the previous record's amount, which is
    // zero before the first record.
    decimal _sl = 0.00M;
    OpenFileDialog dialog = new OpenFileDialog();
    dialog.Filter = "Excel 文件(*.xls)|*.xls";
    if (DialogResult.OK == dialog.ShowDialog())
    {
        // Only the binary .xls format is offered because HSSFWorkbook reads that format. Only the
        // first sheet (index 0) is read.
        FileStream file = new FileStream(dialog.FileName, FileMode.Open, FileAccess.Read);
        IWorkbook workbook = new HSSFWorkbook(file);
        HSSFSheet sheet0 = ((HSSFSheet)workbook.GetSheetAt(0));
        if ((int)fpSpread1.ActiveSheet.Tag == 21402001)
        {
            string msg = "";
            string NSR_NSRSBH = "";
            string NSR_NSRMC = "";
            string NSR_ZJHM = "";
            string BXDH = "";
            string QDRQ = "";
            string XZQH = "";
            string HM_SFZLX_DM = "";
            string ZRRZJHM = "";
            string BDK_NSRSBH = "";
            string HZ_ZSXMDM = "";
            string HZ_ZSPMDM = "";
            string JMXZDM = "";
            string JZLX = "";
            string BZ = "";
            string XB = "";
            // GJ starts as "156". Like XB, CSRQ, LXDH, DZ, YZBM and ZY, it is never reassigned in
            // this method, so those values reach Zrr_dj unchanged for every record.
            string GJ = "156";
            string CSRQ = "";
            string LXDH = "";
            string DZ = "";
            string YZBM = "";
            string ZY = "";
            HSSFRow row_title;
            HSSFRow row_data;
            HSSFRow row1;
            HSSFRow row2;
            HSSFRow row3;
            //单位信息
            row3 = (HSSFRow)sheet0.GetRow(3);
            row2 = (HSSFRow)sheet0.GetRow(2);
            row1 = (HSSFRow)sheet0.GetRow(4);
            row_title= (HSSFRow)sheet0.GetRow(6);

            NSR_NSRSBH = HSSFOp.GetCellString(row2.Cells[7]);
            fpSpread1.ActiveSheet.Cells[3, 3].Text = NSR_NSRSBH;
            // NSR_NSRSBH is overwritten here, so the query and the label in cell [1,0] both use
            // cell 1 of Excel row 2, while cell 7 only goes to spreadsheet cell [3,3].
            NSR_NSRSBH = HSSFOp.GetCellString(row2.Cells[1]);
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "扣缴义务人纳税识别号：" + NSR_NSRSBH;
            XZQH = NSR_NSRSBH;

            ITS_YSBXX yjsz = BLLInstance.CreateTS_YSBXX();
            // Any single quote in the identifier is doubled so it stays inside the SQL string
            // literal of the filter. The company's djxh comes from PublicInfo.Sys_Comp.G3_djxh.
            System.Collections.Generic.IList<TS_YSBXX> yjszlist = yjsz.GetModelList("djxh = '" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh + "' and NSRSBH = '" + (NSR_NSRSBH ?? "").Replace("'", "''") + "'  and zsxm_dm = '10114' and zsdlfsdm in ('1','2') ");

            NSR_NSRMC = HSSFOp.GetCellString(row1.Cells[1]);
            fpSpread1.ActiveSheet.Cells[4, 3].Text = NSR_NSRMC;
            NSR_NSRMC = HSSFOp.GetCellString(row1.Cells[7]);
            fpSpread1.ActiveSheet.Cells[4, 11].Text = NSR_NSRMC;
            // Cells 1 and 4 of Excel row 3 are read through DateCellValue, so they must hold Excel
            // dates. Both are formatted as yyyy年MM月dd日 and joined with 至 into the period label in
            // [2,0].
            QDRQ = row3.Cells[1].DateCellValue.ToString("yyyy年MM月dd日");
            BXDH = row3.Cells[4].DateCellValue.ToString("yyyy年MM月dd日");
                                
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "税款所属期限： " + QDRQ + "至" + BXDH;

            // NSR_ZJHM briefly holds the fill date from cell 7 of Excel row 3. It is reused later
            // for each record's certificate number.
            NSR_ZJHM = row3.Cells[7].DateCellValue.ToString("yyyy年MM月dd日");
            fpSpread1.ActiveSheet.Cells[2, 6].Text = "填表日期：" + NSR_ZJHM;

            // Trims the sheet back to its 14-row template before filling. For example, with 20
            // rows, RemoveRows(9, 6) removes rows 9 to 14 and leaves 14, of which row 8 is the
            // single data row that the first Excel record overwrites.
            if (fpSpread1.ActiveSheet.RowCount > 14)
            {
                fpSpread1.ActiveSheet.RemoveRows(9, fpSpread1.ActiveSheet.RowCount - 14);
            }

            // Clears the template data row's leftover values in columns 1 to 39; column 0 is
            // rewritten from each record. Column 18 appears out of order in the list but is still
            // cleared.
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

            // Resets the background of data row 8, columns 0 to 39, to grey RGB 238.
            fpSpread1.ActiveSheet.Cells[8, 0].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 1].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 2].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 3].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 4].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 5].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 6].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 7].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 8].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 9].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 10].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 11].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 12].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 13].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 14].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 15].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 16].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 17].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 18].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 19].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 20].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 21].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 22].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 23].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 24].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 25].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 26].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 27].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 28].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 29].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 30].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 31].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 32].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 33].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 34].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 35].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 36].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 37].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 38].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[8, 39].BackColor = Color.FromArgb(238, 238, 238);
           
            int ics;
            decimal i;
            //数据
            for (int row = 9; row <= 65535; row++)
            {
                // The limit is checked before row 5001 is read, so it fires whenever Excel row
                // 5000 has been processed, which allows at most 4992 records (rows 9 to 5000). BZ
                // = "1" tells the code after the loop to discard what was imported.
                if (row > 5000)
                {
                    MessageEx.ShowWarnMsg("系统提示", "系统一次导入只支持5000笔（含5000）。");
                    BZ = "1";
                    break;
                }
                // i is the 1-based record number shown as progress: Excel row 9 gives 1 and row 12
                // gives 4. DoEvents lets the grid repaint that text while the loop keeps the UI
                // thread busy.
                i = row - 8;
                Application.DoEvents();
                fpSpread1.ActiveSheet.Cells[0, 0].Text = "正在导入请稍后............." + i.ToString();
                // ls_djxh is cleared for each record so that a registration number left from the
                // previous record is not judged as this record's result.
                ls_djxh = "";
                row_data = (HSSFRow)sheet0.GetRow(row);
                // Excel row 9 always fills the existing template row 8, so no line is added for
                // it. Each later row first calls AddLine_TS_CCS21402001_dkdj before its values go
                // to spreadsheet row row - 1, and the first missing row ends the loop.
                if (row > 9)
                {
                    if (row_data == null)
                    {
                        break;
                    }
                    else
                    {
                        AddLine_TS_CCS21402001_dkdj();
                    }
                }
                // Columns 0 to 38 are matched by their title text in Excel row 6, not by position,
                // so the Excel columns may come in any order. Each recognised title writes to one
                // fixed spreadsheet column, and unrecognised titles are ignored.
                for (int iConumn = 0; iConumn <= 38; iConumn++)
                {
                    ics = iConumn;
                    // Creating any missing title or data cell before reading means a blank Excel
                    // cell is read as an empty cell instead of a null reference.
                    if (row_title.GetCell(ics) == null) row_title.CreateCell(ics);
                    if (row_data.GetCell(ics) == null) row_data.CreateCell(ics);
                    msg = HSSFOp.GetCellString(row_title.Cells[ics]); 
                    // Spreadsheet column 0 takes Excel column 0 regardless of its title. It is
                    // rewritten with the same value on every pass of the column loop.
                    fpSpread1.ActiveSheet.Cells[row - 1, 0].Text = HSSFOp.GetCellString(row_data.Cells[0]);
                    if (msg == "被代扣代缴代收代缴纳税人名称*")
                    { //单位
                        // A null name stops reading the rest of this record's columns and leaves
                        // those spreadsheet cells as they are. The record still counts toward the
                        // total written after the column loop.
                        if (HSSFOp.GetCellString(row_data.Cells[ics]) == null)
                        {
                            break;
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[row - 1, 1].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                            NSR_NSRMC = HSSFOp.GetCellString(row_data.Cells[ics]);
                            // gs_nsrmc_xm and gs_zjhm are form fields, so the latest name and
                            // certificate number stay set after this method returns.
                            gs_nsrmc_xm = NSR_NSRMC;
                        }
                    }
                    if (msg == "身份证件类型*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 2].Value = HSSFOp.GetCellString(row_data.Cells[ics]);
                        HM_SFZLX_DM = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "证件号码*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 3].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                        NSR_ZJHM = HSSFOp.GetCellString(row_data.Cells[ics]);
                        ZRRZJHM = NSR_ZJHM;
                        gs_zjhm = ZRRZJHM;
                    }
                    if (msg == "保险单号")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 4].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "保单期起")
                    {
                        // QDRQ is reused as scratch text for every date column. An empty date
                        // marks the record "01" with a shared message. Text whose fifth character
                        // is '-' (as in yyyy-MM-dd) is copied as is; anything else is read as an
                        // Excel date and formatted as yyyy-MM-dd into column 5.
                        QDRQ = HSSFOp.GetCellString(row_data.Cells[ics]);
                        if (QDRQ == null || QDRQ == "")
                        {
                            fpSpread1.ActiveSheet.Cells[row - 1, 5].Text = "";
                            fpSpread1.ActiveSheet.Cells[row - 1, 38].Text = "01";
                            fpSpread1.ActiveSheet.Cells[row - 1, 39].Text = "保单期起、保单期止、签单日期、车辆发票或注册登记日期不能为空";
                        }
                        else
                        {
                            if (QDRQ.ToString().Substring(4, 1) == "-")
                            {
                                fpSpread1.ActiveSheet.Cells[row - 1, 5].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[row - 1, 5].Text = row_data.Cells[ics].DateCellValue.ToString("yyyy-MM-dd");
                            }


                        }
                    }
                    if (msg == "保单期止")
                    {
                        // Same rules as the start date, written to column 6.
                        QDRQ = HSSFOp.GetCellString(row_data.Cells[ics]);
                        if (QDRQ == null || QDRQ == "")
                        {
                            fpSpread1.ActiveSheet.Cells[row - 1, 6].Text = "";
                            fpSpread1.ActiveSheet.Cells[row - 1, 38].Text = "01";
                            fpSpread1.ActiveSheet.Cells[row - 1, 39].Text = "保单期起、保单期止、签单日期、车辆发票或注册登记日期不能为空";
                        }
                        else
                        {
                            if (QDRQ.ToString().Substring(4, 1) == "-")
                            {
                                fpSpread1.ActiveSheet.Cells[row - 1, 6].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[row - 1, 6].Text = row_data.Cells[ics].DateCellValue.ToString("yyyy-MM-dd");
                            }
                        }
                    }
                    if (msg == "签单日期")
                    {

                        // Same rules as the start date, written to column 7.
                        QDRQ = HSSFOp.GetCellString(row_data.Cells[ics]);
                        if (QDRQ == null || QDRQ == "")
                        {
                            fpSpread1.ActiveSheet.Cells[row - 1, 7].Text = "";
                            fpSpread1.ActiveSheet.Cells[row - 1, 38].Text = "01";
                            fpSpread1.ActiveSheet.Cells[row - 1, 39].Text = "保单期起、保单期止、签单日期、车辆发票或注册登记日期不能为空";
                        }
                        else
                        {
                            if (QDRQ.ToString().Substring(4, 1) == "-")
                            {
                                fpSpread1.ActiveSheet.Cells[row - 1, 7].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[row - 1, 7].Text = row_data.Cells[ics].DateCellValue.ToString("yyyy-MM-dd");
                            }
                        }
                    }

                    if (msg == "号牌号码*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 8].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "车辆识别代码（车架号码）*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 9].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "发动机号码*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 10].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "品牌型号*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 11].Value = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }

                    if (msg == "机动车种类*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 12].Value = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }

                    if (msg == "车辆发票或注册登记日期*")
                    {
                        // Same rules as the start date, written to column 13.
                        QDRQ = HSSFOp.GetCellString(row_data.Cells[ics]);
                        if (QDRQ == null || QDRQ == "")
                        {
                            fpSpread1.ActiveSheet.Cells[row - 1, 13].Text = "";
                            fpSpread1.ActiveSheet.Cells[row - 1, 38].Text = "01";
                            fpSpread1.ActiveSheet.Cells[row - 1, 39].Text = "保单期起、保单期止、签单日期、车辆发票或注册登记日期不能为空";
                        }
                        else
                        {
                            if (QDRQ.ToString().Substring(4, 1) == "-")
                            {
                                fpSpread1.ActiveSheet.Cells[row - 1, 13].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[row - 1, 13].Text = row_data.Cells[ics].DateCellValue.ToString("yyyy-MM-dd");
                            }
                        }
                    }
                    if (msg == "使用性质*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 14].Value = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }

                    if (msg == "燃料种类*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 15].Value = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    // Titles do not follow spreadsheet column order: mass goes to column 18, while
                    // displacement and seats go to columns 16 and 17.
                    if (msg == "整备质量（吨）*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 18].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "排气量(毫升)*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 16].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "核定载客*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 17].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                   
                    // The 征收项目 value is kept only in HZ_ZSPMDM and is not shown on the sheet. The
                    // 征收品目 value fills column 19 and HZ_ZSXMDM.
                    if (msg == "征收项目*")
                    {                     
                        HZ_ZSPMDM = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "征收品目*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 19].Value = HSSFOp.GetCellString(row_data.Cells[ics]);
                        HZ_ZSXMDM = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "征收子目")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 20].Value = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "计税单位*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 21].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "计税单位的数量*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 22].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "适用税率或单位税额*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 23].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "年应缴税额*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 24].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "本年减免税额")
                    {
                        // The registration check for a record happens when this column is reached,
                        // so HM_SFZLX_DM, ZRRZJHM, NSR_NSRMC and BDK_NSRSBH must already have been
                        // read from earlier Excel columns. A title placed further right still
                        // holds the previous record's value here. An amount of zero or less sets
                        // ls_djxh to "1", which skips every lookup and lets the record pass.
                        fpSpread1.ActiveSheet.Cells[row - 1, 25].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                        JZLX = fpSpread1.ActiveSheet.Cells[row - 1, 25].Text;
                        _sl =  TS_DataConvert.GetDecimalFromCellText(JZLX);
                        if (_sl > 0)
                        {
                            // Lookup by certificate type: "101" and "199" look up by BDK_NSRSBH;
                            // "201" first requires an 18-character ZRRZJHM and then calls
                            // Zrr_djxh; any other type calls Zrr_djxh_qt. The outcome is judged
                            // only through ls_djxh below.
                            if (HM_SFZLX_DM == "101" || HM_SFZLX_DM == "199")
                            {
                               Nsr_djxh(BDK_NSRSBH);
                            }
                            else if (HM_SFZLX_DM == "201")
                            {
                                if (ZRRZJHM.Length!=18)
                                {
                                    fpSpread1.ActiveSheet.Cells[row - 1, 38].Text = "01";
                                    fpSpread1.ActiveSheet.Cells[row - 1, 39].Text = "身份证号不为18为，请核实！";
                                    // continue moves to the next column of the same record, not to
                                    // the next record, so later columns are still copied and only
                                    // the registration check is skipped.
                                    continue;
                                }
                                Zrr_djxh(HM_SFZLX_DM, ZRRZJHM, NSR_NSRMC,ZRRZJHM);
                            }
                            else
                            {
                                Zrr_djxh_qt(HM_SFZLX_DM, ZRRZJHM, NSR_NSRMC,ZRRZJHM);
                            }
                        }
                        else 
                        {
                            ls_djxh = "1";
                        }
                        // An empty ls_djxh means no registration was found. Types "101" and "199"
                        // are marked "01" with a request to register first. Any other type is
                        // registered through Zrr_dj with the values gathered so far, and the
                        // record is then marked "00" with whatever ls_djxh holds afterwards
                        // written to column 37.
                        if (ls_djxh == null || ls_djxh == "")
                        {
                            if (HM_SFZLX_DM == "101" || HM_SFZLX_DM == "199")
                            {
                                fpSpread1.ActiveSheet.Cells[row - 1, 38].Text = "01";
                                fpSpread1.ActiveSheet.Cells[row - 1, 39].Text = "请核对被代收代缴纳税人名称：【" + NSR_NSRMC + "】纳税人识别号：【" + BDK_NSRSBH + "】,在税务端没有登记，请到税务机关进行登记后再进行申报！";
                                continue;
                            }
                            Zrr_dj(HM_SFZLX_DM, NSR_ZJHM, NSR_NSRMC, XB, GJ, CSRQ, LXDH, DZ, YZBM, ZY);
                            fpSpread1.ActiveSheet.Cells[row - 1, 37].Text = ls_djxh;
                            fpSpread1.ActiveSheet.Cells[row - 1, 38].Text = "00";
                            fpSpread1.ActiveSheet.Cells[row - 1, 39].Text = "正确";
                        }
                        else
                        {
                            // For type "201" with a found number (not the "1" placeholder),
                            // ls_nsrmc_xm must equal the name from the sheet, and a mismatch is
                            // marked "01". ls_nsrmc_xm is compared here but not set in this
                            // method.
                            if (ls_nsrmc_xm != NSR_NSRMC && ls_djxh != "1" && HM_SFZLX_DM== "201")
                            {
                                fpSpread1.ActiveSheet.Cells[row - 1, 38].Text = "01";
                                fpSpread1.ActiveSheet.Cells[row - 1, 39].Text = "请核对被代收代缴纳税人名称：【" + NSR_NSRMC + "】证件号码：【" + ZRRZJHM + "】,与自然人登记中的姓名不符！";
                                continue;
                            }
                            fpSpread1.ActiveSheet.Cells[row - 1, 37].Text = ls_djxh;
                            // "00" is written only when column 39 is blank (empty, a single space
                            // or null), so a date error recorded earlier in the same record
                            // survives. An error found in a later column overwrites the "00".
                            if (fpSpread1.ActiveSheet.Cells[row - 1, 39].Text == " " || fpSpread1.ActiveSheet.Cells[row - 1, 39].Text == null || fpSpread1.ActiveSheet.Cells[row - 1, 39].Text == "")
                            {
                                fpSpread1.ActiveSheet.Cells[row - 1, 38].Text = "00";
                                fpSpread1.ActiveSheet.Cells[row - 1, 39].Text = "正确";
                            }
                        }


                    }
                    if (msg == "减免税证明编号")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 26].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "减免性质代码")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 27].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                        JMXZDM = HSSFOp.GetCellString(row_data.Cells[ics]);
                        // Uses _sl from the reduction column. When that column sits to the right
                        // of this one, the amount checked is the previous record's.
                        if (_sl > 0)
                        { if (JMXZDM == null || JMXZDM == "")
                            {
                                fpSpread1.ActiveSheet.Cells[row - 1, 38].Text = "01";
                                fpSpread1.ActiveSheet.Cells[row - 1, 39].Text = "有本年减免税额的情况下，减免性质代码不能为空";
                                continue;
                            }
                        }
                    }
                    if (msg == "完税凭证号")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 28].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "开具减免税证明税务机关名称")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 29].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "纳税人拒绝代收信息*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 30].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "当年应缴税额*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 31].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "往年补缴税额*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 32].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "滞纳金*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 33].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "实际缴纳税款滞纳金合计*")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 34].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "被代扣代缴、代收代缴纳税人识别号")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 35].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                        BDK_NSRSBH = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }
                    if (msg == "国籍")
                    {
                        fpSpread1.ActiveSheet.Cells[row - 1, 36].Text = HSSFOp.GetCellString(row_data.Cells[ics]);
                    }

                }
                // Updates the record count in column 10 of the fourth row from the bottom. The
                // template has 14 rows, so RowCount - 13 gives 1 for the template alone and grows
                // by one with each added row.
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 4, 10].Text = (fpSpread1.ActiveSheet.RowCount - 13).ToString();


            }
            // After the limit stops the loop, the sheet goes back to the 14-row template and
            // columns 1 to 37 of row 8 are cleared. Columns 0, 38 and 39 keep what the last pass
            // wrote.
            if (BZ == "1")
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
            }

            // Only a completed import calls Hz_21402001, replaces the progress text with a success
            // message and writes an operation log entry. Records marked "01" do not stop this
            // step.
            if (BZ != "1")
            {
                Hz_21402001();

                fpSpread1.ActiveSheet.Cells[0, 0].Text = "恭喜你导入成功！";
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("代扣代缴车船税-导入数据");
            }
        }

    }

}
}
}
