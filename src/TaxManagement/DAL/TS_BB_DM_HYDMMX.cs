/*
 * Reads code and name pairs from an XML file under the application's startup folder and turns its
 * entries into model objects. Every call loads and parses the whole file again, so calls share no
 * state and file edits show up on the next call. One method finds a single entry by code and falls
 * back to a fixed default; the other returns all entries in file order.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.TaxManagement.Model;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxManagement.DAL
{
    /// <summary>
    /// 数据访问类:TS_BB_DM_HYDMMX
    /// </summary>
    public class TS_BB_DM_HYDMMX
    {
        public TS_BB_DM_HYDMMX()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Pelbevio.eTax.TaxManagement.Model.TS_BB_DM_HYDMMX GetModel(string inDM)
        {

            Pelbevio.eTax.TaxManagement.Model.TS_BB_DM_HYDMMX model = null;
            string filepath = Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_BB_DM_HYDMMX.xml");
            XmlDocument doc = new XmlDocument();
            // Clearing the resolver stops the loader from fetching any external DTD or entity
            // while parsing.
            doc.XmlResolver = null;
            doc.Load(filepath);
            // The second top-level node is taken as the container of entries, so the file needs
            // one node, such as an XML declaration, before its root element.
            foreach (XmlNode thisNode in doc.ChildNodes[1].ChildNodes)
            {
                // Only the stored code is trimmed: a stored " A1 " matches "A1", but an input of
                // "A1 " matches nothing.
                if (thisNode.Attributes["HYDM"].Value.Trim() == inDM.ToString())
                {
                    model = new Pelbevio.eTax.TaxManagement.Model.TS_BB_DM_HYDMMX();
                    model.DM = thisNode.Attributes["HYDM"].Value.Trim();
                    model.MC = thisNode.Attributes["HYMC"].Value;
                    break;
                }
            }

            // With no match the caller still gets a non-null model holding the fixed default entry
            // below.
            if (model == null)
            {
                model = new Pelbevio.eTax.TaxManagement.Model.TS_BB_DM_HYDMMX();
                model.DM = "7299";
                model.MC = "其他未列明商务服务业";
            }

            return model;

        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxManagement.Model.TS_BB_DM_HYDMMX> GetModelList(string strWhere)
        {
            List<Pelbevio.eTax.TaxManagement.Model.TS_BB_DM_HYDMMX> TS_BB_DM_HYDMMX = new List<Pelbevio.eTax.TaxManagement.Model.TS_BB_DM_HYDMMX>();
            string filepath = Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_BB_DM_HYDMMX.xml");
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(filepath);
            foreach (XmlNode thisNode in doc.ChildNodes[1].ChildNodes)
            {
                Pelbevio.eTax.TaxManagement.Model.TS_BB_DM_HYDMMX TS_SB_HYDM = new Pelbevio.eTax.TaxManagement.Model.TS_BB_DM_HYDMMX();
                TS_SB_HYDM.DM = thisNode.Attributes["HYDM"].Value.Trim();
                TS_SB_HYDM.MC = thisNode.Attributes["HYMC"].Value;
                TS_BB_DM_HYDMMX.Add(TS_SB_HYDM);
            }
            return TS_BB_DM_HYDMMX;
        }
        #endregion
    }
}
