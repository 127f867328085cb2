/*
 * Builds XML request bodies from template files under the application's startup folder and fills
 * in the company's registration numbers from PublicInfo.Sys_Comp. It compresses each body, submits
 * it through SxSoapClient under a service code, and reads the XML reply into form fields or into
 * rows of fpSpread1. The GetBwData* builders only return request text. CheckWsbRecords,
 * Get_bsr_info and the two grid loaders submit the requests and interpret the replies. The grid
 * loaders first insert sheet rows and then fill them, with location(), location1() and location2()
 * called beforehand. Most failures are swallowed by empty catch blocks, which leaves default or
 * earlier values in place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using System.Xml;
using System.IO;
using System.Web;
using System.Drawing.Printing;
using System.Data.SqlClient;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Spire.Xls;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using System.Xml.Schema;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_ZXDJ_KJSKDJ : System.Windows.Forms.Form
    {
        /// <summary>
        /// Submits the body from GetBwData_wsb under SJJZ.SB.WSBXXCX.Commom and returns the string
        /// "1" when the reply holds at least one SBWsbxxGridlb element and at least one zsxmDm
        /// element; otherwise it returns "0".
        /// </summary>
        private string CheckWsbRecords()
        {
            var wsb = "0";
            string strRequestBWBody = GetBwData_wsb();
            strRequestBWBody = SB_CompressStr.Compress(strRequestBWBody);
            string transeq = SxParm.GetTranSeq("0002");
            var loSxResult = new SxSoapClient().Submit_Request("SJJZ.SB.WSBXXCX.Commom", strRequestBWBody);
            var xmlDoc = new XmlDocument { XmlResolver = null };
            // The reply is parsed before Flag is checked and outside any try block, so a Value
            // that is not well-formed XML throws to the caller.
            xmlDoc.LoadXml(loSxResult.Value);
            XmlDocument doc = new System.Xml.XmlDocument { XmlResolver = null, InnerXml = xmlDoc.InnerXml };
            XmlNode GeoreferencedRangeNode1 = SBBW_XmlOpr.GetNodeByPath(doc, "tiripPackage/returnState/returnMessage");
            // When Flag is false the result stays "0" and the reply is not shown.
            if (loSxResult.Flag)
            {
                XmlDocument xmlD = new XmlDocument { XmlResolver = null };
                xmlD.LoadXml(loSxResult.Value);

                XmlElement root = xmlD.DocumentElement;//Get Element Node  
                // Any exception during the scan is swallowed, and the method returns whatever wsb
                // had reached.
                try
                {
                    XmlNodeList bbxx = root.GetElementsByTagName("SBWsbxxGridlb");
                    if (bbxx.Count > 0)
                    {
                        // zsxmDm is searched across the whole reply, not only inside
                        // SBWsbxxGridlb. InnerText gives an empty string for an empty element, so
                        // finding any zsxmDm element is enough to set "1".
                        XmlNodeList bbxx1 = root.GetElementsByTagName("zsxmDm");
                        foreach (XmlNode node1 in bbxx1)
                        {
                            if (node1.InnerText != null)
                            {
                                wsb = "1";
                            }
                        }
                    }
                }
                catch
                { }
            }
            else
            {
            }
            return wsb;
        }
        /// <summary>
        /// Queries SJJZ.DJ.BGXMMCX.Commom with the company's G3_djxh. It copies the name, ID type
        /// code and ID number from the reply into cs_bsrxm, cs_bsr_zjlx and cs_bsr_zjhm. On failure
        /// it clears the two ID fields and shows a warning.
        /// </summary>
        private void Get_bsr_info()//默认获取登记信息首页为报送人
        {
            string errors = "";//错误信息
            string warnStr = "";
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_BGDJ_CSH_Request.xml"));
                XmlNode GeoreferencedRangeNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");
                // The registration number goes into the first child of taxML, so the element order
                // in the template file matters.
                GeoreferencedRangeNode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();
                string RequestBWBody = xmlDoc.InnerXml;
                XmlDocument xmlDocS = new XmlDocument();

                SxResult loSxResult = new SxSoapClient().Submit_Request("SJJZ.DJ.BGXMMCX.Commom", SB_CompressStr.Compress(RequestBWBody));

                if (loSxResult.Flag)
                {
                    xmlDoc.XmlResolver = null;
                    // The template document is reused to hold the reply, and its content is
                    // replaced.
                    xmlDoc.LoadXml(loSxResult.Value);

                    XmlElement root = xmlDoc.DocumentElement;//Get Element Node  

                    XmlNodeList zdbrxx = root.GetElementsByTagName("bgcxDJSwdjbxxVO");
                    // Each bgcxDJSwdjbxxVO element overwrites the fields, so with several of them
                    // the last one wins.
                    foreach (XmlNode node in zdbrxx)
                    {
                        XmlNodeList zdbrxm = ((XmlElement)node).GetElementsByTagName("bsrxm");
                        XmlNodeList zdbrzjzl = ((XmlElement)node).GetElementsByTagName("bsrsfzjzlDm");
                        XmlNodeList zdbrzjhm = ((XmlElement)node).GetElementsByTagName("bsrsfzjhm");
                        //以下两个多条信息均取第1条
                        if (zdbrxm.Count == 1)
                        {
                            // The XmlNodeList indexer returns null for a missing element, so an
                            // absent tag raises NullReferenceException here. The catch turns that
                            // into an empty field.
                            try
                            {
                                cs_bsrxm = zdbrxm[0].InnerText.ToString();
                            }
                            catch
                            {
                                cs_bsrxm = "";
                            }
                            try
                            {
                                cs_bsr_zjhm = zdbrzjhm[0].InnerText;
                            }
                            catch
                            {
                                cs_bsr_zjhm = "";
                            }
                            try
                            {
                                cs_bsr_zjlx = zdbrzjzl[0].InnerText;
                            }
                            catch
                            {
                                cs_bsr_zjlx = "";
                            }
                        }
                        else
                        {
                            // When there is not exactly one name element, cs_bsrxm keeps its
                            // previous value while the two ID fields are cleared.
                            cs_bsr_zjhm = "";
                            cs_bsr_zjlx = "";
                        }
                    }
                }
                else
                {
                    cs_bsr_zjhm = "";
                    cs_bsr_zjlx = "";
                    MessageEx.ShowWarnMsg(loSxResult.Value);
                    errors = loSxResult.Value;
                    // Returning inside the try stops the catch below from showing a second
                    // warning.
                    return;
                }
            }
            catch
            {
                // Reached when the template cannot be loaded, taxML is missing, or the reply is
                // not XML. errors has not been assigned on these paths, so the warning is shown
                // with an empty string.
                cs_bsr_zjhm = "";
                cs_bsr_zjlx = "";
                MessageEx.ShowWarnMsg(errors);
            }
        }
        /// <summary>
        /// Numbers column 0 as 1, 2, 3 and so on, from row cj_count + 2 to the last row, using
        /// cj_count as it stands after location(). Example: with cj_count 5 and 10 rows, rows 7, 8
        /// and 9 get "1", "2" and "3".
        /// </summary>
        private void Clear()
        {
            int i2 = 0;
            location();
            for (int h = cj_count + 2; h <= fpSpread1.ActiveSheet.RowCount - 1; h++)
            {
                i2++;
                fpSpread1.ActiveSheet.Cells[h, 0].Text = i2.ToString();
            }
        }
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
        }

        #region 退税
        //登记数据-前锁
        public string GetBwData_qs()
        {
            // Returns the QS template with FxDjxh in the first taxML child; the body is
            // uncompressed.
            var xmlDoc = new XmlDocument();
            List<string> strnodes = new List<string>();
            xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_TYDJ_CSH_QS_Request.xml"));
            Sys_Comp Sys_comp1 = PublicInfo.Sys_Comp;
            XmlNode GeoreferencedRangeNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");
            GeoreferencedRangeNode.ChildNodes.Item(0).InnerText = Sys_comp1.FxDjxh;
            return xmlDoc.InnerXml;
        }
        public string GetBwData_wsb()
        {
            // Fills the first two taxML children with FxDjxh and today's local date as yyyy-MM-dd;
            // CheckWsbRecords submits this body.
            var xml_year = new XmlDocument();
            List<string> strnodes = new List<string>();
            xml_year.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_TYDJ_CSH_WSB_Request.xml"));

            Sys_Comp Sys_comp1 = PublicInfo.Sys_Comp;
            XmlNode Node_taxML = SBBW_XmlOpr.GetNodeByPath(xml_year, "taxML");
            Node_taxML.ChildNodes.Item(0).InnerText = Sys_comp1.FxDjxh;
            Node_taxML.ChildNodes.Item(1).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
            return xml_year.InnerXml;
        }
        /// <summary>
        /// 税务事项-登记数据-常规税收
        /// </summary>
        public void GetBwData_jcswzl()
        {
            // Submits the body from GetBwData under SJJZ.DJ.TYDJCSH.Commom. It writes each
            // swzjzlGridlb entry that has exactly one swzjzlDm into the sheet, starting at row 7.
            var wsb = "0";
            int jshs = 0;
            string strRequestBWBody = GetBwData();
            strRequestBWBody = SB_CompressStr.Compress(strRequestBWBody);
            string transeq = SxParm.GetTranSeq("0002");
            var loSxResult = new SxSoapClient().Submit_Request("SJJZ.DJ.TYDJCSH.Commom", strRequestBWBody);
            var xmlDoc = new XmlDocument { XmlResolver = null };
            // As in CheckWsbRecords, a non-XML reply throws here before Flag is checked.
            xmlDoc.LoadXml(loSxResult.Value);
            XmlDocument doc = new System.Xml.XmlDocument { XmlResolver = null, InnerXml = xmlDoc.InnerXml };
            XmlNode GeoreferencedRangeNode1 = SBBW_XmlOpr.GetNodeByPath(doc, "tiripPackage/returnState/returnMessage");

            if (loSxResult.Flag)
            {
                XmlDocument xmlD = new XmlDocument { XmlResolver = null };
                xmlD.LoadXml(loSxResult.Value);

                XmlElement root = xmlD.DocumentElement;//Get Element Node  
                // Any exception below ends the load silently, and rows already inserted or filled
                // stay on the sheet.
                try
                {
                    XmlNodeList bbxx = root.GetElementsByTagName("swzjzlGrid");
                    if (bbxx.Count > 0)
                    {
                    }
                    else
                    {
                        wsb = "0";
                    }
                    // The layout methods run before any row is inserted, and the insertion loop
                    // calls location() again before each insert.
                    location();
                    location1();
                    location2();
                    XmlNodeList bbxx1 = root.GetElementsByTagName("swzjzlGridlb");
                    // The first pass only inserts rows. N qualifying entries give N - 1 calls to
                    // AddLineAfterTaxIdRows, because the first entry goes into a row that must
                    // already exist. Example: 3 entries give 2 inserted rows.
                    foreach (XmlNode node in bbxx1)
                    {
                        XmlNodeList dm_jsr = ((XmlElement)node).GetElementsByTagName("swzjzlDm");

                        if (dm_jsr.Count == 1)
                        {
                            location();
                            if (jshs > 0)
                            {
                                AddLineAfterTaxIdRows();
                            }
                            jshs = 1;
                        }
                    }
                    jshs = 0;
                    location();
                    XmlNodeList bbxx2 = root.GetElementsByTagName("swzjzlGridlb");
                    // The second pass fills row jshs + 7 for each qualifying entry. With 3
                    // entries, rows 7, 8 and 9 get the converted text in column 0, the raw code in
                    // Tag and the swzjhm number in column 3.
                    foreach (XmlNode node in bbxx2)
                    {
                        XmlNodeList dm_jsr = ((XmlElement)node).GetElementsByTagName("swzjzlDm");
                        XmlNodeList DJXH = ((XmlElement)node).GetElementsByTagName("swzjhm");
                        if (dm_jsr.Count == 1)
                        {
                            // A failed code conversion blanks the column 0 text and leaves Tag
                            // unchanged; a missing swzjhm leaves column 3 as it was.
                            try
                            {
                                fpSpread1.ActiveSheet.Cells[jshs + 7, 0].Text = TS_SX_CodeToText.TS_DM_TYDJ_SWDJZL(dm_jsr[0].InnerText);
                                fpSpread1.ActiveSheet.Cells[jshs + 7, 0].Tag = dm_jsr[0].InnerText;
                            }
                            catch
                            {
                                fpSpread1.ActiveSheet.Cells[jshs + 7, 0].Text = "";
                            }
                            try
                            {
                                fpSpread1.ActiveSheet.Cells[jshs + 7, 3].Text = DJXH[0].InnerText;
                            }
                            catch
                            { }
                            jshs++;
                            wsb = "1";
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
            }
        }
        /// <summary>
        /// 税务事项-登记数据-常规税收
        /// </summary>
        public void GetBwData_jcswzlzl()
        {
            // Runs the same two passes as GetBwData_jcswzl, but with the body from GetBwData_zl,
            // service SJJZ.DJ.CXNSRYXSWDJZXX.Commom, nsrzjjcxxGridlb entries and
            // AddLineAfterTaxDataRows. Rows are placed relative to cj_count rather than at a fixed
            // row.
            var wsb = "0";
            int jshs = 0;
            string strRequestBWBody = GetBwData_zl();
            strRequestBWBody = SB_CompressStr.Compress(strRequestBWBody);
            string transeq = SxParm.GetTranSeq("0002");
            var loSxResult = new SxSoapClient().Submit_Request("SJJZ.DJ.CXNSRYXSWDJZXX.Commom", strRequestBWBody);
            var xmlDoc = new XmlDocument { XmlResolver = null };
            xmlDoc.LoadXml(loSxResult.Value);
            XmlDocument doc = new System.Xml.XmlDocument { XmlResolver = null, InnerXml = xmlDoc.InnerXml };
            XmlNode GeoreferencedRangeNode1 = SBBW_XmlOpr.GetNodeByPath(doc, "tiripPackage/returnState/returnMessage");

            if (loSxResult.Flag)
            {
                XmlDocument xmlD = new XmlDocument { XmlResolver = null };
                xmlD.LoadXml(loSxResult.Value);

                XmlElement root = xmlD.DocumentElement;//Get Element Node  
                try
                {
                    XmlNodeList bbxx = root.GetElementsByTagName("nsrzjjcxxGrid");
                    if (bbxx.Count > 0)
                    {
                    }
                    else
                    {
                        wsb = "0";
                    }
                    location();
                    location1();
                    location2();
                    // Rows are inserted per nsrzjjcxxGridlb entry, and the fill pass below reads
                    // the same tag, so the number of rows inserted matches the number filled.
                    XmlNodeList bbxx1 = root.GetElementsByTagName("nsrzjjcxxGridlb");
                    foreach (XmlNode node in bbxx1)
                    {
                        XmlNodeList dm_jsr = ((XmlElement)node).GetElementsByTagName("swzjzlDm");

                        if (dm_jsr.Count == 1)
                        {
                            location();
                            if (jshs > 0)
                            {
                                AddLineAfterTaxDataRows();
                            }
                            jshs = 1;
                        }
                    }
                    jshs = 0;
                    // The fill pass starts from cj_count as left by this location() call.
                    location();
                    XmlNodeList bbxx2 = root.GetElementsByTagName("nsrzjjcxxGridlb");
                    foreach (XmlNode node in bbxx2)
                    {
                        XmlNodeList dm_jsr = ((XmlElement)node).GetElementsByTagName("swzjzlDm");
                        XmlNodeList DJXH = ((XmlElement)node).GetElementsByTagName("swzjhm");
                        if (dm_jsr.Count == 1)
                        {
                            // Each entry goes to row cj_count + 1, and cj_count is then
                            // incremented, so the field ends advanced by the number of entries
                            // written. Example: cj_count 10 and two entries fill rows 11 and 12,
                            // leaving cj_count at 12.
                            fpSpread1.ActiveSheet.Cells[cj_count + 1, 0].Text = TS_SX_CodeToText.TS_DM_TYDJ_SWDJZL(dm_jsr[0].InnerText);
                            fpSpread1.ActiveSheet.Cells[cj_count + 1, 0].Tag = dm_jsr[0].InnerText;
                            // There is no per-cell catch here. A failed conversion or missing
                            // swzjhm skips the remaining entries through the outer catch, while
                            // earlier entries stay written.
                            fpSpread1.ActiveSheet.Cells[cj_count + 1, 3].Text = DJXH[0].InnerText;
                            cj_count++;
                            wsb = "1";
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
            }
        }
        //登记数据
        public string GetBwData()
        {

            // Builds the TYDJ_CSH request with FxDjxh in the first taxML child; GetBwData_jcswzl
            // submits it.
            var xmlDoc = new XmlDocument();
            List<string> strnodes = new List<string>();
            xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_TYDJ_CSH_Request.xml"));

            Sys_Comp Sys_comp1 = PublicInfo.Sys_Comp;

            XmlNode GeoreferencedRangeNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");
            GeoreferencedRangeNode.ChildNodes.Item(0).InnerText = Sys_comp1.FxDjxh;
            return xmlDoc.InnerXml;
        }
            /// <summary>
            /// Same pattern with the HXZGDJ00001 template; GetBwData_jcswzlzl submits the result.
            /// </summary>
            public string GetBwData_zl()
        {
            var xmlDoc = new XmlDocument();
            List<string> strnodes = new List<string>();
            xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_ZXDJ_KJSKDJ_HXZGDJ00001.xml"));
            Sys_Comp Sys_comp1 = PublicInfo.Sys_Comp;
            XmlNode GeoreferencedRangeNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");
            GeoreferencedRangeNode.ChildNodes.Item(0).InnerText = Sys_comp1.FxDjxh;
            return xmlDoc.InnerXml;
        }
        // 释放正在使用的资源 
        #endregion

        #region // Windows 窗体设计器生成的代码 
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, not during
            // finalization; base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
