/*
 * Serves lookups over a code-and-name list kept in OnlineDeclare\XMLDB\XML_OD_BB_DM_QYJTDM.xml
 * under the application's start folder. GetModelListAll parses the whole file on every call. Both
 * lookups call it and scan the result in order, so nothing is cached between calls. DataRowToModel
 * builds the same model from a DataRow instead of the file.
 */
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.IO;
using System.Windows.Forms;
using System.Xml;
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    /// <summary>
    /// 数据访问类:OD_BB_DM_QYJTDM
    /// </summary>
    public class OD_BB_DM_QYJTDM
    {
        public OD_BB_DM_QYJTDM()
        { }
        #region  ExtensionMethod
        /// <summary>
        /// 得到一个对象实体(根据企业集团名称)
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_QYJTDM GetModelByMC(string MC)
        {
            // When several entries share the name, the loop has no break, so the last match is the
            // one returned.
            IList<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_QYJTDM> list = this.GetModelListAll();
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_QYJTDM model = null;
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_QYJTDM m in list)
            {
                if (m.QYJTMC == MC)
                    model = m;
            }
            // When no entry matches, a fallback with code 900000 is returned instead of null.
            if (model == null)
            {
                model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_QYJTDM();
                model.QYJTDM = "900000";
                model.QYJTMC = "其他企业集团";
            }
            return model;
        }
        /// <summary>
        /// 得到一个对象实体(根据企业集团代码)
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_QYJTDM GetModelByDM(string DM)
        {
            IList<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_QYJTDM> list = this.GetModelListAll();
            // An unmatched code returns the empty model created here, not null; as in
            // GetModelByMC, the last match wins.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_QYJTDM model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_QYJTDM();
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_QYJTDM m in list)
            {
                if (m.QYJTDM == DM)
                    model = m;
            }
            return model;
        }
        /// <summary>
        /// 根据DataRow对象产生对应的对象实体
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_QYJTDM DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_QYJTDM model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_QYJTDM();
            if (row != null)
            {
                // The indexer throws if the column is absent. A DBNull cell is not null, so it
                // passes this check and becomes an empty string.
                if (row["QYJTDM"] != null)
                {
                    model.QYJTDM = row["QYJTDM"].ToString();
                }
                if (row["QYJTMC"] != null)
                {
                    model.QYJTMC = row["QYJTMC"].ToString();
                }
            }
            return model;
        }
        /// <summary>
        /// 获取代替原HLP_DM-Tab-BB-QYJTDM视图
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_QYJTDM> GetModelListAll()
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_QYJTDM> qyjtList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_QYJTDM>();
            string fileName = Path.Combine(Application.StartupPath, @"OnlineDeclare\XMLDB\XML_OD_BB_DM_QYJTDM.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(fileName);
            // The document's second top-level node is taken as the root, so one node must come
            // before it; each child gives code, name and ID by attribute position 0, 1 and 2, not
            // by attribute name.
            XmlNode xmlnode = xmlDoc.ChildNodes[1];
            for (int i = 0; i < xmlnode.ChildNodes.Count; i++)
            {
                Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_QYJTDM qyjt = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_QYJTDM();
                qyjt.QYJTDM = xmlnode.ChildNodes[i].Attributes[0].InnerText;
                qyjt.QYJTMC = xmlnode.ChildNodes[i].Attributes[1].InnerText;
                qyjt.ID = xmlnode.ChildNodes[i].Attributes[2].InnerText;
                qyjtList.Add(qyjt);
            }
            return qyjtList;
        }
        #endregion
    }
}
