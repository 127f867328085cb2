/*
 * Fills the financial-statement sheets of the spreadsheet from an XML report fetched for the
 * current company and reporting period, then saves every sheet. ZDTXXMLImport works out the period
 * type and a six-character period from company settings, requests the XML, and reads three grids
 * (balance sheet, income statement, cash flow) into lists of row records. It then visits each
 * sheet and matches row labels in the sheet against the record names to copy amounts into fixed
 * columns. Cells whose text contains "--" are never overwritten. Dispose releases the form's
 * components.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Xml;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_CW_XQY
    {
        /// <summary>
        /// Runs in three phases: build the period and fetch the XML, parse the grids into lists,
        /// then walk every sheet and write matching values. Any exception outside the per-sheet
        /// loop is caught at the end, logged and shown to the user.
        /// </summary>
        private void ZDTXXMLImport()
        {
            try
            {
                // Ends any cell edit still in progress before cells are rewritten
                // programmatically.
                fpSpread1.StopCellEditing();
                this.tsbFormula.Checked = false;

                int sCount = this.fpSpread1.Sheets.Count;

                int i = 0;

                List<OD_CW_XQY_Zcfzb_XML> od_cw_xqy_zcfzb_xmls = new List<OD_CW_XQY_Zcfzb_XML>();
                List<OD_CW_XQY_Lrb_XML> od_cw_xqy_lrb_xmls = new List<OD_CW_XQY_Lrb_XML>();
                List<OD_CW_XQY_Xjllb_XML> od_cw_xqy_xjllb_xmls = new List<OD_CW_XQY_Xjllb_XML>();

                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                XmlNode zcfzb = null;
                XmlNode lrb = null;
                XmlNode xjllb = null;

                Common.Utility.ClassLib shenCengSBClassLib = new Common.Utility.ClassLib();
                int year_yjnbz = Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
                string type = "";
                string period = "";
                // The company setting CW_YJNBZ selects the reporting frequency: 1 gives month, 2
                // gives quarter, 3 gives year. Any other value falls back to month, so type is
                // never left empty.
                switch (year_yjnbz)
                {
                    case 1:
                        type = "month";
                        break;
                    case 2:
                        type = "quarter";
                        break;
                    case 3:
                        type = "year";
                        break;
                    default:
                        type = "month";
                        break;
                }

                // This default, one month back from now, is kept only for the year type. Month and
                // quarter replace it with the end date of the current declaration month or season.
                // It is formatted and parsed back with the same current culture, so
                // Convert.ToDateTime can read it.
                string strbbdate = System.DateTime.Now.AddMonths(-1).ToString();
                if (type == "month")
                {
                    strbbdate = OD_SB_Date.MonthEndString;
                }
                else if (type == "quarter")
                {
                    strbbdate = OD_SB_Date.SeasonEndString;
                }

                DateTime dt = Convert.ToDateTime(strbbdate);
                // Builds the period as the year followed by a two-digit month. For example, month
                // 3 gives the year followed by "03", and month 11 gives the year followed by "11".
                // For a four-digit year the result is always six characters.
                if (dt.Month < 10)
                    period = string.Format("{0}{1}{2}", dt.Year, "0", dt.Month);
                else
                    period = string.Format("{0}{1}", dt.Year, dt.Month);

                string url = "https://mcp.chanjet.com/rpt/downloadBatch?";
                string taxNos = "taxNos=" + Common.Model.PublicInfo.Sys_Comp.NSRSBH;
                string dateType = "&dateType=" + type;
                string perid1 = "&period=" + period;
                string force = "&force=1";

                string urlAll = url + taxNos + dateType + perid1 + force;

                string zdtxml = "";
                // The request is keyed by taxpayer number, period type and period. A null or empty
                // reply skips all parsing and goes to the else branch, which shows a notice and
                // writes nothing.
                zdtxml = shenCengSBClassLib.ShenCengXML_CWBB(Common.Model.PublicInfo.Sys_Comp.NSRSBH, type, period);

                if (!string.IsNullOrEmpty(zdtxml))
                {
                    // LoadXml throws on malformed text. That exception reaches the outer catch, so
                    // no sheet is changed and nothing is saved.
                    xmldoc.LoadXml(zdtxml);
                    if (xmldoc != null)
                    {
                        // Only the balance sheet grid is required. When the income or cash flow
                        // grid is absent, its list stays empty and the matching sheet is left as
                        // it is.
                        zcfzb = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/syxqyzcfzb/syxqyzcfzbGrid");
                        lrb = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/syxqylrb/syxqylrbGrid");
                        xjllb = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/syxqyxjllb/xqyxjllbGrid");

                        if (zcfzb == null)
                        {
                            Common.Utility.MessageEx.ShowInfoMsg("未获取到该用户的财务报表信息，请确认是否在用友软件中进行了填写上传");
                            return;
                        }

                        if (zcfzb != null && zcfzb.ChildNodes.Count > 0)
                        {
                            // Each child of the grid is one row record. Its own children are
                            // fields matched by element name. Unknown elements are ignored, and a
                            // missing element leaves that property unassigned.
                            for (int j = 0; j < zcfzb.ChildNodes.Count; j++)//读取资产负债表的信息
                            {
                                OD_CW_XQY_Zcfzb_XML xmlTemp = new OD_CW_XQY_Zcfzb_XML();

                                XmlNode xmlNode = zcfzb.ChildNodes.Item(j);
                                for (int k = 0; k < xmlNode.ChildNodes.Count; k++)
                                {
                                    if (xmlNode.ChildNodes[k].Name == "ewbhxh")
                                    {
                                        xmlTemp.ewbhxh = xmlNode.ChildNodes[k].InnerText;
                                    }
                                    if (xmlNode.ChildNodes[k].Name == "zcxmmc")
                                    {
                                        // Names are trimmed and then stripped of every newline,
                                        // space, tab and carriage return. This lets a label that
                                        // wraps or is padded in the XML still equal the trimmed
                                        // text of a sheet cell. A blank name leaves the property
                                        // unset, so that record can never be found by name.
                                        string name = xmlNode.ChildNodes[k].InnerText.Trim();
                                        if (!string.IsNullOrEmpty(name))
                                        {
                                            xmlTemp.zcxmmc = name.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                        }
                                    }
                                    if (xmlNode.ChildNodes[k].Name == "qmyeZc")
                                    {
                                        xmlTemp.qmyeZc = xmlNode.ChildNodes[k].InnerText;
                                    }
                                    if (xmlNode.ChildNodes[k].Name == "ncyeZc")
                                    {
                                        xmlTemp.ncyeZc = xmlNode.ChildNodes[k].InnerText;
                                    }
                                    if (xmlNode.ChildNodes[k].Name == "qyxmmc")
                                    {
                                        string name = xmlNode.ChildNodes[k].InnerText.Trim();
                                        if (!string.IsNullOrEmpty(name))
                                        {
                                            xmlTemp.qyxmmc = name.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                        }
                                    }
                                    if (xmlNode.ChildNodes[k].Name == "qmyeQy")
                                    {
                                        xmlTemp.qmyeQy = xmlNode.ChildNodes[k].InnerText;
                                    }
                                    if (xmlNode.ChildNodes[k].Name == "ncyeQy")
                                    {
                                        xmlTemp.ncyeQy = xmlNode.ChildNodes[k].InnerText;
                                    }
                                }
                                // Every row is added even when it has no name. Name lookups later
                                // simply never hit such a row.
                                od_cw_xqy_zcfzb_xmls.Add(xmlTemp);
                            }
                        }
                        if (lrb != null && lrb.ChildNodes.Count > 0)
                        {
                            // Income statement rows carry a single name (hmc) and two amounts,
                            // which are parsed the same way as the balance sheet rows.
                            for (int j = 0; j < lrb.ChildNodes.Count; j++)//读取利润表的信息
                            {
                                OD_CW_XQY_Lrb_XML xmlTemp = new OD_CW_XQY_Lrb_XML();

                                XmlNode xmlNode = lrb.ChildNodes[j];
                                for (int k = 0; k < xmlNode.ChildNodes.Count; k++)
                                {
                                    if (xmlNode.ChildNodes[k].Name == "ewbhxh")
                                    {
                                        xmlTemp.ewbhxh = xmlNode.ChildNodes[k].InnerText;
                                    }
                                    if (xmlNode.ChildNodes[k].Name == "hmc")
                                    {
                                        string name = xmlNode.ChildNodes[k].InnerText.Trim();
                                        if (!string.IsNullOrEmpty(name))
                                        {
                                            xmlTemp.hmc = name.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                        }
                                    }
                                    if (xmlNode.ChildNodes[k].Name == "bnljje")
                                    {
                                        xmlTemp.bnljje = xmlNode.ChildNodes[k].InnerText;
                                    }
                                    if (xmlNode.ChildNodes[k].Name == "byje")
                                    {
                                        xmlTemp.byje = xmlNode.ChildNodes[k].InnerText;
                                    }
                                }
                                od_cw_xqy_lrb_xmls.Add(xmlTemp);
                            }
                        }
                        if (xjllb != null && xjllb.ChildNodes.Count > 0)
                        {
                            // Cash flow rows use the same field names as income statement rows but
                            // go into their own list, so lookups for one sheet never see the other
                            // statement's rows.
                            for (int j = 0; j < xjllb.ChildNodes.Count; j++)//读取现金流量表的信息
                            {
                                OD_CW_XQY_Xjllb_XML xmlTemp = new OD_CW_XQY_Xjllb_XML();

                                XmlNode xmlNode = xjllb.ChildNodes[j];
                                for (int k = 0; k < xmlNode.ChildNodes.Count; k++)
                                {
                                    if (xmlNode.ChildNodes[k].Name == "ewbhxh")
                                    {
                                        xmlTemp.ewbhxh = xmlNode.ChildNodes[k].InnerText;
                                    }
                                    if (xmlNode.ChildNodes[k].Name == "hmc")
                                    {
                                        string name = xmlNode.ChildNodes[k].InnerText.Trim();
                                        if (!string.IsNullOrEmpty(name))
                                        {
                                            xmlTemp.hmc = name.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                        }
                                    }
                                    if (xmlNode.ChildNodes[k].Name == "bnljje")
                                    {
                                        xmlTemp.bnljje = xmlNode.ChildNodes[k].InnerText;
                                    }
                                    if (xmlNode.ChildNodes[k].Name == "byje")
                                    {
                                        xmlTemp.byje = xmlNode.ChildNodes[k].InnerText;
                                    }
                                }
                                od_cw_xqy_xjllb_xmls.Add(xmlTemp);
                            }
                        }

                        Common.Utility.frmProgress progress = new Common.Utility.frmProgress();

                        // The progress value is the share of sheets already started, using integer
                        // division. For example, with 3 sheets it shows 0, 33 and 66, and it is
                        // closed without reaching 100.
                        progress = new Common.Utility.frmProgress() { ProValue = 0, Text = "正在导入XML数据..." };

                        for (int j = 0; j < this.fpSpread1.Sheets.Count; j++)
                        {
                            progress.ProValue = j * 100 / this.fpSpread1.Sheets.Count;
                            // pubXMLFileLst is indexed with the sheet index, so it must hold at
                            // least as many entries as there are sheets. An index failure here
                            // happens outside the inner try, so it ends the whole import and skips
                            // the save.
                            progress.Text = string.Format("正在导入“{0}”...", this.pubXMLFileLst[j].OD_BB_BXX.BJC);
                            try
                            {
                                // The tab-click handler is called with null sender and arguments,
                                // so that handler must not use either parameter.
                                fpSpread1_SheetTabClick(null, null);
                                this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[j];
                                FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;

                                // The sheet's Tag must hold a boxed int. A null or non-int Tag
                                // throws here, and the inner catch logs it and moves on to the
                                // next sheet.
                                if ((int)this.fpSpread1.ActiveSheet.Tag == 913)//导入资产负债表
                                {
                                    if (od_cw_xqy_zcfzb_xmls != null && od_cw_xqy_zcfzb_xmls.Count > 0)
                                    {
                                        // The total-assets record is written to row index 36,
                                        // columns 2 and 3, whatever label that row carries. The
                                        // loop below covers row 36 as well and can write it again
                                        // when the label in column 0 matches.
                                        OD_CW_XQY_Zcfzb_XML temp = od_cw_xqy_zcfzb_xmls.Find(o => o.zcxmmc == "资产合计");
                                        if (temp != null)
                                        {
                                            if (temp.zcxmmc == "资产合计")
                                            {
                                                // A cell whose text contains "--" is treated as not
                                                // fillable and keeps its current content. The same
                                                // rule applies to every write below.
                                                if (!sheetView.Cells[36, 2].Text.Contains("--"))
                                                    sheetView.Cells[36, 2].Text = temp.qmyeZc.ToString();
                                                if (!sheetView.Cells[36, 3].Text.Contains("--"))
                                                    sheetView.Cells[36, 3].Text = temp.ncyeZc.ToString();
                                            }
                                        }

                                        for (int k = 6; k <= 36; k++)//从第七行开始到第三十七行赋值
                                        {
                                            // Each balance sheet row has two sides. The asset
                                            // label in column 0 fills columns 2 and 3 from qmyeZc
                                            // and ncyeZc. The liability/equity label in column 4
                                            // fills columns 6 and 7 from qmyeQy and ncyeQy.
                                            string xmmcZC = sheetView.Cells[k, 0].Text.Trim();

                                            string xmmcFZheSYZQY = sheetView.Cells[k, 4].Text.Trim();

                                            {
                                                if (!string.IsNullOrEmpty(xmmcZC) && xmmcZC != "--")
                                                {
                                                    // List.Find returns the first record whose asset
                                                    // name equals the label. When the XML repeats a
                                                    // name, the earlier row wins, and a label with no
                                                    // record leaves its cells untouched.
                                                    OD_CW_XQY_Zcfzb_XML zcfzb_temp = od_cw_xqy_zcfzb_xmls.Find(o => o.zcxmmc == xmmcZC);
                                                    if (zcfzb_temp != null)
                                                    {
                                                        if (!sheetView.Cells[k, 2].Text.Contains("--"))
                                                            sheetView.Cells[k, 2].Text = zcfzb_temp.qmyeZc.ToString();
                                                        if (!sheetView.Cells[k, 3].Text.Contains("--"))
                                                            sheetView.Cells[k, 3].Text = zcfzb_temp.ncyeZc.ToString();
                                                    }
                                                }

                                                if (!string.IsNullOrEmpty(xmmcFZheSYZQY) && xmmcFZheSYZQY != "--")
                                                {
                                                    // The right side is matched on qyxmmc rather than
                                                    // zcxmmc. The same XML row can therefore feed an
                                                    // asset on the left and a different equity item on
                                                    // the right.
                                                    OD_CW_XQY_Zcfzb_XML fzheSYZQY_temp = od_cw_xqy_zcfzb_xmls.Find(o => o.qyxmmc == xmmcFZheSYZQY);
                                                    if (fzheSYZQY_temp != null)
                                                    {
                                                        if (!sheetView.Cells[k, 6].Text.Contains("--"))
                                                            sheetView.Cells[k, 6].Text = fzheSYZQY_temp.qmyeQy.ToString();
                                                        if (!sheetView.Cells[k, 7].Text.Contains("--"))
                                                            sheetView.Cells[k, 7].Text = fzheSYZQY_temp.ncyeQy.ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }


                                if ((int)this.fpSpread1.ActiveSheet.Tag == 911)//导入利润表
                                {
                                    if (od_cw_xqy_lrb_xmls != null && od_cw_xqy_lrb_xmls.Count > 0)
                                    {
                                        // Income statement labels are read from row indexes 5 to
                                        // 36. Column 2 receives bnljje and column 3 receives byje
                                        // from the record with the same hmc.
                                        for (int k = 5; k <= 36; k++)
                                        {
                                            string xmmc = sheetView.Cells[k, 0].Text.Trim();

                                            if (!string.IsNullOrEmpty(xmmc) && xmmc != "--")
                                            {
                                                OD_CW_XQY_Lrb_XML lrb_temp = od_cw_xqy_lrb_xmls.Find(o => o.hmc == xmmc);
                                                if (lrb_temp != null)
                                                {
                                                    if (!sheetView.Cells[k, 2].Text.Contains("--"))
                                                        sheetView.Cells[k, 2].Text = lrb_temp.bnljje.ToString();
                                                    if (!sheetView.Cells[k, 3].Text.Contains("--"))
                                                        sheetView.Cells[k, 3].Text = lrb_temp.byje.ToString();
                                                }
                                            }
                                        }
                                    }
                                }

                                if ((int)this.fpSpread1.ActiveSheet.Tag == 912)//导入现金流量表
                                {
                                    if (od_cw_xqy_xjllb_xmls != null && od_cw_xqy_xjllb_xmls.Count > 0)
                                    {
                                        // Cash flow labels are read from row indexes 6 to 29 and
                                        // filled in the same way as the income statement: column 2
                                        // from bnljje and column 3 from byje.
                                        for (int k = 6; k <= 29; k++)
                                        {
                                            string xmmc = sheetView.Cells[k, 0].Text.Trim();

                                            if (!string.IsNullOrEmpty(xmmc) && xmmc != "--")
                                            {
                                                OD_CW_XQY_Xjllb_XML xjllb_temp = od_cw_xqy_xjllb_xmls.Find(o => o.hmc == xmmc);
                                                if (xjllb_temp != null)
                                                {
                                                    if (!sheetView.Cells[k, 2].Text.Contains("--"))
                                                        sheetView.Cells[k, 2].Text = xjllb_temp.bnljje.ToString();
                                                    if (!sheetView.Cells[k, 3].Text.Contains("--"))
                                                        sheetView.Cells[k, 3].Text = xjllb_temp.byje.ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure inside one sheet is logged and the loop continues.
                                // Cells already written in that sheet keep their new values.
                                Common.Utility.Log.Error(ex);
                            }
                        }

                        progress.Close();

                        // The save runs after the loop even if some sheets failed, so partial
                        // imports are saved too.
                        this.Save_SB_All();
                    }
                }
                else {
                    // Shows the same notice as a reply without a balance sheet grid, so an empty
                    // reply and a missing grid look identical to the user.
                    Common.Utility.MessageEx.ShowInfoMsg("未获取到该用户的财务报表信息，请确认是否在用友软件中进行了填写上传");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Logs the exception and then shows its full text, including the stack trace, in
                // the info box.
                Common.Utility.Log.Error("自动导入财务报表数据出错", ex);
                Common.Utility.MessageEx.ShowInfoMsg(ex.ToString());
            }
        }

        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call and when the
            // container exists. The base form is always given the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

#pragma warning restore 1591
