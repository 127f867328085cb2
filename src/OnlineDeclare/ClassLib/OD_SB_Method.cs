/*
 * Reads the server addresses and ports from an XML file in the application folder. Each property
 * reloads and parses the whole file on every get. An edit to the file therefore shows on the next
 * read without a restart.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 网上申报服务器地址，读自 OnlineDeclare\wlpz.XML 的 SB_wlpzxx
    /// </summary>
    public static class OD_SB_Method
    {
        /// <summary>
        /// 申报服务器IP
        /// </summary>
        public static string NetworkIP { get { return GetValue("NetworkIP"); } }

        /// <summary>
        /// 申报服务器端口
        /// </summary>
        public static string NetworkPort { get { return GetValue("NetworkPort"); } }

        /// <summary>
        /// 提取服务器IP
        /// </summary>
        public static string ExtractIP { get { return GetValue("ExtractIP"); } }

        /// <summary>
        /// 提取服务器端口
        /// </summary>
        public static string ExtractPort { get { return GetValue("ExtractPort"); } }

        private static string GetValue(string inName)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, DTDs or external entities the file refers to are not fetched while
            // loading.
            doc.XmlResolver = null;
            doc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\wlpz.XML"));
            // If the SB_wlpzxx root or the named child is missing, SelectSingleNode returns null
            // and InnerText throws NullReferenceException; a missing file already throws in Load.
            return doc.SelectSingleNode("SB_wlpzxx/" + inName).InnerText.Trim();
        }
    }
}
