/*
 * Drives a tax declaration form built on a FarPoint spread, where the active sheet's integer Tag
 * (235, 236 or 2301) decides which table the code works on. Cell clicks on certain columns open
 * code-picker dialogs, and helper methods add, trim and total the variable rows of sheets 236 and
 * 2301. The correction button checks that the current period may be corrected and that no local
 * success is recorded. It then fetches the earlier filing's identifiers from the server, requires
 * the new amount due to be at least the old one, and submits the merged XML. On success it writes
 * a local filing record, refreshes the list and locks the sheet, with the config value RHSBSJMS
 * "30" switching every period choice from month to season.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using System.Linq;
using System.IO;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Yl : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Ends any cell edit first so the texts read below include the value just typed, then
        /// dispatches on the sheet Tag; the cast requires every sheet reaching here to carry a
        /// boxed int Tag.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            fpSpread1.StopCellEditing();

            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 235)
            {
                // Only column 2 on rows 7 through RowCount-2 opens the list, so the last row is
                // excluded; with 12 rows, rows 7 to 10 qualify.
                if (e.Column == 2 && e.Row >= 7 && e.Row <= sv.RowCount - 2)
                {
                    frmOD_BB_ComLstXFS fm = new frmOD_BB_ComLstXFS("xf_jmmxb");
                    // On OK the chosen code goes to column 2 and its name to column 3; a cancelled
                    // dialog leaves both cells untouched.
                    if (fm.ShowDialog() == DialogResult.OK)
                    {
                        sv.Cells[e.Row, 2].Text = fm.CodeName.Code;
                        sv.Cells[e.Row, 3].Text = fm.CodeName.Name;
                    }

                }
            }
            if ((int)sv.Tag == 236)
            {
                // Column 15 reacts only on rows 10 up to RowCount-8, leaving out the last seven
                // rows, whose first holds the totals written by Cumulative_OD_XF_Com_Fjsfb; with
                // 18 rows only row 10 qualifies.
                if (e.Column ==15 && e.Row >= 10 && e.Row < fpSpread1.ActiveSheet.RowCount - 7)
                {
                    frmOD_BB_ComLstset fm;

                    // The first five characters of the item code, taken from the text in column 0,
                    // choose the reduction list, and rows whose code matches none of the three
                    // prefixes get no dialog.
                    if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "10109")
                    {
                        // The dialog gets the spread and the clicked cell instead of returning a
                        // value, so nothing is read back here after it closes.
                        fm = new frmOD_BB_ComLstset("cjs_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        fm.Owner = this;
                        fm.ShowDialog();
                    }
                    else if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "30203")
                    {
                        fm = new frmOD_BB_ComLstset("jyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        fm.Owner = this;
                        fm.ShowDialog();
                    }
                    else if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "30216")
                    {
                        fm = new frmOD_BB_ComLstset("dfjyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        fm.Owner = this;
                        fm.ShowDialog();
                    }
                }
            }
            if ((int)sv.Tag == 2301)
            {
                if (e.Column == 11 && e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2)
                {
                    // When the edit check fails the handler returns before any dialog is built, so
                    // the cell cannot be changed from here.
                    if (!OD_SB_Declare.FxIfCanEditMsg(1))
                        return;

                    frmOD_BB_ComLst fm = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                    string strtemp = sv.Cells[e.Row, 0].Text.Trim();
                    // The tax name in column 0 picks a specific list, and an empty or unmatched
                    // name falls back to the general "dqdejm" list.
                    if (!string.IsNullOrEmpty(strtemp))
                    {
                        if (strtemp.Contains("个人所得税"))
                        {
                            fm.Type = "grsds_dqdejm";
                        }
                        else if (strtemp.Contains("城市维护建设税"))
                        {
                            fm.Type = "cjs_dqdejm";
                        }
                        else if (strtemp.Contains("教育费附加"))
                        {
                            fm.Type = "jyffj_dqdejm";
                        }
                        else if (strtemp.Contains("地方教育附加"))
                        {
                            fm.Type = "dfjyffj_dqdejm";
                        }
                        else
                        {
                            fm.Type = "dqdejm";
                        }
                    }
                    else
                    {
                        fm.Type = "dqdejm";
                    }
                    fm.Owner = this;
                    fm.ShowDialog();

                }
            }
        }

        /// <summary>
        /// Inserts a line above the last seven rows of sheet 236; with 18 rows the new row goes in
        /// at 11 and the count becomes 19. Row 10 is then copied onto it with formats included (the
        /// last CopyRange argument is false), and every column except the last is blanked.
        /// </summary>
        private void tsbAddLine_OD_XF_Com_Fjsfb()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 236)
            {
                sv.AddRows(sv.RowCount - 7, 1);
                sv.CopyRange(sv.RowCount - 9, 0, sv.RowCount - 8, 0, 1, sv.ColumnCount, false);
                for (int j = 0; j < sv.ColumnCount - 1; j++)
                { sv.Cells[sv.RowCount - 8, j].Text = ""; }



            }
        }
        /// <summary>
        /// Recomputes column 20 per row from a flag in cell (RowCount-6, 9), then writes the sums
        /// of columns 14, 18, 20 and 22 into row RowCount-7.
        /// </summary>
        private void Cumulative_OD_XF_Com_Fjsfb()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 236)
            {
                decimal zxfs = 0;
                decimal bqynjse = 0;
                decimal bqsfje = 0;
                decimal bqjmze = 0;
                decimal sjje = 0;
                decimal jmbl = 0;
                decimal jmsl = 0;

                // A null flag skips the per-row recompute, but the totals below are still
                // refreshed.
                object tag = sv.Cells[sv.RowCount - 6, 9].Value;
                if (tag != null)
                {
                    // This loop runs through RowCount-7 inclusive, so the total row also gets
                    // column 20 recomputed from its old totals before they are replaced.
                    for (int i = 10; i <= sv.RowCount - 7; i++)
                    {
                        bqjmze = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                        jmbl = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text);


                        if (Convert.ToInt32(tag) == 0)
                        {
                            // Flag 0 halves the gap between columns 14 and 18 and rounds half away
                            // from zero: 100 - 40.01 = 59.99, times 0.5 is 29.995, stored as
                            // 30.00.
                            jmsl = Math.Round((bqjmze - jmbl) * (decimal)0.5, 2, MidpointRounding.AwayFromZero);
                        }
                        else if (Convert.ToInt32(tag) == 1)
                        {
                            // Flag 1 writes zero. For any other flag jmsl is not reset, so the
                            // previous row's result (0 on the first row) is written.
                            jmsl = 0;

                        }
                        sv.Cells[i, 20].Text = jmsl.ToString();
                    }
                }

                // Sums only rows 10 to RowCount-8, which keeps the total row out of its own sum.
                for (int i = 10; i < sv.RowCount - 7; i++)
                {
                    zxfs = zxfs + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                    bqynjse = bqynjse + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text);
                    bqsfje = bqsfje + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 20].Text);
                    sjje = sjje + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 22].Text);


                }
                sv.Cells[sv.RowCount - 7, 14].Text = Convert.ToString(zxfs);
                sv.Cells[sv.RowCount - 7, 18].Text = Convert.ToString(bqynjse);
                sv.Cells[sv.RowCount - 7, 20].Text = Convert.ToString(bqsfje);
                sv.Cells[sv.RowCount - 7, 22].Text = Convert.ToString(sjje);

            }
        }

        /// <summary>
        /// Trims the sheet back to 17 rows by removing RowCount-17 rows from row 11 down, then
        /// blanks the listed input columns of row 10. With 20 rows, rows 11 to 13 go.
        /// </summary>
        private void RemoveRows_OD_XF_Com_Fjsfb()
        {
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            // Only the first pass can remove anything, because afterwards RowCount is 17 and the
            // test fails; with 17 rows or fewer nothing is removed.
            for (int i = 10; i <= sv.RowCount - 6; i++)
            {
                if (fpSpread1.ActiveSheet.RowCount > 17)
                {
                    fpSpread1.ActiveSheet.RemoveRows(11, fpSpread1.ActiveSheet.RowCount - 17);
                }
            }
            fpSpread1.ActiveSheet.Cells[10, 0].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 2].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 3].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 4].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 7].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 8].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 11].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 14].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 15].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 18].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 20].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 22].Text = "";

        }
        /// <summary>
        /// Adds a line on sheet 2301 above the last row. With 6 rows, a row is inserted at 4 and
        /// the old row 4 moves to 5. Row 5 is then copied onto row 4, and row 5's texts are blanked
        /// except in the last column, so the filled line stays at 4 and a blank line follows it at
        /// 5.
        /// </summary>
        private void tsbAddLine_OD_XF_Com_dqdqzxsbb_YL()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 2301)
            {
                sv.AddRows(sv.RowCount - 2, 1);
                sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                for (int j = 0; j < sv.ColumnCount - 1; j++)
                { sv.Cells[sv.RowCount - 2, j].Text = ""; }


            }
        }

        /// <summary>
        /// 税费消费税及附加税费申报表更正-- 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gzsbDeclare_Click_Click(object sender, EventArgs e)
        {
            #region 更正属期判断

            // Month and year come from today's date as text in the "yyyy-MM-dd" layout, so
            // positions 5-6 hold the month and 0-3 the year.
            string dqsj = DateTime.Now.ToString("yyyy-MM-dd");
            int Month = int.Parse(dqsj.Substring(5, 2));
            int Year = int.Parse(dqsj.Substring(0, 4));
            int month;

            OD_SB_Config config = new OD_SB_Config();
            // In season mode ("30") the check runs only in January, April, July and October, and
            // the other months pass unchecked. The season end's month must be the previous
            // calendar month: in April an end month of 03 passes, and December is mapped to 0 so
            // that January (1 - 1 = 0) matches.
            if (config.GetValue(EnumOD_SB_Config.RHSBSJMS) == "30")
            {
                if (Month == 1 || Month == 4 || Month == 7 || Month == 10)
                {
                    month = int.Parse(OD_SB_Date.SeasonEndString.Substring(5, 2).ToString());
                    if (month == 12)
                    {
                        month = 0;
                    }
                    if (Month - 1 != month)
                    {
                        MessageEx.ShowWarnMsg(@"更正属期无效，只能更正当前有效属期");
                        return;
                    }
                }
            }
            else
            {
                // In month mode every month is checked the same way against the end of the current
                // month period, again with December mapped to 0.
                month = int.Parse(OD_SB_Date.MonthEndString.Substring(5, 2).ToString());
                if (month == 12)
                {
                    month = 0;
                }
                if (Month - 1 != month)
                {
                    MessageEx.ShowWarnMsg(@"更正属期无效，只能更正当前有效属期");
                    return;
                }
            }

            #endregion

            #region 系统结转提示
            // Looks up the cached start-of-filing entry for form code BDA0610090; a missing entry
            // lets the correction go ahead, and a recorded success stops it.
            List<FxSbqcxx> pubQcxx = FxObjTemp.pubFxSbqcxx;
            FxSbqcxx qcxx = pubQcxx.FirstOrDefault(o => o.YzpzzlDm == "BDA0610090");
            if (qcxx != null && qcxx.SbResult == "申报成功")
            {
                MessageEx.ShowWarnMsg(@"请先重置本地申报状态！");
                return;
            }
            #endregion

            #region 消费税及附加税费申报表申报

            // Exceptions that reach this outer catch are only logged, and no message is shown to
            // the user.
            try
            {
                XmlDocument doc = new XmlDocument();

                #region 申报属期
                string yjn = OD_SB_Date.MonthString;
                string sssqq = "";
                string sssqz = "";

                OD_SB_Config sbConfig = new OD_SB_Config();
                // The period start and end filled into the template follow the same month or
                // season switch as GetYJN.
                if (sbConfig.GetValue(EnumOD_SB_Config.RHSBSJMS) == "30")
                {
                    yjn = OD_SB_Date.SeasonString;
                    sssqq = OD_SB_Date.SeasonStartString;
                    sssqz = OD_SB_Date.SeasonEndString;
                }
                else
                {
                    yjn = OD_SB_Date.MonthString;
                    sssqq = OD_SB_Date.MonthStartString;
                    sssqz = OD_SB_Date.MonthEndString;
                }

                #endregion

                #region 更正
                // The correction query template is loaded from the program folder, and its
                // placeholders are replaced as plain text, so the values go in unescaped.
                string xmlPath = Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\Gz.xml");
                doc.Load(xmlPath);
                string s1 = doc.InnerXml.ToString();
                s1 = s1.Replace("---sssqq---", sssqq);
                s1 = s1.Replace("---sssqz---", sssqz);
                s1 = s1.Replace("---yzpzzldm---", "BDA0610090");

                // Asks the server for the earlier filing; a failed call shows the returned text
                // and logs it.
                FxResult Rst = new Pelbevio.eTax.OnlineDeclare.ClassLib.FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, s1, GetYJN());
                if (Rst.Flag)
                {
                    XmlDocument xmldoc = new XmlDocument() { InnerXml = Rst.Value.ToString() };
                    // The seven identifiers are read by child position 0 to 6, so the reply must
                    // keep this element order; a missing node throws and ends up only in the log.
                    XmlNode xmlNode = XmlOpr.GetNodeByPath(xmldoc, @"taxML/nsrxxVO");
                    string pzxh = xmlNode.ChildNodes.Item(0).InnerText;
                    string sbuuid = xmlNode.ChildNodes.Item(1).InnerText;
                    string scenceCs = xmlNode.ChildNodes.Item(2).InnerText;
                    string djxh = xmlNode.ChildNodes.Item(3).InnerText;
                    string sbrq1 = xmlNode.ChildNodes.Item(4).InnerText;
                    string yzpzzlDm = xmlNode.ChildNodes.Item(5).InnerText;
                    string sbsxDm1 = xmlNode.ChildNodes.Item(6).InnerText;
                    // The first ybtse element's first child holds the amount due from the earlier
                    // successful filing, which the new amount is compared against.
                    XmlNodeList list = xmldoc.GetElementsByTagName("ybtse");
                    string oldybtsefromcxjkfh = list[0].ChildNodes.Item(0).InnerText.ToString();

                    // Builds the nsrxxVO block closed with </taxML>, ready to be spliced into the
                    // new declaration XML.
                    string rdata = PostNsrxxVO(pzxh, sbuuid, scenceCs, djxh, sbrq1, yzpzzlDm, sbsxDm1);

                    string bwdata = new SB_PackData_XFNew().GetBwData(GetYJN());

                    string pdbwdata = Pd(bwdata);

                    // The correction may not lower the amount due: a new 1200 against an old 1500
                    // gives the warning and stops, while an equal or higher amount is submitted.
                    // Pd yields 0 when it cannot read the new amount.
                    if (Convert.ToDouble(pdbwdata) >= Convert.ToDouble(oldybtsefromcxjkfh))
                    {
                        #region 申报
                        try
                        {
                            // Replacing every </taxML> with the block puts nsrxxVO last inside the
                            // root while keeping the document closed.
                            bwdata = bwdata.Replace(@"</taxML>", rdata);

                            Rst = new Pelbevio.eTax.OnlineDeclare.ClassLib.FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzXfs", bwdata, GetYJN());
                            if (Rst.Flag)
                            {
                                try
                                {
                                    XmlDocument xmldoc1 = new XmlDocument() { InnerXml = Rst.Value };
                                    XmlNode xmlNode1 = XmlOpr.GetNodeByPath(xmldoc1, @"taxML/SBWbcsHqbdxxJgVO/bdjg");
                                    XmlNode xmlNode2 = XmlOpr.GetNodeByPath(xmldoc1, @"taxML/SBWbcsHqbdxxJgVO/SBWbcsHqbdxxJgNrGrid");
                                    StringBuilder sb = new StringBuilder();
                                    // A bdjg of "N" means the server's table comparison failed.
                                    // Each grid item is listed as two lines, the results are
                                    // shown, and the method returns before anything is recorded or
                                    // locked. An error while reading this reply ends the filing as
                                    // failed.
                                    if (xmlNode1 != null && xmlNode1.InnerText == "N")
                                    {
                                        for (int i = 0; i < xmlNode2.ChildNodes.Count; i++)
                                        {
                                            XmlNode node = xmlNode2.ChildNodes[i];
                                            sb.AppendLine();
                                            sb.Append(node.ChildNodes[0].InnerText);
                                            sb.AppendLine(node.ChildNodes[1].InnerText);
                                            sb.Append(node.ChildNodes[2].InnerText);
                                            sb.AppendLine(node.ChildNodes[3].InnerText);

                                        }
                                        frmOD_SB_DeclareRst form = new frmOD_SB_DeclareRst();
                                        form.FxResult = new FxResult() { Flag = false, Value = sb.ToString() };
                                        form.ShowDialog();
                                        return;

                                    }

                                }
                                catch (Exception ex)
                                {
                                    // Rethrowing sends a failure while reading the reply to the
                                    // catch below, which shows the error and skips the recording
                                    // and locking steps.
                                    throw;
                                }
                                // A successful submission is recorded locally with qjlsh "1". The
                                // list is rebuilt and refreshed if the list form supports it, and
                                // the sheet is then locked for the current period.
                                MessageEx.ShowOkMsg(@"申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                WriteSBGL("消费税", "1", GetSQ("消费税"));

                                new frmODWelcome().ConstructFxQingce();
                                if (FxObjTemp.FrmQingce is IFxRfsQingce)
                                { (FxObjTemp.FrmQingce as IFxRfsQingce).RefreshQc(); }

                                #region 锁定已申报的表格

                                // The "34" passed here matches the SBFS_DM value that WriteSBGL
                                // stores for the same filing.
                                FpSOperater.DeclareLocked(fpSpread1, "34", GetSQ("消费税"));

                                #endregion
                            }
                            else
                            {
                                // A rejected submission shows the server result in the result
                                // dialog, and nothing is recorded or locked.
                                frmOD_SB_DeclareRst form = new frmOD_SB_DeclareRst();
                                form.FxResult = Rst;
                                form.ShowDialog();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageEx.ShowErrorMsg("申报过程出错！\r\n" + ex.Message + "\r\n");
                        }
                        #endregion
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg("您更正的应补退税额" + Convert.ToDouble(pdbwdata) + "元必须大于等于您第一次申报成功的应补退税额" + Convert.ToDouble(oldybtsefromcxjkfh) + "元！");
                        return;
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg(Rst.Value.ToString());
                    Log.Error(Rst);
                }
                #endregion
            }
            catch (Exception ex)
            {

                Log.Error(ex);
            }
            #endregion
        }

        #region 方法
        /// <summary>
        /// Returns the period text for a tax name. Only "消费税" is known: it yields the season text
        /// in season mode ("30") and otherwise falls through to the month text, while any other
        /// name returns null.
        /// </summary>
        private string GetSQ(string SZ)
        {
            switch (SZ)
            {
                case "消费税":
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.RHSBSJMS) == "30")
                        return OD_SB_Date.SeasonString;
                    break;
                default:
                    return null;
            }
            return OD_SB_Date.MonthString;
        }

        /// <summary>
        /// 取月季年
        /// </summary>
        /// <returns></returns>
        private EnumMonthSeasonYear GetYJN()
        {
            // Reads the config on each call, so a mode change applies to the next filing without
            // restarting.
            OD_SB_Config sbConfig = new OD_SB_Config();
            if (sbConfig.GetValue(EnumOD_SB_Config.RHSBSJMS) == "30")
            {
                return EnumMonthSeasonYear.Season;
            }
            else
                return EnumMonthSeasonYear.Month;
        }

        /// <summary>
        /// 包装nsrxxvo信息
        /// </summary>
        /// <param name="pzxh">凭证序号</param>
        /// <param name="sbuuid">申报uuid</param>
        /// <param name="scenceCs">场景参数</param>
        /// <param name="djxh">登记序号</param>
        /// <param name="sbrq1">申报日期</param>
        /// <param name="yzpzzlDm">应征凭证种类代码</param>
        /// <param name="sbsxDm1">申报属性代码</param>
        /// <returns>包装信息</returns>
        private string PostNsrxxVO(string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1)
        {
            // Values are concatenated as given, with no escaping, so each must already be valid
            // element text. The trailing </taxML> is needed because the caller uses this string to
            // replace the document's closing tag.
            StringBuilder sb = new StringBuilder();
            sb.Append("<nsrxxVO>");
            sb.Append("<pzxh>" + pzxh + "</pzxh>");
            sb.Append("<sbuuid>" + sbuuid + "</sbuuid>");
            sb.Append("<scenceCs>" + scenceCs + "</scenceCs>");
            sb.Append("<djxh>" + djxh + "</djxh>");
            sb.Append("<sbrq1>" + sbrq1 + "</sbrq1>");
            sb.Append("<yzpzzlDm>" + yzpzzlDm + "</yzpzzlDm>");
            sb.Append("<sbsxDm1>" + sbsxDm1 + "</sbsxDm1>");
            sb.Append("</nsrxxVO>");
            sb.Append("</taxML>");
            return sb.ToString();
        }

        /// <summary>
        /// Takes the fifth child of the first sbsjxxForm1 element as the new amount due. Any parse
        /// or lookup failure is logged and "0" is returned, so the comparison in the caller still
        /// runs.
        /// </summary>
        private string Pd(string xml)
        {
            double amount = 0;
            try
            {
                XmlDocument doc = new XmlDocument() { InnerXml = xml };
                XmlNodeList nodeList = doc.GetElementsByTagName("sbsjxxForm1");
                string syjmse = nodeList[0].ChildNodes.Item(4).InnerText.ToString();

                amount = Convert.ToDouble(syjmse);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return amount.ToString();
        }

        /// <summary>
        /// Replaces the local filing record for this taxpayer, tax item and period. Matching
        /// records are deleted first, and a new record is added only in the "消费税" branch, so other
        /// tax names just remove records.
        /// </summary>
        private void WriteSBGL(string SZ, string qjlsh, string sssq)
        {
            EnumMonthSeasonYear yjn = GetYJN();
            string zsxm = FxOdConvert.GetYzpmdmFromOD(SZ, yjn);

            // Every value placed in the filter goes through SqlText so that single quotes inside
            // it cannot end the quoted literal.
            List<OD_SB_SBXX> sblist = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'", SqlText(PublicInfo.Sys_Comp.NSRSBH), SqlText(zsxm), SqlText(sssq)));
            foreach (OD_SB_SBXX item in sblist)
            {
                OD_SB_SBXX oldmodel = item;
                BLLInstance.CreateOD_SB_SBXX().Delete(oldmodel.BXH);
            }
            string clycdm = "0";
            if (qjlsh == "1")
            {
                clycdm = "1";//如果有请假流水号，则本次申报类型为请假申报
                // The next serial is the largest QJLSH over all remaining records plus one.
                // Sorting parses each as long, with unreadable ones counted as 0: for "3", "12"
                // and "x" the order is x, 3, 12, giving "13". If no records remain, qjlsh stays
                // "1".
                IList<OD_SB_SBXX> lsgz0 = BLLInstance.CreateOD_SB_SBXX().GetModelList("");//用于查询最大请假流水中的请假流水号
                if (lsgz0 != null && lsgz0.Count > 0)
                {
                    lsgz0 = lsgz0.OrderBy(o => { long v; long.TryParse(o.QJLSH, out v); return v; }).ToList();
                    qjlsh = (Convert.ToInt64(lsgz0[lsgz0.Count - 1].QJLSH) + 1).ToString();
                }
            }
            // Start, end and timestamp dates always come from the month fields, even in season
            // mode. ZZSQ is the last day of that month, for example 30 for month 4.
            OD_SB_SBXX pso_sbxx = new OD_SB_SBXX()
            {
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                PZZL_DM = "",
                ZSXM_DM = zsxm,
                SSSQ = sssq,
                QJLSH = qjlsh,
                SBBZ = 1,
                JZPath = "",
                SBRQ = DateTime.Now,
                QSSQ = OD_SB_Date.MonthDate,
                ZZSQ = new DateTime(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt, DateTime.DaysInMonth(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt)),
                MSXSE = 0,
                CKMSXSE = 0,
                CKMDTXSE = 0,
                QMLDS = 0,
                QBXSSR = 0,
                YSXSSR = 0,
                YNSE = 0,
                YJSE = 0,
                YBTSE = 0,
                JMSR = 0,
                JMSE = 0,
                DJZCLX_DM = "",
                HY_DM = "",
                SBFS_DM = "34",
                YXBZ = "",
                KKBZ = "",
                CSBZ = "",
                FKBZ = "",
                FKNOTE = "",
                ZGSWRY_DM = "",
                SWJG_DM = "",
                LRRQ = OD_SB_Date.MonthDate,
                XGRQ = OD_SB_Date.MonthDate,
                KKJE = 0,
                CLTIMESTAMP = OD_SB_Date.MonthDate,
                CLYCDM = clycdm,
                YZPZXH = 0,
                QZSB = "",
                YHMC = "",
                KKZH = "",
                KKJG = "",
                PBBD_BZ = "",
                PBBD_NR = "",
                PBBD_MS = "",
                SZLB = 0,
                BDNR = string.Empty,
                BDQK = string.Empty,
                CSQK = string.Empty,
                FKSJ = string.Empty,
                JMZT = string.Empty,
            };

            if (SZ == "消费税")
            {
                // The tax category is copied from configuration row 214, and the form code is
                // taken from the enum value as a number in text.
                pso_sbxx.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(214).SZLB;//向SBXX中存入税种类别
                pso_sbxx.PZZL_DM = ((int)EnumYZPZZL_DM.消费税_消费税及附加税费申报表).ToString();
                //判断该月是否已保存
                List<OD_SB_SBXX> listsb = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", SqlText(PublicInfo.Sys_Comp.NSRSBH), SqlText(pso_sbxx.PZZL_DM), SqlText(pso_sbxx.SSSQ)));
                foreach (OD_SB_SBXX item in listsb)
                {
                    OD_SB_SBXX oldmodel = item;
                    BLLInstance.CreateOD_SB_SBXX().Delete(oldmodel.BXH);
                }
                BLLInstance.CreateOD_SB_SBXX().Add(pso_sbxx);
            }

        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal: a'b becomes
        /// a''b. Null is returned unchanged.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion
        /// <summary>
        /// Runs the sheet's change handler for one cell as if the user had edited it, with a null
        /// sender and no view in the event arguments.
        /// </summary>
        public void changeEventTrigger(int row, int col)
        {
            ChangeEventArgs e = new ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, e);
        }
        /// <summary>
        /// Sets column 14 (O) on each data row of sheet 2301 to J minus M minus N of the same row,
        /// using A1 row numbers one higher than the index.
        /// </summary>
        void AddLineFormula()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 2301)
            {
                int rrr = sv.RowCount;

                // With 6 rows only row 4 exists, giving "J5-M5-N5", the same result the loop would
                // give. With 8 rows, the loop fills rows 4 to 6, ending with "J7-M7-N7", and
                // leaves the last row untouched.
                if (rrr == 6)
                {
                    sv.Cells[4, 14].Formula = "J5-M5-N5";
                }
                else
                {
                    for (int i = 4; i < sv.RowCount - 1; i++)
                    {
                        sv.Cells[i, 14].Formula = @"J" + (i + 1) + @"-M" + (i + 1) + "-N" + (i + 1);
                    }
                }

            }
        }
    }
}
