/*
 * Builds SOAP requests from XML templates in the Fpyy\FpyyXml folder under the startup path, posts
 * them with HitSoap.PostData and turns replies into a JResult of flag and text.
 * PostAndGetFpJcAndYJ and OrdinaryQuery gzip and Base64-encode the business XML into one
 * parameter. They then unwrap a two-level reply: the SOAP out element holds a second XML document,
 * whose head carries rtn_code and rtn_msg and whose body carries the payload. QueryYJResult fills
 * a fixed template field by field and returns the raw out text without checking any code.
 * Exceptions while posting or parsing become a failure with a fixed message.
 */
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Fpyy.Model;
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using System.Xml;
namespace Pelbevio.eTax.Fpyy.ClassLib
{
	
	
	public class SoapRequestAndResponse
	{
		private static string Compress(string value)
		{
			// The text is encoded as UTF-8, gzipped, then Base64-encoded so the binary result can
			// sit inside an XML text element.
			byte[] bytes = Encoding.GetEncoding("utf-8").GetBytes(value);
			byte[] bytes2;
			using (MemoryStream memoryStream = new MemoryStream())
			{
				using (GZipStream gZipStream = new GZipStream(memoryStream, CompressionMode.Compress))
				{
					gZipStream.Write(bytes, 0, bytes.Length);
					gZipStream.Flush();
				}
				// ToArray runs only after the GZipStream is disposed, because disposing writes the
				// final compressed block and gzip footer; Flush alone does not complete the
				// stream.
				bytes2 = memoryStream.ToArray();
			}
			return Convert.ToBase64String(bytes2);
		}
		
		public static JResult PostAndGetFpJcAndYJ(string strXml, string keyWord, string otherKeyWord, string nsrsbh, string zgswjgdm)
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.Load(Path.Combine(Application.StartupPath + "\\Fpyy\\FpyyXml", "XmlHitFp.xml"));
			// The template's operation name "uploadJcxxXml" is replaced as plain text by keyWord,
			// then reparsed so the keyWord paths below resolve; every occurrence of that text is
			// replaced.
			string innerXml = xmlDocument.InnerXml.Replace("uploadJcxxXml", keyWord);
			xmlDocument.LoadXml(innerXml);
			// Slots in0, in5, in7 and in9 receive the taxpayer id, compressed payload, second
			// keyword and tax office code; each write targets the slot's first child node, which
			// the template must supply.
			XmlNode nodeByPath = XmlOpr.GetNodeByPath(xmlDocument, "soap:Envelope/soap:Body/ns1:" + keyWord + "/ns1:in0");
			XmlNode nodeByPath2 = XmlOpr.GetNodeByPath(xmlDocument, "soap:Envelope/soap:Body/ns1:" + keyWord + "/ns1:in5");
			XmlNode nodeByPath3 = XmlOpr.GetNodeByPath(xmlDocument, "soap:Envelope/soap:Body/ns1:" + keyWord + "/ns1:in7");
			XmlNode nodeByPath4 = XmlOpr.GetNodeByPath(xmlDocument, "soap:Envelope/soap:Body/ns1:" + keyWord + "/ns1:in9");
			// This GB2312 round trip turns characters that code page cannot hold into its fallback
			// character before compression.
			string @string = Encoding.GetEncoding("GB2312").GetString(Encoding.GetEncoding("GB2312").GetBytes(strXml));
			string s = SoapRequestAndResponse.Compress(@string);
			nodeByPath.ChildNodes.Item(0).InnerText = nsrsbh;
			nodeByPath2.ChildNodes.Item(0).InnerText = s;
			nodeByPath3.ChildNodes.Item(0).InnerText = otherKeyWord;
			nodeByPath4.ChildNodes.Item(0).InnerText = zgswjgdm;
			JResult result;
			try
			{
				// Template loading and node filling above sit outside this try, so their
				// exceptions reach the caller; from here on, any exception becomes the fixed
				// failure message.
				JResult jResult = HitSoap.PostData(xmlDocument.InnerXml);
				if (jResult.Flag == EnumJFlag.成功)
				{
					XmlDocument xmlDocument2 = new XmlDocument();
					xmlDocument2.LoadXml(jResult.Value);
					XmlNode nodeByPath5 = XmlOpr.GetNodeByPath(xmlDocument2, "soap:Envelope/soap:Body/ns1:" + keyWord + "Response/ns1:out");
					XmlDocument xmlDocument3 = new XmlDocument();
					// The out element's text is itself an XML document and is parsed a second
					// time.
					xmlDocument3.InnerXml = nodeByPath5.InnerText;
					XmlNode nodeByPath6 = XmlOpr.GetNodeByPath(xmlDocument3, "spec:service/service/head/rtn_code");
					XmlNode nodeByPath7 = XmlOpr.GetNodeByPath(xmlDocument3, "spec:service/service/head/rtn_msg/Code");
					XmlNode nodeByPath8 = XmlOpr.GetNodeByPath(xmlDocument3, "spec:service/service/head/rtn_msg/Message");
					XmlNode nodeByPath9 = XmlOpr.GetNodeByPath(xmlDocument3, "spec:service/service/head/rtn_msg/Reason");
					// A non-zero rtn_code returns only Reason; rtn_code "0" with Code "000"
					// returns the body text; "0" with any other Code returns "Message;Reason".
					if (nodeByPath6.InnerText != "0")
					{
						result = new JResult
						{
							Flag = EnumJFlag.失败,
							Value = nodeByPath9.InnerText
						};
						return result;
					}
					if (nodeByPath7.InnerText == "000")
					{
						XmlNode nodeByPath10 = XmlOpr.GetNodeByPath(xmlDocument3, "spec:service/service/body");
						result = new JResult
						{
							Flag = EnumJFlag.成功,
							Value = nodeByPath10.InnerText
						};
					}
					else
					{
						result = new JResult
						{
							Flag = EnumJFlag.失败,
							Value = nodeByPath8.InnerText + ";" + nodeByPath9.InnerText
						};
					}
				}
				else
				{
					// On a transport failure the numeric flag is prefixed to the value for the
					// log, and the value is passed through unchanged.
					Log.Error("Http4J", new Exception((int)jResult.Flag + jResult.Value));
					result = new JResult
					{
						Flag = EnumJFlag.失败,
						Value = jResult.Value
					};
				}
			}
			catch
			{
				result = new JResult
				{
					Flag = EnumJFlag.失败,
					Value = "程序处理异常！！！"
				};
			}
			return result;
		}
		
