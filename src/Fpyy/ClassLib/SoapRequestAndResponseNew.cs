/*
 * Sends business XML to the tax SOAP gateway and interprets the tiripPackage replies. The public
 * methods pass content through Wrap, which adds a matter code and extension when given. Post then
 * sends it through JSoapService.DoService with the company identity from PublicInfo.Sys_Comp, and
 * GetBody accepts only returnCode 00 before parsing the business document. Post turns transport
 * failures into a code-99 reply, so every failure surfaces as a message from GetBody. An
 * application goes PostApplyNotice, then DealApplyReturn to get the lsh, then PostApplyNotice with
 * "GetSlJG" and that lsh, then DealSlReturn.
 */
using System;
using System.Security;
using System.Text;
using System.Xml;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Fpyy.Model;

namespace Pelbevio.eTax.Fpyy.ClassLib
{
    /// <summary>
    /// 电子税务局(金税三期)服务：经SOAP网关 doService 提交业务报文。
    /// 申请类交易先提交(GetApply)取得受理流水号，再以流水号查询受理结果(GetSlJG, C00.TY.JGCX.fkjgcx)。
    /// </summary>
    public static class SoapRequestAndResponseNew
    {
        /// <summary>
        /// 提交申请或查询受理结果，返回应答的tiripPackage报文。
        /// inType为"GetSlJG"时以inLsh查询该流水号的受理结果，否则提交inContent。
        /// </summary>
        public static string PostApplyNotice(string inContent, string inServiceId, string inType, string inLsh, string inSwsxDm, string inFlag)
        {
            // A result query sends only the escaped flow number in a bare taxML element; inContent
            // and inSwsxDm are ignored, and a null inLsh sends an empty lsh.
            string content = inType == "GetSlJG"
                ? "<taxML><lsh>" + SecurityElement.Escape(inLsh ?? string.Empty) + "</lsh></taxML>"
                : Wrap(inContent, inSwsxDm, null);
            return Post(inServiceId, content);
        }

        /// <summary>
        /// 提交附列资料(附件文件以base64随报文提交)
        /// </summary>
        public static string PostFLZL(string inServiceId, string inType, string inLsh, FP_FLZL inModel, string inSwsxDm, string inFlag)
        {
            // Builds one flzlVO record: the four header values are XML-escaped, nulls become empty
            // elements, and one wjxx element is appended per file in list order.
            StringBuilder sb = new StringBuilder();
            sb.Append("<flzlVO>");
            sb.AppendFormat("<wjbh>{0}</wjbh><ywlsh>{1}</ywlsh><sjry>{2}</sjry><sjjg>{3}</sjjg>",
                SecurityElement.Escape(inModel.wjbh ?? string.Empty), SecurityElement.Escape(inModel.ywlsh ?? string.Empty),
                SecurityElement.Escape(inModel.sjry ?? string.Empty), SecurityElement.Escape(inModel.sjjg ?? string.Empty));
            foreach (FP_FLZL_File file in inModel.lstFiles)
            {
                // A path that does not exist yields an empty wjnr instead of an error; an existing
                // file is read whole into memory and base64-encoded, and that alphabet needs no
                // escaping.
                string data = System.IO.File.Exists(file.filename) ? Convert.ToBase64String(System.IO.File.ReadAllBytes(file.filename)) : string.Empty;
                sb.AppendFormat("<wjxx><flzlname>{0}</flzlname><wjxh>{1}</wjxh><wjnr>{2}</wjnr></wjxx>",
                    SecurityElement.Escape(file.flzlname ?? string.Empty), SecurityElement.Escape(file.wjxh ?? string.Empty), data);
            }
            sb.Append("</flzlVO>");
            // The assembled XML goes through PostApplyNotice, so with a matter code Wrap escapes
            // it into text inside content; with inType "GetSlJG" it is discarded and only the flow
            // number is queried.
            return PostApplyNotice(sb.ToString(), inServiceId, inType, inLsh, inSwsxDm, inFlag);
        }

        /// <summary>
        /// 处理申请的应答：成功时Value为受理流水号，失败时Flag为Fail、Value为提示信息
        /// </summary>
        public static JResult DealApplyReturn(string inReturn)
        {
            string message;
            XmlDocument body = GetBody(inReturn, out message);
            if (body == null) return new JResult { Flag = EnumJFlag.Fail, Value = message };
            XmlNodeList lsh = body.GetElementsByTagName("lsh");
            // A reply that passed GetBody but has no lsh, or only whitespace in the first one,
            // counts as not accepted; the first lsh in document order wins.
            if (lsh.Count == 0 || lsh[0].InnerText.Trim() == string.Empty) return new JResult { Flag = EnumJFlag.Fail, Value = "申请未受理，未返回受理流水号！" };
            return new JResult { Flag = EnumJFlag.Success, Value = lsh[0].InnerText.Trim() };
        }

        /// <summary>
        /// 处理受理结果的应答：成功时Value为业务结果报文，失败时Flag为Fail、Value为提示信息
        /// </summary>
        public static JResult DealSlReturn(string inReturn)
        {
            string message;
            XmlDocument body = GetBody(inReturn, out message);
            if (body == null) return new JResult { Flag = EnumJFlag.Fail, Value = message };
            XmlNode slzt = body.SelectSingleNode("taxML/slzt");
            // A missing slzt counts as accepted; only an slzt whose trimmed text is not "Y" fails,
            // with slxx as the message when present.
            if (slzt != null && slzt.InnerText.Trim() != "Y")
            {
                XmlNode slxx = body.SelectSingleNode("taxML/slxx");
                return new JResult { Flag = EnumJFlag.Fail, Value = slxx == null ? "受理未通过！" : slxx.InnerText };
            }
            XmlNode result = body.SelectSingleNode("taxML/jgxx");
            // When jgxx starts with an element, only that element's markup is returned; if jgxx is
            // absent or starts with text, the whole business document is returned instead.
            if (result != null && result.FirstChild != null && result.FirstChild.NodeType == XmlNodeType.Element)
            {
                return new JResult { Flag = EnumJFlag.Success, Value = result.FirstChild.OuterXml };
            }
            return new JResult { Flag = EnumJFlag.Success, Value = body.OuterXml };
        }

