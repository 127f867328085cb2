/*
 * Handles the spreadsheet side of a three-sheet declaration form: it recalculates column 2 of the
 * sheets tagged 911 and 912 after a cell changes, imports an .xls workbook into the 911, 912 and
 * 913 sheets, and saves either an embedded Excel template or a zip template to disk. Several
 * handlers pick a period string from PublicInfo.Sys_Comp.CW_YJNBZ, and each handler uses its own
 * mapping. Other toolbar handlers switch formula mode, the explanation panel and full screen on
 * and off. The report grid marks rows that are required or saved.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.IO;
using System.Text;
using NPOI.HSSF.UserModel;
using System.Drawing;

#endregion

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_CW_XQY : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Does anything only while formula mode is checked. For the active sheet it looks up an
        /// OD_BB_BSY record by taxpayer, sheet tag and period NF. When a record is found, column 2
        /// of each listed row becomes column 3 plus an SNJE value. When none is found, column 3 is
        /// copied into column 2. Cells whose text contains "--" are never overwritten.
        /// </summary>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            if (tsbFormula.Checked)
            {
                FarPoint.Win.Spread.SheetView sheet = this.fpSpread1.ActiveSheet;
                // NF starts as SeasonStringP, but every branch of the switch overwrites it. The
                // value actually used is MonthStringL for 1 and any unlisted value, SeasonStringL
                // for 2, and YearStringL for 3.
                int SJLX = PublicInfo.Sys_Comp.CW_YJNBZ;
                string NF = OD_SB_Date.SeasonStringP;
                switch (SJLX)
                {
                    case 1:
                        NF = OD_SB_Date.MonthStringL;
                        break;
                    case 2:
                        NF = OD_SB_Date.SeasonStringL;
                        break;
                    case 3:
                        NF = OD_SB_Date.YearStringL;
                        break;
                    default:
                        NF = OD_SB_Date.MonthStringL;
                        break;
                }
                // Tag is cast directly to int, so the active sheet must carry an int tag or the
                // cast throws.
                if ((int)fpSpread1.ActiveSheet.Tag == 911)
                {
                    // The record's BXH becomes the "BXH=" filter for the row list that follows.
                    OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 911, NF);
                    if (model != null)
                    {
                        List<OD_CW_XQY_Lrb> Lst = BLLInstance.CreateOD_CW_XQY_Lrb().GetModelList("BXH=" + model.BXH.ToString());
                        for (int i = 0; i < Lst.Count; i++)
                        {
                            // An offset of 4 maps LC to a spreadsheet row, so LC 1 lands on row 5,
                            // the same first row the fallback loop uses.
                            if (!sheet.Cells[Lst[i].LC + 4, 2].Text.Contains("--"))
                            {
                                // Both operands pass through GetDecimalFromCellText before they
                                // are added. For example, a column 3 of 100 and an SNJE of 20 give
                                // column 2 the text 120.
                                sheet.Cells[Lst[i].LC + 4, 2].Text = (OD_DataConvert.GetDecimalFromCellText(sheet.Cells[Lst[i].LC + 4, 3].Text)
                                    + OD_DataConvert.GetDecimalFromCellText(Lst[i].SNJE.ToString())).ToString();
                            }
                        }
                    }
                    else if (model == null && this.zdtxBZ == 0)
                    {
                        // With no record and zdtxBZ still 0, rows 5 to 36 copy column 3 into
                        // column 2. The inner loop runs once, for column 2 only. Once
                        // tsbZDTX_Click has incremented zdtxBZ, this copy no longer runs for the
                        // 911 sheet.
                        for (int i = 5; i < 37; i++)
                        {
                            for (int j = 2; j < 3; j++)
                            {
                                if (!sheet.Cells[i, j].Text.Contains("--"))
                                {
                                    sheet.Cells[i, j].Text = sheet.Cells[i, j + 1].Text;
                                }
                            }
                        }
                    }
                }
                // A separate if rather than an else. Since a tag cannot equal both 911 and 912, at
                // most one block runs.
                if ((int)fpSpread1.ActiveSheet.Tag == 912)
                {
                    OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 912, NF);
                    if (model != null)
                    {
                        List<OD_CW_XQY_Xjllb> Lst = BLLInstance.CreateOD_CW_XQY_Xjllb().GetModelList("BXH=" + model.BXH.ToString());
                        for (int i = 0; i < Lst.Count; i++)
                        {
                            // The 912 sheet uses an offset of 5, so LC 1 maps to row 6.
                            if (!sheet.Cells[Lst[i].LC + 5, 2].Text.Contains("--"))
                            {
                                // Which list entry supplies SNJE depends on LC. Up to 7 it is the
                                // same entry; from 8 to 14 it is the entry one position earlier;
                                // from 15 to 22 it is two positions earlier. LC 23 and values
                                // above 23 get no per-row update here.
                                if (Lst[i].LC <= 7)
                                {
                                    sheet.Cells[Lst[i].LC + 5, 2].Text = (OD_DataConvert.GetDecimalFromCellText(sheet.Cells[Lst[i].LC + 5, 3].Text)
                                        + OD_DataConvert.GetDecimalFromCellText(Lst[i].SNJE.ToString())).ToString();
                                }
                                else if (Lst[i].LC > 7 && Lst[i].LC < 15)
                                {
                                    sheet.Cells[Lst[i].LC + 5, 2].Text = (OD_DataConvert.GetDecimalFromCellText(sheet.Cells[Lst[i].LC + 5, 3].Text)
                                      + OD_DataConvert.GetDecimalFromCellText(Lst[i - 1].SNJE.ToString())).ToString();
                                }
                                else if (Lst[i].LC > 14 && Lst[i].LC < 24 && Lst[i].LC != 23)
                                {
                                    sheet.Cells[Lst[i].LC + 5, 2].Text = (OD_DataConvert.GetDecimalFromCellText(sheet.Cells[Lst[i].LC + 5, 3].Text)
                                    + OD_DataConvert.GetDecimalFromCellText(Lst[i - 2].SNJE.ToString())).ToString();
                                }
                                // Rows 28 and 29 are rewritten from list entries 20 and 21 on
                                // every loop pass whose target cell lacks "--", whatever the LC.
                                // The list therefore needs at least 22 entries.
                                sheet.Cells[28, 2].Text = (OD_DataConvert.GetDecimalFromCellText(sheet.Cells[28, 3].Text) + OD_DataConvert.GetDecimalFromCellText(Lst[20].SNJE.ToString())).ToString();
                                sheet.Cells[29, 2].Text = (OD_DataConvert.GetDecimalFromCellText(sheet.Cells[29, 3].Text) + OD_DataConvert.GetDecimalFromCellText(Lst[21].SNJE.ToString())).ToString();
                            }
                        }
                    }
                    else if (model == null && this.tsbFormula.Checked)
                    {
                        // The 912 fallback copies column 3 into column 2 for rows 5 to 29,
                        // skipping row 28. Unlike the 911 branch, it is not gated by zdtxBZ.
                        for (int i = 5; i < 30; i++)
                        {
                            if (i != 28)
                            {
                                for (int j = 2; j < 3; j++)
                                {
                                    if (!sheet.Cells[i, j].Text.Contains("--"))
                                    {
                                        sheet.Cells[i, j].Text = sheet.Cells[i, j + 1].Text;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Checked means Panel2 of scTBSM is shown, so Panel2Collapsed is always set to the
            // inverse of the new checked state.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Ends any open cell edit first, so a typed value is committed before the mode flips.
            // The method then calls fpSpread1_EditChange with null sender and args, so that
            // handler has to accept nulls.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Any change to the checked state, including those from tsbFormula_Click and
            // tsbZDTX_Click, passes the new state and the active sheet's tag to Write_FormulaEn
            // and then calls EnableFormula for that tag. Red text marks formula mode as on.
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

        /// <summary> 导入Excel
        /// 
        /// </summary>
        private void ExcelImport()
        {
            // Reads the chosen .xls with NPOI and copies cell text into each spreadsheet sheet
            // according to its tag. Sheet 913 reads workbook sheet 0, 911 reads sheet 1 and 912
            // reads sheet 2, by position and not by name.
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Excel 文件(*.xls)|*.xls";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                FileStream fileStream = new FileStream(fileDialog.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook hssfWorkbook = new HSSFWorkbook(fileStream);
                int sCount = this.fpSpread1.Sheets.Count;
                int exSCount = hssfWorkbook.NumberOfSheets;
                // The workbook must contain at least as many sheets as the spreadsheet. Otherwise
                // the import stops with a warning before any cell is changed.
                if (sCount > exSCount)
                {
                    MessageEx.ShowWarnMsg("当前软件选择的报表数量大于Excel文件中表的数量");
                    return;
                }
                else if (!(sCount > exSCount))
                {
                    frmProgress frm=new frmProgress();
                    frm = new frmProgress() { ProValue = 0, Text = "正在导入报表..." };
                    for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                    {
                        // Progress is computed before sheet i is processed, using integer
                        // division. With 3 sheets it reads 0, 33 and 66. The label indexes
                        // pubXMLFileLst[i], so that list must be at least as long as Sheets.
                        frm.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
                        frm.Text = string.Format("正在导入“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);

                        try
                        {
                            // fpSpread1_SheetTabClick is called with null arguments before the
                            // active sheet moves to index i.
                            fpSpread1_SheetTabClick(null, null);
                            fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                            if (fpSpread1.ActiveSheet.Tag.ToString() == "913")
                            {
                                HSSFSheet titleSheet = (HSSFSheet)hssfWorkbook.GetSheetAt(0);
                                if (null != titleSheet)
                                {

                                    // Rows 6 to 36 map index for index between the workbook and
                                    // the spreadsheet, in columns 2–3 and 6–7. Only a cell whose
                                    // text is exactly "--" is kept. A missing row or cell clears
                                    // the target to an empty string.
                                    for (int j = 6; j <= 36; j++)
                                    {
                                        HSSFRow row = (HSSFRow)titleSheet.GetRow(j);
                                        for (int k = 2; k <= 3; k++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[j, k].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[j, k].Text = (row == null || row.GetCell(k) == null) ? string.Empty : HSSFOp.GetCellString(row.GetCell(k));
                                            }
                                        }
                                        for (int k = 6; k <= 7; k++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[j, k].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[j, k].Text = (row == null || row.GetCell(k) == null) ? string.Empty : HSSFOp.GetCellString(row.GetCell(k));
                                            }
                                        }

                                    }
                                    // An operation-log entry is written for each sheet that is
                                    // imported.
                                    new Common.Public.PublicInfo().AddOprLog("财务报表-小企业-资产负债表-导入数据");
                                }
                                else
                                {
                                    // A null sheet stops the whole import with a warning, and
                                    // sheets already processed keep the values they received.
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }

                            }
                            if (fpSpread1.ActiveSheet.Tag.ToString() == "911")
                            {
                                HSSFSheet titleSheet = (HSSFSheet)hssfWorkbook.GetSheetAt(1);
                                if (null != titleSheet)
                                {

                                    // Same copy for the 911 sheet, over rows 5 to 36 and columns
                                    // 2–3 only.
                                    for (int j = 5; j <= 36; j++)
                                    {
                                        HSSFRow row = (HSSFRow)titleSheet.GetRow(j);
                                        for (int k = 2; k <= 3; k++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[j, k].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[j, k].Text = (row == null || row.GetCell(k) == null) ? string.Empty : HSSFOp.GetCellString(row.GetCell(k));
                                            }
                                        }
                                    }
                                    new Common.Public.PublicInfo().AddOprLog("财务报表-小企业-利润表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }

                            }
                            if (fpSpread1.ActiveSheet.Tag.ToString() == "912")
                            {
                                HSSFSheet titleSheet = (HSSFSheet)hssfWorkbook.GetSheetAt(2);
                                if (null != titleSheet)
                                {

                                    // The 912 sheet uses rows 6 to 29 and columns 2–3 only.
                                    for (int j = 6; j <= 29; j++)
                                    {
                                        HSSFRow row = (HSSFRow)titleSheet.GetRow(j);
                                        for (int k = 2; k <= 3; k++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[j, k].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[j, k].Text = (row == null || row.GetCell(k) == null) ? string.Empty : HSSFOp.GetCellString(row.GetCell(k));
                                            }
                                        }
                                    }
                                    new Common.Public.PublicInfo().AddOprLog("财务报表-小企业-现金流量表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // An error on one sheet is logged, and the loop moves on to the next
                            // sheet, so an import can finish partly applied.
                            Log.Error(ex);
                        }
                    }
                    frm.Close();
                }
            }
        }


        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Exceptions raised outside the per-sheet try, such as a file that cannot be
                // opened or parsed as .xls, reach this handler and show a generic error.
                ExcelImport();
            }
            catch
            {
                MessageEx.ShowErrorMsg("导入Excel发生错误！");
            }
        }

        /// <summary> 下载Excel
        /// 
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "Excel 文件(*.xls)|*.xls";
            // This first value is always replaced, or the switch throws. The bytes written always
            // come from the embedded resource for the active sheet's tag.
            byte[] rptExcel = Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 911:
                    fileDialog.Title = fileDialog.FileName = "财务报表-小企业-利润表";
                    rptExcel = Properties.Resources.Cwbb2013XqyLrb;
                    break;
                case 912:
                    fileDialog.Title = fileDialog.FileName = "财务报表-小企业-现金流量表";
                    rptExcel = Properties.Resources.Cwbb2013XqyXjllb;
                    break;
                case 913:
                    fileDialog.Title = fileDialog.FileName = "财务报表-小企业-资产负债表";
                    rptExcel = Properties.Resources.Cwbb2013XqyZcfzb;
                    break;
                default:
                    // An unknown tag throws. tsbExcelDownload_Click catches it and shows its
                    // message.
                    throw new Exception("表代号错误");
            }
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create replaces any existing file with the template bytes.
                FileStream stream = new FileStream(fileDialog.FileName, FileMode.Create, FileAccess.Write);
                stream.Write(rptExcel, 0, rptExcel.Length);
                stream.Close();
            }
        }

        /// <summary> 下载
        /// </summary>
        private void FileDownload()
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "压缩包文件(*.zip)|*.zip|压缩包文件(*.rar)|*.rar";
            fileDialog.FileName = "研发费加计扣除模板";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // The source is a fixed zip path under the startup folder. If it does not exist,
                // nothing is copied and no message is shown. Copy overwrites the chosen target.
                string filePathName = Path.Combine(Application.StartupPath, @"OnlineDeclare\MuBan\YFFJJKC\研发费加计扣除模板.zip");
                string saveLoadPath = fileDialog.FileName;
                if (File.Exists(filePathName))
                {
                    if (fileDialog.CheckPathExists == true)
                    {
                        File.Copy(filePathName, saveLoadPath, true);
                    }
                }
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
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        private void tsbXiazai_Click(object sender, EventArgs e)
        {
            try
            {
                FileDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("文件下载错误！\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Every bound item must be an OD_SB_SBReport. The name column shows BJC followed by
            // BSM in parentheses, and unsaved rows get a red ×.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport pm = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", pm.OD_BB_BXX.BJC, pm.OD_BB_BXX.BSM);
                if (pm.IsMust)
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                else
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                if (pm.IsSaved)
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // FullUnFull switches between full screen and normal size, using the button passed to
            // it.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_CW_XQY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape goes through the toolbar handler, so it switches full screen on as well as
            // off.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }
        #region IOD_SB_DeclareState 成员

        public void UpdateSBState()
        {
            // Locks the spreadsheet for the period chosen by CW_YJNBZ, using the unsuffixed Month,
            // Season and Year strings rather than the L-suffixed ones used in fpSpread1_Change.
            // The report code passed is always the one for QY_CW_XQY_ZCFZB.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)PZZLDM.CW_XQY_ZCFZB.JD_BBDLDM.QY_CW_XQY_ZCFZB).ToString(), OD_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)PZZLDM.CW_XQY_ZCFZB.JD_BBDLDM.QY_CW_XQY_ZCFZB).ToString(), OD_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)PZZLDM.CW_XQY_ZCFZB.JD_BBDLDM.QY_CW_XQY_ZCFZB).ToString(), OD_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)PZZLDM.CW_XQY_ZCFZB.JD_BBDLDM.QY_CW_XQY_ZCFZB).ToString(), OD_SB_Date.MonthString);
                    break;
            }
        }

        #endregion

        private void tsbTLImp_Click(object sender, EventArgs e)
        {
        }

        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // Unlike UpdateSBState, a CW_YJNBZ outside 1 to 3 does not fall back to month, so NF
            // stays empty when passed to ExtractData.
            string NF = string.Empty;
            if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 1)
            {
                NF = OD_SB_Date.MonthString;
            }
            else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 2)
            {
                NF = OD_SB_Date.SeasonString;
            }
            else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 3)
            {
                NF = OD_SB_Date.YearString;
            }
            OD_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, NF);
        }

        private void tsbZDTX_Click(object sender, EventArgs e)
        {
            try
            {
                // Turning formula mode off raises tsbFormula_CheckedChanged if it was on, and
                // makes fpSpread1_Change skip its recalculation. zdtxBZ is raised before the XML
                // import, so the 911 fallback copy stops running afterwards.
                this.tsbFormula.Checked = false;
                this.zdtxBZ++;
                this.ZDTXXMLImport();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("导入XML数据发生错误！\r\n" + ex.Message);
            }
        }
    }
}
