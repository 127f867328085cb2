/*
 * Builds a request message from an XML template read from the application folder. For each entry
 * in Records it appends one row element under every grid element of the matching name in the
 * template's dataspec namespace. An entry with a null or empty PWXSUUID goes under the insert
 * grid, and any other entry under the update grid. The result is the template plus its added rows,
 * with a UTF-8 declaration written in front. Records must be filled before GetBwData is called,
 * and with no records only the declaration is added.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 环境保护税产排污系数采集信息报文：Records 中无 PWXSUUID 的行进新增表，其余（含作废 yxbz=N 的）进修改表
    /// </summary>
    class PackData_HBS_10121025
    {
        /// <summary>
        /// The caller fills this list before calling GetBwData, and each entry becomes one row
        /// element.
        /// </summary>
        public List<TS_HBS_10121025> Records = new List<TS_HBS_10121025>();

        /// <summary>
        /// 获取报文数据
        /// </summary>
        public string GetBwData()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver, external references in the template are not fetched while it
            // loads.
            doc.XmlResolver = null;
            doc.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\HBS\TaxMLBw_HXZG_SB_HBS_10121025_Request_V1.0.xml"));
            XNamespace df = "http://www.chinatax.gov.cn/dataspec/";
            // The loaded text is parsed again as an XElement so that grids can be found and rows
            // added by namespaced name.
            XElement root = XElement.Parse(doc.InnerXml);

            foreach (TS_HBS_10121025 child in Records)
            {
                // The row element's name is the grid name plus "lb", e.g. insertPwxsjcxxcjGrid
                // gives insertPwxsjcxxcjGridlb.
                string grid = string.IsNullOrEmpty(child.PWXSUUID) ? "insertPwxsjcxxcjGrid" : "updatePwxsjcxxcjGrid";
                XElement row = new XElement(df + (grid + "lb"),
                    new XElement(df + "pwxsuuid", child.PWXSUUID),
                    new XElement(df + "hbsjcxxuuid", child.hbsjcxxuuid),
                    new XElement(df + "zywrwlbDm", child.zywrwlbDm),
                    new XElement(df + "cpmc1", child.CPMC),
                    new XElement(df + "ylmc1", child.YLMC),
                    new XElement(df + "gymc", child.GYMC),
                    new XElement(df + "gmdj", child.GMDJ),
                    new XElement(df + "zspmDm", child.ZSPM),
                    new XElement(df + "zszmDm", child.ZSZM),
                    new XElement(df + "jsjsdw", child.JSJS),
                    new XElement(df + "wrwdwDm", child.WRWDW),
                    new XElement(df + "cwxs", child.CWXS),
                    new XElement(df + "mdzljsmc", child.MDJSMC),
                    new XElement(df + "pwxs", child.PWXS),
                    new XElement(df + "czfs", child.czfs),
                    new XElement(df + "yxbz", child.yxbz),
                    new XElement(df + "sbbz", child.SBBZ));
                // ToList takes the matches before the tree changes. Adding an element that already
                // has a parent adds a copy, so each grid gets its own row, and if the template has
                // no such grid the row is dropped.
                foreach (XElement item in root.Descendants(df + grid).ToList())
                {
                    item.Add(row);
                }
            }

            StringBuilder builder = new StringBuilder();
            // The declaration is added by hand because XElement.ToString leaves it out.
            builder.Append(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
            builder.Append(root.ToString());
            return builder.ToString();
        }
    }
}
