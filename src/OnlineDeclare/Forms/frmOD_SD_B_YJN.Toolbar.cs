/*
 * Handles the toolbar and spreadsheet events of the enterprise income tax declaration form. These
 * events choose which report sheets are shown, print and export them, toggle the formula and
 * fill-in-instructions panes, and pull application data from a server. The bIsClickSheet flag
 * gates fpSpread1_ActiveSheetChanged: tab clicks and explicit callers set it to true, and the
 * handler clears it before reloading the active sheet through FpSOperater, so any sheet switch not
 * preceded by setting the flag is ignored. The active sheet's Tag holds an EnumOD_SB_BB report
 * number that decides which toolbar buttons show, which cells are recolored or filled, and which
 * entry in pubXMLFileLst receives edit and formula state. MonthSeasonYear picks which OD_SB_Date
 * string is used for table selection, date locking and data extraction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.IO;
using System.Runtime;
using System.Windows;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Xml;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 企业所得税年月季度
    /// </summary>
    public partial class frmOD_SD_B_YJN : Form, IFormState, IOD_SB_DeclareState
    {
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Shows the result form modally and reads nothing back from it.
            frmOD_SB_Result frm = new frmOD_SB_Result();
            frm.ShowDialog();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Sends only the active sheet to the printer through the shared spreadsheet helper.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // Stays empty when MonthSeasonYear is none of the three periods, and the selection
            // dialog then gets an empty date.
            string declareDate = string.Empty;
            if (this.MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                declareDate = OD_SB_Date.MonthString;
            }
            else if (this.MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                declareDate = OD_SB_Date.SeasonString;
            }
            else if (this.MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                declareDate = OD_SB_Date.YearString;
            }

            List<OD_XMLFileInfoEx> subListSel = new List<OD_XMLFileInfoEx>();
            frmOD_BB_SelEx frm = new frmOD_BB_SelEx(declareDate);
            // Keeps the current list so a cancelled dialog can put it back. The field is replaced
            // by a new empty list before the reload, and the dialog is handed whatever the reload
            // leaves in the field.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();//重新加载选表列表
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.企业所得税月季报;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> lst = frm.pubXMLFileInfoLst;
                // Walks the list returned by the dialog. For each entry still visible, it looks in
                // the reloaded list for an entry with the same BJC and collects matches into
                // subListSel when the visibility check passes.
                for (int i = 0; i < lst.Count; i++)
                {
                    if (!lst[i].IsVisible)//勾选从可见到不可见，则删除
                        continue;
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == lst[i].OD_BB_BXX.BJC)
                        {
                            if (!pubXMLFileLst[i].IsVisible)//勾选从不可见到可见
                            {
                                subListSel.Add(lst[i]);
                                break;
                            }
                        }
                    }
                }
                // The dialog's list becomes the form's list and the spreadsheet is rebuilt from
                // it. The flag is then set and the sheet handler is called directly, so the new
                // active sheet gets the full toolbar, data and lock setup.
                pubXMLFileLst = lst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                // On cancel the previous list is restored and the spreadsheet is left as it was.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        ///<summary>
        ///清除读入数据
        ///</summary>
        private void ClearData()
        {
            // Clears the text of every cell on the active sheet whose Tag renders as "1". Cells
            // with no Tag or any other Tag keep their contents.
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

            // Moves the active cell one row and one column forward, then the same distance back,
            // so it ends where it began; for example, from (3,2) it goes to (4,3) and back to
            // (3,2).
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Does nothing unless a tab click or an explicit caller has set bIsClickSheet, so
            // sheet changes made without setting it skip all the setup below.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
                return;

            #region 显示，隐藏toolBar
            // Report sheets 580, 581 and 582 hide the extract, add-line and delete-line buttons.
            // Every other sheet shows them again, so the buttons always match the current sheet.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BB.month580 ||
                (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BB.month581 ||
                (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BB.season582)
            {
                tsbExtract.Visible = false;
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            #endregion

            // The flag is cleared before loading, so the next sheet change needs a new tab click
            // or caller to set it again.
            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BB.month581)
            {
                // On sheet 581, row 24 column 3 is colored red here; columns 0 and 2 of the same
                // row are colored further down, after the data is loaded.
                fpSpread1.ActiveSheet.Cells[24, 3].ForeColor = Color.Red;
            }

            //读入该sheet中需要读入的数据
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            //加载填报说明
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            //设置日期锁定
            string declareDate = string.Empty;
            // Month and season periods lock with mode "2" and year with mode "23", each using its
            // period string. No locking call is made when the period matches none of them.
            if (this.MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                declareDate = OD_SB_Date.MonthString;
                FpSOperater.DeclareLocked(fpSpread1, "2", declareDate);
            }
            else if (this.MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                declareDate = OD_SB_Date.SeasonString;
                FpSOperater.DeclareLocked(fpSpread1, "2", declareDate);
            }
            else if (this.MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                declareDate = OD_SB_Date.YearString;
                FpSOperater.DeclareLocked(fpSpread1, "23", declareDate);
            }

    
            //加载企业所得税税率
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BB.month580)
            {
                // When QYDM is 22, the company's QYSDS_B_SL rate is copied into row 11 column 4
                // for YJFS 1 or row 14 column 4 for YJFS 2. The month-or-season branch and the
                // year branch write the same cell, so the period only has to be one of the three.
                // Any other YJFS value writes nothing.
                if (PublicInfo.Sys_Comp.QYDM == 22)
                {
                    if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 1 && (this.MonthSeasonYear == EnumMonthSeasonYear.Month || this.MonthSeasonYear == EnumMonthSeasonYear.Season))
                    {
                        fpSpread1.ActiveSheet.Cells[11, 4].Text = PublicInfo.Sys_Comp.QYSDS_B_SL.ToString();
                    }
                    if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 1 && this.MonthSeasonYear == EnumMonthSeasonYear.Year)
                    {
                        fpSpread1.ActiveSheet.Cells[11, 4].Text = PublicInfo.Sys_Comp.QYSDS_B_SL.ToString();
                    }

                    if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 2 && (this.MonthSeasonYear == EnumMonthSeasonYear.Month || this.MonthSeasonYear == EnumMonthSeasonYear.Season))
                    {
                        fpSpread1.ActiveSheet.Cells[14, 4].Text = PublicInfo.Sys_Comp.QYSDS_B_SL.ToString();
                    }
                    if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 2 && this.MonthSeasonYear == EnumMonthSeasonYear.Year)
                    {
                        fpSpread1.ActiveSheet.Cells[14, 4].Text = PublicInfo.Sys_Comp.QYSDS_B_SL.ToString();
                    }
                }
                else
                {
                    // For companies whose QYDM is not 22, both rate cells are unlocked and turned
                    // white so the user can type the rate instead.
                    fpSpread1.ActiveSheet.Cells[11, 4].Locked = false;
                    fpSpread1.ActiveSheet.Cells[11, 4].BackColor = Color.White;

                    fpSpread1.ActiveSheet.Cells[14, 4].Locked = false;
                    fpSpread1.ActiveSheet.Cells[14, 4].BackColor = Color.White;
                }
            }

            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BB.month581)
            {
                fpSpread1.ActiveSheet.Cells[24, 0].ForeColor = Color.Red;
                fpSpread1.ActiveSheet.Cells[24, 2].ForeColor = Color.Red;
            }

            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BB.season582)
            {
                fpSpread1.ActiveSheet.Cells[24, 3].ForeColor = Color.Red;
            }
        }

        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Turns Enter into a Tab keystroke, so pressing Enter moves to the next cell the way
            // Tab does. SendWait blocks until the key has been processed.
            if (e.KeyCode == Keys.Return)
            {
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Arms the flag so the ActiveSheetChanged event that follows a tab click actually
            // reloads the sheet.
            bIsClickSheet = true;
        }


        public bool IsEditing()
        {
            // Reports the edited state kept per sheet in pubXMLFileLst, as read by the helper
            // alongside the spreadsheet.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Marks the list entry of the sheet whose Tag is active as edited. The formula toggle
            // also calls this, so switching formulas counts as an edit.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Before exporting, each sheet is activated once so its data, locks and rates are
            // loaded, and the whole workbook is then written to Excel under the form's title.
            frmProgress frmPro = new frmProgress();
            frmPro.ProValue = 0;
            frmPro.Text = "正在保存报表...";
            try
            {
                frmPro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // The percentage is taken before the sheet is processed; with four sheets it
                    // shows 0, 25, 50 and 75, and the form closes without showing 100.
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // Relies on sheet i matching entry i of pubXMLFileLst, so the list must hold
                    // at least as many entries as there are sheets.
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);

                    try//打开有些sheet会发生错误
                    {
                        // Calling the tab-click handler first sets the flag, without which the
                        // sheet handler would return at once.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failing sheet is only logged and the loop moves on, so one bad sheet
                        // does not stop the export.
                        Log.Error(ex);
                    }
                }
                frmPro.Close();
            }
            catch (Exception ex)
            {
                // Any other failure closes the progress window, shows an error and returns before
                // the Excel export runs.
                frmPro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Flips the button and shows the instruction pane when checked, collapsing it when
            // unchecked.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        void tsbFormula_Click(object sender, EventArgs e)
        {
            // Ends any open cell edit first so the typed value is committed before formulas are
            // switched.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the new formula flag for the active sheet, applies formula enabling from the
            // stored state, and then updates the sheet's cell locks to match the flag. The red
            // text marks the button as on.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            FpSOperater.Changelockstate(fpSpread1.ActiveSheet, tsbFormula.Checked);
            if (tsbFormula.Checked == true)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        ///<summary>
        ///提取申请数据
        ///</summary>
        private void tqsqsj()
        {
            // Runs only when the company is set to extract application data, and stops silently if
            // the CA or safety check fails.
            if (PublicInfo.Sys_Comp.OD_SFTQSQSJ == (int)EnumSfType.是)//是否提取申请数据
            {
                if (!OD_SB_Veryfy.CAOrSafeVeryfy(this.Controls))
                {
                    return;
                }
                string strDeclareDate = string.Empty, strDateBegin = string.Empty, strDateEnd = string.Empty;
                if (this.MonthSeasonYear == EnumMonthSeasonYear.Month)
                {
                    strDeclareDate = OD_SB_Date.MonthString;
                }
                else if (this.MonthSeasonYear == EnumMonthSeasonYear.Season)
                {
                    strDeclareDate = OD_SB_Date.SeasonString;
                }
                else if (this.MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    strDeclareDate = OD_SB_Date.YearString;
                }

                if (PublicInfo.Sys_Comp.OD_SFTQSQSJ == (int)EnumSfType.是)
                {

                    // The taxpayer type sent to the server is the SZ of the report 580 model,
                    // whichever sheet is active.
                    string nsrzt = BLLInstance.CreateOD_BB_BXX().GetModel((int)EnumOD_SB_BB.month580).SZ;

                    if (this.MonthSeasonYear == EnumMonthSeasonYear.Month)
                    {
                        // A month range runs from the first day of the month to the first day of
                        // the next month minus one day, so a 30-day month ends on day 30. For a
                        // year period both dates stay empty.
                        strDateBegin = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).ToString("yyyy-MM-dd");
                        strDateEnd = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
                    }
                    else if (this.MonthSeasonYear == EnumMonthSeasonYear.Season)
                    {
                        strDateBegin = OD_SB_Date.SeasonStartString;
                        strDateEnd = OD_SB_Date.SeasonEndString;
                    }

                    System.Collections.Generic.List<JDataBody> reqBodyLst = new System.Collections.Generic.List<JDataBody>();
                    System.Xml.XmlDocument XmlDoc = new System.Xml.XmlDocument();
                    // With no resolver, external resources referenced by the loaded documents are
                    // not fetched.
                    XmlDoc.XmlResolver = null;
                    XmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\wlpz.XML"));
                    // The address joins the extract IP and port with the inner text of child node
                    // 18 of the first SB_wlpzxx element in wlpz.XML.
                    string sURL = "http://" + OD_SB_Method.ExtractIP + ":" + OD_SB_Method.ExtractPort + XmlDoc.GetElementsByTagName("SB_wlpzxx").Item(0).ChildNodes.Item(18).InnerText;
                    string nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    reqBodyLst = new OD_SB_Declare().GetExtractFromServerParam(nsrsbh, nsrzt, strDateBegin, strDateEnd);
                    Pelbevio.eTax.Common.Http4J.JResult rstResult = new JTransmit(sURL).PostData(reqBodyLst);

                    // The reply is XML whose flag element decides the outcome: "0" succeeds, "1"
                    // means no data exists, and "2" means extraction failed. Any other flag value
                    // shows nothing.
                    if (rstResult.Flag == EnumJFlag.Yes)
                    {
                        XmlDoc.LoadXml(rstResult.Value);
                        string flag = XmlDoc.GetElementsByTagName("flag").Item(0).InnerText.ToString();
                        if (flag == "0")
                        {

                            MessageEx.ShowOkMsg("从服务器提取基础数据成功！");
                            // The sqsj element's text is itself an XML document, and it replaces
                            // the reply in XmlDoc.
                            XmlDoc.LoadXml(XmlDoc.GetElementsByTagName("sqsj").Item(0).InnerText.ToString());
                            // Creates the SQSJ folder on first use so the save below has somewhere
                            // to write.
                            if (!System.IO.Directory.Exists(Application.StartupPath + "\\OnlineDeclare\\SQSJ"))
                            {
                                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\OnlineDeclare\\SQSJ");
                            }
                            if (this.MonthSeasonYear == EnumMonthSeasonYear.Month)
                            {
                                // The data is saved to disk only for the month period, under the
                                // taxpayer number followed by _SD_HD.xml. The load that follows
                                // runs for every period.
                                XmlDoc.Save(Application.StartupPath + "\\OnlineDeclare\\SQSJ\\" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "_SD_HD.xml");
                            }
                            LoadsdsHDSQSJXml();
                        }
                        else if (flag == "1")
                        {
                            MessageEx.ShowWarnMsg("基础数据不存在！");
                        }
                        else if (flag == "2")
                        {
                            MessageEx.ShowErrorMsg("提取基础数据失败！");
                        }
                    }
                    else
                    {
                        MessageEx.ShowErrorMsg("从服务器获取基础数据失败！");
                    }
                }
            }
        }
        /// <summary>
        /// 读入xml
        /// </summary>
        private void LoadsdsHDSQSJXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // If the file named by Report_CRC_Control_Name.sdssqsj is absent, the method does
            // nothing.
            string xmlPath = Application.StartupPath + "\\OnlineDeclare\\SQSJ\\" + Report_CRC_Control_Name.sdssqsj;
            if (System.IO.File.Exists(xmlPath))
            {
                xmlDoc.Load(xmlPath);

                // Only sheet 580 takes the value. The yjje attribute of the first child of the
                // document's second top-level node goes into row 19 column 4.
                if ((int)fpSpread1.ActiveSheet.Tag == 580)//A100000企业所得税月（季）度纳税申报表(A类)
                {
                    fpSpread1.ActiveSheet.Cells[19, 4].Text = xmlDoc.ChildNodes[1].ChildNodes[0].Attributes["yjje"].Value.ToString();//应交金额
                }
            }
        }
    }
}
