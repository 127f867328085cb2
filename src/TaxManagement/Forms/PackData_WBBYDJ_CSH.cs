/*
 * Builds a request message by loading an XML template from the application folder, writing the
 * company's FxDjxh value into the first child of the root taxML element, and returning the whole
 * document as text.
 */
using System.Collections.Generic;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.Model;

using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;


namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class PackData_WBBYDJ_CSH
    {
        public List<SW_SX_WBBYDJ_CSH> lst;

        public string GetBwData()
        {
            XmlDocument doc = new XmlDocument();
            List<string> zip = new List<string>();

            string currPath = Application.StartupPath + "\\Temp_TS_SB";
            Sys_Comp sysComp = PublicInfo.Sys_Comp;

            doc.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\SSSX_WBBYDJ_CSH_Request.xml"));
            // GetNodeByPath matches a single-segment path against the top-level nodes directly, so
            // "taxML" resolves to the root element itself.
            XmlNode node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
            node.ChildNodes[0].InnerText = sysComp.FxDjxh;

            return doc.InnerXml;
        }

        /// <summary>
        /// 节点拷贝方法
        /// </summary>
        /// <param name="subxmlnode"></param>
        private void CloneNode(XmlNode subxmlnode)
        {
            // Appends a deep copy of the first child to the same node; e.g. a node holding one row
            // then holds two identical rows, and the node must already have at least one child.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));

        }
    }
}
