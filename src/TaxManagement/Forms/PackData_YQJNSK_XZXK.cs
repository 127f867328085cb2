/*
 * Builds the deferred-payment permit request. After the taxML header and an lcslid element,
 * yqjnsksqb holds sqxxForm from the first ApplyList row, the clerk as jbr, and yqjnskGrid with one
 * row per lst_lw entry.
 */
using System.Collections.Generic;
using System.Xml;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 延期缴纳税款的行政许可报文：申请信息（ApplyList 第一行）和各笔延期缴纳的税款（lst_lw），流程实例号为 lcslid
    /// </summary>
    public class PackData_YQJNSK_XZXK
    {
        public List<YQJNSK> ApplyList;
        public List<YQJNSK> lst_lw;

        public string GetBwData(string lcslid)
        {
            Sys_Comp cp = PublicInfo.Sys_Comp;
            XmlDocument doc = new XmlDocument();
            // The caller's lcslid is used as the header serial in place of a new GUID, and the
            // next line writes it again as its own element.
            XmlElement taxML = PackData_Xml.NewTaxML(doc, cp.FxDjxh, lcslid, cp.FxZgswjDm);
            PackData_Xml.AddText(taxML, "lcslid", lcslid);
            XmlElement xzxk = PackData_Xml.AddNode(taxML, "yqjnsksqb");
            // ApplyList needs at least one row. Both lists use the YQJNSK model, so the form and
            // the grid rows carry the same field names.
            PackData_Xml.AddFields(PackData_Xml.AddNode(xzxk, "sqxxForm"), ApplyList[0]);
            PackData_Xml.AddText(xzxk, "jbr", SxParm.Entry_Clerk);
            PackData_Xml.AddGrid(xzxk, "yqjnskGrid", "yqjnskGridlb", lst_lw);
            return doc.InnerXml;
        }
    }
}
