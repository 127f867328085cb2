/*
 * Produces the cross-region change request. Under kqysssxbgsqb it nests bgxxForm, filled from the
 * first lst row, and htxxGrid, filled from the lst1 rows, after the standard taxML header.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 跨区域涉税事项报告信息变更报文：报告信息（lst 第一行）和合同信息（lst1，每份一行）
    /// </summary>
    public class PackData_KQY_SQ
    {
        public List<TS_KQY> lst;
        public List<TS_KQY_HT> lst1;

        public string GetBwData()
        {
            Sys_Comp cp = PublicInfo.Sys_Comp;
            XmlDocument doc = new XmlDocument();
            XmlElement taxML = PackData_Xml.NewTaxML(doc, cp.FxDjxh, Guid.NewGuid().ToString("N"), cp.FxZgswjDm);
            XmlElement sqb = PackData_Xml.AddNode(taxML, "kqysssxbgsqb");
            // Only lst[0] is written, so lst must be set and non-empty before GetBwData is called.
            PackData_Xml.AddFields(PackData_Xml.AddNode(sqb, "bgxxForm"), lst[0]);
            // A null lst1 leaves htxxGrid as an empty element.
            PackData_Xml.AddGrid(sqb, "htxxGrid", "htxxGridlb", lst1);
            return doc.InnerXml;
        }
    }
}
