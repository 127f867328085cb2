/*
 * Builds a request XML string by loading a fixed template from the application's startup folder
 * and filling the children of the taxML/DJSqydjyxxyqVo node by position. Values come from the
 * shared PublicInfo.Sys_Comp company settings and from the first entry of BasicInfoRecords. The
 * caller must fill BasicInfoRecords before calling GetBwData.
 */
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using System.Xml;

using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Web;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class PackData_KQYYQBG
    {
        /// <summary>
        /// Only element 0 is read. An empty or null list makes GetBwData throw.
        /// </summary>
        public List<ChangeBasicInfoRecord> BasicInfoRecords;//基本信息
        public List<ChangeGoodsRecord> GoodsRecords;
       
        public string GetBwData()
        {
            XmlDocument xmlDoc = new XmlDocument();
            List<string> actuals = new List<string>();
            string tempfile = Application.StartupPath + "\\Temp_TS_SB";
            Sys_Comp sys = PublicInfo.Sys_Comp;

            // Values are written by child index, so the template's child order must match the
            // positions used below.
            xmlDoc.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_KQYYQBG_Request.xml"));
            XmlNode subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/DJSqydjyxxyqVo");

            // ChildNodes.Item returns null for an index past the end, so a template with fewer
            // than 11 children fails with a NullReferenceException.
            subxmlnode.ChildNodes.Item(0).InnerText = sys.FxDjxh;
            subxmlnode.ChildNodes.Item(1).InnerText = BasicInfoRecords[0].sjgsdq;
            subxmlnode.ChildNodes.Item(2).InnerText = BasicInfoRecords[0].wcjyzmuuid;
            subxmlnode.ChildNodes.Item(3).InnerText = BasicInfoRecords[0].wcjyhdssglzmbh;
            subxmlnode.ChildNodes.Item(4).InnerText = BasicInfoRecords[0].wcjyzmuuid;
            subxmlnode.ChildNodes.Item(5).InnerText = BasicInfoRecords[0].zxyxqxz;          //有效期限止
            subxmlnode.ChildNodes.Item(6).InnerText = "";
            subxmlnode.ChildNodes.Item(7).InnerText = "";
            subxmlnode.ChildNodes.Item(8).InnerText = sys.NSRMC;             //纳税人名称
            subxmlnode.ChildNodes.Item(9).InnerText = sys.NSRSBH;          //纳税人识别号
            subxmlnode.ChildNodes.Item(10).InnerText =BasicInfoRecords[0].lcslid;                   //受理ID

            return xmlDoc.InnerXml;
        }
      
    /// <summary>
    /// Deep-copies the first child node and appends the copy as the node's last child.
    /// </summary>
    private void CloneNode(XmlNode subxmlnode)
    {
        subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
    }
    }
}
