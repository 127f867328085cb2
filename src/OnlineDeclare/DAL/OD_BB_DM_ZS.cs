/*
 * Answers lookups over the entry list in OnlineDeclare\XMLDB\XML_OD_BB_ComLst_ZS.xml under the
 * application's start folder, where each entry carries ID, Type, Code and Name attributes. Each
 * lookup method reloads and parses the file itself and trims every attribute value. The methods
 * share no state, so they can be called in any order. Matches can be by code, by name, or by code
 * or name within one Type. The methods differ in what they return when nothing matches: null from
 * the plain code and name lookups, and either an empty model or null from the Type-scoped ones.
 * DataRowToModel instead fills Code and Name from the Col1 and Col2 columns of a DataRow.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
	/// <summary>
	/// 数据访问类:OD_BB_DM_ZS
	/// </summary>
	public class OD_BB_DM_ZS
	{
		public OD_BB_DM_ZS()
		{}
		#region  BasicMethod

		#region  ExtensionMethod
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS GetModelByDM(string inDM)
		{

            // The file is read again on each call with no caching, so edits to it show up on the
            // next lookup, and a missing file makes Load throw.
            string fileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"OnlineDeclare\XMLDB\XML_OD_BB_ComLst_ZS.xml");
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.Load(fileName);

            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS model = null;

            // Children of the document's second top-level node are the entries; every child must
            // have all four attributes, since a missing one gives null and reading .Value then
            // throws.
            foreach (System.Xml.XmlNode xmlNode in xmlDoc.ChildNodes[1].ChildNodes)
            {
                // The stored code is trimmed but inDM is not, so input with surrounding spaces
                // never matches; the first match wins, and null is returned if none does.
                if (xmlNode.Attributes["Code"].Value.Trim() == inDM.ToString())
                {
                    model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS();
                    model.ID = xmlNode.Attributes["ID"].Value.Trim();
                    model.Type = xmlNode.Attributes["Type"].Value.Trim();
                    model.Code = xmlNode.Attributes["Code"].Value.Trim();
                    model.Name = xmlNode.Attributes["Name"].Value.Trim();
                    break;
                }
            }

            return model;
		}

        /// <summary>
        /// Returns every entry in file order with no filtering; a root with no children yields an
        /// empty list, not null.
        /// </summary>
        public System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS> GetModelListAll()
        {
            System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS> modelList = new  System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS>();
            string fileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"OnlineDeclare\XMLDB\XML_OD_BB_ComLst_ZS.xml");
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.Load(fileName);

            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS model;
                foreach (System.Xml.XmlNode xmlnode in xmlDoc.ChildNodes[1].ChildNodes)
                {
                    model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS();
                    model.ID = xmlnode.Attributes["ID"].Value.Trim();
                    model.Type = xmlnode.Attributes["Type"].Value.Trim();
                    model.Code = xmlnode.Attributes["Code"].Value.Trim();
                    model.Name = xmlnode.Attributes["Name"].Value.Trim();

                    modelList.Add(model);
                }
            return modelList;
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS GetModelByMC(string inMC)
		{

            string fileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"OnlineDeclare\XMLDB\XML_OD_BB_ComLst_ZS.xml");
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.Load(fileName);
             Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS  model = null;

            foreach (System.Xml.XmlNode xmlNode in xmlDoc.ChildNodes[1].ChildNodes)
			{
                // Same matching as GetModelByDM but on the trimmed Name: the first match wins, and
                // null is returned when none does.
                if (xmlNode.Attributes["Name"].Value.Trim() == inMC.ToString())
				{
                    model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS();
                    model.ID = xmlNode.Attributes["ID"].Value.Trim();
                    model.Type = xmlNode.Attributes["Type"].Value.Trim();
                    model.Code = xmlNode.Attributes["Code"].Value.Trim();
                    model.Name = xmlNode.Attributes["Name"].Value.Trim();
					break;
				}
			}

            return model;
		}

        //从DataRow对象序列化对象
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS DataRowToModel(System.Data.DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS();


            if (row != null)
            {
                // Only Code and Name are filled, from Col1 and Col2, while ID and Type stay unset.
                // A DBNull cell passes the null check and becomes an empty string, and a missing
                // column makes the indexer throw.
                if (row["Col1"] != null)
                {
                    model.Code = row["Col1"].ToString();
                }
                if (row["Col2"] != null)
                {
                    model.Name = row["Col2"].ToString();
                }
            }
            return model;
        }


        /// <summary>
        /// 根据代码和类型取得一个对象实体（对应栏次编号和代码）
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS GetModelByDMandType(string inDM, string inType)
        {
            System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS> modelList = new System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS>();
            System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS> modelList2 = new System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS>();
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS();
            string fileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"OnlineDeclare\XMLDB\XML_OD_BB_ComLst_ZS.xml");
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.Load(fileName);
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS model2;
                foreach (System.Xml.XmlNode xmlnode in xmlDoc.ChildNodes[1].ChildNodes)
                {
                    model2 = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS();
                    model2.ID = xmlnode.Attributes["ID"].Value.Trim();
                    model2.Type = xmlnode.Attributes["Type"].Value.Trim();
                    model2.Code = xmlnode.Attributes["Code"].Value.Trim();
                    model2.Name = xmlnode.Attributes["Name"].Value.Trim();

                    modelList.Add(model2);
                }

                // An empty file skips both searches and leaves the fresh empty model from above as
                // the result.
                if ((modelList != null) && (modelList.Count > 0))
                {
                    modelList2 = modelList.FindAll(delegate(Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS a) { return a.Type == inType; });
                }
                else
                {
                    modelList2 = null;
                }

                // Entries are filtered by Type first, then the first Code match among them is
                // taken. For example, with inType "2" and inDM "101", entries of other types are
                // dropped before any code is compared. The result depends on how far the search
                // gets: an empty file or no entry of that Type returns the empty model created at
                // the top, while a matching Type with no matching Code returns null from Find.
                if ((modelList2 != null) && (modelList2.Count > 0))
                {
                    model = modelList2.Find(delegate(Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS a) { return a.Code == inDM; });
                }
            
            return model;
        }

        /// <summary>
        /// 根据名称和类型取得一个对象实体（对应栏次编号和代码）
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS GetModelByMCandType(string inMC, string inType)
        {
            System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS> modelList = new System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS>();
            System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS> modelList2 = new System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS>();
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS();
            string fileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"OnlineDeclare\XMLDB\XML_OD_BB_ComLst_ZS.xml");
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.Load(fileName);
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS model2;
            foreach (System.Xml.XmlNode xmlnode in xmlDoc.ChildNodes[1].ChildNodes)
            {
                model2 = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS();
                model2.ID = xmlnode.Attributes["ID"].Value.Trim();
                model2.Type = xmlnode.Attributes["Type"].Value.Trim();
                model2.Code = xmlnode.Attributes["Code"].Value.Trim();
                model2.Name = xmlnode.Attributes["Name"].Value.Trim();

                modelList.Add(model2);
            }

            // As in GetModelByDMandType, an empty file or a Type with no entries leaves the empty
            // model created above, so callers must handle both an empty model and null.
            if ((modelList != null) && (modelList.Count > 0))
            {
                modelList2 = modelList.FindAll(delegate(Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS a) { return a.Type == inType; });
            }
            else
            {
                modelList2 = null;
            }

            if ((modelList2 != null) && (modelList2.Count > 0))
            {
                // inMC is compared with Name; Find returns null when no name matches.
                model = modelList2.Find(delegate(Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS a) { return a.Name == inMC; });
            }

            return model;
        }


		#endregion
		#endregion  BasicMethod


    }
}
