/*
 * Exposes the filing and extraction server addresses and the verification type as static
 * properties that read the wlpz.XML configuration. Each property read goes through GetValue, which
 * reloads the file from disk every time. An edit to the file therefore shows on the next read.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 地税申报服务器地址和验证方式，读自 TaxService\wlpz.XML 的 SB_wlpzxx
    /// </summary>
    public static class TS_SB_Method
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

        /// <summary>
        /// 验证方式 1:图片验证码 2:服务器机器码
        /// </summary>
        public static int VeirifyType { get { return Convert.ToInt32(GetValue("VeirifyType")); } }

        private static string GetValue(string inName)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // The path is resolved against the executable's folder, not the current working
            // directory.
            doc.Load(Path.Combine(Application.StartupPath, "TaxService\\wlpz.XML"));
            // If the element is missing, SelectSingleNode returns null and reading InnerText
            // throws rather than returning an empty string.
            return doc.SelectSingleNode("SB_wlpzxx/" + inName).InnerText.Trim();
        }
    }
}
