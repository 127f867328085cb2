/*
 * Builds a request message. GetBwData loads its template from under the startup folder, writes
 * li_uuid into the first child of taxML, and returns the document text.
 */
using Pelbevio.eTax.TaxManagement.Model;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class PackData_WBBYDJ_CSH_UUID
    {
        public List<SW_SX_WBBYDJ_CSH> lst;
        public string li_uuid;
        public string GetBwData()
        {
            XmlDocument xmlDoc = new XmlDocument();
            List<string> Terms = new List<string>(); //存放新增行的数据
            string sql;
            string ls_sl;
            string savepath = Application.StartupPath + "\\Temp_TS_SB";
            Sys_Comp sysComp = PublicInfo.Sys_Comp;
            xmlDoc.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, // 当前应用程序的启动路径
                      @"TaxManagement\SBMB\SSSX_WBBYDJ_CSH_UUID_Request.xml"));
            XmlNode xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");


            // li_uuid is a public field that the caller sets before this call; nothing in this
            // class assigns it.
            xn.ChildNodes.Item(0).InnerText =li_uuid;



            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Adds a deep copy of the node's first child to that node. It fails if the node has no
        /// children.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
    }
}
