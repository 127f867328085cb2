/*
 * Toolbar and spreadsheet handlers for the declaration form: they choose which report sheets are
 * shown, reload a sheet when the user switches to it, export and print, toggle formula mode, and
 * fill sheets from stored declaration records or from data pulled off a server. The handlers share
 * pubXMLFileLst, the per-sheet info list that the loaders, the editing flags and the export loop
 * all index. The bIsClickSheet flag gates fpSpread1_ActiveSheetChanged, so a sheet is reloaded
 * only after a tab click or an explicit set. Each sheet's Tag holds an int report number that
 * picks the branch, and MonthSeasonYear picks which period string is used.
 */
#region using
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Collections;
using System.Resources;
using System.IO;
using System.Xml;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;
#endregion

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SD_B_YJN : Form, IFormState,ITS_SB_DeclareState
    {
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Modal, so the click handler returns only after the result window closes.
            new frmTS_SB_Result().ShowDialog();
        }
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Only the active sheet is printed, not every sheet in fpSpread1.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // sRQ stays empty if MonthSeasonYear is none of the three handled values, and the
            // dialog then gets an empty period.
            string sRQ = string.Empty;
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                sRQ = TS_SB_Date.MonthString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                sRQ = TS_SB_Date.SeasonString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                sRQ = TS_SB_Date.YearString;
            }
            List<TS_XMLFileInfoEx> xmlFileinfoEx = new List<TS_XMLFileInfoEx>();
            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(sRQ);
            //加载TS_XMLFileInfo数据
            System.Collections.Generic.IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            // The dialog gets the freshly loaded list and may change entries in it; on OK its list
            // is read back.
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.SD_B_YJN;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> frmReturnTS_XMLFileinfoex = frm.pubXMLFileInfoLst;
                // For each visible entry the dialog returns, the inner scan looks through the
                // reloaded list for an entry with the same BJC under the condition below; the
                // break adds the returned entry to xmlFileinfoEx at most once.
                for (int i = 0; i < frmReturnTS_XMLFileinfoex.Count; i++)
                {
                    if (frmReturnTS_XMLFileinfoex[i].IsVisible == false) continue;
                    //如果某个表被隐藏，则自动补充对应的附表
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == frmReturnTS_XMLFileinfoex[i].TS_BB_BXX.BJC 
                            && pubXMLFileLst[i].IsVisible == false)
                        {
                            xmlFileinfoEx.Add(frmReturnTS_XMLFileinfoex[i]);
                            break;
                        }
                    }
                }
                // The dialog's list replaces the form's list, and the sheets are rebuilt from it,
                // so sheet order follows that list.
                pubXMLFileLst = frmReturnTS_XMLFileinfoex;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                // On Cancel the reloaded list is dropped and the previous selection stays, with no
                // sheet rebuild.
                pubXMLFileLst = oldPubFileLst;
            }
        }
        //清除
        private void ClearData()
        {
            // Only cells whose Tag text is exactly "1" are emptied; cells with a null Tag or any
            // other tag keep their text.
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
            // These two moves cancel out (one down and right, then one up and left), so the active
            // cell ends where it started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // No active sheet means there is nothing to configure; the Tag casts below would fail
            // on it.
            if (fpSpread1.ActiveSheet == null) return;
            // Sheet changes are ignored unless bIsClickSheet was set by fpSpread1_SheetTabClick or
            // by the export loop, which calls that handler first.
            if (bIsClickSheet == false) return;
            // The casts need Tag to hold a boxed int. Sheets tagged 580, 581 or 582 hide the
            // extract, add-line and delete-line buttons; every other sheet shows them.
            if ((int)fpSpread1.ActiveSheet.Tag == 580 ||
                (int)fpSpread1.ActiveSheet.Tag == 581 ||
                (int)fpSpread1.ActiveSheet.Tag == 582)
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
            // The flag is cleared before loading, so any sheet change raised during the load below
            // does not run this handler again.
            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            //加载上次申报的XML文件
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            //加载填报说明
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            //加锁
            string sRQ = string.Empty;
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                sRQ = TS_SB_Date.MonthString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                sRQ = TS_SB_Date.SeasonString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                sRQ = TS_SB_Date.YearString;
            }
            // DeclareLocked gets the TS_SD_B lock type as a number string together with the
            // period, chosen the same way as in tsbSelect_Click.
            FpSOperater.DeclareLocked(fpSpread1, ((int)LockType.TS_SD_B).ToString(), sRQ);

            // On sheet 580, cells (15,9) and (18,9), which LoadzzsYBSQSJDb fills with the rate,
            // are locked after DeclareLocked runs.
            if ((int)fpSpread1.ActiveSheet.Tag == 580)
            {
                //中间这两个不让改
                FpSOperater.LockBlock(fpSpread1.ActiveSheet, 15, 15, 9, 9);
                FpSOperater.LockBlock(fpSpread1.ActiveSheet, 18, 18, 9, 9);
            }
        }

        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Enter is turned into Tab so the editor commits and moves on. SendWait blocks until
            // the Tab has been processed.
            if (e.KeyCode == Keys.Return)//如果按下回车键，编辑框结束编辑且把光标移动到下一个单元格中
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Only sets the flag; the reload happens in fpSpread1_ActiveSheetChanged when the
            // active sheet actually changes.
            bIsClickSheet = true;
        }

        public bool IsEditing()
        {
            // The editing state is kept per sheet inside pubXMLFileLst, so the answer covers the
            // sheets in that list.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Marks the active sheet's entry as edited. tsbFormula_Click also calls this with null
            // arguments, so the arguments must not be used.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }


        

        private void tsbExport_Click(object sender, EventArgs e)
        {
            // The progress window is shown while every sheet is visited, so each sheet goes
            // through its full load before the Excel export.
            frmProgress frm = new frmProgress();
            frm.ProValue = 0; frm.Text = "正在保存报表...";
            try
            {
                frm.Show();
                // Setting the flag and calling fpSpread1_ActiveSheetChanged directly forces each
                // sheet to load. pubXMLFileLst must have an entry at every sheet index, because
                // the title reads pubXMLFileLst[i].
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {//遍历每张表保存数据
                    // For 4 sheets the progress values are 0, 25, 50 and 75; the value never
                    // reaches 100 inside the loop.
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    // A failure on one sheet is logged and the loop moves on. Only errors outside
                    // this inner try, such as in the title lookup, abort the export with a
                    // warning.
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                frm.Close();
            }
            catch (Exception ex)
            {
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }
            // The export runs after the loop, so the last sheet is the active one when it starts.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The explanation panel is collapsed exactly when the button is unchecked.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Ending the edit first commits any pending cell value before formula mode changes.
            fpSpread1.StopCellEditing();
            // Changing Checked raises tsbFormula_CheckedChanged, which does the actual work.
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The order matters: the flag is stored in the list first, then EnableFormula reads it
            // back from the list, and then the lock state is changed. A red caption marks formula
            // mode as on.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst,fpSpread1,(int)fpSpread1.ActiveSheet.Tag);
            FpSOperater.Changelockstate(fpSpread1.ActiveSheet,tsbFormula.Checked);
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        #region 取得请求数据
        private void ExtractBaseDataFromServer()
        {
            // Extraction runs only when the company setting OD_SFTQSQSJ equals EnumBoolType.True;
            // otherwise the method does nothing.
            if (PublicInfo.Sys_Comp.OD_SFTQSQSJ == (int)EnumBoolType.True)
            {
                // A failed check returns with no further message from this method.
                if (TS_SB_Veryfy.CAOrSafeVeryfy(this.Controls) == false) return;
                string sRQ = string.Empty; ;
                string sKSRQ = string.Empty; string sJSRQ = string.Empty;
                if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                {
                    sRQ = TS_SB_Date.MonthString;
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                {
                    sRQ = TS_SB_Date.SeasonString;
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    sRQ = TS_SB_Date.YearString;
                }
                
                if (PublicInfo.Sys_Comp.OD_SFTQSQSJ == (int)EnumBoolType.True)
                {
                    // The SZ field of report model 580 is sent as the report identifier in the
                    // request.
                    string Extract_BXH = BLLInstance.CreateTS_BB_BXX().GetModel(580).SZ;
                    #region  取得第一天和最后一天日期
                    // For a month the range runs from the first of the month to the day before the
                    // next month's first, so a 30-day month ends on day 30. For a season it spans
                    // three months from SeasonDate's month. For a year both dates stay empty.
                    if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                    {
                        int year = TS_SB_Date.MonthDate.Year; int month = TS_SB_Date.MonthDate.Month;
                        DateTime dt = new DateTime(year, month, 1);
                        sKSRQ = dt.ToString("yyyy-MM-dd");
                        dt = new DateTime(year, month, 1).AddMonths(1).AddDays(-1); sJSRQ = dt.ToString("yyyy-MM-dd");
                    }
                    else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                    {
                        int year = TS_SB_Date.SeasonDate.Year; int month = TS_SB_Date.SeasonDate.Month;
                        DateTime dt = new DateTime(year, month, 1);
                        sKSRQ = dt.ToString("yyyy-MM-dd");
                        dt = new DateTime(year, month, 1).AddMonths(3).AddDays(-1); sJSRQ = dt.ToString("yyyy-MM-dd");
                    }
                    #endregion
                    //获取返回值
                    List<JDataBody> list = new List<JDataBody>();
                    XmlDocument xmlDoc = new XmlDocument();
                    // The server path is the inner text of child 18 of the first SB_wlpzxx element
                    // in wlpz.XML, added after the host and port.
                    xmlDoc.Load(Path.Combine(Application.StartupPath, "TaxService\\wlpz.XML"));
                    string strUrl = "http://" + TS_SB_Method.ExtractIP + ":" + TS_SB_Method.ExtractPort
                              + xmlDoc.GetElementsByTagName("SB_wlpzxx").Item(0).ChildNodes.Item(18).InnerText;
                    string strSBKey = PublicInfo.Sys_Comp.NSRSBH.ToString();

                    // The request is built from the taxpayer number NSRSBH, the report identifier
                    // and the two dates.
                    list = new TS_SB_Declare().GetExtractFromServerParam(strSBKey, Extract_BXH, sKSRQ, sJSRQ);
                    JTransmit ts = new JTransmit(strUrl);
                    JResult jresult = ts.PostData(list);
                    if (jresult.Flag == EnumJFlag.Successed)
                    {
                        // The reply is XML. Its flag element selects the outcome: "0" loads the
                        // data, "1" and "2" show warnings, and any other value shows nothing.
                        xmlDoc.LoadXml(jresult.Value);
                        string Resultvalue = xmlDoc.GetElementsByTagName("flag").Item(0).InnerText.ToString();
                        if (Resultvalue == "0")
                        {
                            MessageEx.ShowOkMsg("从服务器提取基础数据成功！");
                            // The sqsj element's inner text is itself an XML document, so it is
                            // parsed again before it is saved.
                            xmlDoc.LoadXml(xmlDoc.GetElementsByTagName("sqsj").Item(0).InnerText.ToString());
                            // The SQSJ folder is created on first use so that Save below does not
                            // fail on a missing directory.
                            if (!Directory.Exists(Application.StartupPath + "\\TaxService\\SQSJ"))
                            {
                                Directory.CreateDirectory(Application.StartupPath + "\\TaxService\\SQSJ");
                            }
                            if (MonthSeasonYear == EnumMonthSeasonYear.Month || MonthSeasonYear == EnumMonthSeasonYear.Season || MonthSeasonYear == EnumMonthSeasonYear.Year)
                            {
                                // The downloaded data is written to disk for a month, season or
                                // year period before the file load below.
                                xmlDoc.Save(Application.StartupPath + "\\TaxService\\SQSJ\\" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "_SD_HD.xml");
                            }
                            // The saved data is then loaded into the active sheet from the SQSJ
                            // folder.
                            LoadsdsHDSQSJXml();
                        }
                        else if (Resultvalue == "1")
                        {
                            MessageEx.ShowWarnMsg("基础数据不存在！");
                        }
                        else if (Resultvalue == "2")
                        {
                            MessageEx.ShowWarnMsg("提取基础数据失败！");
                        }
                    }
                    else
                    {
                        // This branch covers a failed transport result, as opposed to a server
                        // reply that carries an error flag.
                        MessageEx.ShowWarnMsg("从服务器获取基础数据失败！");
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Empty handler; clicking the button does nothing.
        /// </summary>
        private void tsbExtrSvr_Click(object sender, EventArgs e)
        {
        }


        private void LoadsdsHDSQSJXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            string path = Application.StartupPath + "\\TaxService\\SQSJ\\" + Report_CRC_Control_Name.sdssqsj;
            // If the file is missing, nothing happens and the sheet is unchanged.
            if (File.Exists(path))
            {
                xmlDoc.Load(path);
                // Only sheet 580 is filled: the yjje attribute of the first child under the
                // document's second child node goes into cell (19,4).
                if ((int)fpSpread1.ActiveSheet.Tag == 580)
                {
                    fpSpread1.ActiveSheet.Cells[19, 4].Text = xmlDoc.ChildNodes[1].ChildNodes[0].Attributes["yjje"].Value.ToString();
                }
            }
        }

        private void LoadzzsYBSQSJDb()
        {

            // Fills default values into the active sheet according to its Tag; sheets with other
            // tags are left unchanged.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 580)
            {
                // For a month or season the rate comes from the company record: a QYSDS_B_SL of
                // 0.25 becomes "25". QYSDSYJ_B_YJFS picks row 15 or 18, the other-method case
                // writes nothing, and an unknown value falls back to row 15.
                if (MonthSeasonYear != EnumMonthSeasonYear.Year)
                {
                    Sys_Comp sc = PublicInfo.Sys_Comp;
                    switch (sc.QYSDSYJ_B_YJFS)
                    {
                        case (int)EnumYjfs.按实际利润额预缴:
                            sv.Cells[15, 9].Text = (sc.QYSDS_B_SL*100).ToString();
                            break;
                        case (int)EnumYjfs.按上一纳税年度应纳税所得额平均额预缴:
                            sv.Cells[18, 9].Text = (sc.QYSDS_B_SL*100).ToString();
                            break;
                        case (int)EnumYjfs.按照税务机关确定的其他办法预缴:
                            break;
                        default:
                            sv.Cells[15, 9].Text = (sc.QYSDS_B_SL * 100).ToString();
                            break;
                    }
                    //非必填，所以上次报表取不到情况下不用取上次申报数
                    sv.Cells[24, 9].Text = sc.G3_tzzebzsje.ToString();
                }
                else
                {
                    // For a year the rate comes from item index 9 of the HDZS rows of the earlier
                    // 580 declaration, times 100. This needs at least ten rows; with no
                    // declaration record nothing is written.
                    string sRQ = TS_SB_Date.YearStringL;
                    TS_BB_BSY BSY = null;
                    List<TS_SD_HDZS> list = new List<TS_SD_HDZS>();
                    //获取申报记录
                    BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 580, sRQ);
                    if (BSY != null)
                    {
                        list = BLLInstance.CreateTS_SD_HDZS().GetModelList("BXH=" + BSY.BXH.ToString());
                        Sys_Comp sc = PublicInfo.Sys_Comp;
                        switch (sc.QYSDSYJ_B_YJFS)
                        {
                            case (int)EnumYjfs.按实际利润额预缴:
                                sv.Cells[15, 9].Value = (list[9].LJJE * 100).ToString();
                                break;
                            case (int)EnumYjfs.按上一纳税年度应纳税所得额平均额预缴:
                                sv.Cells[18, 9].Value = (list[9].LJJE * 100).ToString();
                                break;
                            case (int)EnumYjfs.按照税务机关确定的其他办法预缴:
                                break;
                            default:
                                sv.Cells[15, 9].Value = (list[9].LJJE * 100).ToString();
                                break;
                        }
                    }
                }
            }
            // Sheet 581 uses the long (L) period strings. Any MonthSeasonYear value outside the
            // three handled values falls back to the year string.
            if ((int)sv.Tag == 581)
            {
                string sRQ = string.Empty;
                if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                {
                    sRQ = TS_SB_Date.MonthStringL;//年月
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                {
                    sRQ = TS_SB_Date.SeasonStringL;//年月
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    sRQ = TS_SB_Date.YearStringL;
                }
                else//无返回则进行默认
                {
                    sRQ = TS_SB_Date.YearStringL;
                }
                TS_BB_BSY BSY = null;
                //取得本期申报记录如果取得报文要处理
                BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 581, sRQ);
                // SFGSJY decides formula mode. The handler is also called directly because the
                // CheckedChanged event fires only when Checked actually changes.
                if (BSY != null) //说明本期收到了申报报文
                {
                    //判断是否进行非计算机处理
                    if (BSY.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    //加载其他信息
                    IList<TS_SD_YJNB_HDZS> list = BLLInstance.CreateTS_SD_YJNB_HDZS().GetModelList("BXH = " + BSY.BXH);
                    // Each row's LC maps to sheet row LC+4 in column 4, so LC 3 fills row 7. Cells
                    // whose text contains "--" are left alone. The LC 1 row also fills the header
                    // cells and the collection mode in (3,1).
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list [i].LC ==1)
                        {
                            sv.Cells[3, 1].Value = list[i].HDZSFS.ToString();
                            sv.Cells[25, 1].Text = "否";
                            sv.Cells[25, 3].Value = list[i].XXWLQY.ToString();
                            sv.Cells[27, 1].Value = list[i].Xxwlqy2.ToString();
                            sv.Cells[23, 1].Text = list[i].Jccyrs.ToString();
                            sv.Cells[23, 3].Text = list[i].Jmcyrs.ToString();
                            sv.Cells[24, 1].Text = list[i].Jczcze.ToString();
                            sv.Cells[24, 3].Text = list[i].Jmzcze.ToString();
                            if (!sv.Cells[list[i].LC+4, 4].Text.Contains("--"))
                            {
                                sv.Cells[list[i].LC + 4, 4].Text = list[i].BNLJJE.ToString();
                            }
                        }
                        if (list[i].LC != 1)
                        {
                            if (!sv.Cells[list[i].LC + 4, 4].Text.Contains("--"))
                            {
                                sv.Cells[list[i].LC + 4, 4].Text = list[i].BNLJJE.ToString();
                            }
                        }
                    }

                }
                else//本期没有申报数据
                {
                    // With no declaration for this period, formula mode is turned on.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Cell (3,1) holds the collection mode; null or -1 skips all locking.
                // Convert.ToInt32 throws if the value is not numeric.
                object hdfs = sv.Cells[3,1].Value ;
                if (hdfs != null && Convert.ToInt32(hdfs.ToString()) != -1)
                {
                    //核定征收方式,0：独立选择；1：全年据实预交；2：上年据实预交
                    if (Convert.ToInt32(hdfs.ToString()) == 0)
                    {
                        // Mode 0 unlocks column 4 in rows 5–6, 8–16 and 19–20.
                        FpSOperater.UnLockBlock(fpSpread1.ActiveSheet, 5, 6, 4, 4);
                        FpSOperater.UnLockBlock(fpSpread1.ActiveSheet, 8, 16, 4, 4);
                        FpSOperater.UnLockBlock(fpSpread1.ActiveSheet,19,20,4, 4);
                    }
                    if (Convert.ToInt32(hdfs.ToString()) == 1)
                    {
                        // Mode 1 locks rows 5–13 and 15–21, locks cell (11,4) again and greys it.
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 5, 13, 4, 4);
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 15, 21, 4, 4);
                        LockCell(fpSpread1.ActiveSheet, 11, 11, 4, 4);
                        fpSpread1.ActiveSheet.Cells[11, 4].BackColor = Color.FromArgb(238, 238, 238);
                    }
                    if (Convert.ToInt32(hdfs.ToString()) == 2)
                    {
                        // Mode 2 locks column 4 in rows 5 through 20.
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 5, 20, 4, 4);
                    }
                    // "0.25" is written into cell (17,4) whenever a mode other than -1 is present.
                    sv.Cells[17,4].Text =  "0.25";
                }
            }
            // Sheet 582 follows the same steps as sheet 581, but the header rows 22 to 24 hold
            // different fields.
            if ((int)sv.Tag == 582)
            {
                string sRQ = string.Empty;
                if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                {
                    sRQ = TS_SB_Date.MonthStringL;//年月
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                {
                    sRQ = TS_SB_Date.SeasonStringL;//年月
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    sRQ = TS_SB_Date.YearStringL;
                }
                else//无返回则进行默认
                {
                    sRQ = TS_SB_Date.YearStringL;
                }
                TS_BB_BSY BSY = null;
                //取得本期申报记录如果取得报文要处理
                BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 582, sRQ);
                if (BSY != null) //说明本期收到了申报报文
                {
                    //判断是否进行非计算机处理
                    if (BSY.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    //加载其他信息
                    IList<TS_SD_YJNB_HDZS> list = BLLInstance.CreateTS_SD_YJNB_HDZS().GetModelList("BXH = " + BSY.BXH);
                    for(int i=0;i<list.Count;i++)
                    {
                        if (list[i].LC == 1)
                        {
                            sv.Cells[3,1].Value = list[i].HDZSFS.ToString();
                            sv.Cells[22, 2].Value = list[i].XXWLQY.ToString();
                            sv.Cells[23, 4].Value = list[i].GJXZHJZHY.ToString();
                            sv.Cells[22, 4].Text = list[i].QMCYRS.ToString();
                            //继续设置主要从事行业
                            TS_BB_DM_HYDMMX hydmmx = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                            string hy=string.Empty;
                            if (hydmmx != null)
                            {
                                hy = hydmmx.MC;
                            }
                            // With a stored declaration, the industry cell takes the record's
                            // SSHYMXDM instead of the looked-up name.
                            sv.Cells[23, 2].Text = list[i].SSHYMXDM.ToString();
                            sv.Cells[24, 2].Text = list[i].CYRS.ToString();
                            sv.Cells[24, 4].Text = list[i].ZCZE.ToString();
                            if (!sv.Cells[list[i].LC+4, 4].Text.Contains("--"))
                            {
                                sv.Cells[list[i].LC + 4, 4].Text = list[i].BNLJJE.ToString();
                            }
                        }
                        if (list[i].LC != 1)
                        {
                            if (!sv.Cells[list[i].LC + 4, 4].Text.Contains("--"))
                            {
                                sv.Cells[list[i].LC + 4, 4].Text = list[i].BNLJJE.ToString();
                            }
                        }
                    }

                }
                else//本期没有申报数据
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                    // With no stored declaration, the industry cell gets the name found for HYDM,
                    // or an empty string if there is none.
                    TS_BB_DM_HYDMMX hydmmx = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                    string hy = string.Empty;
                    if (hydmmx != null)
                    {
                        hy = hydmmx.MC;
                    }
                    fpSpread1.ActiveSheet.Cells[23, 2].Text = hy;
                }

                // Same mode-based locking as on sheet 581, including the fixed "0.25" in cell
                // (17,4).
                object hdfs = sv.Cells[3, 1].Value;
                if (hdfs != null && Convert.ToInt32(hdfs.ToString()) != -1)
                {
                    //核定征收方式,0：独立选择；1：全年据实预交；2：上年据实预交
                    if (Convert.ToInt32(hdfs.ToString()) == 0)
                    {
                        FpSOperater.UnLockBlock(fpSpread1.ActiveSheet, 5, 6, 4, 4);
                        FpSOperater.UnLockBlock(fpSpread1.ActiveSheet, 8, 16, 4, 4);
                        FpSOperater.UnLockBlock(fpSpread1.ActiveSheet, 19, 20, 4, 4);
                    }
                    if (Convert.ToInt32(hdfs.ToString()) == 1)
                    {
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 5, 13, 4, 4);
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 15, 21, 4, 4);
                        LockCell(fpSpread1.ActiveSheet, 11, 11, 4, 4);
                        fpSpread1.ActiveSheet.Cells[11, 4].BackColor = Color.FromArgb(238, 238, 238);
                    }
                    if (Convert.ToInt32(hdfs.ToString()) == 2)
                    {
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 5, 20, 4, 4);
                    }
                    sv.Cells[17, 4].Text = "0.25";
                }
            }
        }

    }
}
