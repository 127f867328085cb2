/*
 * Shows two prepared spreadsheet sheets side by side and submits an application to a web service
 * in two requests. On submit, GenFLZLXML first collects the rows of the right sheet marked as
 * uploaded into a file-detail XML fragment and stores it, with the joined file numbers, in static
 * SxParm fields. The first request then goes out with an empty payload. Only when its reply
 * carries the expected returnCode does the form build the inner request from objSX_YQSBMain
 * (GetYW_Resuest), wrap it in the body envelope (GetYW_Body), compress it and send the second
 * request. On success it sets IsSubmit, hides the form, shows a summary dialog and then closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using FarPoint.Win.Spread;
using System.Xml;
using System.Xml.Linq;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Utility;
using System.IO;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_YQSBSQ_MX : Form
    {
        /// <summary>
        /// Set to true only after the second request succeeds, so a caller can read it once this
        /// form has closed.
        /// </summary>
        public bool IsSubmit = false;
        private IContainer components = null;
        /// <summary>
        /// The stored sheets and main object are read later by the Load handler and by
        /// GetYW_Resuest, and a null objSX_YQSBMain surfaces only when submit is pressed.
        /// </summary>
        public frmSX_YQSBSQ_MX(SheetView sv1, SheetView sv2, SX_YQSBMain objSX_YQSBMain)
        {
            this.leftSheet = sv1;
            this.rightSheet = sv2;
            this.objSX_YQSBMain = objSX_YQSBMain;
            InitializeComponent();
        }

        private void frmSX_YQSBSQ_MX_Load(object sender, EventArgs e)
        {
            //显示leftSheet
            fpSpread1.Sheets.Clear();
            // Clearing first leaves each control holding just the passed sheet, so ActiveSheet
            // below refers to it.
            fpSpread1.Sheets.Add(leftSheet);
            fpSpread2.Sheets.Clear();
            fpSpread2.Sheets.Add(rightSheet);
            //设置表格锁定
            Pelbevio.eTax.Fpyy.ClassLib.ComMethod.LockSpread(fpSpread1);
            // After locking, every locked cell of the left sheet is painted light grey; the right
            // sheet is locked but keeps its colours.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i,j].Locked)
                    {
                        fpSpread1.ActiveSheet.Cells[i, j].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    }
                   
                }
            }
            Pelbevio.eTax.Fpyy.ClassLib.ComMethod.LockSpread(fpSpread2);
           
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // Both stay empty unless the reply contains a returnCode, so a reply without one
                // ends the handler with no message.
                string strResult = string.Empty;
                string strMessage = string.Empty;

                // Must run before the first request; it fills SxParm.wjmx and SxParm.wjbh.
                GenFLZLXML();

                // A transaction sequence is fetched before each Submit_Request call, here and
                // again for the second request.
                SxParm.GetTranSeq("0016");
                SxResult objResult = new SxSoapClient().Submit_Request("C00.TY.ZLBS.Upload", "");
                if (objResult.Flag == true)
                {
                    XmlDocument xDoc1 = new XmlDocument();
                    XmlDocument xDoc2 = new XmlDocument();
                    // With no resolver, loading the reply does not fetch external entities or
                    // DTDs.
                    xDoc2.XmlResolver = null;
                    xDoc2.LoadXml(objResult.Value);
                    XmlElement xmlRootNode = xDoc2.DocumentElement;

                    try
                    {
                        XmlNodeList xNodeList = xmlRootNode.GetElementsByTagName("tiripPackage/returnState");
                        XmlNodeList xNodeList1 = xmlRootNode.GetElementsByTagName("returnState");
                        // When several returnState elements each hold exactly one returnCode, the
                        // last one read wins. Any exception in this block is swallowed, keeping
                        // whatever was assigned before it.
                        foreach (XmlNode xn in xNodeList1)
                        {
                            XmlNodeList returnCode = ((XmlElement)xn).GetElementsByTagName("returnCode");
                            XmlNodeList returnMessage = ((XmlElement)xn).GetElementsByTagName("returnMessage");
                            if (returnCode.Count == 1)
                            {
                                strResult = returnCode[0].InnerText;
                                strMessage = returnMessage[0].InnerText;
                            }
                        }
                    }
                    catch { };
                    // Any other code ends the handler without a message.
                    if (strResult == "00000000")
                    {
                        // The inner request is built first because GetYW_Body places it as text in
                        // its request element, where InnerText escapes the markup.
                        string strGenYW_Resuest = GetYW_Resuest();
                        string strXmlYW_Body = GetYW_Body(strGenYW_Resuest);

                        SxParm.GetTranSeq("0016");
                        string gress = SB_CompressStr.Compress(strXmlYW_Body);
                        SxResult objResult1 = new SxSoapClient().Submit_Request("SJJZ.DJ.BCYQSBSQ.SP", gress);
                        if (objResult1.Flag == true)
                        {
                            IsSubmit = true;
                            frmSX_Public_HZ objfrmHZ = new frmSX_Public_HZ();
                            objfrmHZ.ls_lx = "YQSB";
                            objfrmHZ.sv = this.fpSpread1.ActiveSheet;
                            // ShowDialog is modal, so this form closes only after the user
                            // dismisses the summary.
                            this.Hide();
                            objfrmHZ.ShowDialog();
                            this.Close();
                        }
                        else
                        {
                            // The service's returned value is shown as the warning text when the
                            // second request fails.
                            MessageEx.ShowWarnMsg(objResult1.Value);
                            return;
                        }
                    }
                }
            }
            catch (Exception)
            {              
                // Exceptions from building, sending or parsing outside the inner returnState block
                // all end here with a generic failure message.
                MessageEx.ShowInfoMsg("系统提示：提交失败");
                return;
            }
        }

        /// <summary>
        /// Loads the file-list template and walks the right sheet from row index 2. For each row
        /// whose column 7 reads as uploaded, it writes the column 1 tag, the constant "1" and the
        /// column 10 file number into an entry. For example, uploaded rows 2 and 4 with numbers A
        /// and B give two entries and wjbh "A,B". With no uploaded rows, the template entry is
        /// stored unchanged and wjbh is empty.
        /// </summary>
        private void GenFLZLXML()
        {
            string strDzwscNo = "";
            string strResult = string.Empty;
            string strMessage = string.Empty;
            XmlDocument xDoc1 = new XmlDocument();
            xDoc1.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\FLZL.xml"));
            XmlNode xNode = SBBW_XmlOpr.GetNodeByPath(xDoc1, "taxML/wjmxxxGrid");
            int i = 0;

            for (int x = 2; x <= this.fpSpread2.ActiveSheet.RowCount - 1; x++)
            {
                if (this.fpSpread2.ActiveSheet.Cells[x, 7].Text == "已上传")
                {
                    if (i > 0)
                    {
                        // The template grid holds a single entry, and every uploaded row after the
                        // first clones it, so the grid ends up with one entry per uploaded row.
                        xNode.AppendChild(xNode.ChildNodes.Item(0).Clone());
                    }
                    i++;
                    // An uploaded row whose column 1 has no Tag throws here, which ends in the
                    // submit handler's catch.
                    strDzwscNo = this.fpSpread2.ActiveSheet.Cells[x, 1].Tag.ToString();
                    string strwjbh = this.fpSpread2.ActiveSheet.Cells[x, 10].Text;

                    // The entry is chosen by the count of uploaded rows so far (i - 1).
                    xNode.ChildNodes[i - 1].ChildNodes.Item(0).InnerText = strDzwscNo;
                    xNode.ChildNodes[i - 1].ChildNodes.Item(1).InnerText = "1";
                    xNode.ChildNodes[i - 1].ChildNodes.Item(2).InnerText = strwjbh;
                    strMessage += strwjbh + ",";

                }
                strResult = xNode.InnerXml;
            }
            // The results go into static SxParm fields rather than a return value, so later calls
            // read them from there.
            SxParm.wjmx = xNode.InnerXml;
            // A trailing comma is trimmed, so "A,B," becomes "A,B".
            SxParm.wjbh = strMessage.EndsWith(",") ? strMessage.Substring(0, strMessage.Length - 1) : strMessage;


        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 生成最后的YW报文
        /// </summary>
        /// <param name="strYW_Resuest"></param>
        /// <returns></returns>
        private string GetYW_Body(string strYW_Resuest)
        {
            // Loads the body template and fills its organisation, taxpayer and process fields from
            // PublicInfo.Sys_Comp.
            XmlDocument xDoc1 = new XmlDocument();
            xDoc1.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\SSSX_YQSBSQ_Body.xml"));

            XmlOpr.GetNodeByPath(xDoc1, "taxML/qdywshRequestVO/qxswjgDm").InnerText = PublicInfo.Sys_Comp.FxZgswjDm;
            XmlOpr.GetNodeByPath(xDoc1, "taxML/qdywshRequestVO/djxh").InnerText = PublicInfo.Sys_Comp.FxDjxh;
            // Takes six characters starting at the second one, so "abcdefghijk" gives "bcdefg". A
            // code shorter than seven characters throws ArgumentOutOfRangeException.
            XmlOpr.GetNodeByPath(xDoc1, "taxML/qdywshRequestVO/xzqhDm").InnerText = PublicInfo.Sys_Comp.FxZgswjDm.Substring(1, 6);
            XmlOpr.GetNodeByPath(xDoc1, "taxML/qdywshRequestVO/nsrmc").InnerText = PublicInfo.Sys_Comp.NSRMC;
            XmlOpr.GetNodeByPath(xDoc1, "taxML/qdywshRequestVO/nsrsbh").InnerText = PublicInfo.Sys_Comp.NSRSBH;
            XmlOpr.GetNodeByPath(xDoc1, "taxML/qdywshRequestVO/request").InnerText = strYW_Resuest;
            XmlOpr.GetNodeByPath(xDoc1, "taxML/qdywshRequestVO/procStartOrgID").InnerText = PublicInfo.Sys_Comp.FxZgswjDm;
            XmlOpr.GetNodeByPath(xDoc1, "taxML/qdywshRequestVO/procStartPerformer").InnerText = PublicInfo.Sys_Comp.FxZgswjDm;
            // A new GUID in "N" format is 32 hex digits with no hyphens. GetYW_Resuest makes its
            // own, so the two lcslid values differ.
            XmlOpr.GetNodeByPath(xDoc1, "taxML/qdywshRequestVO/lcslid").InnerText = Guid.NewGuid().ToString("N");
            
            // InnerXml returns the whole document as text, including any declaration in the
            // template.
            return xDoc1.InnerXml;
        }

        /// <summary>
        /// Fills the save template from company data and objSX_YQSBMain, then appends one sbYqmxVO
        /// element per detail item in objSX_YQSBMain.lst.
        /// </summary>
        private string GetYW_Resuest()
        {
            XmlDocument xDoc1 = new XmlDocument();
            xDoc1.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\SSSX_YQSBSQ_Request.xml"));
            XmlOpr.GetNodeByPath(xDoc1, "taxML/SBYqsbSaveVO/djxh").InnerText = PublicInfo.Sys_Comp.FxDjxh;

            XmlOpr.GetNodeByPath(xDoc1, "taxML/SBYqsbSaveVO/lcslid").InnerText = Guid.NewGuid().ToString("N");
            XmlOpr.GetNodeByPath(xDoc1, "taxML/SBYqsbSaveVO/sqyqsbdly").InnerText = objSX_YQSBMain.Sqyqsbdly;
            XmlOpr.GetNodeByPath(xDoc1, "taxML/SBYqsbSaveVO/sqrmc1").InnerText = objSX_YQSBMain.Sqrmc1;
            // The application, acceptance, entry and change dates all use today's local date as
            // yyyy-MM-dd.
            XmlOpr.GetNodeByPath(xDoc1, "taxML/SBYqsbSaveVO/sqrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(xDoc1, "taxML/SBYqsbSaveVO/slrDm").InnerText = "";
            XmlOpr.GetNodeByPath(xDoc1, "taxML/SBYqsbSaveVO/slswjgDm").InnerText = PublicInfo.Sys_Comp.ZGSWRY_DM;
            XmlOpr.GetNodeByPath(xDoc1, "taxML/SBYqsbSaveVO/slrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(xDoc1, "taxML/SBYqsbSaveVO/lrrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(xDoc1, "taxML/SBYqsbSaveVO/xgrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(xDoc1, "taxML/SBYqsbSaveVO/sjgsdq").InnerText = PublicInfo.Sys_Comp.FxSjgsdq;
            XmlOpr.GetNodeByPath(xDoc1, "taxML/SBYqsbSaveVO/lrrDm").InnerText = SxParm.Entry_Clerk;
            XmlOpr.GetNodeByPath(xDoc1, "taxML/SBYqsbSaveVO/yzpzzlDm").InnerText = "BDA0610188";

            string strGenDate = xDoc1.InnerXml;


            XNamespace ns1 = "http://www.chinatax.gov.cn/dataspec/";
            // The filled XmlDocument is reparsed as an XElement so that namespaced child elements
            // can be built with LINQ to XML.
            XElement root = XElement.Parse(strGenDate);
            foreach (SX_YQSBMX Item in objSX_YQSBMain.lst)
            {
                // The two uuid fields and hzyqsbqx are sent empty; the other values come from the
                // item, the company data and the entry clerk.
                XElement sbYqmxVO = new XElement(ns1 + "sbYqmxVO", new object[]{
                    new XElement(ns1 + "yqsbmxuuid",""),
                    new XElement(ns1 + "yqsbuuid",""),
                    new XElement(ns1 + "djxh", PublicInfo.Sys_Comp.FxDjxh),
                    new XElement(ns1 + "nsqxDm", Item.NsqxDm),
                    new XElement(ns1 + "sqyqsbszDm", Item.SqyqsbszDm),
                    new XElement(ns1 + "sqyqsbpmDm", Item.SqyqsbpmDm),
                    new XElement(ns1 + "skssqq", Item.Skssqq),
                    new XElement(ns1 + "skssqz", Item.Skssqz),
                    new XElement(ns1 + "gdsbqx", Item.Gdsbqx),
                    new XElement(ns1 + "sqyqsbqx", Item.Sqyqsbqx),
                    new XElement(ns1 + "hzyqsbqx", ""),
                    new XElement(ns1 + "lrrDm", SxParm.Entry_Clerk),
                    new XElement(ns1 + "lrrq", DateTime.Now.ToString("yyyy-MM-dd")),
                    new XElement(ns1 + "xgrDm", SxParm.Entry_Clerk),
                    new XElement(ns1 + "xgrq", DateTime.Now.ToString("yyyy-MM-dd")),
                    new XElement(ns1 + "sjgsdq", PublicInfo.Sys_Comp.FxSjgsdq),
                    new XElement(ns1 + "zsdlfsDm", Item.ZsdlfsDm)
                });
                // The element is added to every yqsbMx descendant in this namespace. If the
                // template has none, the items are dropped. If it has several, LINQ to XML copies
                // the element for each one after the first, because it already has a parent. Three
                // items and one yqsbMx give three children.
                IEnumerable<XElement> list = root.Descendants(ns1 + "yqsbMx");
                IEnumerable<XElement> list1 = from p in list select p;
                foreach (XElement test in list1)
                {
                    test.Add(sbYqmxVO);
                }
            }
            // XElement.ToString omits the XML declaration, so the output is rebuilt with a
            // hand-written declaration and a fixed comment ahead of the indented root.
            StringBuilder sbBder = new StringBuilder();
            sbBder.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sbBder.Append("<!--XMLSpy v2011 rel. 2 sp1 XML(http://www.altova.com) -->");
            sbBder.Append(root.ToString());
            string outputXml = sbBder.ToString();
            return outputXml;
        }
   
    }
}
