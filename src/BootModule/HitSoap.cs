/*
 * Sends XML messages to the tax bureau endpoint over HTTP and turns each outcome into a JResult or
 * HitResult that carries a flag and a message. PostData is the transport: it posts UTF-8 XML to
 * the address from DzCfg.GetUrlNew, with a SoapAction header from HitCfg.GetUrl, and returns the
 * raw reply text. SBVerVer builds on it for the version check, unwrapping the SOAP envelope with
 * XmlOpr.GetNodeByPath and reading a flag from the inner response document. SBVerCA instead
 * derives a query URL from HitCfg.GetUrl and sends it through JTransmit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.BootModule
{
    /// <summary>
    /// HTTP访问
    /// </summary>
    public class HitSoap
    {
        /// <summary>
        /// post数据到税局
        /// </summary>
        /// <param name="inXml"></param>
        /// <returns></returns>
        public static JResult PostData(string inXml)
        {

            try
            {
                var strHit = DzCfg.GetUrlNew();
                //构造http请求的对象

                var httpRequest = (HttpWebRequest)WebRequest.Create(strHit);
                httpRequest.Method = "POST";

                httpRequest.ContentType = "text/xml; charset=UTF-8";
                // 设置SoapAction属性
                httpRequest.Headers["SoapAction"] = HitCfg.GetUrl();

                // Parsing first means malformed input raises XmlException, which is not a
                // WebException and so leaves through the last catch to the caller.
                var doc = new XmlDocument { InnerXml = inXml };

                // UTF-8 bytes match the charset declared in ContentType.
                byte[] bytesToWrite = System.Text.Encoding.UTF8.GetBytes(doc.InnerXml);
                Stream newStream = httpRequest.GetRequestStream();
                newStream.Write(bytesToWrite, 0, bytesToWrite.Length);
                newStream.Flush();
                newStream.Close();
                string strData = "";



                // GetResponse raises WebException for error statuses, so the check below only
                // separates OK from other non-error codes, which fall through to the failure
                // message with the status code.
                var response = httpRequest.GetResponse() as HttpWebResponse;
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    Stream resStream = response.GetResponseStream();
                    var read = new StreamReader(resStream);
                    strData = read.ReadToEnd();
                    read.Close();
                    resStream.Close();
                    response.Close();
                    // A reply that is not XML throws here and propagates to the caller instead of
                    // becoming a result.
                    doc = new XmlDocument { InnerXml = strData };
                    return new JResult { Flag = EnumJFlag.Sucess, Value = strData};
                }


                response.Close();
                strData = "连接失败，请稍后重新尝试，错误代码：" + response.StatusCode;
                return new JResult { Flag = EnumJFlag.Failed, Value = strData };
            }
            catch (WebException ex)
            {
                var message = ex.Message.ToString() + " ";
                if (ex.Response != null)
                {
                    using (var resp = ex.Response)
                    {
                        using (var resp2 = resp.GetResponseStream())
                        {
                            using (var reader = new StreamReader(resp2))
                            {
                                message += reader.ReadToEnd();
                            }

                        }
                    }
                }

                return new JResult { Flag = EnumJFlag.Failed, Value = string.Format("请求异常！\r\n{0}", ex.Message) };
            }
            catch (Exception ex)
            {
                // Any exception other than WebException propagates to the caller.
                throw ex;
            }
        }

        /// <summary>
        ///  获取申报数据包
        /// </summary>
        /// <param name="paramlst">服务调用JSON对象数组</param>
        /// <param name="inSessionID">SessionID</param>
        /// <returns>是否取成功；申报数据包</returns>
        public static HitResult RunSb(List<JDataBody> paramlst, string inSessionID)
        {
            return new HitResult { Flag = true, Value = "0" };
        }

        /// <summary>
        /// 申报版本验证返回结果
        /// </summary>
        /// <param name="inVer"></param>
        /// <returns></returns>
        public static HitResult SBVerVer(string inVer)
        {
            try
            {
                // 发送的软件版本验证报文
                var strSBVerXml = "1";
                // Puts the client version into any ---ver--- marker of the outgoing message.
                strSBVerXml = strSBVerXml.Replace("---ver---", inVer);
                var jResult = PostData(strSBVerXml);

                if (jResult.Flag == EnumJFlag.Sucess)
                {
                    var strRevXmlPath = System.IO.Path.Combine(Application.StartupPath, "HitXml");
                    // CreateDirectory does nothing when HitXml already exists; the name gets a
                    // three-digit millisecond suffix, so calls within the same second differ.
                    Directory.CreateDirectory(strRevXmlPath);
                    var strRevXmlFileName = System.IO.Path.Combine(
                        strRevXmlPath,
                        "SBVerVer"
                         + DateTime.Now.ToString("yyyyMMddHHmmss")
                         + DateTime.Now.Millisecond.ToString("D3")
                         + ".xml");

                    var doc = new XmlDocument { InnerXml = jResult.Value };
                    // The SOAP reply carries the real response as text inside ns1:out, so its
                    // InnerText is parsed again as a separate document; if the path is not found,
                    // node is null and the NullReferenceException ends in the catch below.
                    var node = XmlOpr.GetNodeByPath(doc, "soap:Envelope/soap:Body/ns1:checkoutVersionsResponse/ns1:out");
                    doc = new XmlDocument { InnerXml = node.InnerText };
                    var xnFlag = XmlOpr.GetNodeByPath(doc, "response/flag");
                    var xnDesc = XmlOpr.GetNodeByPath(doc, "response/SerAuth");
                    // Flag 000 accepts the version; 100 asks for an upgrade, with SerAuth holding
                    // the minimum version; any other flag fails with the SerAuth text.
                    if (xnFlag.InnerText.Trim() == "000")
                    {
                        return new HitResult { Flag = true, Value = string.Empty};
                    }

                    if (xnFlag.InnerText.Trim() == "100")
                    {
                        return new HitResult { Flag = false, Value = "请升级客户端。\r\n客户端要求的最低版本号为：" + xnDesc.InnerText.Trim()};
                    }

                    return new HitResult { Flag = false, Value = "验证版本号失败。\r\n" + xnDesc.InnerText.Trim() };
                }
                else
                {
                    //说明：版本验证不成功
                    return new HitResult { Flag = false, Value = "验证版本号失败。\r\n" +  jResult.Value };
                }
            }
            catch (Exception ex)
            {
                // Catches parse errors, missing nodes and exceptions rethrown by PostData, so
                // callers always get a HitResult.
                return new HitResult { Flag = false, Value = "版本验证出错！\r\n" +ex.Message};
            }
        }

        /// <summary>
        /// CA验证
        /// </summary>
        /// <param name="inSh"></param>
        /// <returns></returns>
        internal static JResult SBVerCA(string inSh, string inCA,string inLX)
        {
            try
            {
                string strHit = HitCfg.GetUrl();
                // Keeps the part of the configured URL before /wssb/; if that marker is absent,
                // IndexOf gives -1, Substring throws, and the catch returns a failed result.
                string strHit2 = strHit.Substring(0, strHit.IndexOf("/wssb/"));

                // Each argument is escaped with Uri.EscapeDataString, and null is sent as empty;
                // VERSION is always empty.
                string strSql = string.Format("{0}/wssb/wssbSbqkcx_dzswjCa.action?NSRSBH={1}&CADES={2}&YWLX={3}&VERSION={4}", strHit2, Uri.EscapeDataString(inSh ?? ""), Uri.EscapeDataString(inCA ?? ""), Uri.EscapeDataString(inLX ?? ""), "");
                // The parameters travel in the query string, so an empty body list is posted;
                // JTransmit's result is returned unchanged.
                var jResult = new JTransmit(strSql).PostData(new List<JDataBody>());
                return jResult;
            }

            catch (Exception ex)
            {
                return new JResult() { Flag = EnumJFlag.Failed, Value = "版本验证出错！\r\n" + ex.Message };

            }
        }
    }
}
