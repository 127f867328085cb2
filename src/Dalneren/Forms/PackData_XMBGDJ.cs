/*
 * Builds the XML request for project change registration. It loads a template from the application
 * folder and grows the BgxmmxGrid node to one row per entry in ProjectChanges by cloning the
 * template's first row. It then fills each row's child elements by position from the matching
 * entry and returns the whole document as a string. ProjectChanges must be set before GetBwData is
 * called.
 */
using System.Data.SqlClient;
using System.Xml;
using System.IO;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Dalneren.Model;
using System.Collections.Generic;

using System.Windows.Forms;

namespace Pelbevio.eTax.Dalneren.Forms
{
    //项目变更登记
    public class PackData_XMBGDJ
    {
        /// <summary>
        /// Each entry becomes one grid row, in list order.
        /// </summary>
        public List<SW_SX_XMBGDJ> ProjectChanges;

        /// <summary>
        /// 取项目变更登记报文Xml
        /// </summary>
        public string GetBwData()
        {
            XmlDocument doc = new XmlDocument();
            List<string> SQLMB = new List<string>();

            Sys_Comp company = PublicInfo.Sys_Comp;

            doc.Load(System.IO.Path.Combine(Application.StartupPath, @"Dalneren\SBMB\DALNEREN_BG_XMDJ_Request.xml"));
            XmlNode xn = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/BgxmdjVO/BgxmmxGrid");

            // Starts at 1 because the template already holds one row. For example, 3 entries give
            // 2 clones, so 3 rows. With an empty list no clone is made and the template row is
            // left unfilled.
            for (int i = 1; i <= ProjectChanges.Count - 1; i++)
            {
                // Every clone copies the first row with its child elements, so the filling loop
                // can address each row's children by the same indexes.
                xn.AppendChild(xn.ChildNodes.Item(0).Clone());
            }

            for (int i = 0; i < ProjectChanges.Count; i++)
            {
                // Children are matched by position, not by name, so the template's element order
                // must match these indexes.
                xn.ChildNodes[i].ChildNodes.Item(0).InnerText = ProjectChanges[i].Nsrsbh.ToString();
                xn.ChildNodes[i].ChildNodes.Item(1).InnerText = ProjectChanges[i].Nsrmc.ToString();
                xn.ChildNodes[i].ChildNodes.Item(2).InnerText = ProjectChanges[i].Xmdm.ToString();
                xn.ChildNodes[i].ChildNodes.Item(3).InnerText = ProjectChanges[i].Xmmc.ToString();
                xn.ChildNodes[i].ChildNodes.Item(4).InnerText = ProjectChanges[i].Xmdz.ToString();
                // Position 5 is always written as an empty string.
                xn.ChildNodes[i].ChildNodes.Item(5).InnerText = "";
                xn.ChildNodes[i].ChildNodes.Item(6).InnerText = ProjectChanges[i].Lc.ToString();
                xn.ChildNodes[i].ChildNodes.Item(7).InnerText = ProjectChanges[i].Bgxxh.ToString();
                xn.ChildNodes[i].ChildNodes.Item(8).InnerText = ProjectChanges[i].Bgqnr;
                xn.ChildNodes[i].ChildNodes.Item(9).InnerText = ProjectChanges[i].Bgqmc;
                xn.ChildNodes[i].ChildNodes.Item(10).InnerText = ProjectChanges[i].Bghnr.ToString();                
                xn.ChildNodes[i].ChildNodes.Item(11).InnerText = ProjectChanges[i].Bghmc.ToString();
                xn.ChildNodes[i].ChildNodes.Item(12).InnerText = ProjectChanges[i].Bgyy.ToString();
                xn.ChildNodes[i].ChildNodes.Item(13).InnerText = ProjectChanges[i].Sqrq.ToString();
                xn.ChildNodes[i].ChildNodes.Item(14).InnerText = ProjectChanges[i].Xmlx.ToString();
                xn.ChildNodes[i].ChildNodes.Item(15).InnerText = ProjectChanges[i].Zgkg.ToString();
                xn.ChildNodes[i].ChildNodes.Item(16).InnerText = ProjectChanges[i].Zt.ToString();
            }

            return doc.InnerXml;
        }
        /// <summary>
        /// Appends a deep copy of the node's first child to the same node.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
    }
}
