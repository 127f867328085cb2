/*
 * Downloads the content at a URL as raw bytes through one lazily created WebClient shared by every
 * call, decodes those bytes with the caller's encoding, and returns an empty string if any
 * exception occurs.
 */
using System;
using System.Text;
using System.Net;

namespace Pelbevio.eTax.Common.Updater
{
    public class WebDown
    {
        private static WebClient wc;

        /// <summary>
        /// Creates the client on the first call and returns that same instance afterwards, so an
        /// Encoding set by one call stays on it until the next call sets its own.
        /// </summary>
        private static WebClient Getwc()
        {
            if (wc == null)
                wc = new WebClient();
            return wc;
        }

        /// <summary>
        /// 取得HTML源码
        /// </summary>
        /// <param name="url">地址</param>
        /// <param name="encoding">编码</param>
        /// <returns></returns>
        public static string DownHtml(string url, Encoding encoding)
        {
            try
            {
                Getwc().Encoding = encoding;
                byte[] data = Getwc().DownloadData(url);
                // DownloadData ignores the client's Encoding, so the bytes are decoded here with
                // the same encoding.
                return encoding.GetString(data);
            }
            catch (Exception)
            {
                // A failed download or decode yields string.Empty, the same value an empty page
                // would give.
                return string.Empty;
            }
        }
    }
}
