/*
 * Builds the XML text of a tax declaration from the template WTDZ.xml under the application
 * folder. It fills the header from the current company record and fills the first grid from
 * records saved for report 1501 in the chosen period. When report 1502 is selected for that
 * period, it also fills a detail grid, asking a remote service for one registration value per row;
 * otherwise it removes that grid. It then drops one unused section, replaces the ---djxh---
 * placeholder, sets the declaration method code and returns the whole document as a string.
 */
using System;
using System.Collections.Generic;

using System.Xml;
using Pelbevio.eTax.TaxService.ClassLib;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// Holds no state of its own; everything it reads comes from PublicInfo.Sys_Comp, TS_SB_Date
    /// and the business-layer factories, so GetBwData can be called repeatedly on one instance.
    /// </summary>
    public class SB_PackData_WTDZ
    {
        //委托代征税款明细报告表
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            List<string> filesList = new List<string>();
            string fileName = string.Empty;
            string fileSaveDir = Application.StartupPath + @"\Temp_TS_SB";

            // BSRQ keys the period for both report lookups and for the selection check further
            // down; any value other than month or season falls through to the year string.
            string BSRQ = string.Empty;
            if (inMSY == EnumMonthSeasonYear.month)
            {
                BSRQ = TS_SB_Date.TS_SB_WTDZSKMonth();
            }
            else if (inMSY == EnumMonthSeasonYear.season)
            {
                BSRQ = TS_SB_Date.SeasonString;
            }
            else
            {
                BSRQ = TS_SB_Date.YearString;
            }

            Sys_Comp localSysComp = PublicInfo.Sys_Comp;
            string djxh = "";

            // The document is loaded fresh from the template on every call, so rows cloned here
            // never carry over between calls.
            XmlDocument xmlbbDoc = new XmlDocument();
            XmlNode subxmlnode = null;

            // XmlDocument.Load throws if the template file or folder is missing; nothing here
            // catches it, so the exception reaches the caller.
            xmlbbDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\WTDZ.xml"));
            XmlNodeList xmlnodelist = xmlbbDoc.GetElementsByTagName("nsrxxForm");
            XmlNode dxmlnode = xmlnodelist.Item(0);
            // A null result means no 1501 record is saved for this company and period; the header
            // and the first grid then keep the template's own text.
            TS_BB_BSY tsbbbsy = BLLInstance.CreateTS_BB_BSY().GetModel(localSysComp.G3_djxh, 1501, BSRQ);

            if (tsbbbsy != null)
            {
                IList<TS_WTDZSK_BGB> modelList = BLLInstance.CreateTS_WTDZSK_BGB().GetModelList("BXH=" + tsbbbsy.BXH);
                // Header cells are written by position, so this code depends on the order of the
                // child elements of nsrxxForm in the template.
                dxmlnode.ChildNodes[0].InnerText = localSysComp.NSRSBH;
                dxmlnode.ChildNodes[1].InnerText = localSysComp.NSRMC;
                dxmlnode.ChildNodes[2].InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                DateTime dtNow = System.DateTime.Now;
                // The period written into the header is the current calendar month: its first day,
                // plus one month, minus one day gives the last day, so a leap-year February ends
                // on the 29th.
                DateTime _thisMonthStart = new DateTime(dtNow.Year, dtNow.Month, 1);
                DateTime _thisMonthEnd = _thisMonthStart.AddMonths(1).AddDays(-1);
                dxmlnode.ChildNodes[3].InnerText = _thisMonthStart.ToString("yyyy-MM-dd");
                dxmlnode.ChildNodes[4].InnerText = _thisMonthEnd.ToString("yyyy-MM-dd");
                dxmlnode.ChildNodes[5].InnerText = localSysComp.FxDjxh.ToString();
                dxmlnode.ChildNodes[6].InnerText = "";
                dxmlnode.ChildNodes[7].InnerText = "";
                dxmlnode.ChildNodes[8].InnerText = "";
                dxmlnode.ChildNodes[9].InnerText = "Y";
                dxmlnode.ChildNodes[10].InnerText = "";
            }

            // Rows of the first grid are children of this node and their cells are addressed by
            // child index, so the template row's cell order must match indexes 0 to 12 below.
            subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlbbDoc, "taxML/wtdzsbSbbdxxVO/wtdzskmxbbgb/wtdzskbgbGrid");

            if (tsbbbsy != null)
            {
                IList<TS_WTDZSK_BGB> modelList = BLLInstance.CreateTS_WTDZSK_BGB().GetModelList("BXH=" + tsbbbsy.BXH);

                // Each pass deep-copies the current first row and inserts the copy in front of it,
                // so all rows keep the template's structure; for 5 records, 3 copies are added.
                for (int i = 0; i < modelList.Count - 2; i++)
                {
                    subxmlnode.InsertBefore(subxmlnode.ChildNodes[0].Clone(), subxmlnode.ChildNodes[0]);
                }
                for (int i = 0; i < modelList.Count - 1; i++)
                {
                    if (modelList[i].SSHY.ToString() != "" || modelList[i].SSHY.ToString() != null)
                    {
                        // Only the text before the first space is written, so "A B" becomes "A";
                        // text with no space is written whole.
                        string[] splSsHy = modelList[i].SSHY.ToString().Split(' ');
                        subxmlnode.ChildNodes[i].ChildNodes.Item(0).InnerText = splSsHy[0];
                    }
                    if (modelList[i].ZSXM.ToString() != "" || modelList[i].ZSXM.ToString() != null)
                    {
                        string[] splszxm = modelList[i].ZSXM.ToString().Split(' ');
                        subxmlnode.ChildNodes[i].ChildNodes.Item(1).InnerText = splszxm[0];
                    }
                    if (modelList[i].ZSPM.ToString() != "" || modelList[i].ZSPM.ToString() != null)
                    {
                        string[] splZspm = modelList[i].ZSPM.ToString().Split(' ');
                        subxmlnode.ChildNodes[i].ChildNodes.Item(2).InnerText = splZspm[0];
                    }

                    subxmlnode.ChildNodes[i].ChildNodes.Item(3).InnerText = modelList[i].Flag1 + ""; // null when saved empty
                    // Dates go out as yyyy-MM-dd, whatever the machine's culture.
                    subxmlnode.ChildNodes[i].ChildNodes.Item(4).InnerText = modelList[i].BDZRSKSSQQ.ToString("yyyy-MM-dd");
                    subxmlnode.ChildNodes[i].ChildNodes.Item(5).InnerText = modelList[i].BDZRSKSSQZ.ToString("yyyy-MM-dd");
                    subxmlnode.ChildNodes[i].ChildNodes.Item(6).InnerText = modelList[i].YDZSE.ToString();
                    subxmlnode.ChildNodes[i].ChildNodes.Item(7).InnerText = modelList[i].YJDZSE.ToString();
                    subxmlnode.ChildNodes[i].ChildNodes.Item(8).InnerText = modelList[i].DZHS.ToString();
                    subxmlnode.ChildNodes[i].ChildNodes.Item(9).InnerText = modelList[i].JMSE.ToString();
                    subxmlnode.ChildNodes[i].ChildNodes.Item(10).InnerText = modelList[i].SL.ToString();
                    subxmlnode.ChildNodes[i].ChildNodes.Item(11).InnerText = modelList[i].JSYJ.ToString();
                    subxmlnode.ChildNodes[i].ChildNodes.Item(12).InnerText = modelList[i].YJSK.ToString();
                }
            }

            // The detail grid is filled only when report 1502 is required or picked for this
            // period. Otherwise the grid element is removed from the document further down.
            bool contrStatus = new TS_SB_Declare().IfExistsBxxSel(1502, BSRQ);

            if (contrStatus == true)
            {
                subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlbbDoc, "taxML/wtdzsbSbbdxxVO/wtdzskmxbbgb/wtdzskmxbgbGrid");
                TS_BB_BSY tSBSYzsje = BLLInstance.CreateTS_BB_BSY().GetModel(localSysComp.G3_djxh, 1502, BSRQ);

                if (tSBSYzsje != null)
                {
                    IList<TS_WTDZSK_MXBGB> modelList = BLLInstance.CreateTS_WTDZSK_MXBGB().GetModelList("BXH=" + tSBSYzsje.BXH);

                    for (int i = 0; i < modelList.Count - 2; i++)
                    {
                        subxmlnode.InsertBefore(subxmlnode.ChildNodes[0].Clone(), subxmlnode.ChildNodes[0]);
                    }
                    for (int i = 0; i < modelList.Count - 1; i++)
                    {
                        // The first cell is a 1-based sequence number taken from the loop index,
                        // not from the saved record.
                        subxmlnode.ChildNodes[i].ChildNodes.Item(0).InnerText = (i + 1).ToString();
                        subxmlnode.ChildNodes[i].ChildNodes.Item(1).InnerText = modelList[i].BDZNSRSBH.ToString();
                        // Any failure in the lookup is swallowed. djxh is emptied for each row,
                        // so a failed or empty lookup leaves "" in cell 23, not the previous
                        // row's value.
                        djxh = "";
                        try
                        {
                            // The lookup template is reloaded for every row because its
                            // placeholders are replaced in a string copy; the parsed template
                            // itself is never changed.
                            XmlDocument xmlbbFxzbDoc = new XmlDocument();
                            xmlbbFxzbDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\bdzdjxh.xml"));
                            string xmlStringFxzb = xmlbbFxzbDoc.InnerXml.ToString();
                            xmlStringFxzb = xmlStringFxzb.Replace("---nsrsbh---", modelList[i].BDZNSRSBH.ToString());
                            // The lookup always uses the month start and end from TS_SB_Date and
                            // the month period kind, whatever inMSY was.
                            string sssqqFxzb = TS_SB_Date.MonthStartString;
                            string sssqzFxzb = TS_SB_Date.MonthEndString;
                            xmlStringFxzb = xmlStringFxzb.Replace("---sssqq---", sssqqFxzb);
                            xmlStringFxzb = xmlStringFxzb.Replace("---sssqz---", sssqzFxzb);



                            // The request text is compressed before sending; Flag reports whether
                            // the service call succeeded, and only then is Value parsed.
                            DsResult myDs = new DsSoap().Submit_Request(DsServiceID.SB_WTDZSBH, SB_CompressStr.Compress(xmlStringFxzb), EnumMonthSeasonYear.month);
                            if (myDs.Flag)
                            {
                                // Setting InnerXml parses the reply; a reply that is not
                                // well-formed XML throws and lands in the empty catch below,
                                // leaving djxh empty.
                                XmlDocument xmlDot2b = new XmlDocument() { InnerXml = myDs.Value };
                                XmlNodeList xmlnodelistb = xmlDot2b.GetElementsByTagName("djxh");

                                // Only the first djxh element in the reply is used; if there is
                                // none, the row keeps the empty value.
                                if (xmlnodelistb[0] != null)
                                {
                                    djxh = xmlnodelistb[0].InnerText;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // Detail cells are also positional, indexes 0 to 35, so the template's
                        // wtdzskmxbgbGrid row must have its cells in this order.
                        subxmlnode.ChildNodes[i].ChildNodes.Item(2).InnerText = modelList[i].BDZCBSBH.ToString();
                        subxmlnode.ChildNodes[i].ChildNodes.Item(3).InnerText = modelList[i].BDZNSRMC.ToString();
                        subxmlnode.ChildNodes[i].ChildNodes.Item(4).InnerText = modelList[i].BDZCBMC.ToString();

                        // As in the first grid, code-like fields keep only the part before the
                        // first space.
                        if (modelList[i].Flag2.ToString() != "" || modelList[i].Flag2.ToString() != null)
                        {
                            string[] splFlag2 = modelList[i].Flag2.ToString().Split(' ');
                            subxmlnode.ChildNodes[i].ChildNodes.Item(5).InnerText = splFlag2[0];
                        }

                        subxmlnode.ChildNodes[i].ChildNodes.Item(6).InnerText = modelList[i].Flag3.ToString();

                        if (modelList[i].SSHY.ToString() != "" || modelList[i].SSHY.ToString() != null)
                        {
                            string[] splSsHy = modelList[i].SSHY.ToString().Split(' ');
                            subxmlnode.ChildNodes[i].ChildNodes.Item(7).InnerText = splSsHy[0];
                        }

                        if (modelList[i].ZSXM.ToString() != "" || modelList[i].ZSXM.ToString() != null)
                        {
                            string[] splzxm = modelList[i].ZSXM.ToString().Split(' ');
                            subxmlnode.ChildNodes[i].ChildNodes.Item(8).InnerText = splzxm[0];
                        }
                        if (modelList[i].ZSPM.ToString() != "" || modelList[i].ZSPM.ToString() != null)
                        {
                            string[] splzpm = modelList[i].ZSPM.ToString().Split(' ');
                            subxmlnode.ChildNodes[i].ChildNodes.Item(9).InnerText = splzpm[0];
                        }

                        subxmlnode.ChildNodes[i].ChildNodes.Item(10).InnerText = modelList[i].ZSZM.ToString();
                        subxmlnode.ChildNodes[i].ChildNodes.Item(11).InnerText = modelList[i].SKSSQQ.ToString("yyyy-MM-dd");
                        subxmlnode.ChildNodes[i].ChildNodes.Item(12).InnerText = modelList[i].SKSSQZ.ToString("yyyy-MM-dd");
                        subxmlnode.ChildNodes[i].ChildNodes.Item(13).InnerText = modelList[i].JSYJ.ToString();
                        subxmlnode.ChildNodes[i].ChildNodes.Item(14).InnerText = modelList[i].SL.ToString();
                        subxmlnode.ChildNodes[i].ChildNodes.Item(15).InnerText = modelList[i].YDZSE.ToString();
                        subxmlnode.ChildNodes[i].ChildNodes.Item(16).InnerText = modelList[i].YJDZSE.ToString();
                        subxmlnode.ChildNodes[i].ChildNodes.Item(17).InnerText = modelList[i].JMSE.ToString();
                        subxmlnode.ChildNodes[i].ChildNodes.Item(18).InnerText = modelList[i].DZHS.ToString();

                        if (modelList[i].SYBZ.ToString() != "" || modelList[i].SYBZ.ToString() != null)
                        {
                            string[] splSybz = modelList[i].SYBZ.ToString().Split(' ');
                            subxmlnode.ChildNodes[i].ChildNodes.Item(19).InnerText = splSybz[0];
                        }

                        subxmlnode.ChildNodes[i].ChildNodes.Item(20).InnerText = modelList[i].SYBH.ToString();
                        subxmlnode.ChildNodes[i].ChildNodes.Item(21).InnerText = modelList[i].SYZL.ToString();
                        // Cells with no saved source are written as empty strings so that any text
                        // in the template row is cleared in every cloned row.
                        subxmlnode.ChildNodes[i].ChildNodes.Item(22).InnerText = "";
                        subxmlnode.ChildNodes[i].ChildNodes.Item(23).InnerText = djxh;
                        subxmlnode.ChildNodes[i].ChildNodes.Item(24).InnerText = "";
                        subxmlnode.ChildNodes[i].ChildNodes.Item(25).InnerText = "";
                        // Cell 26 gets the same fixed "Y" that the header writes into its tenth
                        // cell.
                        subxmlnode.ChildNodes[i].ChildNodes.Item(26).InnerText = "Y";
                        subxmlnode.ChildNodes[i].ChildNodes.Item(27).InnerText = modelList[i].DWSE.ToString();
                        subxmlnode.ChildNodes[i].ChildNodes.Item(28).InnerText = modelList[i].YNSE.ToString();
                        subxmlnode.ChildNodes[i].ChildNodes.Item(29).InnerText = "";
                        subxmlnode.ChildNodes[i].ChildNodes.Item(30).InnerText = "";
                        subxmlnode.ChildNodes[i].ChildNodes.Item(31).InnerText = "";
                        subxmlnode.ChildNodes[i].ChildNodes.Item(32).InnerText = "";
                        subxmlnode.ChildNodes[i].ChildNodes.Item(33).InnerText = "";
                        subxmlnode.ChildNodes[i].ChildNodes.Item(34).InnerText = modelList[i].YJSK.ToString();

                        if (modelList[i].JMXZDM.ToString() != "" || modelList[i].JMXZDM.ToString() != null)
                        {
                            string[] splJmxzdm = modelList[i].JMXZDM.ToString().Split(' ');
                            subxmlnode.ChildNodes[i].ChildNodes.Item(35).InnerText = splJmxzdm[0];
                        }
                    }
                }
                else
                {
                    // Report 1502 is selected for the period but no saved record exists, so
                    // building stops and the caller receives this message instead of a document.
                    throw new Exception("你有选择要申报的报表没有保存！\r\n委托代征税款明细报告表！");
                }
            }
            else
            {
                // When 1502 is not selected, the detail grid element is detached from its parent,
                // so it does not appear in the returned XML at all.
                XmlNode subxmlnode1 = SBBW_XmlOpr.GetNodeByPath(xmlbbDoc, "taxML/wtdzsbSbbdxxVO/wtdzskmxbbgb");
                XmlNode subxmlnode2 = SBBW_XmlOpr.GetNodeByPath(xmlbbDoc, "taxML/wtdzsbSbbdxxVO/wtdzskmxbbgb/wtdzskmxbgbGrid");
                subxmlnode1.RemoveChild(subxmlnode2);
            }

            // The acceptance form gets a fixed first value, the company's ZGSWJG and today's date
            // in yyyy-MM-dd.
            subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlbbDoc, "taxML/wtdzsbSbbdxxVO/wtdzskmxbbgb/slxxform");
            subxmlnode.ChildNodes.Item(0).InnerText = "12300gdfwt0";
            subxmlnode.ChildNodes.Item(1).InnerText = localSysComp.ZGSWJG;
            subxmlnode.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");

            // The swsxzybgb section is removed on every call, whatever the period or report
            // selection.
            XmlNode subxmlnode_sbxx = SBBW_XmlOpr.GetNodeByPath(xmlbbDoc, "taxML/wtdzsbSbbdxxVO");
            XmlNode subxmlnode_sbxx0 = SBBW_XmlOpr.GetNodeByPath(xmlbbDoc, "taxML/wtdzsbSbbdxxVO/swsxzybgb");
            subxmlnode_sbxx.RemoveChild(subxmlnode_sbxx0);

            // Reassigning InnerXml reparses the whole document and replaces its nodes, so this
            // must come after all node edits above; node references taken before it no longer
            // belong to the document.
            xmlbbDoc.InnerXml = xmlbbDoc.InnerXml.Replace("---djxh---", PublicInfo.Sys_Comp.G3_djxh);
            // Runs after the placeholder replacement so it edits the reparsed document that is
            // returned.
            WriteSBFS(xmlbbDoc);
            fileName = fileSaveDir + "\\" + Report_CRC_Control_Name.TS_WTDZ_ReportName;
            filesList.Add(fileName);
            // The caller receives the text of the filled document; nothing is written to disk
            // here.
            return xmlbbDoc.InnerXml;
        }

        /// <summary>
        /// 写申报方式
        /// </summary>
        /// <param name="xmlDoc"></param>
        private void WriteSBFS(XmlDocument xmlDoc)
        {
            // Only values 1 and 2 of OD_SB_SBFS change the first sbfsDm element; any other value
            // leaves the template's text, and a document without sbfsDm is left unchanged.
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 1)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null) xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "32";
            }
            else if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null) xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "34";
            }

        }
        /// <summary>
        /// Appends a deep copy of the first child to the end of the node; throws if the node has no
        /// children.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
        /// <summary>
        /// Appends a deep copy of the second child to the end of the node; throws if the node has
        /// fewer than two children.
        /// </summary>
        private void CloneNode1(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(1).CloneNode(true));
        }
    }
}
