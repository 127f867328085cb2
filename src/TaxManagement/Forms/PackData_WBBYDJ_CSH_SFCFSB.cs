/*
 * Builds a request message from an XML template in the application's startup folder. GetBwData
 * loads the template and writes the company value from PublicInfo.Sys_Comp into the first child of
 * the taxML node. It then returns the whole document as text, and it rereads the template on each
 * call.
 */
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.BLL;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using System.IO;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class PackData_WBBYDJ_CSH_SFCFSB
    {
        public string RegistrationId;

        /// <summary>
        /// 生成是否重复申报请求报文
        /// </summary>
        /// <returns></returns>
        public string GetBwData()
        {
            //读取XML报文模板
            XmlDocument doc_xml = new XmlDocument();

            Sys_Comp ls_comp = PublicInfo.Sys_Comp;
            doc_xml.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_WBBYDJ_CSH_SFCFSB_Request.xml"));

            //构造备案登记信息
            XmlNode node_gddz = SBBW_XmlOpr.GetNodeByPath(doc_xml, "taxML");
            // Item(0) is null when taxML has no children, so the template must keep that first
            // child or this line throws.
            node_gddz.ChildNodes.Item(0).InnerText = ls_comp.FxDjxh;
            return doc_xml.InnerXml;
        }
        //克隆节点
        private void CloneNode(XmlNode subxmlnode)
        {
            // Appends a deep copy of the first child to the same node, so the node needs at least
            // one child.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
    }
}
