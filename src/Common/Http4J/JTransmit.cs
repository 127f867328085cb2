/*
 * POSTs a list of named items as a UTF-8 form body to one fixed URL and wraps the reply in a
 * JResult. The four public methods differ only in what they pass to the private Post: a session id
 * sent as a JSESSIONID cookie, a file path that receives the reply instead of a string, or the
 * timeout. Exceptions do not escape Post; they map to timeOut, Fail or Error flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace Pelbevio.eTax.Common.Http4J
{
    /// <summary>
    /// HTTP传输：把命名数据项以表单字段(UTF-8)POST到服务地址，返回服务端应答
    /// </summary>
    public class JTransmit
    {
        private string _url = string.Empty;

        public JTransmit(string inUrl)
        {
            _url = inUrl;
        }

        /// <summary>
        /// 提交数据，返回应答文本
        /// </summary>
        public JResult PostData(List<JDataBody> inBody)
        {
            // 100 * 1000 ms is a 100-second limit, applied to both connecting and reading.
            return Post(inBody, null, null, 100 * 1000);
        }

        /// <summary>
        /// 提交数据，应答保存到文件，Value为文件路径
        /// </summary>
        public JResult PostData(List<JDataBody> inBody, string inSavePath)
        {
            return Post(inBody, null, inSavePath, 100 * 1000);
        }

        /// <summary>
        /// 带会话Id提交数据（通信安全验证之后的交易）
        /// </summary>
        public JResult PostDataWC(List<JDataBody> inBody, string inSessionId)
        {
            return Post(inBody, inSessionId, null, 100 * 1000);
        }

        /// <summary>
        /// 提交耗时较长的交易（下载、同步），不限等待时间
        /// </summary>
        public JResult PostDataHG(List<JDataBody> inBody)
        {
            // Infinite disables both the request and read-write timeouts, so the call waits as
            // long as the server keeps the connection open.
            return Post(inBody, null, null, System.Threading.Timeout.Infinite);
        }

        private JResult Post(List<JDataBody> inBody, string inSessionId, string inSavePath, int inTimeout)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                if (inBody != null)
                {
                    foreach (JDataBody item in inBody)
                    {
                        // Pairs are joined with &; e.g. items ("a b", "x&y") and ("n", "1") give
                        // a+b=x%26y&n=1.
                        if (sb.Length > 0) sb.Append("&");
                        sb.Append(HttpUtility.UrlEncode(item.Name ?? string.Empty, Encoding.UTF8));
                        sb.Append("=");
                        sb.Append(HttpUtility.UrlEncode(item.Value ?? string.Empty, Encoding.UTF8));
                    }
                }
                byte[] bytes = Encoding.UTF8.GetBytes(sb.ToString());

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded; charset=UTF-8";
                request.Timeout = inTimeout;
                // ReadWriteTimeout has to be set as well, since Timeout alone does not cover
                // reading or writing the streams.
                request.ReadWriteTimeout = inTimeout;
                if (JProxy.Proxy != null) request.Proxy = JProxy.Proxy;
                // The session id goes out as the only cookie in the Cookie header.
                if (!string.IsNullOrEmpty(inSessionId)) request.Headers[HttpRequestHeader.Cookie] = "JSESSIONID=" + inSessionId;
                request.ContentLength = bytes.Length;
                using (Stream inStream = request.GetRequestStream())
                {
                    inStream.Write(bytes, 0, bytes.Length);
                }

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        return new JResult { Flag = EnumJFlag.Fail, Value = "连接失败，请稍后重新尝试，错误代码：" + response.StatusCode };
                    }
                    using (Stream outStream = response.GetResponseStream())
                    {
                        if (!string.IsNullOrEmpty(inSavePath))
                        {
                            string dir = Path.GetDirectoryName(inSavePath);
                            // Missing folders are created; FileMode.Create overwrites an existing
                            // file at the path.
                            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                            using (FileStream fs = new FileStream(inSavePath, FileMode.Create, FileAccess.Write))
                            {
                                // The body is copied straight to disk without decoding, so the
                                // content is saved byte for byte.
                                outStream.CopyTo(fs);
                            }
                            return new JResult { Flag = EnumJFlag.Success, Value = inSavePath };
                        }
                        using (StreamReader reader = new StreamReader(outStream, Encoding.UTF8))
                        {
                            return new JResult { Flag = EnumJFlag.Success, Value = reader.ReadToEnd() };
                        }
                    }
                }
            }
            catch (WebException ex)
            {
                // A timeout gets the distinct timeOut flag so callers can tell it apart from other
                // failures.
                if (ex.Status == WebExceptionStatus.Timeout)
                {
                    return new JResult { Flag = EnumJFlag.timeOut, Value = string.Format("请求超时！\r\n{0}", ex.Message) };
                }
                HttpWebResponse errResponse = ex.Response as HttpWebResponse;
                if (errResponse != null)
                {
                    string status = errResponse.StatusCode.ToString();
                    // The error response is closed after its status is read to release the
                    // connection; a 500 reply, for example, ends the message with
                    // InternalServerError.
                    errResponse.Close();
                    return new JResult { Flag = EnumJFlag.Fail, Value = "连接失败，请稍后重新尝试，错误代码：" + status };
                }
                // Without any response, such as a name-resolution or connection failure, the
                // result is Error.
                return new JResult { Flag = EnumJFlag.Error, Value = string.Format("请求异常！\r\n{0}", ex.Message) };
            }
            catch (Exception ex)
            {
                return new JResult { Flag = EnumJFlag.Error, Value = string.Format("请求异常！\r\n{0}", ex.Message) };
            }
        }
    }
}
