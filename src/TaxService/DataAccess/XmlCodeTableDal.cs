/*
 * Looks up code/name pairs in an XML file under the application's startup folder; the file is
 * loaded from disk again on every call. Setting XmlResolver to null keeps the loader from
 * resolving external resources referenced by the file. Both methods read the children of the
 * document's second top-level node, which is the root element when the file begins with an XML
 * declaration. Each child must have DM and MC attributes.
 */
namespace Pelbevio.eTax.TaxService.DataAccess
{
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public class TS_BB_DM_QSQSZYYT
    {
        public TS_BB_DM_QSQSZYYT()
        {
        }

        /// <summary>
        /// Returns the first entry whose trimmed DM attribute equals inDM, or null when none does.
        /// inDM itself is not trimmed, so padding on the argument prevents a match.
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_BB_DM_QSQSZYYT GetModel(string inDM)
        {
            Pelbevio.eTax.TaxService.Model.TS_BB_DM_QSQSZYYT codeItem = null;
            string filename = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_DM_QSQSZYYT.xml");
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(filename);
            foreach (XmlNode node in document.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["DM"].Value.Trim() == inDM.ToString())
                {
                    Pelbevio.eTax.TaxService.Model.TS_BB_DM_QSQSZYYT found = new Pelbevio.eTax.TaxService.Model.TS_BB_DM_QSQSZYYT();
                    found.DM = node.Attributes["DM"].Value.Trim();
                    found.MC = node.Attributes["MC"].Value;
                    codeItem = found;
                    break;
                }
            }
            return codeItem;
        }

        /// <summary>
        /// Returns every entry in file order as a new model carrying the trimmed DM and the
        /// untrimmed MC value.
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_BB_DM_QSQSZYYT> GetModelList(string strWhere)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_BB_DM_QSQSZYYT> list = new List<Pelbevio.eTax.TaxService.Model.TS_BB_DM_QSQSZYYT>();
            string filename = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_DM_QSQSZYYT.xml");
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(filename);
            foreach (XmlNode node in document.ChildNodes[1].ChildNodes)
            {
                Pelbevio.eTax.TaxService.Model.TS_BB_DM_QSQSZYYT codeItem = new Pelbevio.eTax.TaxService.Model.TS_BB_DM_QSQSZYYT();
                codeItem.DM = node.Attributes["DM"].Value.Trim();
                codeItem.MC = node.Attributes["MC"].Value;
                Pelbevio.eTax.TaxService.Model.TS_BB_DM_QSQSZYYT item = codeItem;
                list.Add(item);
            }
            return list;
        }
    }
}
