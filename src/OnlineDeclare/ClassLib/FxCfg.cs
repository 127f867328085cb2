/*
 * Both methods read the trimmed FxCfg/Url value from an XML file in the OnlineDeclare folder
 * beside the executable, and reload that file on every call.
 */
#region
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
#endregion
namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public class FxCfg
    {
        #region
        /// <summary>
        /// 取url旧的生产环境
        /// </summary>
        public static string GetUrl()
        {
            string path = Path.Combine(Application.StartupPath, @"OnlineDeclare\FxCfg.xml");
            XmlDocument doc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities that the file refers
            // to.
            doc.XmlResolver = null;
            doc.Load(path);
            return XmlOpr.GetNodeByPath(doc, "FxCfg/Url").InnerText.Trim();
        }

        public static string GetUrlNew()
        {
            string path = Path.Combine(Application.StartupPath, @"OnlineDeclare\DzCfg.xml");

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);
            // DzCfg.xml is read through the same FxCfg/Url path, so its root element must also be
            // FxCfg.
            return XmlOpr.GetNodeByPath(doc, "FxCfg/Url").InnerText.Trim();
        }
        #endregion
    }
}
