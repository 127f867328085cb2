/*
 * Sends requests to the tax service and turns their outcome into JResult or HitResult values.
 * PostData posts a complete SOAP envelope to the address from DzCfg.GetUrlNew, with the SoapAction
 * header taken from HitCfg.GetUrl. It unwraps the inner package only to read its service ID, which
 * decides a longer timeout and a matching timeout message. SBVerVer sends its request through
 * PostData and reads a flag and SerAuth text from the nested reply. SBVerCA instead builds a query
 * URL on the host of HitCfg.GetUrl and posts an empty body through JTransmit.
 */
#region 引用

using System;
using System.IO;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Security;

#endregion 引用

namespace Pelbevio.eTax.Fpyy.ClassLib
{
    public class HitSoap
    {
        /// <summary>
        /// 入参是XMLBody
        /// 传入Soap协议的整体XML文档，直接传递
        /// </summary>
        /// <param name="inXml">内部服务的XML格式串</param>
        /// <returns></returns>
        static public JResult PostData(string inXml)
        {
            // serviceID is declared before the try so the WebException handler can still tell
            // which service failed. It stays empty if the failure happens before the ID is read.
            string serviceID = string.Empty;
            try
            {
                string pUrl = DzCfg.GetUrlNew();
              
                HttpWebRequest wReq = (HttpWebRequest)HttpWebRequest.Create(pUrl);
                wReq.Method = "POST";
                wReq.ContentType = "text/xml; charset=UTF-8";
                wReq.Headers["SoapAction"] = HitCfg.GetUrl();

                XmlDocument wXMLDoc = new XmlDocument();
                // Setting InnerXml parses the whole envelope, which is later sent as it stands, so
                // malformed input throws before any network call.
                wXMLDoc.InnerXml = inXml;

                // 取body中的入参
                XmlNode nSoapContent = XmlOpr.GetNodeByPath(wXMLDoc, @"soap:Envelope/soap:Body/ns1:doService/ns1:in0");
                // The in0 element carries a second XML document as text, which is parsed on its
                // own to reach tiripPackage/service/serviceId.
                string sContent = nSoapContent.InnerText;
                XmlDocument wXMLDocContent = new XmlDocument();
                wXMLDocContent.LoadXml(sContent);

                serviceID = XmlOpr.GetNodeByPath(wXMLDocContent, @"tiripPackage/service/serviceId").InnerXml;
                //针对验旧和明细下载超时时间的特殊处理
                if (serviceID == "SJJZ.FP.SDSKFPYJCX.Commom"
                        || serviceID == "SJJZ.FP.SDSKFPYJMX.Commom")
                {
                    // Timeout is in milliseconds, so these two service IDs wait 180 seconds while
                    // every other service keeps the HttpWebRequest default.
                    wReq.Timeout = 180 * 1000;
                }

                // The body is the re-serialised outer envelope encoded as UTF-8, matching the
                // charset named in ContentType.
                Byte[] bt = Encoding.UTF8.GetBytes(wXMLDoc.InnerXml);
                Stream wOutstream = wReq.GetRequestStream();
                wOutstream.Write(bt, 0, bt.Length);
                wOutstream.Flush();
                wOutstream.Close();


                string strResult = "";

                // Most failing statuses and timeouts surface as a WebException from GetResponse
                // and are handled by the catch below rather than by the else branch.
                HttpWebResponse wResp = wReq.GetResponse() as HttpWebResponse;
                if (wResp.StatusCode == HttpStatusCode.OK)
                {
                    Stream dataStream = wResp.GetResponseStream();
                    StreamReader reader = new StreamReader(dataStream);
                    strResult = reader.ReadToEnd();
                    reader.Close();
                    dataStream.Close();
                    wResp.Close();


                    wXMLDoc = new XmlDocument();
                    wXMLDoc.XmlResolver = null;
                    // Loading the reply with XmlResolver set to null checks that it is XML without
                    // resolving external entities. A reply that is not XML throws and leaves
                    // through the general catch instead of being returned.
                    wXMLDoc.InnerXml = strResult;

                    return new JResult()
                    {
                        Flag = EnumJFlag.Jpass,
                        Value = strResult
                    };
                }
                else
                {
                    wResp.Close();
                    // The message ends with the status name, so a 202 reply gives text ending in
                    // Accepted.
                    strResult = @"连接失败，请稍后重新尝试，错误代码：" + wResp.StatusCode;
                    return new JResult()
                    {
                        Flag = EnumJFlag.JError,
                        Value = strResult
                    };
                }
            }
            catch (WebException eWeb)
            {
                string sError = eWeb.Message.ToString() + " ";
                if (eWeb.Response != null)
                {
                    using (System.Net.WebResponse er = eWeb.Response)
                    {
                        using (StreamReader sr = new StreamReader(er.GetResponseStream()))
                        {
                            sError += sr.ReadToEnd();
                        }
                    }
                }
                //针对验旧和明细下载超时时间的特殊处理提示
                if ((serviceID == "SJJZ.FP.SDSKFPYJCX.Commom"
                        || serviceID == "SJJZ.FP.SDSKFPYJMX.Commom")
                        && (eWeb.Message.ToString().Contains("操作超时")
                        || eWeb.Message.ToString().Contains("The operation has timed out")))
                {
                    // A timeout on one of the two long-running services, recognised by the message
                    // text in Chinese or English, gets a fixed message instead of the raw
                    // exception text.
                    return new JResult()
                    {
                        Flag = EnumJFlag.JError,
                        Value = string.Format("请求异常！\r\n由于票据数量过多，验旧超时！")
                    };
                }
                else
                {
                    // Every other WebException is reported with its message after a fixed prefix
                    // and a line break.
                    return new JResult()
                    {
                        Flag = EnumJFlag.JError,
                        Value = string.Format("请求异常！\r\n{0}", eWeb.Message)
                    };
                }
            }
            catch (Exception ex)
            {
                // Exceptions other than WebException, such as XML parse errors, reach the caller
                // instead of becoming a JResult.
                throw ex;
            }
        }

