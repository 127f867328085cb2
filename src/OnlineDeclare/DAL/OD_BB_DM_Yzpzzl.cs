/*
 * Reads the entries of XML_OD_BB_DM_Yzpzzl.xml, under the application's startup folder, into
 * Model.OD_BB_DM_Yzpzzl objects. Both methods load and parse the whole file on every call and
 * cache nothing, so the next call sees any edit to the file. GetModelListAll keeps only entries
 * whose IsLoad is 1. GetModelByDM finds one entry by yzpzzlDm whatever its IsLoad.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public class OD_BB_DM_Yzpzzl
    {
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Yzpzzl> GetModelListAll()
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Yzpzzl> localControlAll = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Yzpzzl>();
            string filePath = Path.Combine(Application.StartupPath, @"OnlineDeclare\XMLDB\XML_OD_BB_DM_Yzpzzl.xml");
            XmlDocument xmld = new XmlDocument();
            xmld.Load(filePath);
            // Index 1 takes the document's second top-level node as the container, so exactly one
            // node, such as an XML declaration, must come before the element that holds the
            // entries. Every child must carry all four attributes, or reading the missing one
            // throws.
            foreach (XmlNode n in xmld.ChildNodes[1].ChildNodes)
            {
                Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Yzpzzl m = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Yzpzzl
                {
                    ZSXMDM = n.Attributes["ZSXMDM"].Value.Trim(),
                    yzpzzlDm = n.Attributes["yzpzzlDm"].Value.Trim(),
                    yzpzzlMc = n.Attributes["yzpzzlMc"].Value.Trim(),
                    IsLoad = Convert.ToInt32(n.Attributes["IsLoad"].Value)
                };
                // Entries with any other IsLoad, for example 0, are parsed but dropped. A
                // non-numeric IsLoad makes Convert.ToInt32 throw and ends the whole load.
                if (m.IsLoad == 1)
                {
                    localControlAll.Add(m);
                }
            }
            return localControlAll;
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Yzpzzl GetModelByDM(string inDM)
        {
            // This is the fallback when nothing matches. It echoes inDM, has IsLoad 0 and the
            // fixed placeholder name, so callers never receive null.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Yzpzzl model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Yzpzzl
            {
                IsLoad = 0,
                yzpzzlDm = inDM,
                yzpzzlMc = "未找到",
                ZSXMDM = ""
            };
            string filePath = Path.Combine(Application.StartupPath, @"OnlineDeclare\XMLDB\XML_OD_BB_DM_Yzpzzl.xml");
            XmlDocument xmld = new XmlDocument();
            xmld.Load(filePath);
            foreach (XmlNode n in xmld.ChildNodes[1].ChildNodes)
            {
                // The stored code is trimmed but inDM is not, so " 01" never matches an entry of
                // "01". The first match is returned.
                if (n.Attributes["yzpzzlDm"].Value.Trim() == inDM.ToString())
                {
                    model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Yzpzzl
                    {
                        ZSXMDM = n.Attributes["ZSXMDM"].Value.Trim(),
                        yzpzzlDm = n.Attributes["yzpzzlDm"].Value.Trim(),
                        yzpzzlMc = n.Attributes["yzpzzlMc"].Value.Trim(),
                        IsLoad = Convert.ToInt32(n.Attributes["IsLoad"].Value)
                    };
                    return model;
                }
            }
            return model;
        }
    }
}
