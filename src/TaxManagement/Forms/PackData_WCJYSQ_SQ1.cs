/*
 * Returns a request that carries only the taxML header (djxh, a new GUID serial and swjgDm) and no
 * body elements.
 */
using System;
using System.Xml;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 跨区域涉税事项（外出经营）查询报文：按纳税人登记序号查其已开具、未核销的外出经营证明
    /// </summary>
    public class PackData_WCJYSQ_SQ1
    {
        public string GetBwData()
        {
            Sys_Comp cp = PublicInfo.Sys_Comp;
            XmlDocument doc = new XmlDocument();
            // The returned root is not kept, because the document already holds it.
            PackData_Xml.NewTaxML(doc, cp.FxDjxh, Guid.NewGuid().ToString("N"), cp.FxZgswjDm);
            return doc.InnerXml;
        }
    }
}
