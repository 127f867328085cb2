/*
 * Looks up the name of a liquidation-reason code by scanning the code-table XML beside the program
 * for a DM_QSYY node whose code matches.
 */
namespace Pelbevio.eTax.TaxManagement.ClassLib
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public partial class TS_SX_CodeToText
    {
        /// <summary>
        /// 清算原因：在涉税事项代码表(XML_TS_SX_ComLst.xml)中按类别DM_QSYY取代码对应的名称，找不到时返回空串
        /// </summary>
        public static string TS_DM_QSYY(string strDM)
        {
            // The file is loaded on every call, and a missing or malformed file throws from Load.
            string filepath = Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst.xml");
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(filepath);
            foreach (XmlNode thisNode in doc.DocumentElement.ChildNodes)
            {
                // Nodes without attributes, such as comments or text, and nodes lacking any of the
                // three attributes are skipped. The first match wins.
                if (thisNode.Attributes == null || thisNode.Attributes["Type"] == null || thisNode.Attributes["Code"] == null || thisNode.Attributes["Name"] == null)
                {
                    continue;
                }
                if (thisNode.Attributes["Type"].Value.Trim() == "DM_QSYY" && thisNode.Attributes["Code"].Value.Trim() == strDM.Trim())
                {
                    return thisNode.Attributes["Name"].Value.Trim();
                }
            }
            return string.Empty;
        }
    }
}
