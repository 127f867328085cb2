/*
 * Builds the request XML for the WBBYDJ_NSRDJXX call from its template. The first child of the
 * taxML root receives li_djxh and the third child the fixed value "1", and GetBwData returns the
 * document as a string.
 */
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using System.IO;
namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class PackData_WBBYDJ_NSRDJXX
    {

        public List<TaxpayerRegistrationInfo> RegistrationItems;  //主表
        /// <summary>
        /// Must be set before GetBwData is called; it is the only caller-supplied value written
        /// into the XML.
        /// </summary>
        public string li_djxh;  //djxh
        /// <summary>
        /// 重建XML
        /// </summary>
        public string GetBwData()
        {
            XmlDocument xmlDoc = new XmlDocument();
            List<string> lstXmlFileName = new List<string>();

            string ls_yslx;
            string DirectoryPathByDate = System.Windows.Forms.Application.StartupPath + "\\" + "Temp_TS_SB";   //中间件目录
            Sys_Comp SysModel = PublicInfo.Sys_Comp;
            xmlDoc.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, "TaxManagement\\SBMB\\SSSX_WBBYDJ_NSRDJXX_Request.xml"));
         
            #region 1）	grid：  主表   
            // Children of taxML are addressed by index, so child 1 and any children after index 2
            // keep their template text.
            XmlNode delret = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");

            delret.ChildNodes.Item(0).InnerText = li_djxh;  //登记序号
            delret.ChildNodes.Item(2).InnerText = "1";
            #endregion



            return xmlDoc.InnerXml;
        }

        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));//克隆节点
        }
    }
}
