/*
 * Wraps the tax gateway's doService SOAP call: DoService builds a tiripPackage, escapes it into
 * the in0 text of a SOAP envelope, POSTs it and unpacks the reply. The reply's out node carries
 * another package as escaped text, which is parsed again, checked for returnCode 00, and has its
 * gzip+base64 businessContent expanded in place. GetBusinessContent then extracts that expanded
 * element from the returned package string. Compress produces the encoding callers pass as
 * inCompressedContent, and UnCompress reverses it.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace Pelbevio.eTax.Common.Http4J
{
    /// <summary>
    /// 网上税务局SOAP网关的通用交易 doService：
    /// 请求 soap:Envelope/soap:Body/ns1:doService/ns1:in0 中是一个 tiripPackage 文档
    /// (identity 纳税人、service/serviceId 服务名、businessContent 为gzip+base64的业务报文)；
    /// 应答 ns1:doServiceResponse/ns1:out 中是 tiripPackage 文档
    /// (returnState/returnCode 00为成功、returnMessage，businessContent 为gzip+base64的业务报文)。
    /// </summary>
    public static class JSoapService
    {
        /// <summary>
        /// 调用服务。成功时Value为应答的tiripPackage文档，其businessContent已解压为XML子节点；
        /// 服务端返回失败时Flag为Fail、Value为returnMessage；连接出错时Flag为Error。
        /// </summary>
        public static JResult DoService(string inUrl, string inServiceId, string inCompressedContent,
            string inNsrsbh, string inDjxh, string inSwjgDm, string inTranSeq)
        {
            try
            {
                StringBuilder pkg = new StringBuilder();
                pkg.Append("<tiripPackage>");
                pkg.Append("<identity>");
                // Each field is XML-escaped so characters such as < or & in identity values cannot
                // break the package markup; null becomes an empty element.
                pkg.AppendFormat("<nsrsbh>{0}</nsrsbh>", SecurityElement.Escape(inNsrsbh ?? string.Empty));
                pkg.AppendFormat("<djxh>{0}</djxh>", SecurityElement.Escape(inDjxh ?? string.Empty));
                pkg.AppendFormat("<swjgDm>{0}</swjgDm>", SecurityElement.Escape(inSwjgDm ?? string.Empty));
                pkg.Append("</identity>");
                pkg.Append("<service>");
                pkg.AppendFormat("<serviceId>{0}</serviceId>", SecurityElement.Escape(inServiceId ?? string.Empty));
                pkg.AppendFormat("<tranSeq>{0}</tranSeq>", SecurityElement.Escape(inTranSeq ?? string.Empty));
                // tranTime is taken from the local clock.
                pkg.AppendFormat("<tranTime>{0}</tranTime>", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                pkg.Append("</service>");
                // The content is expected to be compressed already with Compress; here it is only
                // escaped, not compressed.
                pkg.AppendFormat("<businessContent>{0}</businessContent>", SecurityElement.Escape(inCompressedContent ?? string.Empty));
                pkg.Append("</tiripPackage>");

                string envelope = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>"
                    + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:ns1=\"http://www.chinatax.gov.cn/dataspec/\">"
                    + "<soap:Body><ns1:doService><ns1:in0>" + SecurityElement.Escape(pkg.ToString()) + "</ns1:in0></ns1:doService></soap:Body></soap:Envelope>";

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(inUrl);
                request.Method = "POST";
                request.ContentType = "text/xml; charset=UTF-8";
                // The SoapAction header carries the service URL itself.
                request.Headers["SoapAction"] = inUrl;
                // Requests wait up to 180 seconds, longer than JTransmit's 100-second default.
                request.Timeout = 180 * 1000;
                // The proxy from JProxy is applied only when one is loaded; otherwise
                // HttpWebRequest keeps its default.
                if (JProxy.Proxy != null) request.Proxy = JProxy.Proxy;
                byte[] bytes = Encoding.UTF8.GetBytes(envelope);
                using (Stream inStream = request.GetRequestStream())
                {
                    inStream.Write(bytes, 0, bytes.Length);
                }

                string outXml;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // A non-200 status that still yields a response is reported as Fail with the
                    // status code.
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        return new JResult { Flag = EnumJFlag.Fail, Value = "连接失败，请稍后重新尝试，错误代码：" + response.StatusCode };
                    }
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        outXml = reader.ReadToEnd();
                    }
                }

                XmlDocument soap = new XmlDocument();
                soap.XmlResolver = null;
                soap.LoadXml(outXml);
                XmlNamespaceManager ns = new XmlNamespaceManager(soap.NameTable);
                ns.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
                ns.AddNamespace("ns1", "http://www.chinatax.gov.cn/dataspec/");
                // The namespace manager maps the prefixes used in the XPath; only the namespace
                // URIs must match, not the prefixes the server chose.
                XmlNode outNode = soap.SelectSingleNode("soap:Envelope/soap:Body/ns1:doServiceResponse/ns1:out", ns);
                if (outNode == null)
                {
                    // Without an out node, a SOAP fault string is returned as Error if present,
                    // otherwise a generic format-error message.
                    XmlNode fault = soap.SelectSingleNode("soap:Envelope/soap:Body/soap:Fault/faultstring", ns);
                    return new JResult { Flag = EnumJFlag.Error, Value = fault == null ? "服务端返回报文格式错误！" : fault.InnerText };
                }

                XmlDocument ret = new XmlDocument();
                ret.XmlResolver = null;
                // out holds the reply package as text, so its InnerText is parsed as a second XML
                // document.
                ret.LoadXml(outNode.InnerText);
                XmlNode code = ret.SelectSingleNode("tiripPackage/returnState/returnCode");
                XmlNode message = ret.SelectSingleNode("tiripPackage/returnState/returnMessage");
                // A missing returnCode or any code other than 00 is a business failure: Flag Fail
                // with returnMessage when present.
                if (code == null || code.InnerText.Trim() != "00")
                {
                    return new JResult { Flag = EnumJFlag.Fail, Value = message == null ? "服务端处理失败！" : message.InnerText };
                }

                XmlNode content = ret.SelectSingleNode("tiripPackage/businessContent");
                if (content != null && content.InnerText.Trim() != string.Empty)
                {
                    XmlDocument body = new XmlDocument();
                    body.XmlResolver = null;
                    // Base64 and gzip are reversed and the resulting XML parsed; malformed content
                    // throws and ends in the general handler as Error.
                    body.LoadXml(UnCompress(content.InnerText.Trim()));
                    // Clearing the text before appending leaves businessContent with the decoded
                    // element as its only child, which GetBusinessContent relies on.
                    content.InnerText = string.Empty;
                    // ImportNode is needed because the element belongs to another document and
                    // cannot be appended to ret directly.
                    content.AppendChild(ret.ImportNode(body.DocumentElement, true));
                }
                return new JResult { Flag = EnumJFlag.Success, Value = ret.OuterXml };
            }
            catch (WebException ex)
            {
                // Network failures, including timeouts and HTTP error statuses thrown by
                // GetResponse, become Error with the message; unlike JTransmit there is no
                // separate timeOut flag here.
                return new JResult { Flag = EnumJFlag.Error, Value = string.Format("请求异常！\r\n{0}", ex.Message) };
            }
            catch (Exception ex)
            {
                // Any other failure, such as unparsable XML or bad base64, also returns Error
                // rather than throwing.
                return new JResult { Flag = EnumJFlag.Error, Value = string.Format("处理异常！\r\n{0}", ex.Message) };
            }
        }

        /// <summary>
        /// 取应答tiripPackage中的业务报文(businessContent的首个子元素)，没有时为空串
        /// </summary>
        public static string GetBusinessContent(string inPackage)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(inPackage);
            XmlNode content = doc.SelectSingleNode("tiripPackage/businessContent");
            // If businessContent was empty in the reply, or holds text rather than an element, an
            // empty string comes back.
            if (content == null || content.FirstChild == null || content.FirstChild.NodeType != XmlNodeType.Element) return string.Empty;
            return content.FirstChild.OuterXml;
        }

        /// <summary>
        /// UTF-8 → gzip → base64
        /// </summary>
        public static string Compress(string inValue)
        {
            // null is treated as an empty string, giving a gzip stream of an empty payload.
            byte[] bytes = Encoding.UTF8.GetBytes(inValue ?? string.Empty);
            using (MemoryStream ms = new MemoryStream())
            {
                // The GZipStream must be disposed before ToArray, because disposal flushes the
                // final block and gzip trailer; reading ms inside this block would give truncated
                // data.
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
                {
                    gz.Write(bytes, 0, bytes.Length);
                }
                // ToArray still works after the GZipStream has closed the MemoryStream, so the
                // compressed buffer stays readable here.
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// base64 → gunzip → UTF-8
        /// </summary>
        public static string UnCompress(string inValue)
        {
            using (MemoryStream outStream = new MemoryStream())
            {
                using (MemoryStream inStream = new MemoryStream(Convert.FromBase64String(inValue)))
                using (GZipStream gz = new GZipStream(inStream, CompressionMode.Decompress))
                {
                    // CopyTo decompresses to the end of the stream; outStream lives outside the
                    // inner using so its bytes survive disposal of the input streams.
                    gz.CopyTo(outStream);
                }
                return Encoding.UTF8.GetString(outStream.ToArray());
            }
        }
    }
}
