/*
 * Assembles the resumption-registration request from four lists that the caller fills. After the
 * taxML header, fydjsl gets a nsrxxForm with the taxpayer id and name from Sys_Comp, the
 * properties of the first basic-info row and the clerk. Three grids follow, each with one row
 * element per list item.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 复业登记报文：纳税人与复业信息，加上税务证件、发票、其他资料三个表格（与初始化回执的表格同名，每项一行，
    /// 行内各字段取模型的同名属性）
    /// </summary>
    public class PackData_FYDJ
    {
        /// <summary>
        /// All four lists start null and must be assigned before GetBwData is called. The three
        /// grid lists may stay null, and each then gives an empty grid element.
        /// </summary>
        public List<SW_SX_FYDJ_JBXX> lst_jbxx = null;
        public List<SW_SX_FYDJ_FPXX> lst_fpxx = null;
        public List<SW_SX_FYDJ_QTZL> lst_qtzl = null;
        public List<SW_SX_FYDJ_SWZJ> lst_swzj = null;

        /// <summary>
        /// lst_jbxx 须至少一行（复业日期、报告日期取自第一行）
        /// </summary>
        public string GetBwData()
        {
            Sys_Comp cp = PublicInfo.Sys_Comp;
            XmlDocument xmldoc1 = new XmlDocument();
            XmlElement taxML = PackData_Xml.NewTaxML(xmldoc1, cp.FxDjxh, Guid.NewGuid().ToString("N"), cp.FxZgswjDm);
            XmlElement fydj = PackData_Xml.AddNode(taxML, "fydjsl");
            XmlElement nsrxx = PackData_Xml.AddNode(fydj, "nsrxxForm");
            PackData_Xml.AddText(nsrxx, "nsrsbh", cp.NSRSBH);
            PackData_Xml.AddText(nsrxx, "nsrmc", cp.NSRMC);
            // The first row's readable properties are written in the order reflection returns
            // them, after nsrmc and before jbr.
            PackData_Xml.AddFields(nsrxx, lst_jbxx[0]);
            // jbr comes from SxParm.Entry_Clerk. A null clerk is written as an empty element.
            PackData_Xml.AddText(nsrxx, "jbr", SxParm.Entry_Clerk);

            // The grids appear in the order of these calls: certificates, invoices, then other
            // materials.
            PackData_Xml.AddGrid(fydj, "lhswzjGrid", "lhswzjGridlb", lst_swzj);
            PackData_Xml.AddGrid(fydj, "lhfpxxGrid", "lhfpxxGridlb", lst_fpxx);
            PackData_Xml.AddGrid(fydj, "lhqtswzlGrid", "lhqtswzlGridlb", lst_qtzl);
            return xmldoc1.InnerXml;
        }
    }
}