        /// <summary>
        ///  执行申报..目前针对企业所得税
        /// </summary>
        /// <param name="paramlst"></param>
        /// <returns></returns>
        static public HitResult RunSb(List<JDataBody> paramlst,string inSessionID)
        {
            return new HitResult() { Flag = true, Value = "0" };
        }


        /// <summary>
        /// 版本验证
        /// </summary>
        /// <param name="inVer">客户端版本</param>
        /// <returns></returns>
        static public HitResult SBVerVer(string inVer)
        {
            try
            {
                string sParam1 = @"1";
                sParam1 = sParam1.Replace(@"---ver---", inVer);

                JResult wResult = HitSoap.PostData(sParam1);
                if (wResult.Flag == EnumJFlag.Jpass)
                {
                    // CreateDirectory does nothing if the HitXml folder under the startup path
                    // already exists.
                    string sPathSave = Path.Combine(Application.StartupPath, @"HitXml");
                    Directory.CreateDirectory(sPathSave);
                    // The name is yyyyMMddHHmmss followed by three millisecond digits, so two
                    // calls within the same second still differ unless they share the millisecond.
                    string sXMLSave = Path.Combine(sPathSave, @"SBVerVer" + DateTime.Now.ToString(@"yyyyMMddHHmmss") + DateTime.Now.Millisecond.ToString("D3") + ".xml");
                   

                    XmlDocument xmlProfile = new XmlDocument();
                    xmlProfile.XmlResolver = null;
                    xmlProfile.InnerXml = wResult.Value;

                    // The reply nests another document as text inside ns1:out, so it is parsed a
                    // second time to read response/flag and response/SerAuth.
                    XmlNode nout = XmlOpr.GetNodeByPath(xmlProfile, @"soap:Envelope/soap:Body/ns1:checkoutVersionsResponse/ns1:out");
                    XmlDocument outprofile = new XmlDocument();
                    outprofile.XmlResolver = null;
                    outprofile.InnerXml = nout.InnerText;
                    XmlNode nFlag = XmlOpr.GetNodeByPath(outprofile, @"response/flag");
                    XmlNode nSerAuth = XmlOpr.GetNodeByPath(outprofile, @"response/SerAuth");
                    // A flag of 000 gives success with an empty message, and 100 asks for an
                    // upgrade, showing SerAuth as the lowest accepted version. Any other flag is
                    // reported as a failure with the SerAuth text.
                    if (nFlag.InnerText.Trim() == @"000")
                    {
                        return new HitResult()
                        {
                            Flag = true,
                            Value = string.Empty
                        };
                    }
                    else if (nFlag.InnerText.Trim() == @"100")
                    {
                        return new HitResult()
                        {
                            Flag = false,
                            Value = @"请升级客户端。" + "\r\n" + @"客户端要求的最低版本号为：" + nSerAuth.InnerText.Trim()
                        };
                    }
                    else
                    {
                        return new HitResult()
                        {
                            Flag = false,
                            Value = @"验证版本号失败。" + "\r\n" + nSerAuth.InnerText.Trim()
                        };
                    }

                }
                // This is reached when PostData returns JError, and its message is passed on after
                // a fixed prefix.
                return new HitResult()
                {
                    Flag = false,
                    Value = @"验证版本号失败。" + "\r\n" + wResult.Value
                };
            }
            catch (Exception ex)
            {
               
                // Any exception, including one rethrown from PostData, is turned into a failed
                // HitResult carrying the exception message.
                return new HitResult()
                {
                    Flag = false,
                    Value = @"版本验证出错！" + "\r\n" + ex.Message
                };
            }
        }




        /// <summary>
        /// 版本验证--CA方式
        /// </summary>
        /// <param name="inSh"></param>
        /// <param name="inCA">CA对版本提取码的签名</param>
        /// <param name="inLX">票种</param>
        /// <returns></returns>
        static internal JResult SBVerCA(string inSh , string  inCA, string inLX)
        {
            try
            {
                string _serviceurl = HitCfg.GetUrl();
                // _urlhost keeps everything before the first /wssb/ in the service URL. If that
                // segment is absent, IndexOf gives -1 and Substring throws, which the catch turns
                // into a JError result.
                string _urlhost = _serviceurl.Substring(0, _serviceurl.IndexOf(@"/wssb/"));
                // The CA signature is URL encoded, the other query values are inserted as they are,
                // and VERSION is always sent empty.
                string _urlstrnet = string.Format(@"{0}/wssb/wssbSbqkcx_dzswjCa.action?NSRSBH={1}&CADES={2}&YWLX={3}&VERSION={4}", _urlhost, inSh, Uri.EscapeDataString(inCA),inLX, "");
                // All data travels in the query string, so an empty body list is posted and
                // JTransmit's JResult is returned unchanged.
                JResult wResult = new JTransmit(_urlstrnet).PostData(new List<JDataBody>());
                return wResult;
            }
            catch (Exception ex)
            {

                // Errors come back as JError with a fixed prefix, unlike PostData, which lets
                // exceptions other than WebException reach the caller.
                return new JResult()
                {
                    Flag = EnumJFlag.JError,
                    Value = @"版本验证出错！" + "\r\n" + ex.Message
                };
            }
        }


    }



}
