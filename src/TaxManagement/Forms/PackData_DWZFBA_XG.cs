/*
 * Turns a chosen historical filing and its contract payment rows into a taxML request string.
 * PackData_Xml writes the header, then a zmFwmydxmdwzfswbaVO node from the first Lst_lsbaxx row,
 * then htzfxxGrid from Lst_htzfxx.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 对外支付备案修改报文：所选的历史备案（Lst_lsbaxx 第一行，节点与新增报文同名 zmFwmydxmdwzfswbaVO）和合同支付信息（Lst_htzfxx）
    /// </summary>
    public class PackData_DWZFBA_XG
    {
        public List<SW_SX_DWZFBA_LSBAXX> Lst_lsbaxx = new List<SW_SX_DWZFBA_LSBAXX>();
        public List<SW_SX_DWZFBA_HTZFXX> Lst_htzfxx = new List<SW_SX_DWZFBA_HTZFXX>();

        public string GetBwData()
        {
            Sys_Comp cp = PublicInfo.Sys_Comp;
            XmlDocument doc = new XmlDocument();
            // The header's swjgDm comes from G3_zgswjDm, while the other NewTaxML callers here
            // pass FxZgswjDm. The serial is a new GUID in "N" form, which is 32 hex digits with no
            // hyphens.
            XmlElement taxML = PackData_Xml.NewTaxML(doc, cp.FxDjxh, Guid.NewGuid().ToString("N"), cp.G3_zgswjDm);
            // Lst_lsbaxx must hold at least one row, or indexing throws. Rows after the first are
            // not written.
            PackData_Xml.AddFields(PackData_Xml.AddNode(taxML, "zmFwmydxmdwzfswbaVO"), Lst_lsbaxx[0]);
            // An empty Lst_htzfxx still produces an empty htzfxxGrid element.
            PackData_Xml.AddGrid(taxML, "htzfxxGrid", "htzfxxGridlb", Lst_htzfxx);
            return doc.InnerXml;
        }
    }
}
