/*
 * Sends requests to a SOAP service by loading an XML envelope template from the Fpyy\FpyyXml
 * folder under the application's startup path, filling parameter nodes, posting it with
 * HitSoap.PostData and unpacking the reply. GetFpJcxx and PostFpYj put a gzip+Base64 payload into
 * in5 and a service code into in7. They then parse the XML carried as text inside the response's
 * out element and check its head codes to choose between Normal with the body text and SystemError
 * with message text. GetHZD fills plain nodes in0–in9 and returns the out text without checking
 * it. Template loading and node filling run before each try block, so their exceptions reach the
 * caller, while failures inside the try become a fixed error message.
 */
using System;
using Pelbevio.eTax.Common.Http4J;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using System.Text;
using Pelbevio.eTax.Common.Utility;
using System.IO.Compression;
using Pelbevio.eTax.Fpyy.Model;

namespace Pelbevio.eTax.Fpyy.ClassLib
{
    /// <summary>
    /// Holds only static methods and no fields, and each call loads its own copy of the template,
    /// so calls share no document state.
    /// </summary>
    public class GetFpJc
    {

        /// <summary>
        /// 获取接触信息
        /// </summary>
        public static JResult GetFpJcxx()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Application.StartupPath + "\\Fpyy\\FpyyXml", "XmlHitFp.xml"));
            // The first child of each node has its text replaced, so the template must give both
            // in5 and in7 a child node, or Item(0) is null and the call throws before the try.
            XmlNode in5 = XmlOpr.GetNodeByPath(doc, "soap:Envelope/soap:Body/ns1:uploadJcxxXml/ns1:in5");
            XmlNode in7 = XmlOpr.GetNodeByPath(doc, "soap:Envelope/soap:Body/ns1:uploadJcxxXml/ns1:in7");

            // The company record is read here, outside the try, so a missing record throws to the
            // caller instead of giving a JResult.
            Sys_Comp comp = PublicInfo.Sys_Comp;
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            // The root element of the inner request. zppzDm and tdzsbmbz go out empty, and only
            // djxh carries data.
            sb.Append("<taxML xsi:type=\"HXZGFP00279Request\" xmlbh=\"String\" bbh=\"String\" xmlmc=\"String\" xsi:schemaLocation=\"http://www.chinatax.gov.cn/dataspec/ TaxMLBw_HXZG_FP_00279_Request_V1.0.xsd\" xmlns=\"http://www.chinatax.gov.cn/dataspec/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">");
            sb.Append("<djxh>" + comp.FxDjxh + "</djxh>");
            sb.Append("<zppzDm></zppzDm>");
            sb.Append("<tdzsbmbz></tdzsbmbz>");
            sb.Append("</taxML>");
            // A GB2312 round trip turns every character that GB2312 cannot encode into the
            // encoder's replacement character, so the payload keeps only GB2312-representable
            // text.
            string xmlContentGBK = Encoding.GetEncoding("GB2312").GetString(Encoding.GetEncoding("GB2312").GetBytes(sb.ToString()));
            byte[] xmlContentBase64 = Encoding.GetEncoding("utf-8").GetBytes(xmlContentGBK);

            // Compress encodes the string as UTF-8, gzips it and Base64-encodes the bytes, so the
            // payload can sit as plain text inside the SOAP element.
            string xmlContentenc = Compress(xmlContentGBK);
            in5.ChildNodes.Item(0).InnerText = xmlContentenc;
            in7.ChildNodes.Item(0).InnerText = "HXZG_FP_00279";

            try
            {
                // For an XmlDocument, InnerXml and OuterXml both give the whole document, so this
                // posts the same text that GetHZD posts.
                JResult result = HitSoap.PostData(doc.InnerXml);
                if (result.Flag == EnumJFlag.Normal)
                {
                    XmlDocument xml_soap = new XmlDocument();
                    xml_soap.LoadXml(result.Value);
                    // The out element's text is itself a full XML document, so it is parsed a
                    // second time into resxml.
                    XmlNode xml_out = XmlOpr.GetNodeByPath(xml_soap, "soap:Envelope/soap:Body/ns1:uploadJcxxXmlResponse/ns1:out");
                    XmlDocument resxml = new XmlDocument();
                    resxml.InnerXml = xml_out.InnerText;
                    //根据节点路径查找返回包xml中相应的值
                    XmlNode rtncodenode = XmlOpr.GetNodeByPath(resxml, "spec:service/service/head/rtn_code");
                    XmlNode rtncodenode2 = XmlOpr.GetNodeByPath(resxml, "spec:service/service/head/rtn_msg/Code");
                    XmlNode rtnmessagenode = XmlOpr.GetNodeByPath(resxml, "spec:service/service/head/rtn_msg/Message");
                    XmlNode rtnreasonnode = XmlOpr.GetNodeByPath(resxml, "spec:service/service/head/rtn_msg/Reason");
                    // Only rtn_code "0" together with rtn_msg/Code "000" counts as success. A
                    // missing rtn_code node throws a NullReferenceException, which the catch turns
                    // into the fixed message.
                    if (rtncodenode.InnerText != "0")
                    {
                        // This path reads Reason without a null check. If the node is absent, the
                        // exception goes to the catch and the caller gets the fixed message
                        // instead.
                        return new JResult { Flag = EnumJFlag.SystemError, Value = rtnreasonnode.InnerText };
                    }
                    else
                    {
                        if (rtncodenode2.InnerText == "000")
                        {
                            XmlNode bodymessagenode = XmlOpr.GetNodeByPath(resxml, "spec:service/service/body");
                            // InnerText joins the text of all descendants of body and drops their
                            // markup.
                            return new JResult { Flag = EnumJFlag.Normal, Value = bodymessagenode.InnerText };
                        }
                        else
                        {
                            // The separator is always present. For example, Message "x" with no
                            // Reason node gives "x;", and neither node present gives ";".
                            return new JResult { Flag = EnumJFlag.SystemError, Value = (rtnmessagenode == null ? "" : rtnmessagenode.InnerText) + ";" + (rtnreasonnode == null ? "" : rtnreasonnode.InnerText) };
                        }
                    }
                }
                else
                {
                    // The numeric flag value is prepended to the error text in the log, and the
                    // caller receives only the text.
                    Log.Error("Http4J", new Exception(((int)result.Flag) + result.Value));
                    return new JResult { Flag = EnumJFlag.SystemError, Value = result.Value };
                }
            }
            catch
            {
                // The exception is discarded without logging, so parse errors and network errors
                // both reach the caller as the same message.
                return new JResult { Flag = EnumJFlag.SystemError, Value = "程序处理异常！！！" };
            }
        }

        /// <summary>
        /// 发票验证
        /// </summary>
        public static JResult PostFpYj(string xmlContent)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Application.StartupPath + "\\Fpyy\\FpyyXml", "XmlHitFpYJ.xml"));
            XmlNode in5 = XmlOpr.GetNodeByPath(doc, "soap:Envelope/soap:Body/ns1:dzswjSaveFpyj/ns1:in5");
            XmlNode in7 = XmlOpr.GetNodeByPath(doc, "soap:Envelope/soap:Body/ns1:dzswjSaveFpyj/ns1:in7");

            Sys_Comp comp = PublicInfo.Sys_Comp;

            // The caller's XML is sent as given, without the taxML wrapper that GetFpJcxx builds,
            // after the same GB2312 filtering and compression.
            string xmlContentGBK = Encoding.GetEncoding("GB2312").GetString(Encoding.GetEncoding("GB2312").GetBytes(xmlContent));
            byte[] xmlContentBase64 = Encoding.GetEncoding("utf-8").GetBytes(xmlContentGBK);

            string xmlContentenc = Compress(xmlContentGBK);
            in5.ChildNodes.Item(0).InnerText = xmlContentenc;
            // Same pipeline as GetFpJcxx, with a different template, a different service code and
            // the response element dzswjSaveFpyjResponse.
            in7.ChildNodes.Item(0).InnerText = "HXZG_FP_00057";

            try
            {
                JResult result = HitSoap.PostData(doc.InnerXml);
                if (result.Flag == EnumJFlag.Normal)
                {
                    XmlDocument xml_soap = new XmlDocument();
                    xml_soap.LoadXml(result.Value);
                    XmlNode xml_out = XmlOpr.GetNodeByPath(xml_soap, "soap:Envelope/soap:Body/ns1:dzswjSaveFpyjResponse/ns1:out");
                    XmlDocument resxml = new XmlDocument();
                    resxml.InnerXml = xml_out.InnerText;
                    //根据节点路径查找返回包xml中相应的值
                    XmlNode rtncodenode = XmlOpr.GetNodeByPath(resxml, "spec:service/service/head/rtn_code");
                    XmlNode rtncodenode2 = XmlOpr.GetNodeByPath(resxml, "spec:service/service/head/rtn_msg/Code");
                    XmlNode rtnmessagenode = XmlOpr.GetNodeByPath(resxml, "spec:service/service/head/rtn_msg/Message");
                    XmlNode rtnreasonnode = XmlOpr.GetNodeByPath(resxml, "spec:service/service/head/rtn_msg/Reason");
                    if (rtncodenode.InnerText != "0")
                    {
                        return new JResult { Flag = EnumJFlag.SystemError, Value = rtnreasonnode.InnerText };
                    }
                    else
                    {
                        if (rtncodenode2.InnerText == "000")
                        {
                            XmlNode bodymessagenode = XmlOpr.GetNodeByPath(resxml, "spec:service/service/body");
                            return new JResult { Flag = EnumJFlag.Normal, Value = bodymessagenode.InnerText };
                        }
                        else
                        {
                            return new JResult { Flag = EnumJFlag.SystemError, Value = (rtnmessagenode == null ? "" : rtnmessagenode.InnerText) + ";" + (rtnreasonnode == null ? "" : rtnreasonnode.InnerText) };
                        }
                    }
                }
                else
                {
                    Log.Error("Http4J", new Exception(((int)result.Flag) + result.Value));
                    return new JResult { Flag = EnumJFlag.SystemError, Value = result.Value };
                }
            }
            catch
            {
                return new JResult { Flag = EnumJFlag.SystemError, Value = "程序处理异常！！！" };
            }
        }

        /// <summary>
        /// 下载汇总单
        /// </summary>
        public static JResult GetHZD(FP_HZModel fpinfo)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Application.StartupPath + "\\Fpyy\\FpyyXml", "XmlDownFp.xml"));
            XmlNode in0 = XmlOpr.GetNodeByPath(doc, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in0");
            // Sh and Djxh are always written. The remaining nodes are written only when their
            // field differs from "".
            in0.InnerText = fpinfo.Sh;
            XmlNode in1 = XmlOpr.GetNodeByPath(doc, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in1");
            in1.InnerText = fpinfo.Djxh;
            //填充节点中的值
            if (fpinfo.Fpkjqkdm!="")
            {
                XmlNode in2 = XmlOpr.GetNodeByPath(doc, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in2");
                in2.InnerText = fpinfo.Fpkjqkdm;
            }
            if (fpinfo.Fpzldm!="")
            {
                XmlNode in3 = XmlOpr.GetNodeByPath(doc, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in3");
                in3.InnerText = fpinfo.Fpzldm;
            }
            if (fpinfo.Fpdm!="")
            {
                XmlNode in4 = XmlOpr.GetNodeByPath(doc, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in4");
                in4.InnerText = fpinfo.Fpdm;
            }
            if (fpinfo.Rqq!="")
            {
                XmlNode in5 = XmlOpr.GetNodeByPath(doc, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in5");
                in5.InnerText = fpinfo.Rqq;
            }
            if (fpinfo.Rqz!="")
            {
                XmlNode in6 = XmlOpr.GetNodeByPath(doc, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in6");
                in6.InnerText = fpinfo.Rqz;
            }
            if (fpinfo.Fpqshm!="")
            {
                XmlNode in7 = XmlOpr.GetNodeByPath(doc, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in7");
                in7.InnerText = fpinfo.Fpqshm;
            }
            if (fpinfo.Fpzzhm!="")
            {
                XmlNode in8 = XmlOpr.GetNodeByPath(doc, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in8");
                in8.InnerText = fpinfo.Fpzzhm;
            }
            if (fpinfo.FpyjjgDm!="")
            {
                XmlNode in9 = XmlOpr.GetNodeByPath(doc, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in9");
                in9.InnerText = fpinfo.FpyjjgDm;
            }    
            try
            {
                // result.Flag is not examined, and Value is parsed whatever the flag is. Any load
                // or path failure lands in the catch below.
                JResult result = HitSoap.PostData(doc.OuterXml);
                XmlDocument xml_soap = new XmlDocument();
                xml_soap.LoadXml(result.Value);
                XmlNode xml_out;
                xml_out = XmlOpr.GetNodeByPath(xml_soap, "soap:Envelope/soap:Body/ns1:dzswjCxFpyjResponse/ns1:out");
                // The raw out text still contains the head and body, so the caller has to check
                // the return codes itself.
                return new JResult { Flag = EnumJFlag.Normal, Value = xml_out.InnerText }; 
            }
            catch (Exception)
            {
                return new JResult { Flag = EnumJFlag.SystemError, Value = "程序处理异常！！！" };
            }
        }

        /// <summary>
        /// gzip压缩
        /// </summary>
        private static string Compress(string value)
        {
            // Bytes are taken as UTF-8, which matches the encoding declared in the XML built by
            // GetFpJcxx.
            byte[] inputBytes = Encoding.GetEncoding("utf-8").GetBytes(value);
            byte[] compressedBytes;
            using (var outStream = new MemoryStream())
            {
                // Disposing the GZipStream writes the gzip footer, so the bytes are read only
                // after this inner using block ends. Disposal also closes outStream, but
                // MemoryStream.ToArray still works on a closed stream.
                using (var tinyStream = new GZipStream(outStream, CompressionMode.Compress))
                {
                    tinyStream.Write(inputBytes, 0, inputBytes.Length);
                    // Flush alone does not complete the gzip stream, and the footer is written
                    // only when the using block disposes the GZipStream.
                    tinyStream.Flush();
                }

                compressedBytes = outStream.ToArray();

            }
            // Base64 turns the binary gzip data into text that can go in an XML text node
            // unescaped.
            return Convert.ToBase64String(compressedBytes);
        }
    }
}
