/*
 * Loads rule records from an XML file under the application's startup folder and maps each
 * element's attributes onto Model.TS_BB_CheckRule objects. Both methods re-read and parse the file
 * on every call and share no state. GetModelList keeps only the elements whose UISZDM attribute
 * matches the argument, while GetModelListAll keeps every element.
 */
using System;
using System.Collections.Generic;
using System.IO; 

using System.Windows.Forms;
using Pelbevio.eTax.TaxService.Model;
using System.Xml;
namespace Pelbevio.eTax.TaxService.DataAccess
{
    public class TS_BB_CheckRule
    {
        /// <summary>
        /// 根据UISZDM获取TS_BB_CheckRule表(XML DB)的列表。
        /// </summary>
        /// <param name="inUISZDM">UISZDM User Interface SheZhi DaiMa,界面设置代码</param>
        /// <returns></returns>
        public List<Model.TS_BB_CheckRule> GetModelList(int inUISZDM)
        {
            List<Model.TS_BB_CheckRule> models = new List<Model.TS_BB_CheckRule>();

            // The path is relative to Application.StartupPath, so the result depends on where the
            // executable runs from rather than on the current directory.
            string xmlPath = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_CheckRule.xml");

            XmlDocument doc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities that the file refers
            // to.
            doc.XmlResolver = null;
            doc.Load(xmlPath);

            // The root element is expected at index 1 of the document's children, which means one
            // leading node such as the XML declaration. Every child of the root must carry all six
            // attributes read below, or the attribute lookup throws.
            foreach (XmlNode node in doc.ChildNodes[1].ChildNodes)
            {
                // The match is a string comparison against the trimmed attribute text, not a
                // numeric one. For example, " 5 " matches 5, but "05" does not.
                if(node.Attributes["UISZDM"].Value.Trim() == inUISZDM.ToString())
                {
                    Model.TS_BB_CheckRule model = new Model.TS_BB_CheckRule();
                    model.UISZDM = Convert.ToInt32(node.Attributes["UISZDM"].Value);
                    model.BJX1 = node.Attributes["BJX1"].Value;
                    model.BJX2 = node.Attributes["BJX2"].Value;
                    model.GZMX = node.Attributes["GZMX"].Value;
                    model.LJGX = node.Attributes["LJGX"].Value;
                    model.SHGX = Convert.ToInt32(node.Attributes["SHGX"].Value);
                    models.Add(model);
                }
            }
            return models;
        }

        /// <summary>
        /// 获取全部的TS_BB_CheckRule表(XML DB)的列表。
        /// </summary>
        /// <returns></returns>
        public List<Model.TS_BB_CheckRule> GetModelListAll()
        {
            List<Model.TS_BB_CheckRule> models = new List<Model.TS_BB_CheckRule>();

            string xmlPath = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_CheckRule.xml");

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlPath);

            // Unlike GetModelList, no filter is applied here, so every child element must hold
            // UISZDM and SHGX values that parse as integers.
            foreach (XmlNode node in doc.ChildNodes[1].ChildNodes)
            {
                Model.TS_BB_CheckRule model = new Model.TS_BB_CheckRule();
                model.UISZDM = Convert.ToInt32(node.Attributes["UISZDM"].Value);
                model.BJX1 = node.Attributes["BJX1"].Value;
                model.BJX2 = node.Attributes["BJX2"].Value;
                model.GZMX = node.Attributes["GZMX"].Value;
                model.LJGX = node.Attributes["LJGX"].Value;
                model.SHGX = Convert.ToInt32(node.Attributes["SHGX"].Value);
                models.Add(model);
            }
            return models;
        }
    }
}
