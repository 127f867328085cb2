/*
 * Writes the real-name collection request: the taxML header, then smrzcjxx holding nsrsbh, nsrmc
 * and each readable property of SmrzInfo as child elements.
 */
using System;
using System.Xml;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 实名认证采集报文：纳税人识别号、名称和采集的身份信息（SmrzInfo 的各属性）
    /// </summary>
    public class PackData_SMRZ
    {
        public SMRZ_CJXX SmrzInfo;

        public string GetBwData()
        {
            Sys_Comp cp = PublicInfo.Sys_Comp;
            XmlDocument doc = new XmlDocument();
            XmlElement taxML = PackData_Xml.NewTaxML(doc, cp.FxDjxh, Guid.NewGuid().ToString("N"), cp.FxZgswjDm);
            XmlElement smrz = PackData_Xml.AddNode(taxML, "smrzcjxx");
            PackData_Xml.AddText(smrz, "nsrsbh", cp.NSRSBH);
            PackData_Xml.AddText(smrz, "nsrmc", cp.NSRMC);
            // When SmrzInfo is null, AddFields returns at once, so smrzcjxx holds only the two
            // taxpayer fields.
            PackData_Xml.AddFields(smrz, SmrzInfo);
            return doc.InnerXml;
        }
    }
}
