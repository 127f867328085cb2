/*
 * Shared helpers for the taxML builders. NewTaxML creates the root and the header, AddNode and
 * AddText append child elements, AddFields mirrors an object's public properties as same-named
 * elements, and AddGrid repeats AddFields once per list item.
 */
using System.Collections.Generic;
using System.Xml;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 组报文的公用写法（PackData_* 用）：节点名取模型的属性名，与回执里同名的节点对应
    /// </summary>
    internal static class PackData_Xml
    {
        /// <summary>
        /// 新建只有根节点 taxML 的报文，报文头带登记序号、业务流水号和主管税务机关
        /// </summary>
        public static XmlElement NewTaxML(XmlDocument doc, string djxh, string lsh, string swjgDm)
        {
            // The document must start empty. XmlDocument accepts one root element, so a second
            // NewTaxML call on the same document throws.
            XmlElement taxML = doc.CreateElement("taxML");
            doc.AppendChild(taxML);
            AddText(taxML, "djxh", djxh);
            AddText(taxML, "ywbw_lsh", lsh);
            AddText(taxML, "swjgDm", swjgDm);
            return taxML;
        }

        /// <summary>
        /// The new element is created from parent.OwnerDocument, so the parent must already belong
        /// to a document.
        /// </summary>
        public static XmlElement AddNode(XmlElement parent, string name)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            parent.AppendChild(e);
            return e;
        }

        public static void AddText(XmlElement parent, string name, string value)
        {
            // A null value gives an element with no text, so the node is present rather than left
            // out.
            AddNode(parent, name).InnerText = value ?? "";
        }

        /// <summary>
        /// 模型的每个公共属性写成同名节点（值取 ToString，null 为空串）
        /// </summary>
        public static void AddFields(XmlElement parent, object model)
        {
            if (model == null) return;
            // GetProperties returns public instance and static properties, in the order reflection
            // gives. Fields are not written.
            foreach (System.Reflection.PropertyInfo p in model.GetType().GetProperties())
            {
                // Indexers are skipped, because GetValue with no index arguments cannot read them.
                if (p.CanRead && p.GetIndexParameters().Length == 0)
                {
                    object v = p.GetValue(model, null);
                    // ToString follows the current culture. For example, a decimal 1.5 comes out
                    // as "1,5" under a culture that uses a comma separator.
                    AddText(parent, p.Name, v == null ? "" : v.ToString());
                }
            }
        }

        /// <summary>
        /// 表格节点 gridName 下每项一行 rowName
        /// </summary>
        public static void AddGrid<T>(XmlElement parent, string gridName, string rowName, List<T> rows)
        {
            XmlElement grid = AddNode(parent, gridName);
            // The grid element is added before the null check, so a null list still leaves an
            // empty grid. A null item gives an empty row element, because AddFields returns at
            // once.
            if (rows == null) return;
            foreach (T row in rows)
            {
                AddFields(AddNode(grid, rowName), row);
            }
        }
    }
}
