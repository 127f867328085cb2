/*
 * Reads the code list kept in an XML file under the application's startup folder and turns each
 * entry into a model with ID, Type, Code and Name. GetModelListAll and GetModelListAllByType each
 * reload and parse the file on every call, so nothing is cached between calls. GetModelMC looks an
 * entry up by name on top of that full list, while DataRowToModel builds a model from a DataRow
 * instead of the file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    public class OD_BB_DM_JMLst
    {
        public OD_BB_DM_JMLst()
        { }

        /// <summary>
        /// Loads the full list, then scans all of it for an exact, case-sensitive match on Name.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_JMLst GetModelMC(string MC)
        {
            IList<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_JMLst> DM_JMLst_list = this.GetModelListAll();
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_JMLst model = null;
            // The loop has no break, so if several entries share the same Name, the last one in
            // file order is returned.
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_JMLst DM_JMLst in DM_JMLst_list)
            {
                if (DM_JMLst.Name == MC)
                {
                    model = DM_JMLst;
                }
            }
            // A name that matches nothing never yields null; the caller gets this fixed fallback
            // entry, which is not read from the file.
            if (model == null)
            {
                //税种无法找到 默认其他
                model = new Model.OD_BB_DM_JMLst()
                {
                    Code = "0004129999",
                    Name = "其他"

                };
            }
            return model;
        }
        /// <summary>
        /// Only Code and Name are copied; ID and Type stay unset. A null row gives an empty model
        /// rather than null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_JMLst DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_JMLst model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_JMLst();
            if (row != null)
            {
                if (row["Code"] != null)
                {
                    model.Code = row["Code"].ToString();
                }
                if (row["Name"] != null)
                {
                    model.Name = row["Name"].ToString();
                }
            }
            return model;
        }

        public List<Model.OD_BB_DM_JMLst> GetModelListAll()
        {
            List<Model.OD_BB_DM_JMLst> DM_VarietiesLst_list = new List<Model.OD_BB_DM_JMLst>();
            string FilePath = System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_JMLst.xml");
            XmlDocument xml = new XmlDocument();
            xml.Load(FilePath);
            // Takes the document's second top-level node as the list root, so the file must keep
            // exactly one node, such as the XML declaration, before the root element.
            XmlNode xn1 = xml.ChildNodes[1];

            for (int i = 0; i < xn1.ChildNodes.Count; i++)
            {
                // Attributes are read by position, not by name, so each child element must list
                // its first four attributes in the order ID, Type, Code, Name.
                Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_JMLst model = new Model.OD_BB_DM_JMLst()
                {
                    ID = xn1.ChildNodes[i].Attributes[0].InnerText,
                    Type = xn1.ChildNodes[i].Attributes[1].InnerText,
                    Code = xn1.ChildNodes[i].Attributes[2].InnerText,
                    Name = xn1.ChildNodes[i].Attributes[3].InnerText
                };
                DM_VarietiesLst_list.Add(model);
            }

            return DM_VarietiesLst_list;
        }


        public List<Model.OD_BB_DM_JMLst> GetModelListAllByType(string inType)
        {
            List<Model.OD_BB_DM_JMLst> DM_VarietiesLst_list = new List<Model.OD_BB_DM_JMLst>();
            string FilePath = System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_JMLst.xml");
            XmlDocument xml = new XmlDocument();
            xml.Load(FilePath);
            XmlNode xn1 = xml.ChildNodes[1];

            for (int i = 0; i < xn1.ChildNodes.Count; i++)
            {
                Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_JMLst model = new Model.OD_BB_DM_JMLst()
                {
                    ID = xn1.ChildNodes[i].Attributes[0].InnerText,
                    Type = xn1.ChildNodes[i].Attributes[1].InnerText,
                    Code = xn1.ChildNodes[i].Attributes[2].InnerText,
                    Name = xn1.ChildNodes[i].Attributes[3].InnerText
                };
                DM_VarietiesLst_list.Add(model);
            }
            // A null or empty inType skips filtering and returns every entry; otherwise only
            // entries whose Type equals inType exactly are kept.
            if (!string.IsNullOrEmpty(inType))
            {
                DM_VarietiesLst_list = DM_VarietiesLst_list.FindAll(o => o.Type == inType);
            }
            return DM_VarietiesLst_list;
        }
    }
}
