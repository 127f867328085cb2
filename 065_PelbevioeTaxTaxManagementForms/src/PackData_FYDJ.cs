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
            XmlElement taxML = xmldoc1.CreateElement("taxML");
            xmldoc1.AppendChild(taxML);
            //报文头
            AddText(taxML, "djxh", cp.FxDjxh);
            AddText(taxML, "ywbw_lsh", Guid.NewGuid().ToString("N"));
            AddText(taxML, "swjgDm", cp.FxZgswjDm);

            XmlElement fydj = xmldoc1.CreateElement("fydjsl");
            taxML.AppendChild(fydj);
            XmlElement nsrxx = xmldoc1.CreateElement("nsrxxForm");
            fydj.AppendChild(nsrxx);
            AddText(nsrxx, "nsrsbh", cp.NSRSBH);
            AddText(nsrxx, "nsrmc", cp.NSRMC);
            AddFields(nsrxx, lst_jbxx[0]);
            AddText(nsrxx, "jbr", SxParm.Entry_Clerk);

            AddGrid(fydj, "lhswzjGrid", "lhswzjGridlb", lst_swzj);
            AddGrid(fydj, "lhfpxxGrid", "lhfpxxGridlb", lst_fpxx);
            AddGrid(fydj, "lhqtswzlGrid", "lhqtswzlGridlb", lst_qtzl);
            return xmldoc1.InnerXml;
        }

        private static void AddText(XmlElement parent, string name, string value)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            e.InnerText = value ?? "";
            parent.AppendChild(e);
        }

        /// <summary>
        /// 模型的每个公共字符串属性写成同名节点
        /// </summary>
        private static void AddFields(XmlElement parent, object model)
        {
            foreach (System.Reflection.PropertyInfo p in model.GetType().GetProperties())
            {
                if (p.PropertyType == typeof(string) && p.CanRead)
                {
                    AddText(parent, p.Name, (string)p.GetValue(model, null));
                }
            }
        }

        private static void AddGrid<T>(XmlElement parent, string gridName, string rowName, List<T> rows)
        {
            XmlElement grid = parent.OwnerDocument.CreateElement(gridName);
            parent.AppendChild(grid);
            if (rows == null) return;
            foreach (T row in rows)
            {
                XmlElement lb = parent.OwnerDocument.CreateElement(rowName);
                grid.AppendChild(lb);
                AddFields(lb, row);
            }
        }
    }
}
