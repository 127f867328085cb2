/*
 * Builds a request message. GetBwData loads SSSX_FYDJ_CSH_Request.xml from under the startup
 * folder, writes the company's FxDjxh from PublicInfo.Sys_Comp into the first child of taxML, and
 * returns the document text.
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
    public class PackData_FYDJ_CSH
    {
       
       
        public string GetBwData()
        {
            XmlDocument xmlDoc = new XmlDocument();
            List<string> Terms = new List<string>(); //存放新增行的数据
            string sql;
            string ls_sl;
            string savepath = Application.StartupPath + "\\Temp_TS_SB";
            Sys_Comp sysComp = PublicInfo.Sys_Comp;
            xmlDoc.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, // 当前应用程序的启动路径
                      @"TaxManagement\SBMB\SSSX_FYDJ_CSH_Request.xml"));
            XmlNode xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");


            // The value is written by position, so the first element under taxML in the template
            // must be the one meant for FxDjxh.
            xn.ChildNodes.Item(0).InnerText = sysComp.FxDjxh;


            

            return xmlDoc.InnerXml;
        }

        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
    }
}
