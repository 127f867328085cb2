/*
 * Collects, saves, declares and exports a set of spreadsheet tax forms, with one sheet per form
 * identified by an integer Tag. Saving reads fixed cells of the active sheet into a header record
 * for the period and a detail row. Declaring requires a saved header, then reports missing forms
 * and results in grids below the sheet. The sheet list in pubXMLFileLst drives loading, the
 * formula flag and export. ActiveSheetChanged only does its work while bIsClickSheet is true, so
 * the Shown handler, the tab-click handler and the export loop each set that flag before a sheet
 * switch is processed.
 */
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 土地增值税
    /// </summary>
    public partial class frmTS_TDZZS : System.Windows.Forms.Form, IFormState, ITS_SB_DeclareState
    {
        #region 保存数据

        /// <summary>
        /// Saves the active sheet's form 21307001 as one header record for the current month string
        /// plus a one-row detail list, then writes an operation log and refreshes the form status
        /// display.
        /// </summary>
        private void SaveTDZZS21307001(FarPoint.Win.Spread.SheetView sheet)
        {
            int I = (int)sheet.Tag;

            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = TS_SB_Date.MonthString;
            //表头
            TS_BB_BSY bbBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21307001, strSSSQ);
            // When no header exists yet for this company, form and period, one is inserted and
            // then read back, so the record updated below and the BXH key given to the detail row
            // come from the stored header.
            if (bbBSY == null)
            {
                bbBSY = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 21307001,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, I),

                };
                BLLInstance.CreateTS_BB_BSY().Add(bbBSY);
                bbBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21307001, strSSSQ);
            }
            if (bbBSY != null)
            {
                // The formula-enabled flag is written on every save, not only on insert, so the
                // stored header follows the current state of the formula toggle.
                bbBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, I);
                BLLInstance.CreateTS_BB_BSY().Update(bbBSY);
                //报表
                List<TS_TDZZS_21307001> tData = new List<TS_TDZZS_21307001>();
                TS_TDZZS_21307001 tDataModel = new TS_TDZZS_21307001();
                // Every value comes from a fixed cell address, so moving a row or column in the
                // sheet layout changes what is saved. Amounts are in column 11, rows 10 to 38.
                tDataModel = new TS_TDZZS_21307001
                {
                    bxh = bbBSY.BXH,
                    lc = 1,
                    bdh = 21307001,
                    glbm = "",
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = sheet.Cells[3, 2].Text.Trim(),
                    xmdm = "",
                    xmmc = sheet.Cells[3, 7].Text.Trim(),
                    sqq = strSSSQ,
                    sqz = strSSSQ,
                    tbrq = DateTime.Now.ToString("yyyyMMdd"),
                    zclx = PublicInfo.Sys_Comp.DJLX,
                    hy = PublicInfo.Sys_Comp.HYDM,
                    lxfs = sheet.Cells[7, 14].Text.Trim(),
                    nsrdz = sheet.Cells[5, 11].Text.Trim(),
                    xmdz = sheet.Cells[3, 12].Text.Trim(),
                    yzbm = sheet.Cells[5, 14].Text.Trim(),
                    khyh = sheet.Cells[7, 2].Text.Trim(),
                    yhzh = sheet.Cells[7, 7].Text.Trim(),
                    zgbm = sheet.Cells[7, 11].Text.Trim(),
                    jmxzdm = sheet.Cells[36, 7].Text.Trim(),
                    srze = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[10, 11].Text),
                    hbsr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[11, 11].Text),
                    swsr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[12, 11].Text),
                    qtsr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[13, 11].Text),
                    kchj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[14, 11].Text),
                    qdtdje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[17, 11].Text),
                    jfpgjg = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[18, 11].Text),
                    jfczcbj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[19, 11].Text),
                    cxdzkl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[20, 11].Text),
                    pgfy = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[21, 11].Text),
                    gffpje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[22, 11].Text),
                    fpkcje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[23, 11].Text),
                    fcns = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[24, 11].Text),
                    gfqs = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[25, 11].Text),
                    sjsr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[26, 11].Text),
                    yys = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[27, 11].Text),
                    cjs = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[28, 11].Text),
                    yhs = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[29, 11].Text),
                    jyffj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[30, 11].Text),
                    zze = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[31, 11].Text),
                    jebl= TS_DataConvert.GetDecimalFromCellText(sheet.Cells[32, 11].Text) / 100,
                    sysl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[33, 11].Text) / 100,
                    sskcxs= TS_DataConvert.GetDecimalFromCellText(sheet.Cells[34, 11].Text) / 100,
                    ynse= TS_DataConvert.GetDecimalFromCellText(sheet.Cells[35, 11].Text),
                    jmse= TS_DataConvert.GetDecimalFromCellText(sheet.Cells[36, 11].Text),
                    yjse= TS_DataConvert.GetDecimalFromCellText(sheet.Cells[37, 11].Text),
                    ybse= TS_DataConvert.GetDecimalFromCellText(sheet.Cells[38, 11].Text),
                    bsqr="",
                    sqr="",
                    bsqrdz="",
                    smr="",
                    jbr="",
                    fddbr="",
                    bz="",
                };
                

                fpSpread1.StopCellEditing();
                tData.Add(tDataModel);
                // The header key and the list holding the single row built above are passed
                // together to DeleteAddTran.
                bool temp = BLLInstance.CreateTS_TDZZS_21307001().DeleteAddTran(bbBSY.BXH, tData);
            }
            // The log entry and status refresh run even when the header could not be read back and
            // nothing was saved.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-土地增值税-土地增值税纳税申报表（七）-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
        }

        #endregion

        /// <summary>
        /// Extract mode hides the add-line, delete-line, declare and feedback buttons; other modes
        /// keep the designer settings. The feedback button is then hidden in every mode.
        /// </summary>
        private void frmTS_TDZZS_Load(object sender, EventArgs e)
        {
            switch (ModuleType)
            {
                case EnumModuleType.Normal:
                    break;
                case EnumModuleType.Extract:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
                default:
                    break;
            }
            System.Windows.Forms.Application.DoEvents();
            scTBSM.Panel2Collapsed = true;
            // Integer arithmetic: a height of 601 gives 601 / 3 = 200, then 200 * 2 = 400.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
        }

        private void frmTS_TDZZS_Shown(object sender, EventArgs e)
        {
            // Compares the two date strings as text, so the result is only a date comparison when
            // both share one fixed-width format. If the user does not confirm the overdue prompt,
            // the form closes before any sheet is loaded.
            if (string.Compare(xqrq, dqrq) < 0)
            {
                DialogResult dr = MessageEx.ShowAskMsg("系统提示", "该税种本期申报已逾期！是否继续申报？");
                if (dr != DialogResult.OK)
                {
                    Close();
                    return;
                }
            }
            // Fills pubXMLFileLst, which LoadSpreadSheetEx needs to build the sheets.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // Set before the direct call so ActiveSheetChanged does not return at its guard and
            // loads the first sheet's data.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
        }

        #region 数据操作

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so Check_Data and the save routine read its value.
            fpSpread1.StopCellEditing();
            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet))
                    return;

                // Dispatches on the sheet Tag to the matching save routine. A Tag matched by none
                // of these still shows the success message and clears the editing flag.
                if ((int)fpSpread1.ActiveSheet.Tag == 21301001)
                    SaveTDZZS21301001(fpSpread1.ActiveSheet);

                if ((int)fpSpread1.ActiveSheet.Tag == 21302001)
                    SaveTDZZS21302001(fpSpread1.ActiveSheet);
                
                if ((int)fpSpread1.ActiveSheet.Tag == 21303001)
                    SaveTDZZS21303001(fpSpread1.ActiveSheet);
                
                if ((int)fpSpread1.ActiveSheet.Tag == 21304001)
                    SaveTDZZS21304001(fpSpread1.ActiveSheet);
                
                if ((int)fpSpread1.ActiveSheet.Tag == 21304002)
                    SaveTDZZS21304002(fpSpread1.ActiveSheet);
                
                if ((int)fpSpread1.ActiveSheet.Tag == 21305001)
                    SaveTDZZS21305001(fpSpread1.ActiveSheet);
                
                if ((int)fpSpread1.ActiveSheet.Tag == 21306001)
                    SaveTDZZS21306001(fpSpread1.ActiveSheet);

                if ((int)fpSpread1.ActiveSheet.Tag == 21307001)
                    SaveTDZZS21307001(fpSpread1.ActiveSheet);

                MessageEx.ShowOkMsg("保存成功！");

                // Reached only when no exception occurred, so after a failed save the sheet stays
                // marked as edited and declaring stays blocked.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            // The edit-permission check runs before the confirmation prompt, so a locked sheet is
            // never cleared.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSQ))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == System.Windows.Forms.DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
            // Runs whether or not the user confirmed the clear.
            fpSpread1_Change(null, null);
        }
        #endregion 数据操作

        #region 作废/申报/申报反馈/申报查询

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any sheet in pubXMLFileLst is marked as edited, because
            // the declaration uses stored data and not the sheet cells.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            // A missing header for form 21301001 in this period and item code (cell [2,6]) is
            // treated like unsaved data.
            TS_BB_BSY bbBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21301001, strSQ, fpSpread1.ActiveSheet.Cells[2, 6].Text);
            if (bbBSY == null)
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            
            frmTS_SB_Declare frm = new frmTS_SB_Declare();
            frm.EnumTS_SB_SZ = EnumTS_SB_SZLB.SR;
            frm.Xmdm = fpSpread1.ActiveSheet.Cells[2, 6].Text;
            frm.ShowDialog();

            // Only forms that are required and not yet saved are shown in the form list grid.
            List<TS_SB_SBReport> lstSBReport = frm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            if (lstSBReport.Count > 0)
            {
                dgvBXX.DataSource = lstSBReport;
                tcInfo.SelectedTab = tpBXX;
            }
            if (frm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frm.LstResult;
                // Selected after the form-list tab, so when both lists have rows the result tab is
                // the one left showing.
                tcInfo.SelectedTab = tpSHJG;
            }
            if (lstSBReport.Count > 0 || frm.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // Re-applies declaration locking after the dialog closes so the sheets reflect any new
            // declaration state.
            FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.SR.ToString(), strSQ, fpSpread1.ActiveSheet.Cells[2, 6].Text);
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmTS_SB_Result frm = new frmTS_SB_Result();
            frm.ShowDialog();
        }
        #endregion 作废/申报/申报反馈/申报查询

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> lstLocked = new List<TS_XMLFileInfoEx>();

            // The current list is kept aside and a freshly loaded list is handed to the selection
            // dialog; OK adopts the dialog's list and rebuilds the sheets, Cancel restores the
            // saved list.
            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(strSQ);
            //读取pubXMLFileInfoLst
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.UISZDM_TDZZS;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> lstSel = frm.pubXMLFileInfoLst;
                for (int i = 0; i < lstSel.Count; i++)
                {
                    if (!lstSel[i].IsVisible)
                        continue;

                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == lstSel[i].TS_BB_BXX.BJC)
                        {
                            //如果之前可视 则不用判断是否为锁定
                            if (pubXMLFileLst[i].IsVisible) { continue; }
                            else { lstLocked.Add(lstSel[i]); break; }
                        }
                    }
                }
                pubXMLFileLst = lstSel;
                // Passes false where the Shown handler passes true.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }        

        /// <summary>
        /// Empties every cell of the active sheet whose Tag is the string "1"; cells with other
        /// tags or no tag keep their text.
        /// </summary>
        private void ClearData()
        {
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                    }
                }
            }
            // Moves the active cell one row and one column forward and then back, ending on the
            // same cell. It needs an active cell and a next row and column to exist.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            // Turns Enter into a Tab keystroke so Enter moves to the next cell the way Tab does.
            if (e.KeyData == Keys.Enter)
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
        }

        #region fpSpread1
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Runs only after a tab click, the Shown handler or the export loop has set
            // bIsClickSheet; other sheet changes are ignored.
            if (fpSpread1.ActiveSheet == null || !this.bIsClickSheet)
                return;

            // Both branches hide the same buttons, except that the second one also hides the
            // extract button.
            if ((int)fpSpread1.ActiveSheet.Tag == 21301001)
            {
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
                tsbFeedback.Visible = false;
            }
            else
            {
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
                tsbExtract.Visible = false;
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
                tsbFeedback.Visible = false;
            }

            // Cleared first, so a later activation needs the flag set again.
            this.bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.SR.ToString(), strSQ, fpSpread1.ActiveSheet.Cells[2, 6].Text);
            // Setting Checked raises CheckedChanged only if it was unchecked, which then turns
            // formulas on for this sheet.
            tsbFormula.Checked = true;
        }

        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            // Marks that the next ActiveSheetChanged comes from the user and should load the
            // sheet.
            bIsClickSheet = true;
        }
        #endregion fpSpread1

        #region IFormState 成员

        /// <summary>
        /// Reports whether any sheet has unsaved edits, using the same check that blocks declaring.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        #endregion IFormState 成员

        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Activates every sheet in turn so that each one's data is loaded before the whole
            // workbook is exported to Excel under the form's title.
            frmProgress frm = new frmProgress();
            frm.ProValue = 0;
            frm.Text = "正在保存报表...";
            try
            {
                frm.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage before each sheet: with 3 sheets it shows 0, 33, then 66.
                    // The index i is also used into pubXMLFileLst, so that list must have at least
                    // as many entries as there are sheets.
                    frm.ProValue = ((i * 100) / fpSpread1.Sheets.Count);
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

                    try
                    {
                        // The flag is set before the switch because the manual ActiveSheetChanged
                        // call below does nothing without it.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failure on one sheet is logged and the loop goes on, so the export
                        // still runs with that sheet as it was.
                        Log.Error(ex);
                    }
                }
                frm.Close();
            }
            catch (Exception ex)
            {
                // Errors outside the per-sheet block close the progress window and skip the
                // export.
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }

            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
        #region 编辑栏
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            if (tsbFormula.Checked == true)
            {
            }
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Checked and Panel2Collapsed are kept opposite, so the instructions panel is shown
            // exactly while the button is checked.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Ends the cell edit before formulas are switched, so the pending value is committed
            // first.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
        }
        #endregion 编辑栏

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the flag in pubXMLFileLst for the active sheet before EnableFormula is called
            // with that list. SaveTDZZS21307001 reads the same flag through Get_FormulaEn when it
            // fills SFGSJY.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            //公式
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            //外观
            if (tsbFormula.Checked == true)
            {
                // Red text marks the formula mode as on; black marks it as off.
                tsbFormula.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = System.Drawing.Color.Black;
            }
        }

        #region Excel功能
        /// <summary>
        /// Reads the first sheet of an .xls workbook and copies values into the active sheet by Tag
        /// (911, 912 or 913). Spreadsheet cells showing "--" are never overwritten. A missing row
        /// in the workbook raises an exception, which the button handler turns into a warning.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel 文件(*.xls)|*.xls";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read);
                NPOI.HSSF.UserModel.HSSFWorkbook hssfworkbook = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)hssfworkbook.GetSheetAt(0);

                #region 911
                if ((int)fpSpread1.ActiveSheet.Tag == 911)
                {
                    // Workbook and sheet rows share one index (5 to 36). Sheet columns 2 and 3
                    // read the row's cell list at positions 3 and 4.
                    for (int i = 5; i <= 36; i++)//行
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)//列
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j + 1]);
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-利润表-导入数据");
                }
                #endregion

                #region 912-小企业财务报表（利润表）
                if ((int)fpSpread1.ActiveSheet.Tag == 912)
                {
                    // Same mapping as the block above, for rows 6 to 29.
                    for (int i = 6; i <= 29; i++)//行
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)//列
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j + 1]);
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-现金流量表-导入数据");
                }
                #endregion

                #region 913-小企业财务报表（资产负债表）
                if ((int)fpSpread1.ActiveSheet.Tag == 913)
                {
                    for (int i = 6; i <= 36; i++)//行
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)//列
                        {
                            // Unlike 911 and 912, the cell list is read at the same position as
                            // the sheet column, for columns 2 and 3 and columns 6 and 7.
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j]);
                        }
                        for (int j = 6; j <= 7; j++)//列
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j]);
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-资产负债表-导入数据");
                }
                #endregion

            }
        }

        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch
            {
                // Any import exception ends in this single warning, with no log entry and no
                // exception text.
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }

        /// <summary>
        /// Offers a save dialog named for the active form and writes the bytes of a fixed text,
        /// encoded with the system default code page, to the chosen file.
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel 文件(*.xls)|*.xls";

            byte[] buffer = System.Text.Encoding.Default.GetBytes("财务报表-保险类-下载模板");

            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 912: dlg.Title = dlg.FileName = "财务报表-小企业-现金流量表"; break;
                case 21301001: dlg.Title = dlg.FileName = "财务报表-小企业-资产负债表"; break;
                // Only Tags 912 and 21301001 have a template name; any other Tag throws before the
                // dialog opens.
                default: throw new Exception("表代号错误");
            }
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FileStream objFile = new FileStream(dlg.FileName, FileMode.Create, FileAccess.Write);
                objFile.Write(buffer, 0, buffer.Length);
                objFile.Close();
            }
        }

        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (System.Exception ex)
            {
                // The exception text is shown, so the message for an unsupported Tag reaches the
                // user.
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        #endregion Excel功能
        #region 扩展窗口
        /// <summary>
        /// Fills the unbound display columns after each binding: the name column shows "BJC(BSM)",
        /// required forms get a check mark, and unsaved forms get a red cross.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport t = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", t.TS_BB_BXX.BJC, t.TS_BB_BXX.BSM);
                if (t.IsMust)
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                else
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                if (t.IsSaved)
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }
        #endregion

        /// <summary>
        /// Toggles full-screen through FullUnFull, passing the toolbar button as well as the form.
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            Pelbevio.eTax.OnlineDeclare.ClassLib.FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmTS_TDZZS_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape runs the same toggle as the toolbar button.
            if (e.KeyCode == Keys.Escape)
                tsbFullScreen_Click(null, null);
        }

        /// <summary>
        /// Re-applies declaration locking using the year string and no item code, unlike the other
        /// DeclareLocked calls, which pass strSQ and cell [2,6].
        /// </summary>
        public void UpdateSBState()
        {
            FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.SR.ToString(), TS_SB_Date.YearString);
        }

        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // Commits any pending edit before rows shift, so it is not applied at a moved
            // position.
            fpSpread1.StopCellEditing();

            if (fpSpread1.ActiveSheet == null)
                return;

            if ((int)fpSpread1.ActiveSheet.Tag == 21301001)
            {
                FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;

                // Inserts one row above the last 12 rows. With 40 rows it is inserted at row 28,
                // and the sheet then has 41 rows.
                sheet.AddRows(sheet.RowCount - 12, 1);
                // Continuing the example, copies row 27 (the row above the new one) into row 28
                // from column 1 on for all columns. Since dataOnly is false, formatting and
                // formulas are copied too before AddFormula runs on the sheet.
                sheet.CopyRange(sheet.RowCount - 14, 1, sheet.RowCount - 13, 1, 1, sheet.ColumnCount, false);
                AddFormula(sheet);
            }
        }
    }
}
