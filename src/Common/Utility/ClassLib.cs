/*
 * Fetches financial statement data over HTTP. It reads the service address from
 * OnlineDeclare\FxCfg.xml under the program directory, builds a GET query from the taxpayer
 * number, period type and period, and returns the response body. Any failure is logged through
 * Log.Error and becomes an empty string, so callers check for empty instead of catching
 * exceptions.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.Common.Utility
{
    /// <summary>
    /// 财务软件（用友）接口：按纳税人识别号、期间类型与会计期间取该户已上传的财务报表报文。
    /// 服务地址取 OnlineDeclare\FxCfg.xml 的 FxCfg/CwbbUrl。
    /// </summary>
    public class ClassLib
    {
        /// <summary>
        /// 财务报表报文（taxML）；未配置地址、服务不可达或没有数据时返回空串。
        /// </summary>
        public string ShenCengXML_CWBB(string nsrsbh, string dateType, string period)
        {
            try
            {
                XmlDocument cfg = new XmlDocument();
                cfg.XmlResolver = null;
                cfg.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\FxCfg.xml"));
                XmlNode node = cfg.SelectSingleNode("FxCfg/CwbbUrl");
                // If the CwbbUrl element is missing or holds only whitespace, it returns empty
                // before any network call is made.
                if (node == null || node.InnerText.Trim().Length == 0) return string.Empty;

                // Each argument is URL-escaped and a null is sent as an empty value; for example,
                // a period of "a b" goes out as a%20b.
                string url = string.Format("{0}?taxNos={1}&dateType={2}&period={3}&force=1", node.InnerText.Trim(),
                    Uri.EscapeDataString(nsrsbh ?? string.Empty), Uri.EscapeDataString(dateType ?? string.Empty), Uri.EscapeDataString(period ?? string.Empty));
                using (WebClient client = new WebClient())
                {
                    // The encoding is set before the download so the body is decoded as UTF-8 and
                    // not the client's default.
                    client.Encoding = Encoding.UTF8;
                    return client.DownloadString(url);
                }
            }
            catch (Exception ex)
            {
                Log.Error("ShenCengXML_CWBB", ex);
                return string.Empty;
            }
        }
    }
}
