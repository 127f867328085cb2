/*
 * Builds a request message from an XML template in the application's startup folder, using text
 * supplied by the caller. GetBwData loads the template, puts ls_str into the first child of the
 * taxML node, and returns the document's XML text. The template is reread on every call, so
 * callers set ls_str before calling.
 */
using System.Collections.Generic;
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
    public class PackData_WCJYHX_UUI_CSH
    {
        private string ls_qnrmc = "";
        private string ls_hnrmc = "";
        private string ls_dm = "";
        private int ls_pos = 0;
        /// <summary>
        /// GetBwData reads this value at call time and overwrites the template element's text with
        /// it.
        /// </summary>
        public string ls_str = "";
        public string ReportFlag = "";

        public List<TS_WCJYHX> TaxItems;
        /// <summary>
        /// 进行UUID申请操作
        /// </summary>
        /// <returns></returns>
        public string GetBwData()
        {
            //读取XML报文模板
            XmlDocument doc_xml = new XmlDocument();
            doc_xml.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_WBBYDJ_CSH_UUID_Request.xml"));

            //构造备案登记信息
            XmlNode node_NsrxxCj = SBBW_XmlOpr.GetNodeByPath(doc_xml, "taxML");
            // Item(0) is null if taxML has no child nodes, so the template must keep one or this
            // assignment throws.
            node_NsrxxCj.ChildNodes.Item(0).InnerText = this.ls_str;
            return doc_xml.InnerXml;
        }
        //克隆节点
        private void CloneNode(XmlNode subxmlnode)
        {
            // Each call adds one more deep copy of the first child, so repeating it grows the list
            // by one.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
    }
}
