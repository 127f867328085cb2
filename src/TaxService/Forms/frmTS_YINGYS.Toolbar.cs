/*
 * Handles the report form's toolbar and spreadsheet events: refilling, declaring, choosing,
 * printing, exporting, importing and adding rows to the report sheets in fpSpread1. Each sheet is
 * identified by the integer in its Tag, and most handlers branch on that tag to pick the sheet's
 * totals routine, add-row routine, lookup dialog or import layout. pubXMLFileLst holds the report
 * file list and is shared by sheet selection, the unsaved-data check and sheet loading.
 * bIsClickSheet gates fpSpread1_ActiveSheetChanged so that a sheet is reloaded only after
 * fpSpread1_SheetTabClick has set the flag, which the export loop also does. After a load or a
 * declaration, UpdateSBState reapplies the filing lock, and fpSpread1_Change reruns the sheet's
 * totals while the formula toggle is checked.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;


using NPOI.SS.Formula.Eval;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;

using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Utility;
using AxCRYPTOCXLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using System.Linq;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;


namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_YINGYS : Form, IFormState, ITS_SB_DeclareState
    {
        #region 公用方法
        private void tsbClear_Click(object sender, EventArgs e)//重填
        {
            // The period kind comes from the company's CW_YJNBZ setting; any value other than
            // month, quarter or year falls back to the month string, so strSBZQLX is never left
            // empty.
            string strSBZQLX = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)EnumTS_SB_CWNBZ.月度:
                    strSBZQLX = TS_SB_Date.MonthString;
                    break;
                case (int)EnumTS_SB_CWNBZ.季度:
                    strSBZQLX = TS_SB_Date.SeasonString;
                    break;
                case (int)EnumTS_SB_CWNBZ.年度:
                    strSBZQLX = TS_SB_Date.YearString;
                    break;
                default:
                    strSBZQLX = TS_SB_Date.MonthString;
                    break;
            }
            // IfCanEditMsg gets the active sheet's tag and the period; when it returns false the
            // handler returns at once, so nothing is asked, cleared or recalculated.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSBZQLX))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                // Ends any open cell edit before the sheet's data is cleared.
                fpSpread1.StopCellEditing();

                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
            // This also runs when the user declines the prompt, so the totals are recomputed
            // either way; fpSpread1_Change reads only the active sheet, never its arguments, which
            // is why null is passed.
            fpSpread1_Change(null, null);//重新计算
        }

        private void tsbDeclare_Click(object sender, EventArgs e)//申报
        {

            // Declaring is refused while Get_IsEditing reports unsaved edits against
            // pubXMLFileLst.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            frmTS_SB_Declare selfrm = new frmTS_SB_Declare();
            // The category is set before ShowDialog, and the dialog is modal, so LstReport and
            // LstResult below are read only after it closes.
            selfrm.EnumTS_SB_SZ = EnumTS_SB_SZLB.其它财务报表类;
            selfrm.ShowDialog();
            // Keeps the reports flagged as required that are still not saved; binding them to
            // dgvBXX triggers dgvBXX_DataBindingComplete, which fills the display columns.
            List<TS_SB_SBReport> lstNotSaveMust = selfrm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            if (lstNotSaveMust.Count > 0)
            {
                dgvBXX.DataSource = lstNotSaveMust;
                tcInfo.SelectedTab = tpBXX;
            }
            // When both lists are non-empty, the result tab is selected second and ends up shown.
            if (selfrm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = selfrm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // Expands the lower panel and checks its toggle button so that whichever list was
            // filled is visible.
            if (lstNotSaveMust.Count > 0 || selfrm.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            //锁定已经申报的表
            UpdateSBState();

        }
        private void tsbFeedback_Click(object sender, EventArgs e) //申报结果
        {

            // Opens the declaration result window modally; this form's state is not read or
            // changed.
            frmTS_SB_Result frmSBResult = new frmTS_SB_Result();
            frmSBResult.ShowDialog();
        }

        private void tsbPrint_Click(object sender, EventArgs e) //打印
        {
            // Prints the active sheet only.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        private void tsbSelect_Click(object sender, EventArgs e)//选择报表
        {
            List<TS_XMLFileInfoEx> lstAdd = new List<TS_XMLFileInfoEx>();
            // Uses the same period mapping as tsbClear_Click, with month as the fallback; the
            // selection dialog receives the period through its constructor.
            string strSBZQLX = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)EnumTS_SB_CWNBZ.月度:
                    strSBZQLX = TS_SB_Date.MonthString;
                    break;
                case (int)EnumTS_SB_CWNBZ.季度:
                    strSBZQLX = TS_SB_Date.SeasonString;
                    break;
                case (int)EnumTS_SB_CWNBZ.年度:
                    strSBZQLX = TS_SB_Date.YearString;
                    break;
                default:
                    strSBZQLX = TS_SB_Date.MonthString;
                    break;
            }
            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(strSBZQLX);
            // The current list is set aside, and a fresh list is filled by LoadTS_XMLFileInfo with
            // each report's visible state; the dialog works on that fresh list.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();//记录可见状态
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.财务报表_小企业_其它财务报表;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> pubXMLFileInfoLstTemp = frm.pubXMLFileInfoLst;
                for (int i = 0; i < pubXMLFileInfoLstTemp.Count; i++)
                {
                    if (!pubXMLFileInfoLstTemp[i].IsVisible)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {//遍历比较，找出添加的报表
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == pubXMLFileInfoLstTemp[i].TS_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            lstAdd.Add(pubXMLFileInfoLstTemp[i]);
                            break;
                        }
                    }
                }
                // On OK the dialog's list replaces the form's list, and every sheet is reloaded
                // from it.
                pubXMLFileLst = pubXMLFileInfoLstTemp;

                //装载单个报表
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                // On cancel the list saved before the dialog is restored, and the fresh list is
                // dropped.
                pubXMLFileLst = oldPubFileLst;
            }
        }


        /// <summary>
        /// Empties the text of every cell on the active sheet whose Tag string is "1"; all other
        /// cells keep their contents.
        /// </summary>
        private void ClearData()//清空当前页面数据
        {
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
            // Shifts the active cell one row and one column forward, then one back from that new
            // position.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)//回车
        {
            // Enter is replaced by a synchronous Tab keystroke, so Enter moves on to the next cell
            // as Tab does.
            if (e.KeyData == Keys.Enter)
            {
                SendKeys.SendWait("{Tab}");
            }
        }
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)//激活页更改
        {
            // Returns unless the change was flagged through fpSpread1_SheetTabClick, so sheet
            // changes made any other way do not reload a sheet.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
                return;
            // The add-row and delete-row buttons are hidden for these seven tags and shown for all
            // others.
            if ((int)fpSpread1.ActiveSheet.Tag == 20301001 || (int)fpSpread1.ActiveSheet.Tag == 20301002 ||
                (int)fpSpread1.ActiveSheet.Tag == 20301003 || (int)fpSpread1.ActiveSheet.Tag == 20301004 ||
                (int)fpSpread1.ActiveSheet.Tag == 20301005 || (int)fpSpread1.ActiveSheet.Tag == 20302001 ||
                (int)fpSpread1.ActiveSheet.Tag == 20302013)
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            // The extract button is shown only for tags 20301001 and 20302001.
            if ((int)fpSpread1.ActiveSheet.Tag == 20301001 || (int)fpSpread1.ActiveSheet.Tag == 20302001)
            {
                tsbExtract.Visible = true;
            }
            else
            {
                tsbExtract.Visible = false;
            }
            // The flag is cleared before loading, so any sheet change raised by the loading steps
            // below stops at the guard.
            bIsClickSheet = false;

            // The order matters: the sheet content is loaded from pubXMLFileLst, then the
            // declaration data, the explanatory text and the lock, and only then are formulas
            // switched on and the totals recalculated over the loaded data.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);//装载和申报相关的内容

            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);//调背说明

            UpdateSBState();//锁定已经申报的表
            // Setting Checked raises tsbFormula_CheckedChanged only when the button was unchecked,
            // which writes and enables the formula state for this sheet.
            tsbFormula.Checked = true;
            fpSpread1_Change(null, null);
        }


        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e) //表格选择页发生改变
        {
            bIsClickSheet = true;
        }

        public bool IsEditing()//获取是否有数据未保存
        {
            // Exposes the same unsaved-edits check that tsbDeclare_Click uses.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
        }

        #endregion

        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frm = new frmProgress();

            frm.ProValue = 0;
            frm.Text = "正在保存报表...";
            try
            {
                // Each sheet is activated through the tab-click path, so
                // fpSpread1_ActiveSheetChanged loads and recalculates it before the whole workbook
                // is exported.
                frm.Show();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is i*100/Count in integer arithmetic; with 4 sheets it shows 0, 25,
                    // 50 and 75. Sheet i and pubXMLFileLst[i] must describe the same report.
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // The flag has to be set before ActiveSheet changes, or
                        // fpSpread1_ActiveSheetChanged returns at its guard.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A sheet that throws while loading is logged and skipped, and the loop
                        // goes on with the next one.
                        Log.Error(ex);
                        continue;
                    }
                }
                frm.Close();
            }
            catch (Exception ex)
            {
                // Any other error closes the progress window, logs and warns, and returns without
                // exporting.
                frm.Close();
                Log.Error(ex);

                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }
            // The whole fpSpread1, with the form's caption passed along, goes to
            // FpSOperater.ExportToExcel.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // Totals run only while the formula toggle is checked. Each tag picks its own routine,
            // and tags with no routine here, such as 20301001, are left unchanged.
            if (tsbFormula.Checked)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 20301006)//低值易耗品摊销明细表
                {
                    Cumulative_20301006();
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302002)//银行存款收支调账表
                {
                    Cumulative_20302002();
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302003)//现金收支调账表
                {
                    Cumulative_20302003();
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302004)//收入、成本、费用分公司汇总表
                {
                    Cumulative_20302004();
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302005)//预存收费增减表
                {
                    AccumulateTotalsSheet20302005();
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302006)//产险可比经营成本统计表
                {
                    AccumulateTotalsSheet20302006();
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302007)//寿险可比经营成本统计表
                {
                    AccumulateTotalsSheet20302007();
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302012)//巨灾风险准备金提取调整表
                {
                    AccumulateTotalsSheet20302012();
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20303001) //税费计提汇总表
                {
                    AccumulateRowsWithSequence20303001();
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302008) //机动车保险业务明细统计表
                {
                    SumSparseColumnTotals();
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302009) //车险理赔费用统计表
                {
                    SumColumns678Totals();
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302010) //保险公司委托车辆管理所代办车船税业务备案表
                {
                    SumColumns678TotalsVariant();
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302011) //直保和分保合同变更情况
                {
                    SumColumns1To5Totals();
                }
            }
        }



        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's checked state drives the panel: unchecked collapses the lower panel,
            // checked shows it.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;//面板2不可见
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Ends the open edit first; flipping Checked then raises tsbFormula_CheckedChanged,
            // which stores and applies the new state.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The new formula state is written into the file list for the active sheet's tag
            // before EnableFormula applies it; red text marks formulas as on, black as off.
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


        private void ExcelImport()
        {
            // Reads the first worksheet of an .xls file with NPOI; the file stream is closed once
            // the workbook is built, and tags other than the three below import nothing.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel 文件(*.xls)|*.xls";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                HSSFWorkbook work;
                using (FileStream fs = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read))
                {
                    work = new HSSFWorkbook(fs);
                }
                HSSFSheet execelSheet = (HSSFSheet)work.GetSheetAt(0);

                if ((int)fpSpread1.ActiveSheet.Tag == 20301002)//小企业利润表
                {
                    // For tag 20301002, rows 5 to 36 fill sheet columns 2 and 3 from Excel cell
                    // positions 3 and 4, one position to the right; for example, sheet cell [5,2]
                    // takes row 5, position 3. Cells showing "--" are skipped.
                    for (int i = 5; i <= 36; i++)
                    {
                        HSSFRow row = (HSSFRow)execelSheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                // A missing row or cell throws, and tsbExcelImport_Click shows a
                                // warning; cells written before the failure keep their new text.
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j + 1]);
                            }
                        }
                    }
                    // Each successful import writes an operation-log entry through a new
                    // PublicInfo instance.
                    Pelbevio.eTax.Common.Public.PublicInfo info = new Pelbevio.eTax.Common.Public.PublicInfo();
                    info.AddOprLog("财务报表-小企业-利润表-导入数据");
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 912)//小企业现金流量表
                {
                    // For tag 912, rows 6 to 29 use the same one-position offset into columns 2
                    // and 3.
                    for (int i = 6; i <= 29; i++)
                    {
                        HSSFRow row = (HSSFRow)execelSheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j + 1]);
                            }
                        }
                    }
                    Pelbevio.eTax.Common.Public.PublicInfo info = new Pelbevio.eTax.Common.Public.PublicInfo();
                    info.AddOprLog("财务报表-小企业-现金流量表-导入数据");
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 20301001)//小企业资产负债表
                {
                    // For tag 20301001, rows 6 to 36 fill columns 2–3 and 6–7 from the same cell
                    // positions, with no offset.
                    for (int i = 6; i <= 36; i++)
                    {
                        HSSFRow row = (HSSFRow)execelSheet.GetRow(i);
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
                    Pelbevio.eTax.Common.Public.PublicInfo info = new Pelbevio.eTax.Common.Public.PublicInfo();
                    info.AddOprLog("财务报表-小企业-资产负债表-导入数据");
                }
            }
        }

        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the import, including a missing row or an unreadable file,
                // ends up as one generic warning with no detail.
                ExcelImport();
            }
            catch
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }
        private void ExcelDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 文件(*.xls)|*.xls";

            string strXML;
            // The active tag picks the dialog title and default file name; any other tag throws,
            // and tsbExcelDownload_Click shows the exception's message.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 20301002:
                    sfd.Title = sfd.FileName = strXML = "财务报表-小企业-利润表";
                    break;
                case 912:
                    sfd.Title = sfd.FileName = strXML = "财务报表-小企业-现金流量表";
                    break;
                case 20301001:
                    sfd.Title = sfd.FileName = strXML = "财务报表-小企业-资产负债表";
                    break;
                default:
                    throw new Exception("表代号错误");
            }


            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Writes the bytes of a fixed string, encoded with the system default code page,
                // to the chosen file; FileMode.Create replaces an existing file.
                byte[] b = System.Text.Encoding.Default.GetBytes("财务报表-保险类-下载模板");
                FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(b, 0, b.Length);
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
                MessageEx.ShowWarnMsg(string.Format("下载Excel模板发生错误！\r\n{0}", ex.Message));
            }
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Each bound row must be a TS_SB_SBReport; it gets the report name with its BSM in
            // parentheses, a tick for required reports, and a tick or a red cross for the saved
            // state.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport report = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", report.TS_BB_BXX.BJC, report.TS_BB_BXX.BSM);
                if (report.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (report.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = System.Drawing.Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // FullUnFull receives the form and its button; the Escape handler below goes through
            // this same click handler.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_CW_XQY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        /// <summary>
        /// Reapplies the filing lock of the month's 营业税 declaration (the period the declare dialog
        /// files it under); a locked sheet disables 申报, 保存 and 重填.
        /// </summary>
        public void UpdateSBState()
        {
            // DeclareLocked gets the tax-type code as a string and the month period; the lock is
            // then read back from the red foreground of the active sheet's top-left cell.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.营业税).ToString(), TS_SB_Date.MonthString);
            // This method only disables the three buttons; nothing here turns them back on.
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbClear.Enabled = false;
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            frmTS_BB_ComLstset frmCom = null;//枚举列表
            // Each tag has one lookup column limited to its detail rows; the first rows and a
            // fixed number of trailing rows are excluded. For tag 20302002 on a 20-row sheet, a
            // click on column 3 opens the modal code-list dialog, owned by this form, for rows 5
            // to 16.
            if ((int)fpSpread1.ActiveSheet.Tag == 20302002)//银行存款收支调帐表
            {
                if (e.Column == 3 && e.Row > 4 && e.Row < fpSpread1.ActiveSheet.RowCount - 3)
                {
                    frmCom = new frmTS_BB_ComLstset("DM_GY_HB", "2", fpSpread1, e.Row, e.Column);
                    frmCom.Owner = this;
                    frmCom.ShowDialog();
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20302003)//现金收支调账表
            {
                if (e.Column == 3 && e.Row > 4 && e.Row < fpSpread1.ActiveSheet.RowCount - 4)
                {
                    frmCom = new frmTS_BB_ComLstset("DM_GY_HB", "2", fpSpread1, e.Row, e.Column);
                    frmCom.Owner = this;
                    frmCom.ShowDialog();
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20302004)//收入、成本、费用分公司汇总表
            {
                if (e.Column == 3 && e.Row > 4 && e.Row < fpSpread1.ActiveSheet.RowCount - 2)
                {
                    frmCom = new frmTS_BB_ComLstset("DM_GY_HB", "2", fpSpread1, e.Row, e.Column);
                    frmCom.Owner = this;
                    frmCom.ShowDialog();
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20302006)//产险可比经营成本统计表
            {
                // Rows 18 and 26 are also excluded from the lookup on this sheet, as are rows 17
                // and 25 on tag 20302007.
                if (e.Column == 1 && e.Row > 4 && e.Row < fpSpread1.ActiveSheet.RowCount - 2 &&
                    e.Row != 18 && e.Row != 26)
                {
                    frmCom = new frmTS_BB_ComLstset("DM_GY_HB", "2", fpSpread1, e.Row, e.Column);
                    frmCom.Owner = this;
                    frmCom.ShowDialog();
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20302007)//寿险可比经营成本统计表
            {
                if (e.Column == 1 && e.Row > 4 && e.Row < fpSpread1.ActiveSheet.RowCount - 2 &&
                    e.Row != 17 && e.Row != 25)
                {
                    frmCom = new frmTS_BB_ComLstset("DM_GY_HB", "2", fpSpread1, e.Row, e.Column);
                    frmCom.Owner = this;
                    frmCom.ShowDialog();
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20302008)//机动车保险业务明细统计
            {
                if (e.Column == 2 && e.Row > 5 && e.Row < fpSpread1.ActiveSheet.RowCount - 4)
                {
                    frmCom = new frmTS_BB_ComLstset("DM_GY_HB", "2", fpSpread1, e.Row, e.Column);
                    frmCom.Owner = this;
                    frmCom.ShowDialog();
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20302009)//车险理赔费用统计
            {
                if (e.Column == 1 && e.Row > 4 && e.Row < fpSpread1.ActiveSheet.RowCount - 2)
                {
                    frmCom = new frmTS_BB_ComLstset("DM_GY_HB", "2", fpSpread1, e.Row, e.Column);
                    frmCom.Owner = this;
                    frmCom.ShowDialog();
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20302010)//保险公司委托车辆管理所代办车船税业务备案表
            {
                if (e.Column == 1 && e.Row > 4 && e.Row < fpSpread1.ActiveSheet.RowCount - 2)
                {
                    frmCom = new frmTS_BB_ComLstset("DM_GY_HB", "2", fpSpread1, e.Row, e.Column);
                    frmCom.Owner = this;
                    frmCom.ShowDialog();
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20302011)//直保和分保合同变更情况
            {
                if (e.Column == 0 && e.Row > 4 && e.Row < fpSpread1.ActiveSheet.RowCount - 2)
                {
                    frmCom = new frmTS_BB_ComLstset("DM_GY_HB", "2", fpSpread1, e.Row, e.Column);
                    frmCom.Owner = this;
                    frmCom.ShowDialog();
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20302012)//巨灾风险准备金提取调整表
            {
                if (e.Column == 1 && e.Row > 4 && e.Row < fpSpread1.ActiveSheet.RowCount - 2)
                {
                    frmCom = new frmTS_BB_ComLstset("DM_GY_HB", "2", fpSpread1, e.Row, e.Column);
                    frmCom.Owner = this;
                    frmCom.ShowDialog();
                }
            }

            // This sheet has two lookups on rows 6 up to RowCount-2: column 1 uses one code table
            // with argument "2", and column 2 uses another with argument "3".
            if ((int)fpSpread1.ActiveSheet.Tag == 20303001)//税费计算汇总表
            {
                if (e.Column == 1 && e.Row > 5 && e.Row < fpSpread1.ActiveSheet.RowCount - 1)
                {
                    frmCom = new frmTS_BB_ComLstset("zsxm", "2", fpSpread1, e.Row, e.Column);
                    frmCom.Owner = this;
                    frmCom.ShowDialog();
                }
                if (e.Column == 2 && e.Row > 5 && e.Row < fpSpread1.ActiveSheet.RowCount - 1)
                {
                    frmCom = new frmTS_BB_ComLstset("yys_jmxzdm", "3", fpSpread1, e.Row, e.Column);
                    frmCom.Owner = this;
                    frmCom.ShowDialog();
                }
            }

        }
        //插入行
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // Ends any open edit before rows are inserted; each tag has its own add-row routine,
            // and tags without one do nothing.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
                return;

            if ((int)fpSpread1.ActiveSheet.Tag == 20301006)//低值易耗品摊销明细表
            {
                AddLine_20301006();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20302002)//银行存款收支调账表
            {
                AddLine_20302002();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20302003)//现金收支调账表
            {
                AddLine_20302003();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20302004)//收入、成本、费用分公司汇总表
            {
                AddLine_20302004();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20302005)//预存收费增减表
            {
                AddLine_20302005();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20302006)//产险可比经营成本统计表
            {
                AddLine_20302006();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20302007)//寿险可比经营成本统计表
            {
                AddLine_20302007();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20302012)//巨灾风险准备金提取调整表
            {
                AddLine_20302012();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20303001) //税费计提汇总表
            {
                AddLine_20303001();
            }


            if ((int)fpSpread1.ActiveSheet.Tag == 20302008) //机动车保险业务明细统计表
            {
                AddLine_20302008();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20302009) //车险理赔费用统计表
            {
                AddLine_20302009();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20302010) //保险公司委托车辆管理所代办车船税业务备案表
            {
                AddLine_20302010();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20302011) //直保和分保合同变更情况
            {
                AddLine_20302011();
            }
        }


        //需要设置好相应的属性，即合计行要与最后一行相对固定
        private void AddLine_20302008()
        {
            if ((int)fpSpread1.ActiveSheet.Tag == 20302008)
            {
                FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
                // On a 20-row sheet, a row is inserted at index 15 and the old rows 15–19 move to
                // 16–20. Row 16 is then copied, formatting included, into row 15, and row 16 is
                // blanked except for its last column.
                sheetView.AddRows(sheetView.RowCount - 5, 1);

                sheetView.CopyRange(sheetView.RowCount - 5, 0, sheetView.RowCount - 6, 0, 1, sheetView.ColumnCount, false);
                for (int j = 0; j < sheetView.ColumnCount - 1; j++)//"合计"不清除
                {
                    sheetView.Cells[sheetView.RowCount - 5, j].Text = "";
                }
            }
        }
        private void AddLine_20302009()
        {
            if ((int)fpSpread1.ActiveSheet.Tag == 20302009)
            {
                FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
                // Same pattern with three trailing rows: on a 20-row sheet the insert is at 17,
                // row 18 is copied into row 17, and row 18 is blanked except for its last column.
                sheetView.AddRows(sheetView.RowCount - 3, 1);

                sheetView.CopyRange(sheetView.RowCount - 3, 0, sheetView.RowCount - 4, 0, 1, sheetView.ColumnCount, false);
                for (int j = 0; j < sheetView.ColumnCount - 1; j++)//"合计"不清除
                {
                    sheetView.Cells[sheetView.RowCount - 3, j].Text = "";
                }
            }
        }
    }
}
