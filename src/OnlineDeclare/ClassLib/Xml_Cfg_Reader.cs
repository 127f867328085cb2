/*
 * Loads a mapping file from OnlineDeclare\XMLDB under the application folder. Each child of the
 * file's second top-level node becomes an OD_ZZS_YBSBXml, which pairs a YBSB table, row, column
 * and category with an Origion one and formula text.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Xml;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public class Xml_Cfg_Reader
    {
        public Xml_Cfg_Reader() { }

        public List<OD_ZZS_YBSBXml> GetYBSBModelLst(string strName)
        {
            List<OD_ZZS_YBSBXml> lst = new List<OD_ZZS_YBSBXml>();
            string strFile = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"OnlineDeclare\XMLDB\" + strName);
            XmlDocument xd = new XmlDocument();
            xd.Load(strFile);
            OD_ZZS_YBSBXml model;
            // Index 1 expects exactly one node, typically the XML declaration, before the root
            // element. Without it the indexer returns null and reading ChildNodes fails. A comment
            // node under the root has no attributes and also fails.
            foreach (XmlNode xn in xd.ChildNodes[1].ChildNodes)
            {
                model = new OD_ZZS_YBSBXml();
                // Every attribute is required. A missing one throws NullReferenceException, and a
                // non-numeric integer field throws FormatException, which aborts the whole load.
                // Only the YBSB_ integers are trimmed before conversion.
                model.YBSB_BDH = Convert.ToInt32(xn.Attributes["YBSB_BDH"].Value.Trim());
                model.YBSB_Row = Convert.ToInt32(xn.Attributes["YBSB_Row"].Value.Trim());
                model.YBSB_Col = Convert.ToInt32(xn.Attributes["YBSB_Col"].Value.Trim());
                model.YBSB_SZLB = xn.Attributes["YBSB_SZLB"].Value;
                model.OrigionBDH = Convert.ToInt32(xn.Attributes["OrigionBDH"].Value);
                model.OrigionRow = Convert.ToInt32(xn.Attributes["OrigionRow"].Value);
                model.Origion_Col = Convert.ToInt32(xn.Attributes["Origion_Col"].Value);
                model.Origion_SZLB = xn.Attributes["Origion_SZLB"].Value;
                model.FormulaSM = xn.Attributes["FormulaSM"].Value;
                model.FormulaValue = xn.Attributes["FormulaValue"].Value;
                lst.Add(model);
            }
            return lst;

        }
    }
}
