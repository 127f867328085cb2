/*
 * Builds a request message by loading the SSSX_WBBYDJ_CSH_Request.xml template from the
 * application folder, setting the first child of taxML to the current company's FxDjxh, and
 * returning the document as a string. Every other template value is sent as it stands.
 */
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.Model;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class PackData_WCJYHX_CSH
    {
        private string ls_qnrmc = "";
        private string ls_hnrmc = "";
        private string ls_dm = "";
        private int ls_pos = 0;

        public List<TS_WCJYHX> lst = null;

        /// <summary>
        /// 生成报文
        /// </summary>
        /// <returns></returns>
        public string GetBwData()
        {
            XmlDocument doc = new XmlDocument();
            List<string> list = new List<string>();

            string strXmlPath;

            strXmlPath = Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_WBBYDJ_CSH_Request.xml");

            doc.Load(strXmlPath);

            Sys_Comp model = PublicInfo.Sys_Comp;

            XmlNode xn = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
            xn.ChildNodes.Item(0).InnerText = model.FxDjxh;
            return doc.InnerXml;
        }

        /// <summary>
        /// Appends a deep copy of the node's first child as its new last child.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }

        public string ls_cgbs = "";
    }
}
