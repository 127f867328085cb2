namespace Pelbevio.eTax.TaxService.DataAccess
{
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public class XmlCodeTableDal
    {
        public XmlCodeTableDal()
        {
        }

        public Pelbevio.eTax.TaxService.Model.CodeItem GetModel(string inDM)
        {
            Pelbevio.eTax.TaxService.Model.CodeItem codeItem = null;
            string filename = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_DM_QSQSZYYT.xml");
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(filename);
            foreach (XmlNode node in document.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["DM"].Value.Trim() == inDM.ToString())
                {
                    Pelbevio.eTax.TaxService.Model.CodeItem found = new Pelbevio.eTax.TaxService.Model.CodeItem();
                    found.DM = node.Attributes["DM"].Value.Trim();
                    found.MC = node.Attributes["MC"].Value;
                    codeItem = found;
                    break;
                }
            }
            return codeItem;
        }

        public List<Pelbevio.eTax.TaxService.Model.CodeItem> GetModelList(string strWhere)
        {
            List<Pelbevio.eTax.TaxService.Model.CodeItem> list = new List<Pelbevio.eTax.TaxService.Model.CodeItem>();
            string filename = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_DM_QSQSZYYT.xml");
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(filename);
            foreach (XmlNode node in document.ChildNodes[1].ChildNodes)
            {
                Pelbevio.eTax.TaxService.Model.CodeItem codeItem = new Pelbevio.eTax.TaxService.Model.CodeItem();
                codeItem.DM = node.Attributes["DM"].Value.Trim();
                codeItem.MC = node.Attributes["MC"].Value;
                Pelbevio.eTax.TaxService.Model.CodeItem item = codeItem;
                list.Add(item);
            }
            return list;
        }
    }
}
