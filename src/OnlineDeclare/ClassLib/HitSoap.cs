/*
 * Sends SOAP XML requests to the tax service endpoint from HitCfg and interprets the replies.
 * PostData and PostDatabbh post UTF-8 XML, save the request and reply under a HitSoap folder in CS
 * run mode, and wrap either the reply text or an error message in a JResult. PostData also fills
 * the ---in0--- and ---in9--- placeholders from PublicInfo.Sys_Comp. RunSb and the two version
 * checks build their request from a resource template, call one of those posters and turn the
 * outcome into a HitResult. The CA checks instead target a wssbSbqkcx_dzswjCa.action address
 * derived from the configured URL, either by form post or by GET.
 */
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using System;
using System.Net;
using System.Xml;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using Pelbevio.eTax.OnlineDeclare.ClassLib.Properties;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public class HitSoap
    {

        #region 申报前

        /// <summary>
        /// Returns Flag Right with the raw reply text only for HTTP 200. Another status that does
        /// not throw returns Flag Error with the status code in the message. A WebException returns
        /// Flag Error with its message, and any other exception propagates to the caller. inMethod
        /// only names the saved files.
        /// </summary>
        public static JResult PostData(string inXml, string inMethod)
        {
            try
            {
                HttpWebRequest m_Request = (HttpWebRequest)WebRequest.Create(HitCfg.GetUrl());
                m_Request.Method = "POST";
                m_Request.ContentType = "text/xml; charset=UTF-8";
                // The SoapAction header carries the same URL that the request is sent to.
                m_Request.Headers["SoapAction"] = HitCfg.GetUrl();

                Sys_Comp comp = PublicInfo.Sys_Comp;
                // Replace changes every occurrence, so a template may use ---in0--- and ---in9---
                // more than once. A template where they are already filled passes through
                // unchanged.
                inXml = inXml.Replace("---in0---", comp.NSRSBH);
                //税务管理代码
                inXml = inXml.Replace("---in9---", comp.FxZgswjDm);

                // CreateDirectory does nothing when the folder already exists, so calling it on
                // every request is harmless.
                string strDir = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "HitSoap");
                System.IO.Directory.CreateDirectory(strDir);
                XmlDocument xd = new XmlDocument();
                // Assigning InnerXml parses the text, so malformed XML throws here before anything
                // is sent. The bytes sent are the reserialized InnerXml, not the original string.
                xd.InnerXml = inXml;

                // The log names start with HitCfg.GetTimeStamp() and end in _T for sent or _R for
                // received, e.g. <stamp>_RunSb_T.xml.
                if (PublicInfo.RunAsMode == RunAsMode.CS) xd.Save(System.IO.Path.Combine(strDir, string.Format("{0}_{1}_T.xml", HitCfg.GetTimeStamp(), inMethod)));

                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(xd.InnerXml);
                // The body must be written and the stream closed before GetResponse, because that
                // call is what completes the request.
                Stream inStream = m_Request.GetRequestStream();
                inStream.Write(bytes, 0, bytes.Length);
                inStream.Flush();
                inStream.Close();

                string outXml = "";
                // GetResponse throws WebException for error statuses such as 4xx and 5xx, so the
                // non-OK path below only sees statuses it does not treat as errors.
                HttpWebResponse m_Response = m_Request.GetResponse() as HttpWebResponse;
                if (m_Response.StatusCode == HttpStatusCode.OK)
                {
                    Stream outStream = m_Response.GetResponseStream();
                    StreamReader outStreamReader = new StreamReader(outStream);
                    outXml = outStreamReader.ReadToEnd();
                    outStreamReader.Close();
                    outStream.Close();
                    m_Response.Close();

                    xd = new XmlDocument();
                    // The resolver is cleared so that references inside the reply are not fetched
                    // while it is parsed.
                    xd.XmlResolver = null;
                    // The reply is parsed only so it can be saved. The returned Value is the raw
                    // outXml string, and a reply that is not XML throws out of the method as a
                    // non-Web exception.
                    xd.InnerXml = outXml;
                    if (PublicInfo.RunAsMode == RunAsMode.CS) xd.Save(System.IO.Path.Combine(strDir, string.Format("{0}_{1}_R.xml", HitCfg.GetTimeStamp(), inMethod)));
                    JResult myResult = new JResult();
                    myResult.Flag = EnumJFlag.Right;
                    myResult.Value = outXml;
                    return myResult;
                }
                m_Response.Close();
                outXml = "连接失败，请稍后重新尝试，错误代码：" + m_Response.StatusCode;
                return new JResult() { Flag = EnumJFlag.Error, Value = outXml };
            }
            catch (WebException ex)
            {

                string message = ex.Message.ToString() + " ";
                if (ex.Response != null)
                {
                    using (WebResponse response = ex.Response)
                    {
                        using (Stream data = response.GetResponseStream()) using (var reader = new StreamReader(data)) message += reader.ReadToEnd();
                    }
                }

                // The returned text is a fixed notice followed by the exception message only.
                return new JResult() { Flag = EnumJFlag.Error, Value = string.Format("请求异常！\r\n{0}", ex.Message) };
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion


        #region 申报

        /// <summary>
        /// Fills placeholders ---in0--- to ---in9--- in the XmlHitRunSb template and then posts the
        /// request. The values come from the company record, from the paramlst entries named LXSZ,
        /// SZ, SSSQ, SSSZ, XmlContent1, XmlContent2 and WJXH, and from the client version. Each of
        /// those names must be present, because FirstOrDefault returns null for a missing entry and
        /// reading .Value then throws.
        /// </summary>
        public static HitResult RunSb(List<JDataBody> paramlst, string inSessionID)
        {
            string inXml = Resources.XmlHitRunSb;

            Sys_Comp comp = PublicInfo.Sys_Comp;
            inXml = inXml.Replace("---in0---", comp.NSRSBH);
            inXml = inXml.Replace("---in1---", paramlst.FirstOrDefault(o => o.Name == "LXSZ").Value);
            inXml = inXml.Replace("---in2---", paramlst.FirstOrDefault(o => o.Name == "SZ").Value);
            inXml = inXml.Replace("---in3---", paramlst.FirstOrDefault(o => o.Name == "SSSQ").Value);
            inXml = inXml.Replace("---in4---", paramlst.FirstOrDefault(o => o.Name == "SSSZ").Value);
            // Values are inserted as written, with no XML escaping, so the filled text must still
            // parse as XML when it is loaded below.
            inXml = inXml.Replace("---in5---", paramlst.FirstOrDefault(o => o.Name == "XmlContent1").Value);
            inXml = inXml.Replace("---in6---", paramlst.FirstOrDefault(o => o.Name == "XmlContent2").Value);
            inXml = inXml.Replace("---in7---", paramlst.FirstOrDefault(o => o.Name == "WJXH").Value);
            inXml = inXml.Replace("---in8---", OD_SB_Version.GetVersion());
            //税务管理代码
            inXml = inXml.Replace("---in9---", comp.FxZgswjDm);

            string strDir = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "HitRunSb");
            // The file is named from FxParm.TempSeq and is saved in every run mode, unlike the
            // timestamped CS-only logs in PostData. Calls sharing a TempSeq overwrite the same
            // file.
            string strFile = System.IO.Path.Combine(strDir, string.Format("{0}_{1}_T.xml", FxParm.TempSeq, "RunSb"));

            if (!System.IO.Directory.Exists(strDir)) System.IO.Directory.CreateDirectory(strDir);

            XmlDocument xd = new XmlDocument();
            xd.InnerXml = inXml;
            xd.Save(strFile);

            // Exceptions other than WebException raised inside PostData, such as a reply that
            // fails to parse, are not caught here and reach the caller.
            JResult myResult = PostData(inXml, "RunSb");

            // Only the success flag is converted. On failure, Value carries PostData's error text.
            bool flag = myResult.Flag == EnumJFlag.Right ? true : false;
            return new HitResult { Flag = flag, Value = myResult.Value };
        }

        #endregion


        /// <summary>
        /// 验证版本，登录和申报使用
        /// </summary>
        /// <param name="inVer"></param>
        /// <returns></returns>
        public static HitResult SBVerVer(string inVer)
        {
            try
            {
                Sys_Comp comp = PublicInfo.Sys_Comp;
                string inXml = Resources.SBVerVer;
                // The version and the taxpayer number travel as one string joined by %, e.g. inVer
                // "2.3" becomes "2.3%" followed by NSRSBH.
                inXml = inXml.Replace("---ver---", inVer + "%" + comp.NSRSBH);
                JResult myResult =PostData(inXml, "SBVerVer");
                if (myResult.Flag == EnumJFlag.Right)
                {
                    string outXml = myResult.Value;

                    string strDir = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "HitXml");
                    System.IO.Directory.CreateDirectory(strDir);
                    string strFile = System.IO.Path.Combine(strDir, "SBVerVer" + DateTime.Now.ToString("yyyyMMddHHmmss") + DateTime.Now.Millisecond.ToString("D3") + ".xml");

                    XmlDocument xd = new XmlDocument();
                    xd.XmlResolver = null;
                    xd.InnerXml = outXml;

                    // The SOAP reply holds a second XML document as text inside ns1:out. Its
                    // InnerText is parsed again to reach response/flag and response/SerAuth.
                    XmlNode node = XmlOpr.GetNodeByPath(xd, "soap:Envelope/soap:Body/ns1:checkoutVersionsResponse/ns1:out");

                    XmlDocument xdret = new XmlDocument();
                    xdret.XmlResolver = null;
                    xdret.InnerXml = node.InnerText;
                    XmlNode flag = XmlOpr.GetNodeByPath(xdret, "response/flag");
                    XmlNode message = XmlOpr.GetNodeByPath(xdret, "response/SerAuth");

                    // Flag 000 gives success with an empty Value. Flag 100 puts SerAuth into an
                    // upgrade message as the minimum client version. Any other flag reports
                    // SerAuth as the reason for failure.
                    if (flag.InnerText.Trim() == "000")
                    {
                        return new HitResult { Flag = true, Value = string.Empty };
                    }
                    else if (flag.InnerText.Trim() == "100")
                    {
                        return new HitResult { Flag = false, Value = "请升级客户端。\r\n客户端要求的最低版本号为：" + message.InnerText.Trim() };
                    }
                    else
                    {
                        return new HitResult { Flag = false, Value = "验证版本号失败。\r\n" + message.InnerText.Trim() };
                    }
                }
                else
                {
                    return new HitResult { Flag = false, Value = "验证版本号失败。\r\n" + myResult.Value };
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a node missing from the reply or a non-Web exception
                // rethrown by PostData, becomes a failed HitResult instead of propagating.
                return new HitResult { Flag = false, Value = "版本验证出错！\r\n" + ex.Message };
            }
        }

        /// <summary>
        /// Runs the same check as SBVerVer with these differences: the number comes from the nsrsbh
        /// argument rather than the company record, and the request goes through PostDatabbh. Flag
        /// 200 is also reported as a locked user, and every message carries a fixed notice prefix.
        /// </summary>
        public static HitResult bbhVerVer(string inVer,string nsrsbh)
        {
            try
            {
                string inXml = Resources.SBVerVer;
                inXml = inXml.Replace("---ver---", inVer + "%" + nsrsbh);
                // PostDatabbh fills no placeholders, so ---ver--- is the only substitution this
                // template receives.
                JResult myResult = PostDatabbh(inXml, "SBVerVer");
                if (myResult.Flag == EnumJFlag.Right)
                {
                    string outXml = myResult.Value;

                    string strDir = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "HitXml");
                    System.IO.Directory.CreateDirectory(strDir);
                    string strFile = System.IO.Path.Combine(strDir, "SBVerVer" + DateTime.Now.ToString("yyyyMMddHHmmss") + DateTime.Now.Millisecond.ToString("D3") + ".xml");

                    XmlDocument xd = new XmlDocument();
                    xd.XmlResolver = null;
                    xd.InnerXml = outXml;

                    XmlNode node = XmlOpr.GetNodeByPath(xd, "soap:Envelope/soap:Body/ns1:checkoutVersionsResponse/ns1:out");

                    XmlDocument xdret = new XmlDocument();
                    xdret.XmlResolver = null;
                    xdret.InnerXml = node.InnerText;
                    XmlNode flag = XmlOpr.GetNodeByPath(xdret, "response/flag");
                    XmlNode message = XmlOpr.GetNodeByPath(xdret, "response/SerAuth");


                    if (flag.InnerText.Trim() == "000")
                    {
                        return new HitResult { Flag = true, Value = string.Empty };
                    }
                    else if (flag.InnerText.Trim() == "100")
                    {
                        return new HitResult { Flag = false, Value = "黑龙江省网上税务局提示:请升级客户端。\r\n客户端要求的最低版本号为：" + message.InnerText.Trim() };
                    }
                    else if (flag.InnerText.Trim() == "200")
                    {
                        return new HitResult { Flag = false, Value = "黑龙江省网上税务局提示:用户被锁定，无法登陆" };
                    }
                    else
                    {
                        return new HitResult { Flag = false, Value = "黑龙江省网上税务局提示:验证版本号失败。\r\n" + message.InnerText.Trim() };
                    }
                }
                else
                {
                    return new HitResult { Flag = false, Value = "黑龙江省网上税务局提示:验证版本号失败。\r\n" + myResult.Value };
                }
            }
            catch (Exception ex)
            {
                return new HitResult { Flag = false, Value = "黑龙江省网上税务局提示:版本验证出错！\r\n" + ex.Message };
            }
        }


        /// <summary>
        /// Sends a GET request and decodes the body as GBK, whatever charset the response declares.
        /// An HTTP error status throws inside GetResponse. That exception, like any other, becomes
        /// Flag Error with a CA error notice in front of the message. Any status that does not
        /// throw returns Flag Right.
        /// </summary>
        public static JResult HttpGet(string Url)
        {
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(Url);
                webRequest.Method = "GET";
                webRequest.ContentType = "text/html;charset=GBK";

                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                Stream outStream = webResponse.GetResponseStream();
                StreamReader reader = new StreamReader(outStream, Encoding.GetEncoding("GBK"));
                string outXml = reader.ReadToEnd();
                reader.Close();
                outStream.Close();

                JResult myResult = new JResult();
                myResult.Flag = EnumJFlag.Right;
                myResult.Value = outXml;
                return myResult;
            }
            catch (Exception ex)
            {
                return new JResult { Flag = EnumJFlag.Error, Value = "CA证书验证出错，" + ex.Message };
            }
        }


        /// <summary>
        /// 因为CA证书验证有新接口，暂时使用以下方法
        /// </summary>
        /// <param name="inSh"></param>
        /// <param name="inCA"></param>
        /// <param name="inLX"></param>
        /// <returns></returns>
        internal static JResult SBVerCA(string inSh, string inCA, string inLX)
        {
            try
            {
                string url = HitCfg.GetUrl();
                // Keeps everything before the first "/wssb/" in the configured URL and appends the
                // CA path, so X/wssb/Y becomes X/wssb/wssbSbqkcx_dzswjCa.action. A URL without
                // "/wssb/" makes IndexOf return -1, Substring then throws, and the catch below
                // reports the error.
                string strCAURL = string.Format("{0}/wssb/wssbSbqkcx_dzswjCa.action", url.Substring(0, url.IndexOf("/wssb/")));
                JTransmit jt = new JTransmit(strCAURL);

                List<JDataBody> ls = new List<JDataBody>();
                ls.Add(new JDataBody(EnumJDataType.Text, "NSRSBH", inSh));
                ls.Add(new JDataBody(EnumJDataType.Text, "CADES", inCA));
                ls.Add(new JDataBody(EnumJDataType.Text, "YWLX", inLX));
                //================20140828 新加版本号等判断==
                ls.Add(new JDataBody(EnumJDataType.Text, "VERSION", OD_SB_Version.GetVersion()));
                //================20140828==================
                JResult result = jt.PostDataHG(ls);
                // PostDataHG sends the four text fields, and its JResult is returned unchanged.
                return result;
            }
            catch (Exception ex)
            {
                return new JResult { Flag = EnumJFlag.Error, Value = "CA证书验证出错！\r\n" + ex.Message };
            }
        }

        /// <summary>
        /// Runs the same CA check as SBVerCA, but as a GET with the parameters in the query string,
        /// through HttpGet.
        /// </summary>
        internal static JResult SBVerCA2222(string inSh, string inCA, string inLX)
        {
            try
            {
                string url = HitCfg.GetUrl();
                //20150810修改程序中的链接方式，因为以前是链接的CA证书类。现在修改为直接使用wssb/wssbSbqkcx_dzswjCa.action连接的方式
                string proURL = url.Substring(0, url.IndexOf("/wssb/"));
                // The three inputs are percent-encoded, with null treated as empty; for example
                // a&b is sent as a%26b. The version string is inserted without encoding.
                string strCAURL = string.Format("{0}/wssb/wssbSbqkcx_dzswjCa.action?NSRSBH={1}&CADES={2}&YWLX={3}&VERSION={4}", proURL, Uri.EscapeDataString(inSh ?? ""), Uri.EscapeDataString(inCA ?? ""), Uri.EscapeDataString(inLX ?? ""), OD_SB_Version.GetVersion());
                // HttpGet already turns request failures into an Error result, so the catch below
                // handles errors raised while building the URL.
                JResult result = HttpGet(strCAURL);
                return result;
            }
            catch (Exception ex)
            {
                return new JResult { Flag = EnumJFlag.Error, Value = "CA证书验证出错！\r\n" + ex.Message };
            }
        }

        #region 

        /// <summary>
        /// Follows the same flow as PostData with these differences: the request goes to
        /// HitCfg.GetUrlDZ(), while the SoapAction header still carries HitCfg.GetUrl(), and no
        /// ---in0--- or ---in9--- placeholders are filled, so inXml must already be complete.
        /// </summary>
        public static JResult PostDatabbh(string inXml, string inMethod)
        {
            try
            {
                HttpWebRequest m_Request = (HttpWebRequest)WebRequest.Create(HitCfg.GetUrlDZ());
                m_Request.Method = "POST";
                m_Request.ContentType = "text/xml; charset=UTF-8";
                m_Request.Headers["SoapAction"] = HitCfg.GetUrl();

                string strDir = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "HitSoap");
                System.IO.Directory.CreateDirectory(strDir);
                XmlDocument xd = new XmlDocument();
                xd.InnerXml = inXml;

                // The logs share PostData's HitSoap folder and naming scheme, so the two are told
                // apart only by timestamp and inMethod.
                if (PublicInfo.RunAsMode == RunAsMode.CS) xd.Save(System.IO.Path.Combine(strDir, string.Format("{0}_{1}_T.xml", HitCfg.GetTimeStamp(), inMethod)));

                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(xd.InnerXml);
                Stream inStream = m_Request.GetRequestStream();
                inStream.Write(bytes, 0, bytes.Length);
                inStream.Flush();
                inStream.Close();

                string outXml = "";
                HttpWebResponse m_Response = m_Request.GetResponse() as HttpWebResponse;
                if (m_Response.StatusCode == HttpStatusCode.OK)
                {
                    Stream outStream = m_Response.GetResponseStream();
                    StreamReader outStreamReader = new StreamReader(outStream);
                    outXml = outStreamReader.ReadToEnd();
                    outStreamReader.Close();
                    outStream.Close();
                    m_Response.Close();

                    xd = new XmlDocument();
                    xd.XmlResolver = null;
                    xd.InnerXml = outXml;
                    if (PublicInfo.RunAsMode == RunAsMode.CS) xd.Save(System.IO.Path.Combine(strDir, string.Format("{0}_{1}_R.xml", HitCfg.GetTimeStamp(), inMethod)));
                    JResult myResult = new JResult();
                    myResult.Flag = EnumJFlag.Right;
                    myResult.Value = outXml;
                    return myResult;
                }
                m_Response.Close();
                outXml = "连接失败，请稍后重新尝试，错误代码：" + m_Response.StatusCode;
                return new JResult() { Flag = EnumJFlag.Error, Value = outXml };
            }
            catch (WebException ex)
            {

                string message = ex.Message.ToString() + " ";
                if (ex.Response != null)
                {
                    using (WebResponse response = ex.Response)
                    {
                        using (Stream data = response.GetResponseStream()) using (var reader = new StreamReader(data)) message += reader.ReadToEnd();
                    }
                }

                return new JResult() { Flag = EnumJFlag.Error, Value = string.Format("请求异常！\r\n{0}", ex.Message) };
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        #endregion

    }
}
