/*
 * Reads a lookup XML file into a list of SelectEntity code/name pairs. The general overload takes
 * a file path and an element prefix. The one-argument overload builds the path from the start-up
 * folder and reuses the name as the prefix, so "Identity" reads Fpyy\FpyyXml\Identity.xml and
 * collects IdentityItems elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxProfessionService.ClassLib
{
    public class GetSelectEntity
    {
        #region 获取单独子项列表获取

        /// <summary>
        /// 获取单位独子项列表
        /// </summary>
        public static List<SelectEntity> GetSelectEntityAccoudingType(string FileName, string name)
        {
            List<SelectEntity> lstSelectEntity = new List<SelectEntity>();
            string filepath = FileName;//注意引用的命名空间 System.Xml.Linq

            XmlDocument xml = new XmlDocument();
            // With no resolver set, loading does not fetch external resources that the file
            // references.
            xml.XmlResolver = null;
            
            xml.Load(filepath);//加载
            // The loaded document is re-parsed as an XElement so the LINQ to XML query can run. It
            // matches, in document order, every descendant at any depth whose name is the prefix
            // plus "Items".
            XElement xelement = XElement.Parse(xml.OuterXml);
           //name: msg_DM_XZQH_SSGJ_List 下的所有子级Items
            var products = from p in xelement.Descendants(name + "Items")
                           select new { Code = p.Attribute("ID").Value,  strname = p.Attribute("Name").Value };
            SelectEntity pSelectEntity = null;

            foreach (var p in products)//迭代
            {
                pSelectEntity = new SelectEntity();
                //编码
                pSelectEntity.StrCode = p.Code;
                pSelectEntity.StrName = p.strname;
                lstSelectEntity.Add(pSelectEntity);
            }

            return lstSelectEntity;
        }

        /// <summary>
        /// 获取发票业务的子项列表（Fpyy\FpyyXml 下以 name 命名的文件）
        /// </summary>
        public static List<SelectEntity> GetSelectEntityAccoudingType(string name)
        {
            return GetSelectEntityAccoudingType(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Fpyy\\FpyyXml\\" + name + ".xml"), name);
        }

        #endregion

    }
}
