/*
 * Downloads a URL's raw bytes through one lazily created, shared WebClient and decodes them with
 * the caller's encoding.
 */
using System;
using System.Text;
using System.Net;

namespace Pelbevio.eTax.Common.Updater
{
    /// <summary>
    /// 标示远程文件加载类
    /// </summary>
    public class WebDown
    {
        private static System.Net.WebClient wc;
        private static WebClient Getwc()
        {
            // The client is created on first use and reused by later calls, so the Encoding set on
            // it carries over between calls.
            if (wc == null) wc = new System.Net.WebClient();
            return wc;
        }
        public static string DownHtml(string url, Encoding encoding)
        {
            try
            {
                //有时需要更改为GB2312编码
                Getwc().Encoding = encoding;
                Byte[] myData = Getwc().DownloadData(url);
                return encoding.GetString(myData);
            }
            catch (Exception)
            {
                // Any failure in the download or decoding is returned as an empty string rather
                // than thrown.
                return string.Empty;
            }
        }
    }
}
