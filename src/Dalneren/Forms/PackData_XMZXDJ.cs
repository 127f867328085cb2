/*
 * Builds a request XML string by loading a template file from the application folder, writing the
 * first project record's fields into the XmzxVO children by position, and returning the document
 * as text.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.Dalneren.Model;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Dalneren.Forms
{
    public class PackData_XMZXDJ
    {
        /// <summary>
        /// Must hold at least one record before GetBwData is called; only index 0 is read, and a
        /// null or empty list makes the indexing throw.
        /// </summary>
        public List<SW_SX_XMZXDJ> ProjectRecords;

        public string GetBwData()
        {
                XmlDocument doc = new XmlDocument();

                Sys_Comp objDwxx = PublicInfo.Sys_Comp;
                doc.Load(Path.Combine(Application.StartupPath, "Dalneren\\SBMB\\DALNEREN_XMZXDJ_Request.xml"));

                // Children are addressed by index, so the template's child order must match these
                // fifteen assignments.
                System.Xml.XmlNode root = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/XmzxVO");
                root.ChildNodes.Item(0).InnerText = "";
                root.ChildNodes.Item(1).InnerText = ProjectRecords[0].Nsrsbh.ToString();
                root.ChildNodes.Item(2).InnerText = ProjectRecords[0].Nsrmc.ToString();
                root.ChildNodes.Item(3).InnerText = ProjectRecords[0].Xmdm.ToString();
                root.ChildNodes.Item(4).InnerText = ProjectRecords[0].Xmmc.ToString();
                root.ChildNodes.Item(5).InnerText = ProjectRecords[0].Zzssbynse;
                root.ChildNodes.Item(6).InnerText = ProjectRecords[0].Zzsyjse;
                root.ChildNodes.Item(7).InnerText = ProjectRecords[0].Sdsynse;
                root.ChildNodes.Item(8).InnerText = ProjectRecords[0].Sdsyjse;
                root.ChildNodes.Item(9).InnerText = ProjectRecords[0].Xmszdyj;
                root.ChildNodes.Item(10).InnerText = ProjectRecords[0].Jgszdyj;
                // Uses the local clock, formatted as a four-digit year, month and day joined by
                // hyphens.
                root.ChildNodes.Item(11).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                root.ChildNodes.Item(12).InnerText = ProjectRecords[0].Xmlx.ToString();
                root.ChildNodes.Item(13).InnerText = "xm";
                root.ChildNodes.Item(14).InnerText = ProjectRecords[0].Zxyysm.ToString();


                return doc.InnerXml;

        }
        /// <summary>
        /// Appends a deep copy of the node's first child, so the node needs at least one child.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
    }
}
