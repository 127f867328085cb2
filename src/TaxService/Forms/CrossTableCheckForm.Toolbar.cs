/*
 * Applies per-sheet rules and toolbar actions to a form built around a FarPoint spreadsheet. The
 * active sheet's Tag, read as an integer, picks which rules run. fpSpread1_Change validates edited
 * rows and fills derived cells for the emission, noise and tax-reduction sheets, and the add-line
 * and delete-line buttons send work to per-sheet row helpers by the same tag. Other handlers
 * toggle an instructions panel, formula mode and full screen. They also start Excel imports
 * through NPOI, mark the report list with must-fill and saved markers, and lock the sheet by
 * declaring period. Fields such as li_tmp, ls_pdkdl_Tmp, importFlag and pubXMLFileLst are read and
 * written across these handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.IBLL;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_SBB : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Runs on a cell change and branches on the active sheet's Tag, which is converted again
        /// in each test. Any exception ends the handler without a message. This includes a
        /// non-numeric Tag, a null column-5 value or a short item code.
        /// </summary>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // Ends the cell editor first, so the cell Text values read below hold the value just
            // entered.
            fpSpread1.StopCellEditing();
            try
            {
                // The emission-detail sheets are tagged 10121001 and 10121002. ls_pdkdl_Tmp
                // records which one is active, and that choice later decides whether column 13 or
                // column 14 triggers Hz_10121001_dqs.
                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 10121001 || Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 10121002)//--10121001污染物排放明细（废水，合计耗电量）
                {
                    if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 10121001)
                    {
                        ls_pdkdl_Tmp = "A"; //--废气
                    }
                    else{
                        ls_pdkdl_Tmp = "W"; //--废水
                    }

                    decimal liaa = 0.00M;
                    decimal libb = 0.00M;

                    // All derived updates in this branch run only while li_tmp is 0. Any other
                    // value skips them.
                    if (li_tmp==0 )//--赋变量非空值
                    {
                        // Cheng_kj is called on every change in these two sheets, before the
                        // column checks, with the row's column-5 value as a string. If column 5 is
                        // empty, Value is null, ToString throws, and the rest of the handler is
                        // skipped.
                        Cheng_kj(fpSpread1.ActiveSheet.Cells[e.Row, 5].Value.ToString(), e.Row, e.Column);
                        // Applies only to data rows, from row 7 to the last row. Header rows 0 to
                        // 6 never take part in these checks.
                        if ((e.Column == 10 || e.Column == 11) && e.Row > 6 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)//--10121001，10，11，输入时，只能选上，或者下二者选其一
                        {
                            liaa = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[e.Row, 10].Text);
                            libb = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[e.Row, 11].Text);
                            // Columns 10 and 11 may not both be positive. For example, 2.5 and 0
                            // pass, but 2.5 and 1.0 clear both cells. The return then skips the
                            // Hz_10121001 and Hz_10121001_dqs calls for this change.
                            if (liaa > 0.00M && libb > 0.00M)
                            {
                                MessageEx.ShowOkMsg("系统提示", "排污系数计算是9、10列只能填写其一，核实！");
                                fpSpread1.ActiveSheet.Cells[e.Row, 10].Text = ""; fpSpread1.ActiveSheet.Cells[e.Row, 11].Text = "";

                                return;
                            }
                        }
                        // A change in column 6 or 7 of a data row makes Hz_10121001 recalculate
                        // that row.
                        if ((e.Column == 6 || e.Column == 7) && e.Row > 6 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)//--10121001,6,7月排放数据改变、改变13列--
                        {
                            Hz_10121001(e.Row);
                        }

                        // "A" is set only for tag 10121001, so column 13 is watched there and
                        // column 14 on sheet 10121002.
                        if (ls_pdkdl_Tmp == "A")
                        {
                            if (e.Column == 13 && e.Row > 6 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)   //--10121001,12 当量数改变、改变15列--
                            {
                                Hz_10121001_dqs(e.Row);
                            }
                        }
                        else
                        {
                            if (e.Column == 14 && e.Row > 6 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1) //--10121001,12 当量数改变、改变15列--
                            {
                                Hz_10121001_dqs(e.Row);
                            }
                        }
                    }
                }

                // On the noise sheet, data rows start at row 6, one row earlier than on the
                // emission sheets.
                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 10121004)//--10121004噪声源明细（税额计算）
                {
                    decimal ld_z = 0; //--应评价噪声级 dBA
                    decimal ld_iz = 0;//--背景噪声级dBA
                    decimal ld_cz = 0;//--超标分贝


                    if (li_tmp == 0)//--赋变量非空值
                    {
                        // Editing column 4 computes the excess as column 4 minus column 5 and
                        // writes it to column 6. Column 5 is read as it stands, so an empty cell
                        // counts as whatever GetDecimalFromCellText returns for it.
                        if (e.Row > 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1 && e.Column == 4)                          //--10121004,4改变--
                        {
                            ld_z = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[e.Row, 4].Text);
                            ld_iz = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[e.Row, 5].Text);

                            ld_cz = ld_z - ld_iz;

                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = ld_cz.ToString();

                            // A zero or negative excess clears the band in column 7 and forces
                            // column 6 to "0". For example, 58 minus 60 gives -2, which is stored
                            // as 0.
                            if (ld_cz <= 0)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "";
                                fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = "0";
                                return;
                            }

                            //--1-3分贝情况,.shtj_bl --超标百分比--
                            if (ld_cz > 0 && ld_cz < 4)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "超标1-3分贝";
                                fpSpread1.ActiveSheet.Cells[e.Row, 7].Tag = 101214101;
                            }

                            //-- 4-6分贝情况shtj_bl --超标百分比 --
                            if (ld_cz >= 4 && ld_cz < 7)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "超标4-6分贝";
                                fpSpread1.ActiveSheet.Cells[e.Row, 7].Tag = 101214102;
                            }

                            //--7-9分贝shtj_bl --超标百分比-- 
                            if (ld_cz >= 7 && ld_cz < 10)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "超标7-9分贝";
                                fpSpread1.ActiveSheet.Cells[e.Row, 7].Tag = 101214103;
                            }

                            //--10-12分贝 shtj_bl --超标百分比-- 
                            if (ld_cz >= 10 && ld_cz < 13)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "超标10-12分贝";
                                fpSpread1.ActiveSheet.Cells[e.Row, 7].Tag = 101214104;
                            }

                            //--13-15分贝情况
                            if (ld_cz >= 13 && ld_cz < 16)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "超标13-15分贝";
                                fpSpread1.ActiveSheet.Cells[e.Row, 7].Tag = 101214105;
                            }
                            //--16以上情况
                            if (ld_cz >= 16.00M)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "超标16分贝以上";
                                fpSpread1.ActiveSheet.Cells[e.Row, 7].Tag = 101214106;
                            }
                        }

                        // The yes/no answer in column 9 sets the factor in column 10 to 0.5 for
                        // "是" or 1 for "否". Any other text leaves column 10 as it is.
                        if (e.Row > 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1 && e.Column == 9 && li_tmp == 0)    //--10121004,夜间施工是否可预知--
                        {
                            if (fpSpread1.ActiveSheet.Cells[e.Row, 9].Text == "是")
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, 10].Text = "0.5";
                            }
                            else if (fpSpread1.ActiveSheet.Cells[e.Row, 9].Text == "否")
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, 10].Text = "1";
                            }
                        }

                        // The yes/no answer in column 11 sets the factor in column 12 to 2 for "是"
                        // or 1 for "否". Any other text leaves column 12 unchanged.
                        if (e.Row > 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1 && e.Column == 11 && li_tmp == 0)  //--10121004,有无公众投诉--
                        {
                            if (fpSpread1.ActiveSheet.Cells[e.Row, 11].Text == "是")
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, 12].Text = "2";
                            }
                            else if (fpSpread1.ActiveSheet.Cells[e.Row, 11].Text == "否")
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, 12].Text = "1";
                            }
                        }
                    }
                }

                // On the reduction sheet, the pollutant class comes from the item code stored in
                // column 3's Tag, not from its text.
                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 10121005)//--税款减免情况表（税额计算）
                {
                    string ls_slxm = "";  //--应税项目编号
                    string ls_wrlb = "";  //--A废气，W废水，S固体废物
                    string ls_zspm = "";
                    string ls_yf = "";
                    decimal ld_sl = 0.00M;
                    decimal ld_jmsl = 0.00M;  //--减免数量
                    decimal ld_jmdl = 0.00M;  //--减免污染当量数
                    decimal ld_dls = 0.00M;
                    decimal ld_dlz = 0.00M;
                    decimal ld_zgnd = 0.00M;  //--最高浓度
                    decimal ld_bznd = 0.00M;  //--标准浓度
                    decimal ld_yjnd = 0.00M;  //--月均浓度

                    if (li_tmp == 0)//--赋变量非空值
                    {
                        // The first six characters of the code select the class: 101211 gives A,
                        // 101212 gives W and 101213 gives S. Any other prefix leaves the class
                        // empty, which still counts as not S, so the concentration checks below
                        // run.
                        ls_slxm = (fpSpread1.ActiveSheet.Cells[e.Row, 3].Tag).ToString();
                        if (ls_slxm.Substring(0, 6) == "101211")
                        {
                            ls_wrlb = "A";
                        }
                        if (ls_slxm.Substring(0, 6) == "101212")
                        {
                            ls_wrlb = "W";
                        }
                        if (ls_slxm.Substring(0, 6) == "101213")
                        {
                            ls_wrlb = "S";
                        }

                        // These concentration checks run on any change in the sheet, whatever the
                        // row or column, for rows whose class is not S.
                        if (ls_wrlb != "S")
                        {
                            ld_bznd = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[e.Row, 10].Text);
                            ld_yjnd = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[e.Row, 6].Text);
                            ld_zgnd = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[e.Row, 7].Text);

                            // This applies only when column 5's Tag is "1" or "2". A maximum
                            // concentration (column 7) above the standard (column 10) clears
                            // columns 12 and 13 and stops. For example, a standard of 50 with a
                            // maximum of 60 is rejected.
                            if (ld_zgnd > ld_bznd && ((fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag).ToString() == "1" || (fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag).ToString() == "2"))
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (e.Row + 1) + "行，最高浓度（毫克/升，毫克/标立方米）不应超过标准浓度值（毫克/升，毫克/标立方米）否则不符合减免税条件。");
                                fpSpread1.ActiveSheet.Cells[e.Row, 12].Tag = "";
                                fpSpread1.ActiveSheet.Cells[e.Row, 12].Text = "";
                                fpSpread1.ActiveSheet.Cells[e.Row, 13].Text = "";
                                return;
                            }
                            // A maximum below the monthly average (column 6) is rejected the same
                            // way. For example, an average of 30 with a maximum of 25 clears
                            // columns 12 and 13.
                            if (ld_zgnd < ld_yjnd && ((fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag).ToString() == "1" || (fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag).ToString() == "2"))
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (e.Row + 1) + "行，最高浓度（毫克/升，毫克/标立方米）小于月均浓度（毫克/升，毫克/标立方米）请再次确认最高浓度（毫克/升，毫克/标立方米）。");
                                fpSpread1.ActiveSheet.Cells[e.Row, 12].Tag = "";
                                fpSpread1.ActiveSheet.Cells[e.Row, 12].Text = "";
                                fpSpread1.ActiveSheet.Cells[e.Row, 13].Text = "";
                                return;
                            }

                            // When Get_jm_se_dm returns "0", Chang_jm_se_dm fills the reduction
                            // code. Any other result clears column 15 and resets the quantity in
                            // column 16 to 0.
                            if (Get_jm_se_dm(e.Row) == "0")
                            {
                                Chang_jm_se_dm(e.Row);
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, 15].Text = "";
                                fpSpread1.ActiveSheet.Cells[e.Row, 15].Tag = "";
                                fpSpread1.ActiveSheet.Cells[e.Row, 16].Text = "0";
                            }
                        }

                        // Editing column 16 checks the reduction against the declared amounts. Air
                        // and water rows compare against column 13, and solid-waste rows compare
                        // against the 10121003 collection sheet.
                        if (e.Row > 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1 && e.Column == 16)//--16 改变减免数量
                        {
                            ld_sl = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[e.Row, 13].Text);
                            ld_jmsl = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[e.Row, 16].Text);
                            ld_jmdl = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[e.Row, 18].Text);

                            ls_slxm = (fpSpread1.ActiveSheet.Cells[e.Row, 3].Tag).ToString();
                            if (ls_slxm.Substring(0, 6) == "101211")
                            {
                                ls_wrlb = "A";
                                // The equivalent factor is 1.2 for air and 1.4 for water. For
                                // example, with 100 in column 13 a water row allows 140. A value
                                // of 150 in column 18 then resets column 16 to 0 and puts the
                                // focus back on it.
                                ld_dlz = 1.2M;
                            }
                            if (ls_slxm.Substring(0, 6) == "101212")
                            {
                                ls_wrlb = "W";
                                ld_dlz = 1.4M;
                            }
                            if (ls_slxm.Substring(0, 6) == "101213")
                            {
                                ls_wrlb = "S";
                            }

                            if (ls_wrlb == "A" || ls_wrlb == "W")
                            {
                                ld_dls = ld_sl * ld_dlz;
                                if (ld_jmdl > ld_dls)
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "第" + (e.Row + 1) + "行，减免污染当量数填写有误，不能大于申报采集表污染当量数，请重新填写减免污染当量数！");

                                    fpSpread1.ActiveSheet.Cells[e.Row, 16].Text = "0";
                                    fpSpread1.ActiveSheet.SetActiveCell(e.Row, 16);
                                    return;
                                }
                            }
                            else if (ls_wrlb == "S")
                            {
                                // For solid waste, the saved 10121003 report is looked up for the
                                // current taxpayer and strSQ. Its rows are then filtered by report
                                // number, item code and the month from column 0, with single
                                // quotes doubled in the text values.
                                ls_zspm = (fpSpread1.ActiveSheet.Cells[e.Row, 3].Tag).ToString();
                                ls_yf = fpSpread1.ActiveSheet.Cells[e.Row, 0].Text;
                                TS_BB_BSY bsyModel = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 10121003, strSQ);
                                if (bsyModel != null)
                                {
                                    IList<TS_HBS_10121003> hbsList = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_HBS_10121003().GetModelList("BXH='" + bsyModel.BXH + "'  and  ZSPM='" + (ls_zspm ?? "").Replace("'", "''") + "'  and  YF='" + (ls_yf ?? "").Replace("'", "''") + "' ");
                                    // Each matching row's discharge amount is compared with the
                                    // reduction quantity, and the first one smaller than it
                                    // triggers the reset. If no report or no matching row is
                                    // found, there is no check.
                                    for (int i = 0; i < hbsList.Count; i++)
                                    {
                                        ld_sl = hbsList[i].byysgtfwppl;
                                        if (ld_jmsl > ld_sl)
                                        {
                                            MessageEx.ShowWarnMsg("系统提示", "第" + (e.Row + 1) + "行，减免数量填写有误，不能大于申报采集表应税固体废物的排放量，请重新填写减免数量！");
                                            fpSpread1.ActiveSheet.Cells[e.Row, 16].Text = "0";
                                            fpSpread1.ActiveSheet.SetActiveCell(e.Row, 16);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The summary sheet 10121000 is recalculated by Hz_10121000 after any change,
                // whatever the value of li_tmp.
                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 10121000)//--10121002--
                {
                    Hz_10121000();
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// The button's checked state and the instructions panel stay paired: unchecking it
        /// collapses Panel2, and checking it shows Panel2 again.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            this.tsbTBSM.Checked = !this.tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !this.tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Ends any pending cell edit before the formula mode flips. Changing Checked raises
            // the button's CheckedChanged event.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Write_FormulaEn records the on/off flag for the active sheet's tag before
            // EnableFormula is called with the same file list, spreadsheet and tag. Red text marks
            // formula mode as on.
            FpSOperater.Write_FormulaEn(pubXMLFileLst,fpSpread1, Convert.ToInt32(fpSpread1.ActiveSheet.Tag), tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, Convert.ToInt32(fpSpread1.ActiveSheet.Tag));
            if (tsbFormula.Checked)
                tsbFormula.ForeColor = Color.Red;
            else
                tsbFormula.ForeColor = Color.Black;
        }

        /// <summary>
        /// Copies the first worksheet of a chosen .xls file into fixed row and column ranges of the
        /// active sheet. Cells showing "--" are skipped so they keep their markers.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Excel 文件(*.xls)|*.xls";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read);
                NPOI.HSSF.UserModel.HSSFWorkbook hssf = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                NPOI.HSSF.UserModel.HSSFSheet hssfSheet = (NPOI.HSSF.UserModel.HSSFSheet)hssf.GetSheetAt(0);
                // For tag 912, rows 6 to 29 are filled, and each sheet column reads the workbook
                // cell one position to its right.
                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 912)
                {
                    for (int iRow = 6; iRow <= 29; iRow++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow hssfRow = (NPOI.HSSF.UserModel.HSSFRow)hssfSheet.GetRow(iRow);
                        for (int iCol = 2; iCol <= 3; iCol++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[iRow, iCol].Text != "--")
                                fpSpread1.ActiveSheet.Cells[iRow, iCol].Text = HSSFOp.GetCellString(hssfRow.Cells[iCol + 1]);
                        }
                    }

                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-现金流量表-导入数据");
                }
                // For tag 21101001, rows 6 to 36 are filled in columns 2-3 and 6-7, reading the
                // workbook cell at the same index.
                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 21101001)
                {
                    for (int iRow = 6; iRow <= 36; iRow++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow hssfRow = (NPOI.HSSF.UserModel.HSSFRow)hssfSheet.GetRow(iRow);
                        for (int iCol = 2; iCol <= 3; iCol++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[iRow, iCol].Text != "--")
                                fpSpread1.ActiveSheet.Cells[iRow, iCol].Text = HSSFOp.GetCellString(hssfRow.Cells[iCol]);
                        }
                        for (int iCol = 6; iCol <= 7; iCol++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[iRow, iCol].Text != "--")
                                fpSpread1.ActiveSheet.Cells[iRow, iCol].Text = HSSFOp.GetCellString(hssfRow.Cells[iCol]);
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-资产负债表-导入数据");
                }
            }

        }

        /// <summary>
        /// Shows a progress label, sets both import flags to 1, and then hands the file path to
        /// Auto_DR. Cancelling the dialog only hides the label again.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                label1.Visible = true;
                label1.Text = "正在读取数据，请稍候。。。。。。";
                string lstr_file = "";
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Excel 文件(*.xls)|*.xls";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The file and workbook are opened here before Auto_DR runs. A file that
                    // cannot be opened, or is not a valid workbook, therefore lands in the catch
                    // below with the message about closing the file.
                    FileStream fs = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read);
                    NPOI.HSSF.UserModel.HSSFWorkbook hssf = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                    lstr_file = openFileDialog.FileName;
                    importFlag = 1; //--记录导入段落，再列举列导入数值为时
                    importFlagW1 = 1;
                    Auto_DR(lstr_file);
                }
                else
                {
                    label1.Visible = false;
                }
                   
            }
            catch 
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误:原因可能为被导入了Excel文件处在打开状态，请关闭后重试！");
            }
        }

        private void ExcelDownload()
        {
        }

        /// <summary>
        /// Any exception from the template download is shown to the user together with its message
        /// text.
        /// </summary>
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
        /// After binding, each row shows "BJC(BSM)" from its TS_SB_SBReport item. A tick marks a
        /// required report, and a saved report gets a tick while an unsaved one gets a red cross.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport row = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", row.TS_BB_BXX.BJC, row.TS_BB_BXX.BSM);

                if (row.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (row.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Toggles full-screen mode for this form, using the toolbar button passed in alongside it.
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            Pelbevio.eTax.OnlineDeclare.ClassLib.FullScreenForm.FullUnFull(this, this.tsbFullScreen);
        }

        /// <summary>
        /// Escape calls the same toggle as the button, so it both leaves and enters full screen.
        /// </summary>
        private void frmOD_CW_XQY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }
        /// <summary>
        /// The period string passed to DeclareLocked follows CW_YJNBZ: 1 gives the month, 2 the
        /// season and 3 the year. Any other value falls back to the month. The "4" argument is the
        /// same in every case.
        /// </summary>
        public void UpdateSBState()
        {
            switch (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.YearString);
                    break;
                default:  //默认为月报表
                    FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.MonthString);
                    break;
            }
        }
        /// <summary>
        /// A red fore colour on cell (0,0) makes the button do nothing on any sheet.
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                return;
            }

            // --10121001排放明细和10121002排放明细--
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 10121001 || Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 10121002)
            {
                fpSpread1.StopCellEditing();

                // Tags 10121001 to 10121005 all add a row through Add_line_10121001. Tag 10121000
                // only recalculates, and other tags do nothing.
                Add_line_10121001();
            }
            else if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 10121003 || Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 10121004 || Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 10121005)
            {
                fpSpread1.StopCellEditing();

                Add_line_10121001();
            }
            else if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 10121000)//--10121002--
            {
                Hz_10121000();
            }
        }

        /// <summary>
        /// A red fore colour on cell (0,0) blocks deleting, just as it blocks adding.
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                return;
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 10121001 || Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 10121002)
            {
                fpSpread1.StopCellEditing();

                // Rows are removed by Delete_line_10121001 for tags 10121001 and 10121002, and by
                // Delete_line_10121003 for tags 10121003 to 10121005. Other tags do nothing.
                Delete_line_10121001();
            }
            else if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 10121003 || Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 10121004 || Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 10121005)
            {
                fpSpread1.StopCellEditing();

                Delete_line_10121003();
            }
        }
    }
}
