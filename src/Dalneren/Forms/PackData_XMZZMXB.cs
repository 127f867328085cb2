/*
 * Builds a request XML string from a template file next to the executable, filling one grid node
 * with values from the first payment project detail. GetBwData loads the template, fills the node
 * and returns the document's markup.
 */
namespace Pelbevio.eTax.Dalneren.Forms
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using Pelbevio.eTax.Dalneren.Model;
    using Pelbevio.eTax.Common.Model;

    public class PackData_XMZZMXB
    {
        /// <summary>
        /// Must be set and non-empty before GetBwData runs; only the item at index 0 is read.
        /// </summary>
        public List<PaymentProjectDetail> DetailItems;

        public string GetBwData()
        {
            XmlDocument document = new XmlDocument();
            // A null resolver stops loading from resolving external resources referenced by the
            // template.
            document.XmlResolver = null;
            List<string> list = new List<string>();
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            document.Load(Path.Combine(Application.StartupPath, "Dalneren\\SBMB\\DALNEREN_XMZZMXB_Request.xml"));
            XmlNode node = SBBW_XmlOpr.GetNodeByPath(document, "taxML/FkxmdjVO_ZzmxbGrid");
            // Children are filled by position, so the template's child order must match these ten
            // indexes.
            node.ChildNodes.Item(0).InnerText = DetailItems[0].bxh.ToString();
            node.ChildNodes.Item(1).InnerText = DetailItems[0].lc.ToString();
            node.ChildNodes.Item(2).InnerText = DetailItems[0].zzlx.ToString();
            node.ChildNodes.Item(3).InnerText = DetailItems[0].zzmc.ToString();
            node.ChildNodes.Item(4).InnerText = DetailItems[0].fzdw;
            node.ChildNodes.Item(5).InnerText = DetailItems[0].zzbh;
            node.ChildNodes.Item(6).InnerText = DetailItems[0].lrrq;
            // Today's date, for example 2024-03-05 in yyyy-MM-dd form, rather than a detail field.
            node.ChildNodes.Item(7).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            node.ChildNodes.Item(8).InnerText = DetailItems[0].sgdwmc;
            node.ChildNodes.Item(9).InnerText = DetailItems[0].sgdwnsrsbh;
            return document.InnerXml;
        }

        /// <summary>
        /// Appends a deep copy of the node's first child; the node needs at least one child.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
    }
}