        /// <summary>
        /// 同步查询/提交：inFlag返回是否成功；成功时返回业务报文，失败时返回提示信息
        /// </summary>
        public static string GetJ3Return(string inContent, string inServiceId, ref bool inFlag, string inSwsxDm)
        {
            string message;
            XmlDocument body = GetBody(Post(inServiceId, Wrap(inContent, inSwsxDm, null)), out message);
            // inFlag is overwritten on every call: true only when the reply had code 00 and a
            // non-empty business document that parsed.
            inFlag = body != null;
            return body == null ? message : body.OuterXml;
        }

        /// <summary>
        /// 同步提交(带扩展信息)：inLsh返回受理流水号
        /// </summary>
        public static string GetJ3Return_Expand(string inContent, string inServiceId, ref bool inFlag, ref string inLsh, string inSwsxDm, string inExpand, string inType)
        {
            string message;
            XmlDocument body = GetBody(Post(inServiceId, Wrap(inContent, inSwsxDm, inExpand)), out message);
            inFlag = body != null;
            if (body == null) return message;
            XmlNodeList lsh = body.GetElementsByTagName("lsh");
            // inLsh keeps the caller's value when the business document has no lsh element.
            if (lsh.Count > 0) inLsh = lsh[0].InnerText.Trim();
            return body.OuterXml;
        }

        #region 私有

        /// <summary>
        /// 业务报文外加事项代码和扩展信息：内容不是XML时作为文本提交
        /// </summary>
        private static string Wrap(string inContent, string inSwsxDm, string inExpand)
        {
            // With neither a matter code nor an extension the content goes unwrapped, so raw XML
            // stays markup; an empty code with a non-null inExpand still wraps and gives an empty
            // swsxDm.
            if (string.IsNullOrEmpty(inSwsxDm) && inExpand == null) return inContent ?? string.Empty;
            StringBuilder sb = new StringBuilder();
            sb.Append("<sxPackage>");
            sb.AppendFormat("<swsxDm>{0}</swsxDm>", SecurityElement.Escape(inSwsxDm ?? string.Empty));
            // The extension is inserted unescaped, so it must already be well-formed XML or plain
            // text, while content is escaped and travels as text: Wrap("<a/>", "X", null) yields
            // <sxPackage><swsxDm>X</swsxDm><content>&lt;a/&gt;</content></sxPackage>.
            if (inExpand != null) sb.AppendFormat("<expand>{0}</expand>", inExpand);
            sb.AppendFormat("<content>{0}</content>", SecurityElement.Escape(inContent ?? string.Empty));
            sb.Append("</sxPackage>");
            return sb.ToString();
        }

        private static string Post(string inServiceId, string inContent)
        {
            Sys_Comp comp = PublicInfo.Sys_Comp;
            // Content is compressed by JSoapService.Compress before sending, the gateway address
            // is DzCfg.GetUrlNew trimmed, and the last argument is the local time as a 17-digit
            // yyyyMMddHHmmssfff string.
            JResult result = JSoapService.DoService(DzCfg.GetUrlNew().Trim(), inServiceId, JSoapService.Compress(inContent),
                comp.NSRSBH, comp.FxDjxh, comp.FxZgswjDm, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            if (result.Flag == EnumJFlag.Success) return result.Value;
            // A failed call becomes a reply with returnCode 99 and the escaped error text, which
            // GetBody later reports as an ordinary failure message.
            return "<tiripPackage><returnState><returnCode>99</returnCode><returnMessage>" + SecurityElement.Escape(result.Value)
                + "</returnMessage></returnState></tiripPackage>";
        }

        /// <summary>
        /// 取应答中的业务报文；失败时返回null，inMessage为提示信息
        /// </summary>
        private static XmlDocument GetBody(string inReturn, out string inMessage)
        {
            inMessage = string.Empty;
            try
            {
                XmlDocument pkg = new XmlDocument();
                // Clearing XmlResolver stops the parser from fetching external DTDs or entities
                // while it loads the reply.
                pkg.XmlResolver = null;
                pkg.LoadXml(inReturn);
                XmlNode code = pkg.SelectSingleNode("tiripPackage/returnState/returnCode");
                XmlNode message = pkg.SelectSingleNode("tiripPackage/returnState/returnMessage");
                // Only a trimmed returnCode of exactly "00" is success; a missing code fails too.
                if (code == null || code.InnerText.Trim() != "00")
                {
                    inMessage = message == null ? "服务端处理失败！" : message.InnerText;
                    return null;
                }
                // The business content is cut from the raw reply text by
                // JSoapService.GetBusinessContent and then parsed as a separate document.
                string body = JSoapService.GetBusinessContent(inReturn);
                if (body == string.Empty)
                {
                    inMessage = "没有查询到相应结果";
                    return null;
                }
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(body);
                return doc;
            }
            catch (Exception ex)
            {
                // Any exception, such as malformed XML in the reply or in the business content,
                // gives a null result with the exception message appended.
                inMessage = "程序处理异常！" + ex.Message;
                return null;
            }
        }

        #endregion
    }
}
