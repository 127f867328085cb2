/*
 * Looks up display names by code in XML lists stored under OnlineDeclare\XMLDB in the startup
 * folder. Each method loads its file anew on every call and scans the children of the document's
 * second top-level node.
 */
using System;

using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 企业财务报表 联查静态人员 选择块
    /// </summary>
    public class OD_BB_ComLstOpr
    {

        public static string GetComLstNameByCode(string inCode)
        {
            string sPath = Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_ComLst.xml");

            XmlDocument compLst = new XmlDocument();
            compLst.Load(sPath);
            string sName = string.Empty;
            // Compares the trimmed Code with the trimmed input and does not stop at a match, so
            // when codes are duplicated the last entry's Name wins. When nothing matches, the
            // result stays empty.
            foreach (XmlNode nodei in compLst.ChildNodes[1].ChildNodes)
            {
                if (nodei.Attributes["Code"].Value.Trim() == inCode.Trim())
                {
                    sName = nodei.Attributes["Name"].Value.Trim();
                }
            }
            return sName;
        }

        /// <summary>
        /// 委托代征税款附列资料-小规模纳税人代开专票减按1%征收 列名
        /// </summary>
        public static string GetWTDZSKComLstNameByCode(string inCode)
        {
            string sPath = Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_WTDZSKJmList.xml");

            XmlDocument compLst = new XmlDocument();
            compLst.Load(sPath);
            string sName = string.Empty;
            // Same matching rule as GetComLstNameByCode: the last duplicate wins, and the result
            // is empty when nothing matches.
            foreach (XmlNode nodei in compLst.ChildNodes[1].ChildNodes)
            {
                if (nodei.Attributes["Code"].Value.Trim() == inCode.Trim())
                {
                    sName = nodei.Attributes["Name"].Value.Trim();
                }
            }
            return sName;
        }
    }
}
