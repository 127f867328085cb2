/*
 * Builds the request message for environmental protection tax solid waste collection data, as an
 * XML string. GetBwData loads a template file and writes the header codes of the main record into
 * it. It then re-parses the filled template as an XElement tree. For each of three tables (waste
 * generation, pollution prevention facilities and entrusted treatment) it appends one element per
 * record from that table's add, update and delete lists. The constructor only stores the model,
 * and GetBwData reads the model's lists each time it runs, so records added after construction are
 * still included.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Model;
using System.Windows.Forms;
using System.Collections;
using Pelbevio.eTax.Common.Security;
using System.IO;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.Common.IBLL;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 环境保护税固体废物采集信息报文
    /// </summary>
    class PackData_HBS_10121023
    {
        /// <summary>
        /// 实体类
        /// </summary>
        private TS_HBS_Solid_10121023 objTS_HBS_Solid_10121023;

        /// <summary>
        /// Keeps a reference to the caller's model rather than a copy; nothing in this class
        /// changes the model.
        /// </summary>
        public PackData_HBS_10121023(TS_HBS_Solid_10121023 objTS_HBS_Solid_10121023)
        {
            this.objTS_HBS_Solid_10121023 = objTS_HBS_Solid_10121023;
        }
       
        /// <summary>
        /// 获取报文数据
        /// </summary>
        public string GetBwData()
        {
            //模板路径
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver, the loader does not fetch external DTDs or entities that the
            // template might reference.
            doc.XmlResolver = null;
            // The template is resolved against the executable's folder, not the working directory;
            // if the file is missing or malformed, Load throws and no message is built.
            doc.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\HBS\TaxMLBw_HXZG_SB_HBS_10121023_Request_V1.0.xml"));
            string bw = doc.InnerXml;
            // Every row element created below must carry this namespace; Descendants matches on
            // namespace plus local name, so a template using another namespace would match no
            // container and every row would be silently left out.
            XNamespace df = "http://www.chinatax.gov.cn/dataspec/";




            //表头
            XmlOpr.GetNodeByPath(doc, "taxML/Hbsgtfwcjxx/GtfwcjjcxxVO/hbsjcxxuuid").InnerText = objTS_HBS_Solid_10121023.objhbs_10121023_main.hbsjcxxuuid;
            // All header values come from objhbs_10121023_main; each row below carries its own
            // hbsjcxxuuid, read from the row itself, and nothing here checks that it equals the
            // header's value.
            XmlOpr.GetNodeByPath(doc, "taxML/Hbsgtfwcjxx/GtfwcjjcxxVO/xzqhszDm").InnerText = objTS_HBS_Solid_10121023.objhbs_10121023_main.xzqhszDm;
            XmlOpr.GetNodeByPath(doc, "taxML/Hbsgtfwcjxx/GtfwcjjcxxVO/jdxzDm").InnerText = objTS_HBS_Solid_10121023.objhbs_10121023_main.jdxzDm;
            XmlOpr.GetNodeByPath(doc, "taxML/Hbsgtfwcjxx/GtfwcjjcxxVO/zgswskfjDm").InnerText = objTS_HBS_Solid_10121023.objhbs_10121023_main.zgswskfjDm;
            XmlOpr.GetNodeByPath(doc, "taxML/Hbsgtfwcjxx/GtfwcjjcxxVO/gjhbjgDm").InnerText = objTS_HBS_Solid_10121023.objhbs_10121023_main.gjhbjgDm;



            // The header edits exist only in the XmlDocument, so they must all be done before this
            // serialization; anything written to doc after this line would not reach the returned
            // message.
            bw = doc.InnerXml;

            #region 固体废物产生情况

            // From here on only this XElement tree is edited and returned, so doc is no longer the
            // source of the output.
            XElement rootTwo = XElement.Parse(bw);
            //新增

            //table:insertDJGtfwcsqkGridlb
            foreach (TS_HBS_10121023_GTFW child in objTS_HBS_Solid_10121023.Addlist_hbs_10121023_gtfw)
            {
                // Builds one insert row; the element order in the output follows the argument
                // order here, and a null property value adds no content, so it yields an empty
                // element, e.g. a null gtfwms becomes <gtfwms />.
                XElement Child = new XElement(df + "insertDJGtfwcsqkGridlb",
                                                                                   new XElement(df + "gtfwcsqkuuid", child.gtfwcsqkuuid),
new XElement(df + "hbsjcxxuuid", child.hbsjcxxuuid),
new XElement(df + "zspmDm", child.zspmDm),
new XElement(df + "zszmDm", child.zszmDm),
new XElement(df + "gtfwms", child.gtfwms),
new XElement(df + "yxbz", child.yxbz),
new XElement(df + "sbbz", child.sbbz)
                                                   );
                IEnumerable<XElement> node;
                IEnumerable<XElement> select;

                // Searches the whole tree for the insert container; if the template has none, the
                // loop below does nothing and the record is dropped without an error.
                node = rootTwo.Descendants(df + "insertDJGtfwcsqkGrid");
                // This query selects every match unchanged; it adds no filtering or ordering to
                // the Descendants result.
                select = from p in node select p;
                foreach (XElement item in select)
                {
                    XElement root22 = item;
                    // Add appends after any children the template already has, so rows appear in
                    // list order; if several containers match, LINQ to XML adds a copy of the
                    // already-parented Child to each later one.
                    root22.Add(Child);
                }

            }

            //修改

            //table:updateDJGtfwcsqkGridlb
            foreach (TS_HBS_10121023_GTFW child in objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_gtfw)
            {
                // Update rows carry exactly the same seven fields as insert rows; only the wrapper
                // element name and the target container differ.
                XElement Child = new XElement(df + "updateDJGtfwcsqkGridlb",
                                                                                   new XElement(df + "gtfwcsqkuuid", child.gtfwcsqkuuid),
new XElement(df + "hbsjcxxuuid", child.hbsjcxxuuid),
new XElement(df + "zspmDm", child.zspmDm),
new XElement(df + "zszmDm", child.zszmDm),
new XElement(df + "gtfwms", child.gtfwms),
new XElement(df + "yxbz", child.yxbz),
new XElement(df + "sbbz", child.sbbz)
                                                   );
                IEnumerable<XElement> node;
                IEnumerable<XElement> select;

                // The container name must match the template exactly, including case, or the
                // update rows are skipped.
                node = rootTwo.Descendants(df + "updateDJGtfwcsqkGrid");
                select = from p in node select p;
                foreach (XElement item in select)
                {
                    XElement root22 = item;
                    root22.Add(Child);
                }

            }

            //删除

            //table:deleteDJGtfwcsqkGridlb
            foreach (TS_HBS_10121023_GTFW child in objTS_HBS_Solid_10121023.Deletelist_hbs_10121023_gtfw)
            {
                // Delete rows send the complete record, including the descriptive fields, not only
                // the gtfwcsqkuuid key.
                XElement Child = new XElement(df + "deleteDJGtfwcsqkGridlb",
                                                                                   new XElement(df + "gtfwcsqkuuid", child.gtfwcsqkuuid),
new XElement(df + "hbsjcxxuuid", child.hbsjcxxuuid),
new XElement(df + "zspmDm", child.zspmDm),
new XElement(df + "zszmDm", child.zszmDm),
new XElement(df + "gtfwms", child.gtfwms),
new XElement(df + "yxbz", child.yxbz),
new XElement(df + "sbbz", child.sbbz)
                                                   );
                IEnumerable<XElement> node;
                IEnumerable<XElement> select;

                node = rootTwo.Descendants(df + "deleteDJGtfwcsqkGrid");
                select = from p in node select p;
                foreach (XElement item in select)
                {
                    XElement root22 = item;
                    root22.Add(Child);
                }

            }

            #endregion


            #region 污染防治设施

            // This is the same object as rootTwo, not a copy, so facility rows land in the tree
            // that is returned.
            XElement rootTwoFZS = rootTwo;
            //新增

            //table:insertDJGtfwwrfzssGridlb
            foreach (TS_HBS_10121023_FZSS child in objTS_HBS_Solid_10121023.Addlist_hbs_10121023_fzss)
            {
                // Facility rows use fzssuuid as their own key plus the shared hbsjcxxuuid; the
                // thirteen child elements are emitted in exactly this order.
                XElement Child = new XElement(df + "insertDJGtfwwrfzssGridlb",
                                                                                   new XElement(df + "fzssuuid", child.fzssuuid),
new XElement(df + "hbsjcxxuuid", child.hbsjcxxuuid),
new XElement(df + "gtfwwrfzsslbdm", child.gtfwwrfzsslbdm),
new XElement(df + "cshssmc", child.cshssmc),
new XElement(df + "zspmDm", child.zspmDm),
new XElement(df + "zszmDm", child.zszmDm),
new XElement(df + "gtfwlyDm", child.gtfwlyDm),
new XElement(df + "zhlycw", child.zhlycw),
new XElement(df + "csssjbqk", child.csssjbqk),
new XElement(df + "zhlyhczhccrlnl", child.zhlyhczhccrlnl),
new XElement(df + "zhlyzyfssDm", child.zhlyzyfssDm),
new XElement(df + "ssbm", child.ssbm),
new XElement(df + "yxbz", child.yxbz)
                                                   );
                IEnumerable<XElement> node;
                IEnumerable<XElement> select;

                // Descendants runs from the root, so this finds the insert container wherever it
                // sits in the template.
                node = rootTwoFZS.Descendants(df + "insertDJGtfwwrfzssGrid");
                select = from p in node select p;
                foreach (XElement item in select)
                {
                    XElement root22 = item;
                    root22.Add(Child);
                }

            }

            //修改

            //table:updateDJGtfwwrfzssGridlb
            foreach (TS_HBS_10121023_FZSS child in objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_fzss)
            {
                // The update row mirrors the insert row field for field; a field added to one of
                // the three facility builders must be added to the other two by hand.
                XElement Child = new XElement(df + "updateDJGtfwwrfzssGridlb",
                                                                                   new XElement(df + "fzssuuid", child.fzssuuid),
new XElement(df + "hbsjcxxuuid", child.hbsjcxxuuid),
new XElement(df + "gtfwwrfzsslbdm", child.gtfwwrfzsslbdm),
new XElement(df + "cshssmc", child.cshssmc),
new XElement(df + "zspmDm", child.zspmDm),
new XElement(df + "zszmDm", child.zszmDm),
new XElement(df + "gtfwlyDm", child.gtfwlyDm),
new XElement(df + "zhlycw", child.zhlycw),
new XElement(df + "csssjbqk", child.csssjbqk),
new XElement(df + "zhlyhczhccrlnl", child.zhlyhczhccrlnl),
new XElement(df + "zhlyzyfssDm", child.zhlyzyfssDm),
new XElement(df + "ssbm", child.ssbm),
new XElement(df + "yxbz", child.yxbz)
                                                   );
                IEnumerable<XElement> node;
                IEnumerable<XElement> select;

                // If this container is absent from the template, facility updates are dropped
                // silently, as with the other tables.
                node = rootTwoFZS.Descendants(df + "updateDJGtfwwrfzssGrid");
                select = from p in node select p;
                foreach (XElement item in select)
                {
                    XElement root22 = item;
                    root22.Add(Child);
                }

            }

            //删除

            //table:deleteDJGtfwwrfzssGridlb
            foreach (TS_HBS_10121023_FZSS child in objTS_HBS_Solid_10121023.Deletelist_hbs_10121023_fzss)
            {
                // Deleted facilities are sent as full records, like the other delete lists.
                XElement Child = new XElement(df + "deleteDJGtfwwrfzssGridlb",
                                                                                   new XElement(df + "fzssuuid", child.fzssuuid),
new XElement(df + "hbsjcxxuuid", child.hbsjcxxuuid),
new XElement(df + "gtfwwrfzsslbdm", child.gtfwwrfzsslbdm),
new XElement(df + "cshssmc", child.cshssmc),
new XElement(df + "zspmDm", child.zspmDm),
new XElement(df + "zszmDm", child.zszmDm),
new XElement(df + "gtfwlyDm", child.gtfwlyDm),
new XElement(df + "zhlycw", child.zhlycw),
new XElement(df + "csssjbqk", child.csssjbqk),
new XElement(df + "zhlyhczhccrlnl", child.zhlyhczhccrlnl),
new XElement(df + "zhlyzyfssDm", child.zhlyzyfssDm),
new XElement(df + "ssbm", child.ssbm),
new XElement(df + "yxbz", child.yxbz)
                                                   );
                IEnumerable<XElement> node;
                IEnumerable<XElement> select;

                // Appends the delete rows under every matching container, in list order.
                node = rootTwoFZS.Descendants(df + "deleteDJGtfwwrfzssGrid");
                select = from p in node select p;
                foreach (XElement item in select)
                {
                    XElement root22 = item;
                    root22.Add(Child);
                }

            }

            #endregion


            #region 委托处理情况

            // This is another alias of rootTwo, so all three tables accumulate in one tree.
            XElement rootTwoJSWT = rootTwo;
            //新增

            //table:insertDJJshwtwdwclqkGridlb
            foreach (TS_HBS_10121023_JSWT child in objTS_HBS_Solid_10121023.Addlist_hbs_10121023_jswt)
            {
                // Entrusted-treatment rows are keyed by jshwtuuid and, unlike facility rows,
                // include the sbbz flag.
                XElement Child = new XElement(df + "insertDJJshwtwdwclqkGridlb",
                                                                                   new XElement(df + "jshwtuuid", child.jshwtuuid),
new XElement(df + "hbsjcxxuuid", child.hbsjcxxuuid),
new XElement(df + "gtfwclflxDm", child.gtfwclflxDm),
new XElement(df + "tyshxydm", child.tyshxydm),
new XElement(df + "dwmc", child.dwmc),
new XElement(df + "zspmDm", child.zspmDm),
new XElement(df + "zszmDm", child.zszmDm),
new XElement(df + "gtfwclfssDm", child.gtfwclfssDm),
new XElement(df + "zzhfxsm", child.zzhfxsm),
new XElement(df + "lxdh", child.lxdh),
new XElement(df + "yxbz", child.yxbz),
new XElement(df + "sbbz", child.sbbz)
                                                   );
                IEnumerable<XElement> node;
                IEnumerable<XElement> select;

                // The container lookup uses the df namespace, so Child elements and containers
                // must share it.
                node = rootTwoJSWT.Descendants(df + "insertDJJshwtwdwclqkGrid");
                select = from p in node select p;
                foreach (XElement item in select)
                {
                    XElement root22 = item;
                    root22.Add(Child);
                }

            }

            //修改

            //table:updateDJJshwtwdwclqkGridlb
            foreach (TS_HBS_10121023_JSWT child in objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_jswt)
            {
                // Same twelve fields as the insert row; only the wrapper name differs.
                XElement Child = new XElement(df + "updateDJJshwtwdwclqkGridlb",
                                                                                   new XElement(df + "jshwtuuid", child.jshwtuuid),
new XElement(df + "hbsjcxxuuid", child.hbsjcxxuuid),
new XElement(df + "gtfwclflxDm", child.gtfwclflxDm),
new XElement(df + "tyshxydm", child.tyshxydm),
new XElement(df + "dwmc", child.dwmc),
new XElement(df + "zspmDm", child.zspmDm),
new XElement(df + "zszmDm", child.zszmDm),
new XElement(df + "gtfwclfssDm", child.gtfwclfssDm),
new XElement(df + "zzhfxsm", child.zzhfxsm),
new XElement(df + "lxdh", child.lxdh),
new XElement(df + "yxbz", child.yxbz),
new XElement(df + "sbbz", child.sbbz)
                                                   );
                IEnumerable<XElement> node;
                IEnumerable<XElement> select;

                // Rows are appended to whatever the template already holds in this container.
                node = rootTwoJSWT.Descendants(df + "updateDJJshwtwdwclqkGrid");
                select = from p in node select p;
                foreach (XElement item in select)
                {
                    XElement root22 = item;
                    root22.Add(Child);
                }

            }

            //删除

            //table:deleteDJJshwtwdwclqkGridlb
            foreach (TS_HBS_10121023_JSWT child in objTS_HBS_Solid_10121023.Deletelist_hbs_10121023_jswt)
            {
                // The delete row again repeats every field of the record.
                XElement Child = new XElement(df + "deleteDJJshwtwdwclqkGridlb",
                                                                                   new XElement(df + "jshwtuuid", child.jshwtuuid),
new XElement(df + "hbsjcxxuuid", child.hbsjcxxuuid),
new XElement(df + "gtfwclflxDm", child.gtfwclflxDm),
new XElement(df + "tyshxydm", child.tyshxydm),
new XElement(df + "dwmc", child.dwmc),
new XElement(df + "zspmDm", child.zspmDm),
new XElement(df + "zszmDm", child.zszmDm),
new XElement(df + "gtfwclfssDm", child.gtfwclfssDm),
new XElement(df + "zzhfxsm", child.zzhfxsm),
new XElement(df + "lxdh", child.lxdh),
new XElement(df + "yxbz", child.yxbz),
new XElement(df + "sbbz", child.sbbz)
                                                   );
                IEnumerable<XElement> node;
                IEnumerable<XElement> select;

                // Last edit to the tree; after this loop rootTwo holds the header plus all nine
                // lists.
                node = rootTwoJSWT.Descendants(df + "deleteDJJshwtwdwclqkGrid");
                select = from p in node select p;
                foreach (XElement item in select)
                {
                    XElement root22 = item;
                    root22.Add(Child);
                }

            }

            #endregion




            // XElement.ToString omits the XML declaration, so the declaration is prepended by
            // hand.
            StringBuilder builder = new StringBuilder();
            // This declaration is literal text; how the returned string is actually encoded
            // depends on the code that writes or sends it.
            builder.Append(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
            // ToString produces indented output, so the message contains line breaks and spacing
            // between elements.
            builder.Append(rootTwo.ToString());
            // Despite the variable name, this holds the complete message text, not a file path.
            string filename = builder.ToString();

            // The caller receives the finished XML; nothing is written to disk here.
            return filename;
        }

    }
}
