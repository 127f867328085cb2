/*
 * Builds the write-off request. After the taxML header, wcjyhxsqb holds hxxxForm from the first
 * lst row, then jyqkGrid from lst_hf and fpxxGrid from lst_fp.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 外出经营活动税收管理证明核销（缴销）报文：核销信息（lst 第一行）、经营情况（lst_hf）和发票（lst_fp），同跨区域核销报文的三部分
    /// </summary>
    public class PackData_WCJYHX_SQ
    {
        public List<TS_WCJYHX> lst;
        public List<TS_WCJYHX_HF> lst_hf;
        public List<TS_WCJYHX_FP> lst_fp;

        public string GetBwData()
        {
            Sys_Comp cp = PublicInfo.Sys_Comp;
            XmlDocument doc = new XmlDocument();
            XmlElement taxML = PackData_Xml.NewTaxML(doc, cp.FxDjxh, Guid.NewGuid().ToString("N"), cp.FxZgswjDm);
            XmlElement sqb = PackData_Xml.AddNode(taxML, "wcjyhxsqb");
            // lst must hold at least one row. Rows after the first are not sent.
            PackData_Xml.AddFields(PackData_Xml.AddNode(sqb, "hxxxForm"), lst[0]);
            // Both grids are emitted in every case, as empty elements when their list is null or
            // has no rows.
            PackData_Xml.AddGrid(sqb, "jyqkGrid", "jyqkGridlb", lst_hf);
            PackData_Xml.AddGrid(sqb, "fpxxGrid", "fpxxGridlb", lst_fp);
            return doc.InnerXml;
        }
    }
}