		public static JResult QueryYJResult(FP_YJInfo model)
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.Load(Path.Combine(Application.StartupPath + "\\Fpyy\\FpyyXml", "XmlDownFp.xml"));
			XmlNode nodeByPath = XmlOpr.GetNodeByPath(xmlDocument, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in0");
			nodeByPath.InnerText = model.StrSh;
			XmlNode nodeByPath2 = XmlOpr.GetNodeByPath(xmlDocument, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in1");
			nodeByPath2.InnerText = model.StrDjxh;
			// Optional fields are written only when not empty; otherwise the template's content
			// for that slot is sent as is.
			if (model.StrFpkjqkdm != "")
			{
				XmlNode nodeByPath3 = XmlOpr.GetNodeByPath(xmlDocument, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in2");
				nodeByPath3.InnerText = model.StrFpkjqkdm;
			}
			if (model.StrFpzldm != "")
			{
				XmlNode nodeByPath4 = XmlOpr.GetNodeByPath(xmlDocument, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in3");
				nodeByPath4.InnerText = model.StrFpzldm;
			}
			if (model.StrFpdm != "")
			{
				XmlNode nodeByPath5 = XmlOpr.GetNodeByPath(xmlDocument, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in4");
				nodeByPath5.InnerText = model.StrFpdm;
			}
			XmlNode nodeByPath6 = XmlOpr.GetNodeByPath(xmlDocument, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in5");
			// The date-range slots are always filled from ToString, so their format depends on the
			// type of Yjrqq and Yjrqz.
			nodeByPath6.InnerText = model.Yjrqq.ToString();
			XmlNode nodeByPath7 = XmlOpr.GetNodeByPath(xmlDocument, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in6");
			nodeByPath7.InnerText = model.Yjrqz.ToString();
			if (model.StrFpQshm != "")
			{
				XmlNode nodeByPath8 = XmlOpr.GetNodeByPath(xmlDocument, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in7");
				nodeByPath8.InnerText = model.StrFpQshm;
			}
			if (model.StrFpzzhm != "")
			{
				XmlNode nodeByPath9 = XmlOpr.GetNodeByPath(xmlDocument, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in8");
				nodeByPath9.InnerText = model.StrFpzzhm;
			}
			if (model.StrFpyjjgdm != "")
			{
				XmlNode nodeByPath10 = XmlOpr.GetNodeByPath(xmlDocument, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in9");
				nodeByPath10.InnerText = model.StrFpyjjgdm;
			}
			XmlNode nodeByPath11 = XmlOpr.GetNodeByPath(xmlDocument, "soap:Envelope/soap:Body/ns1:dzswjCxFpyj/ns1:in10");
			// in10 always carries the fixed value "gdrj".
			nodeByPath11.InnerText = "gdrj";
			JResult result;
			try
			{
				// The reply flag is not checked: a failed reply whose Value is not XML makes
				// LoadXml throw, which yields the fixed failure message.
				JResult jResult = HitSoap.PostData(xmlDocument.OuterXml);
				XmlDocument xmlDocument2 = new XmlDocument();
				xmlDocument2.LoadXml(jResult.Value);
				XmlNode nodeByPath12 = XmlOpr.GetNodeByPath(xmlDocument2, "soap:Envelope/soap:Body/ns1:dzswjCxFpyjResponse/ns1:out");
				result = new JResult
				{
					Flag = EnumJFlag.成功,
					Value = nodeByPath12.InnerText
				};
			}
			catch (Exception)
			{
				result = new JResult
				{
					Flag = EnumJFlag.失败,
					Value = "程序处理异常！！！"
				};
			}
			return result;
		}
		
		public static JResult OrdinaryQuery(string strKeyWord, string strXml, string strOtherKeyWord, string nsrsbh)
		{
			XmlDocument xmlDocument = new XmlDocument();
			// Unlike PostAndGetFpJcAndYJ, no operation name is replaced, so this template must
			// already hold an element named strKeyWord with slots in0, in2 and in3.
			xmlDocument.Load(Path.Combine(Application.StartupPath + "\\Fpyy\\FpyyXml", "XmlFpDJXXAndDK.xml"));
			XmlNode nodeByPath = XmlOpr.GetNodeByPath(xmlDocument, "soap:Envelope/soap:Body/ns1:" + strKeyWord + "/ns1:in0");
			XmlNode nodeByPath2 = XmlOpr.GetNodeByPath(xmlDocument, "soap:Envelope/soap:Body/ns1:" + strKeyWord + "/ns1:in2");
			XmlNode nodeByPath3 = XmlOpr.GetNodeByPath(xmlDocument, "soap:Envelope/soap:Body/ns1:" + strKeyWord + "/ns1:in3");
			string @string = Encoding.GetEncoding("GB2312").GetString(Encoding.GetEncoding("GB2312").GetBytes(strXml));
			string text = SoapRequestAndResponse.Compress(@string);
			nodeByPath.ChildNodes.Item(0).InnerText = nsrsbh;
			nodeByPath2.ChildNodes.Item(0).InnerText = text;
			nodeByPath3.ChildNodes.Item(0).InnerText = strOtherKeyWord;
			JResult result;
			try
			{
				JResult jResult = HitSoap.PostData(xmlDocument.InnerXml);
				if (jResult.Flag == EnumJFlag.成功)
				{
					XmlDocument xmlDocument2 = new XmlDocument();
					xmlDocument2.LoadXml(jResult.Value);
					XmlNode nodeByPath4 = XmlOpr.GetNodeByPath(xmlDocument2, "soap:Envelope/soap:Body/ns1:" + strKeyWord + "Response/ns1:out");
					XmlDocument xmlDocument3 = new XmlDocument();
					xmlDocument3.InnerXml = nodeByPath4.InnerText;
					XmlNode nodeByPath5 = XmlOpr.GetNodeByPath(xmlDocument3, "spec:service/service/head/rtn_code");
					XmlNode nodeByPath6 = XmlOpr.GetNodeByPath(xmlDocument3, "spec:service/service/head/rtn_msg/Code");
					XmlNode nodeByPath7 = XmlOpr.GetNodeByPath(xmlDocument3, "spec:service/service/head/rtn_msg/Message");
					XmlNode nodeByPath8 = XmlOpr.GetNodeByPath(xmlDocument3, "spec:service/service/head/rtn_msg/Reason");
					// This uses the same three-way decision as PostAndGetFpJcAndYJ: Reason alone,
					// body on "000", or "Message;Reason".
					if (nodeByPath5.InnerText != "0")
					{
						result = new JResult
						{
							Flag = EnumJFlag.失败,
							Value = nodeByPath8.InnerText
						};
						return result;
					}
					if (nodeByPath6.InnerText == "000")
					{
						XmlNode nodeByPath9 = XmlOpr.GetNodeByPath(xmlDocument3, "spec:service/service/body");
						result = new JResult
						{
							Flag = EnumJFlag.成功,
							Value = nodeByPath9.InnerText
						};
					}
					else
					{
						result = new JResult
						{
							Flag = EnumJFlag.失败,
							Value = nodeByPath7.InnerText + ";" + nodeByPath8.InnerText
						};
					}
				}
				else
				{
					Log.Error("Http4J", new Exception((int)jResult.Flag + jResult.Value));
					result = new JResult
					{
						Flag = EnumJFlag.失败,
						Value = jResult.Value
					};
				}
			}
			catch
			{
				result = new JResult
				{
					Flag = EnumJFlag.失败,
					Value = "程序处理异常！！！"
				};
			}
			return result;
		}
	}
}
