/*
 * Loads optional HTTP proxy settings from JProxy.xml into the static Proxy property, which
 * JTransmit and JSoapService apply to their requests whenever it is not null.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.Common.Http4J
{
    /// <summary>
    /// 网络代理设置：从程序目录下的JProxy.xml读取，JTransmit提交时使用；文件不存在或未启用时直连
    /// </summary>
    public static class JProxy
    {
        /// <summary>
        /// 当前代理，null为直连
        /// </summary>
        public static IWebProxy Proxy { get; set; }

        /// <summary>
        /// 读取代理设置 JProxy/Enable、Host、Port、User、Pwd
        /// </summary>
        public static void LoadFormXML()
        {
            // Clearing first means a reload after the file is removed or disabled reverts to a
            // direct connection.
            Proxy = null;
            string path = Path.Combine(Application.StartupPath, "JProxy.xml");
            if (!File.Exists(path)) return;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);
            XmlNode enable = doc.SelectSingleNode("JProxy/Enable");
            // Only the exact text 1 after trimming enables the proxy; any other value leaves it
            // null.
            if (enable == null || enable.InnerText.Trim() != "1") return;

            string host = doc.SelectSingleNode("JProxy/Host").InnerText.Trim();
            // Once enabled, Host and Port must exist; a missing node or a non-numeric port throws
            // out of this method.
            int port = Convert.ToInt32(doc.SelectSingleNode("JProxy/Port").InnerText.Trim());
            WebProxy proxy = new WebProxy(host, port);
            XmlNode user = doc.SelectSingleNode("JProxy/User");
            if (user != null && user.InnerText.Trim() != string.Empty)
            {
                XmlNode pwd = doc.SelectSingleNode("JProxy/Pwd");
                // The user name is trimmed but the password is used as written; a missing Pwd
                // gives an empty password.
                proxy.Credentials = new NetworkCredential(user.InnerText.Trim(), pwd == null ? string.Empty : pwd.InnerText);
            }
            Proxy = proxy;
        }
    }
}
