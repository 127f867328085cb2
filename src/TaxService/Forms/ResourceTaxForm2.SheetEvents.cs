/*
 * Handles the sheet events and toolbar actions of a resource-tax declaration form: a grid of
 * several sheets, each identified by an integer Tag. A sheet switch is processed only after a tab
 * click has set bIsClickSheet. The switch handler then sets the toolbar for that Tag, loads the
 * sheet's data and filling notes, applies the declare lock and recalculates through
 * fpSpread1_Change. When the formula button is checked, recalculation fills derived columns row by
 * row and then calls the Hz_ method for the Tag. The export handler sends every sheet through the
 * same click-then-switch sequence before exporting, and two Tags also support .xls import and
 * template download.
 */
using System.Drawing;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using FarPoint.Win.Spread;
using System;
using System.Text;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Utility;
using System.IO;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 资源税（A类）
    /// </summary>
    public partial class frmTS_ZYS :
        Form,
        Common.Interface.IFormState,
        ClassLib.ITS_SB_DeclareState
    {
        #region 私有方法

        /// <summary>
        /// 清除数据
        /// </summary>
        private void ClearData()
        {
            // Blanks every cell of the active sheet whose Tag reads "1"; cells with a null Tag or
            // any other Tag keep their text.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }
            // Moves the active cell one step down and right, then the next line moves it back, so
            // the active cell ends where it started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// 在单元格中按回车回调
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Sends a Tab keystroke for Enter, so Enter moves to the next cell the way Tab does;
            // SendWait blocks until the keystroke has been processed.
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// 报表切换显示
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null)
                return;
            // The flag is set only by fpSpread1_SheetTabClick and is cleared below. A sheet change
            // without a preceding tab click therefore does nothing here.
            if (!bIsClickSheet)
                return;
            //设置报表中工具栏按钮
            if ((int)fpSpread1.ActiveSheet.Tag == 20701001
                || (int)fpSpread1.ActiveSheet.Tag == 20702001
                || (int)fpSpread1.ActiveSheet.Tag == 20703002
                || (int)fpSpread1.ActiveSheet.Tag == 20703003)
            {
                // The toolbar set depends on the Tag. 20701001, 20702001, 20703002 and 20703003
                // get add and delete line only. 20703004 gets extract and delete. 20703001 gets
                // extract only. Every other Tag gets all buttons, including Excel import and
                // download.
                this.tsbExtract.Visible = false;
                this.tsbAddLine.Visible = true;
                this.tsbDeleteLine.Visible = true;
                tsbSelect.Visible = false;
                this.tsbExcelDownload.Visible = false;
                this.tsbExcelImport.Visible = false;
            }
            else if ((int)fpSpread1.ActiveSheet.Tag == 20703004)//20703004中从明细表提取
            {
                this.tsbExtract.Visible = true;
                this.tsbAddLine.Visible = false;
                this.tsbDeleteLine.Visible = true;
                tsbSelect.Visible = false;
                this.tsbExcelDownload.Visible = false;
                this.tsbExcelImport.Visible = false;
            }
            else if ((int)fpSpread1.ActiveSheet.Tag == 20703001)//20703001中从明细表提取20703001
            {
                this.tsbExtract.Visible = true;
                this.tsbAddLine.Visible = false;
                this.tsbDeleteLine.Visible = false;
                tsbSelect.Visible = false;
                this.tsbExcelDownload.Visible = false;
                this.tsbExcelImport.Visible = false;
            }
            else
            {
                tsbExcelImport.Visible = true;
                tsbExcelDownload.Visible = true;

                tsbSelect.Visible = true;
                this.tsbExtract.Visible = true;
                this.tsbAddLine.Visible = true;
                this.tsbDeleteLine.Visible = true;
            }

            // The formula toggle is hidden on every sheet after a switch, whichever branch ran
            // above.
            tsbFormula.Visible = false;

            // Cleared before loading so that sheet changes raised during the load steps below
            // return at the flag check instead of re-entering.
            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            FpSOperater.DeclareLocked(fpSpread1, "10107", strSQ);
            // DeclareLocked marks a locked sheet through cell (0,0). If that cell's fore color is
            // red, the declare, save, extract and clear buttons are disabled. Nothing here
            // re-enables them on an unlocked sheet.
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                //8255 为解决报表锁定后，保存、取数依然可用
                tsbSave.Enabled = false;
                tsbExtract.Enabled = false;
                tsbClear.Enabled = false;
            }
            // Passing null arguments is harmless because fpSpread1_Change reads only the active
            // sheet and the formula button state.
            fpSpread1_Change(null, null);//在报表加载时重算一次数据

        }

        /// <summary>
        /// 报表切换前先回调一次此方法，目的是为跨报表鼠标绑定单击事件的问题
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Arms fpSpread1_ActiveSheetChanged for exactly one run; the export loop calls this
            // directly for the same reason.
            bIsClickSheet = true;
        }

        /// <summary>
        /// 是否编辑过零申报
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            return ClassLib.FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// 编辑内容改变时，写入编辑状态
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any editor change marks the active sheet's Tag as edited in pubXMLFileLst; IsEditing
            // reads this state back.
            ClassLib.FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Despite its summary, the handler opens every sheet in turn so each one is loaded,
            // then exports the whole grid to Excel. Progress is i*100/Count, so 3 sheets show 0,
            // 33 and 66 before the form closes.
            frmProgress frmPro = new frmProgress();
            frmPro.ProValue = 0;
            frmPro.Text = "正在保存报表...";
            try
            {
                frmPro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmPro.ProValue = (i * 100 / fpSpread1.Sheets.Count);
                    // Assumes pubXMLFileLst is indexed in the same order as fpSpread1.Sheets.
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Sets the flag, switches the sheet, then calls the switch handler.
                        // Whichever handler run finds the flag set does the load; the other
                        // returns early. A failure on one sheet is logged and the loop moves on to
                        // the next.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception err)
                    {
                        Log.Error(err);
                    }
                }
                frmPro.Close();
            }
            catch (Exception err)
            {
                frmPro.Close();
                Log.Error(err);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }
            // Runs only if the loop finished without an exception escaping it; an outer failure
            // shows a warning and returns before exporting.
            ClassLib.FpSOperater.ExportToExcel(this.fpSpread1, this.Text);
              

        }

        /// <summary>
        /// 重新计算行,列
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            SheetView sheet = fpSpread1.ActiveSheet;
            // Every recalculation, including each Hz_ call below, runs only while the formula
            // button is checked. With it off, a change recomputes nothing.
            if (tsbFormula.Checked)
            {
                //公式设置
                //资源税2
                if ((int)fpSpread1.ActiveSheet.Tag == 20702001)
                {
                    decimal Jsdj = 0;

                    // Rows 7 through RowCount-7 inclusive are data rows. When column 10 is
                    // positive, column 11 becomes column 10 × column 7 and is locked. For example,
                    // 2 × 500 writes 1000. Otherwise column 11 is set to 0 and left editable.
                    for (int i = 7; i <= sheet.RowCount - 7; i++)
                    {
                        Jsdj = 0;
                        fpSpread1.ActiveSheet.Cells[i, 11].Locked=false;
                        if (ClassLib.TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 10].Text) > 0)
                        {
                             fpSpread1.ActiveSheet.Cells[i, 11].Locked=true;
                            Jsdj = ClassLib.TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 10].Text) * ClassLib.TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 7].Text);

                        }
                        else
                        {
                            Jsdj = 0;
                        }
                        fpSpread1.ActiveSheet.Cells[i, 11].Value = Jsdj;
                    }

                    Hz_20702001();
                }
                //资源税1
                if ((int)fpSpread1.ActiveSheet.Tag == 20701001)
                {
                    //资源税1_换算比率
                    decimal dec_JE = 0;
                    // Column 10 is written only for rows whose column 1 code is one of four
                    // values; all other rows keep their column 10. For code 101070304 the value is
                    // col5 × col6 × col8, e.g. 10 × 0.5 × 3 = 15. For the other three codes it is
                    // col5 × col8.
                    for (int j = 7; j <= sheet.RowCount - 7; j++)
                    {   
                        // 增加对收购数量的运算
                        dec_JE = 0;
                        string strIndex;
                        if(fpSpread1.ActiveSheet.Cells[j, 1].Value==null)
                        {
                            strIndex=string .Empty;
                        }
                        else 
                        {
                            strIndex = fpSpread1.ActiveSheet.Cells[j, 1].Value.ToString().Trim();
                        }
                        if(  strIndex =="101070303"
                            || strIndex=="101070304"
                            || strIndex=="101070100" 
                            || strIndex=="101070200")
                        {
                        if ( strIndex =="101070303")
                        { 
                        dec_JE = ClassLib.TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) * ClassLib.TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 8].Text);
                        }
                        if ( strIndex =="101070304")
                        {
                              dec_JE = ClassLib.TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) * ClassLib.TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 6].Text) * ClassLib.TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 8].Text);

                        } 
                    if (strIndex=="101070100" 
                            || strIndex=="101070200")
                        {
                              dec_JE = ClassLib.TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) * ClassLib.TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 8].Text);
                        }

                        fpSpread1.ActiveSheet.Cells[j, 10].Value = dec_JE;
                        
                        }

                    }
                    Hz_20701001();
                }
            
               if ((int)fpSpread1.ActiveSheet.Tag == 20703001)
               {
                   if (li_cnt>0)
                   {
                       // Runs only when li_cnt is positive. For rows 8 through RowCount-7, column
                       // 9 = (col7 − col8) × cell(5,8) / 100. For example, (1000 − 200) × 5 / 100
                       // = 40. The result is written as text.
                       for (int i = 8; i <= sheet.RowCount - 7; i++)
                       {
                     sheet.Cells[i, 9].Text = ((ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text) - ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text))* (ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[5,8].Text)/100)).ToString();
                       }
                   }
         
                   Hz_20703001();   
               }
               if ((int)fpSpread1.ActiveSheet.Tag == 20703002)
               {
                   Hz_20703002();
               }
                    if ((int)fpSpread1.ActiveSheet.Tag == 20703003)
               {
                   Hz_20703003();
               }
               if ((int)fpSpread1.ActiveSheet.Tag == 20703004)
               {
                   Hz_20703004();
               }
             
              
        
            }
        }

            

        /// <summary>
        /// 打开或关闭填表说明
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Flips the button's checked state, then shows the notes panel when checked and
            // collapses it when unchecked.
            toggleSummaryButton.Checked = !toggleSummaryButton.Checked;
            summarySplitContainer.Panel2Collapsed = !toggleSummaryButton.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Ends any in-cell edit first so the pending value is committed before the formula
            // state changes. Changing Checked then raises tsbFormula_CheckedChanged.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
        }

        /// <summary>
        /// 小键盘的公式开关变化时
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the formula flag for the active sheet's Tag before EnableFormula applies it,
            // so EnableFormula reads the new value.
            ClassLib.FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            ClassLib.FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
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
        /// 导入Excel
        /// </summary>
        private void ExcelImport()        {            
            // Reads only the first worksheet of the chosen .xls. Only the two Tags below are
            // filled; any other Tag opens the file and changes nothing.
            OpenFileDialog opnDia = new OpenFileDialog();
            opnDia.Filter = "Excel 文件(*.xls)|*.xls";
            if (opnDia.ShowDialog() == DialogResult.OK)
            {
                FileStream file = new FileStream(opnDia.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook workbook = new HSSFWorkbook(file);
                HSSFSheet hssfsheet = (HSSFSheet)workbook.GetSheetAt(0);
                //资源税二
                if ((int)fpSpread1.ActiveSheet.Tag == 20702001)
                {   
                    for (int i = 5; i <= 36; i++)
                    {
                        // GetRow returns null for a row that has no data in the file, and the
                        // caller catches the exception and shows one generic warning; a missing
                        // cell reads as empty.
                        HSSFRow hssfrow = (HSSFRow)hssfsheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            // Cells showing "--" are skipped here and in the loops below, so those
                            // cells keep their text.
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                // Grid column j takes file column j+1: grid columns 2 and 3 come
                                // from file columns 3 and 4, for rows 5 through 36.
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hssfrow.GetCell(j + 1, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                     new Common.Public.PublicInfo().AddOprLog("资源税2-导入数据");
                }
                //资源税一
                if ((int)fpSpread1.ActiveSheet.Tag == 20701001)
                { 
                    // For this Tag, rows 6 through 36 are read. Grid columns 2, 3, 6 and 7 take
                    // the file column with the same index.
                    for (int i = 6; i <= 36; i++)
                    {
                        HSSFRow hssfrow = (HSSFRow)hssfsheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hssfrow.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                        for (int j = 6; j <= 7; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hssfrow.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }   
                    new Common.Public.PublicInfo().AddOprLog("资源税1-导入数据");
                }
            }
        }

        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the dialog, file or cell reads ends up here. Only a generic
                // warning is shown, and the error is not logged.
                ExcelImport();
            }
            catch
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }

        /// <summary>
        /// 下载Excel模板
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog frm = new SaveFileDialog();
            frm.Filter = "Excel 文件(*.xls)|*.xls";
            // The file written below holds this string encoded with the system default code page.
            byte[] byteA = System.Text.Encoding.Default.GetBytes("资源税-下载模板");
            // Only the two importable Tags have a template name. Any other Tag throws, and the
            // click handler shows the message.
            switch((int)fpSpread1.ActiveSheet.Tag)
            {
                case 20702001:
                    frm.Title = frm.FileName = "资源税2";
                    break;
                case 20701001:
                    frm.Title = frm.FileName = "资源税1";
                    break;
                default:
                    throw new Exception("表代号错误");
            }
            
            if (frm.ShowDialog() == DialogResult.OK)
            {
                FileStream exportFile = new FileStream(frm.FileName, FileMode.Create, FileAccess.Write);
                exportFile.Write(byteA, 0, byteA.Length);
                exportFile.Close();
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
            // Each bound row must carry a TS_SB_SBReport. Its name column shows "BJC(BSM)", the
            // required column shows √ or blank, and the saved column shows √, or a red × when not
            // saved.
            for (int i = 0; i < headerGrid.Rows.Count; i++)
            {
                TS_SB_SBReport item = headerGrid.Rows[i].DataBoundItem as TS_SB_SBReport;
                headerGrid.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", item.TS_BB_BXX.BJC, item.TS_BB_BXX.BSM);
                if (item.IsMust)
                {
                    headerGrid.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    headerGrid.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (item.IsSaved)
                {
                    headerGrid.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    headerGrid.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    headerGrid.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // Shared by the toolbar button and the Escape key below, so both perform the same
            // full-screen toggle.
            OnlineDeclare.ClassLib.FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_ZYS_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }
        #endregion
        #region ITS_SB_DeclareState 成员
        /// <summary>
        /// Interface member with an empty body; calling it has no effect.
        /// </summary>
        public void UpdateSBState()
        {
        }
        #endregion
    }
}
