/*
 * Supplies the tax-service addresses from configuration files under the program directory, plus a
 * timestamp string for naming saved messages.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.Common.Http4J
{
    /// <summary>
    /// 网上税务局SOAP服务地址
    /// </summary>
    public static class HitCfg
    {
        /// <summary>
        /// 服务地址，OnlineDeclare\FxCfg.xml 的 FxCfg/Url
        /// </summary>
        public static string GetUrl()
        {
            string path = Path.Combine(Application.StartupPath, @"OnlineDeclare\FxCfg.xml");
            XmlDocument doc = new XmlDocument();
            // With no resolver the loader does not fetch external DTDs or entities referenced by
            // the file.
            doc.XmlResolver = null;
            doc.Load(path);
            // A missing FxCfg/Url element makes SelectSingleNode return null and the InnerText
            // access throw.
            return doc.SelectSingleNode("FxCfg/Url").InnerText.Trim();
        }

        /// <summary>
        /// 电子税务局服务地址，程序目录下DzCfg.xml的根元素
        /// </summary>
        public static string GetUrlDZ()
        {
            return Pelbevio.eTax.Common.Security.DzCfg.GetUrlNew().Trim();
        }

        /// <summary>
        /// 保存报文用的时间戳
        /// </summary>
        public static string GetTimeStamp()
        {
            // Yields 17 digits, from the four-digit year down to milliseconds.
            return DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }
    }
}
