/*
 * Looks up type, code and name entries held in XML files under the application's startup folder.
 * The two single-entry lookups scan one file and return a model with empty strings when nothing
 * matches. The list method scans a second file and keeps only entries flagged "Y" in Yxbz. Each
 * call loads and parses its file again, so nothing is cached or shared and the order of calls does
 * not matter.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using Pelbevio.eTax.TaxManagement.Model;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxManagement.DAL
{
    /// <summary>
    /// 数据访问类:TS_SX_ComLst
    /// </summary>
    public class TS_SX_ComLst
    {
        public TS_SX_ComLst()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Pelbevio.eTax.TaxManagement.Model.TS_SX_ComLst GetModel(string Type, string Code)
        {
            // Fields start empty so that a miss returns an empty-string model rather than null.
            Pelbevio.eTax.TaxManagement.Model.TS_SX_ComLst model = new Pelbevio.eTax.TaxManagement.Model.TS_SX_ComLst();

            model.Type = string.Empty;
            model.Code = string.Empty;
            model.Name = string.Empty;

            string filepath = Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst_ZS.xml");
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(filepath);
            // As in the other lookups, the second top-level node is read as the container of
            // entries.
            foreach (XmlNode thisNode in doc.ChildNodes[1].ChildNodes)
            {
                // There is no break, so when several nodes match, the last one in file order
                // overwrites the earlier ones; values are compared trimmed but copied untrimmed.
                if (thisNode.Attributes["Type"].Value.Trim() == Type.ToString() && thisNode.Attributes["Code"].Value.Trim() == Code.ToString())
                {
                    model.Type = thisNode.Attributes["Type"].Value;
                    model.Code = thisNode.Attributes["Code"].Value;
                    model.Name = thisNode.Attributes["Name"].Value;
                }
            }
            return model;
        }

        /// <summary>
        /// Finds an entry by type and name; for any type other than "zsxm", the code must also
        /// begin with Ss, so entries that share a name are narrowed by code prefix.
        /// </summary>
        public Pelbevio.eTax.TaxManagement.Model.TS_SX_ComLst GetModelByName(string Type, string Name,string Ss)
        {
            Pelbevio.eTax.TaxManagement.Model.TS_SX_ComLst model = new Pelbevio.eTax.TaxManagement.Model.TS_SX_ComLst();

            model.Type = string.Empty;
            model.Code = string.Empty;
            model.Name = string.Empty;

            string filepath = Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst_ZS.xml");
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(filepath);
            foreach (XmlNode thisNode in doc.ChildNodes[1].ChildNodes)
            {
                if (Type == "zsxm")
                {
                    if (thisNode.Attributes["Type"].Value.Trim() == Type.ToString() && thisNode.Attributes["Name"].Value.Trim() == Name.ToString())
                    {
                        model.Type = thisNode.Attributes["Type"].Value;
                        model.Code = thisNode.Attributes["Code"].Value;
                        model.Name = thisNode.Attributes["Name"].Value;
                    }
                }
                else
                {
                    // The && chain checks type and name first, so Substring(0,5) only runs on name
                    // matches; a code such as "12345678" compares "12345" with Ss, and a matching
                    // code shorter than five characters throws ArgumentOutOfRangeException.
                    if (thisNode.Attributes["Type"].Value.Trim() == Type.ToString() && thisNode.Attributes["Name"].Value.Trim() == Name.ToString() && thisNode.Attributes["Code"].Value.Trim().Substring(0,5) == Ss)
                    {
                        model.Type = thisNode.Attributes["Type"].Value;
                        model.Code = thisNode.Attributes["Code"].Value;
                        model.Name = thisNode.Attributes["Name"].Value;
                    }
                }
            }
            // As in GetModel, the last match wins and a miss leaves all three fields empty.
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxManagement.Model.TS_SX_ComLst> GetModelList(string Type, string Ss)
        {
            List<Pelbevio.eTax.TaxManagement.Model.TS_SX_ComLst> TS_SX_ComLsts = new List<Pelbevio.eTax.TaxManagement.Model.TS_SX_ComLst>();
            // This reads a different file from the two lookups above.
            string filepath = Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst_Sxdm.xml");
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(filepath);
            foreach (XmlNode thisNode in doc.ChildNodes[1].ChildNodes)
            {
                if (Type == "DM_SXZL")
                {
                    // Keeps an entry only when its trimmed Type equals Type, its trimmed Ssdl
                    // equals Ss and its trimmed Yxbz is "Y"; entries with any other flag are left
                    // out.
                    if (thisNode.Attributes["Type"].Value.Trim() == Type.ToString() && thisNode.Attributes["Ssdl"].Value.Trim() == Ss.ToString() && thisNode.Attributes["Yxbz"].Value.Trim() == "Y")
                    {
                        Pelbevio.eTax.TaxManagement.Model.TS_SX_ComLst TS_SX_ComLst = new Pelbevio.eTax.TaxManagement.Model.TS_SX_ComLst();
                        TS_SX_ComLst.Type = thisNode.Attributes["Type"].Value;
                        TS_SX_ComLst.Code = thisNode.Attributes["Code"].Value;
                        TS_SX_ComLst.Name = thisNode.Attributes["Name"].Value;
                        // Ssdl and Sszl are copied only here; the single-entry lookups do not set
                        // them.
                        TS_SX_ComLst.Ssdl = thisNode.Attributes["Ssdl"].Value;
                        TS_SX_ComLst.Sszl = thisNode.Attributes["Sszl"].Value;
                        TS_SX_ComLsts.Add(TS_SX_ComLst);
                    }
                }
                else
                {
                    if (thisNode.Attributes["Type"].Value.Trim() == Type.ToString() && thisNode.Attributes["Ssdl"].Value.Trim() == Ss.ToString() && thisNode.Attributes["Yxbz"].Value.Trim() == "Y")
                    {
                        Pelbevio.eTax.TaxManagement.Model.TS_SX_ComLst TS_SX_ComLst = new Pelbevio.eTax.TaxManagement.Model.TS_SX_ComLst();
                        TS_SX_ComLst.Type = thisNode.Attributes["Type"].Value;
                        TS_SX_ComLst.Code = thisNode.Attributes["Code"].Value;
                        TS_SX_ComLst.Name = thisNode.Attributes["Name"].Value;
                        TS_SX_ComLst.Ssdl = thisNode.Attributes["Ssdl"].Value;
                        TS_SX_ComLst.Sszl = thisNode.Attributes["Sszl"].Value;
                        TS_SX_ComLsts.Add(TS_SX_ComLst);
                    }
                }
            }
            // Matches keep file order, and no match gives an empty list rather than null.
            return TS_SX_ComLsts;
        }
        #endregion
    }
}
