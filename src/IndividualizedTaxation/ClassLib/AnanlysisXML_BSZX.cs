/*
 * Reads an XML file and returns one XML_BSZX per element named by the given prefix plus "Items",
 * in document order, with each object's fields taken from that element's attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Pelbevio.eTax.IndividualizedTaxation.Model;

namespace Pelbevio.eTax.IndividualizedTaxation.ClassLib
{
    /// <summary>
    /// 解析个性化申报报送菜单XML
    /// </summary>
    public class AnanlysisXML_BSZX
    {
        /// <summary>
        /// 以FileName为文件，获取个性化申报报送菜单数据
        /// </summary>
        public static List<XML_BSZX> GetBSZX(String FileName,String name)
        {
            List<XML_BSZX> wh_zl = new List<XML_BSZX>();
 
            String str = FileName;
            XmlDocument doc = new XmlDocument();
            // A null resolver stops Load from fetching external resources that the file
            // references.
            doc.XmlResolver = null;
            doc.Load(str);

            // Re-parses the loaded markup as LINQ to XML so Descendants can be queried; the root
            // element itself is never matched.
            XElement books = XElement.Parse(doc.OuterXml);

            // With name "Tax", this matches "TaxItems" elements at any depth; an empty name
            // matches "Items".
            var currencies = from book in books.Descendants(name + "Items")
                             select new
                             {
                                 // An absent attribute becomes an empty string, so the copied
                                 // fields are never null.
                                 XH = book.Attribute("XH") == null ? "" : book.Attribute("XH").Value,
                                 SWSXDM = book.Attribute("SWSXDM") == null ? "" : book.Attribute("SWSXDM").Value,
                                 SWSXMC = book.Attribute("SWSXMC") == null ? "" : book.Attribute("SWSXMC").Value,
                                 YXBZ = book.Attribute("YXBZ") == null ? "" : book.Attribute("YXBZ").Value,
                                 FormName=book.Attribute("FormName")==null?"":book.Attribute("FormName").Value,
                                 LX=book.Attribute("LX")==null?"":book.Attribute("LX").Value,
                                 FormModuleName=book.Attribute("FormModuleName")==null?"":book.Attribute("FormModuleName").Value,
                                 CYGN=book.Attribute("CYGN")==null?"":book.Attribute("CYGN").Value
                             };
            XML_BSZX xml_item;
            // The deferred query runs here, once.
            foreach (var currency in currencies)
            {
                xml_item = new XML_BSZX();
                xml_item.XH = currency.XH;
                xml_item.SWSXDM = currency.SWSXDM;
                xml_item.SWSXMC = currency.SWSXMC;
                xml_item.YXBZ = currency.YXBZ;
                xml_item.FormName = currency.FormName;
                xml_item.LX = currency.LX;
                xml_item.CYGN = currency.CYGN;

                wh_zl.Add(xml_item);

            }

            // The list is empty when no element matches, while a missing or malformed file throws
            // from Load.
            return wh_zl;
        }       
    }
}
