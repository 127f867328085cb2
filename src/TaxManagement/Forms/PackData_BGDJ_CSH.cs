/*
 * Builds a request message. GetBwData loads a fixed XML template from under the startup folder,
 * writes the company's FxDjxh from PublicInfo.Sys_Comp into the first child of taxML, and returns
 * the document text.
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
    public class PackData_BGDJ_CSH
    {
        public List<TS_BGDJ > lst;
        public string ls_str = "";
        public string ls_cgbs = "";
        /// <summary>
        /// Appends a deep copy of the node's first child to the same node, which adds one more row
        /// shaped like that child. It fails if the node has no children.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
        private string ls_qnrmc = "";
        private string ls_hnrmc = "";
        private string ls_dm = "";
        private int ls_pos = 0;

        /// <summary>
        /// 涉税获取报文信息
        /// </summary>
        /// <returns></returns>
        public string  GetBwData()
        {
           
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, // 当前应用程序的启动路径
                      @"TaxManagement\SBMB\SSSX_BGDJ_CSH_Request.xml"));
#region

            Sys_Comp sysComp = PublicInfo.Sys_Comp;

            XmlNode xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");
            // The value is placed by position, so the template must keep the FxDjxh element first
            // under taxML.
            xn.ChildNodes.Item(0).InnerText = sysComp.FxDjxh;

            #endregion
            return xmlDoc.InnerXml;


           
        }
    }
}
