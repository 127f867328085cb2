/*
 * Builds a request whose root taxML holds only the taxpayer's djxh, read from the shared
 * PublicInfo.Sys_Comp, and returns it as an XML string.
 */
using System.Xml;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 存款账户账号报告初始化（存款账户明细查询）报文：只带纳税人的登记序号，同复业登记初始化
    /// </summary>
    public class PackData_CKZHB_CSH
    {
        public string GetBwData()
        {
            Sys_Comp sysComp = PublicInfo.Sys_Comp;
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement taxML = xmlDoc.CreateElement("taxML");
            xmlDoc.AppendChild(taxML);
            XmlElement djxh = xmlDoc.CreateElement("djxh");
            // A null FxDjxh becomes an empty djxh element. No ywbw_lsh or swjgDm header element is
            // written, because the root is built here rather than through PackData_Xml.NewTaxML.
            djxh.InnerText = sysComp.FxDjxh ?? "";
            taxML.AppendChild(djxh);
            return xmlDoc.InnerXml;
        }
    }
}
