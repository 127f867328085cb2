/*
 * Builds the relief-filing request. After the taxML header comes jmsbasqb, holding jmsbaForm from
 * the first lst_main row and jmbaGrid with one jmbaGridlb element per lst_mx row.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 纳税人减免税备案报文：备案主表（lst_main 第一行）和各条减免明细（lst_mx）
    /// </summary>
    public class PackData_JMSBN
    {
        public List<ReliefFilingHeader> lst_main;
        public List<ReliefFilingDetail> lst_mx;

        public string GetBwData()
        {
            Sys_Comp cp = PublicInfo.Sys_Comp;
            XmlDocument doc = new XmlDocument();
            XmlElement taxML = PackData_Xml.NewTaxML(doc, cp.FxDjxh, Guid.NewGuid().ToString("N"), cp.FxZgswjDm);
            XmlElement jmsba = PackData_Xml.AddNode(taxML, "jmsbasqb");
            // lst_main must be set and non-empty, otherwise this line throws. Only its first row
            // is written.
            PackData_Xml.AddFields(PackData_Xml.AddNode(jmsba, "jmsbaForm"), lst_main[0]);
            PackData_Xml.AddGrid(jmsba, "jmbaGrid", "jmbaGridlb", lst_mx);
            return doc.InnerXml;
        }
    }
}
