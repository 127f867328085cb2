/*
 * Wraps the tax bureau's SOAP gateway so that each public method becomes one call to
 * JSoapService.DoService with a service id and a compressed body. Query builds a small taxML
 * document from name/value pairs plus the current company's nsrsbh and djxh, compresses it and
 * sends it through Submit_Request. The declaration methods compress a message the caller has
 * already built. Call is where the gateway is invoked: it reads the company identity from
 * PublicInfo.Sys_Comp, attaches a new transaction sequence and converts the JResult into an
 * FxResult. PostDataHG bypasses this path and posts a ready-made envelope itself.
 */
using System;
using System.Security;
using System.Text;
using System.Xml;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 网上税务局(国税)服务：通过SOAP网关 doService 按服务名提交业务报文，
    /// 成功时返回解压后的业务报文(taxML)，失败时返回服务端的提示信息。
    /// </summary>
    public class FxSoap
    {
        #region 通用

        /// <summary>
        /// 提交已压缩(gzip+base64)的业务报文
        /// </summary>
        public FxResult Submit_Request(string inServiceId, string inContent)
        {
            // Query, RunSbNew and RunCxfjsf send through here, so they reach the URL from
            // FxCfg.GetUrlNew; nothing on this path compresses inContent, so the caller must
            // compress it first.
            return Call(FxCfg.GetUrlNew(), inServiceId, inContent);
        }

        /// <summary>
        /// 经电子税务局地址(DzCfg.xml)提交已压缩的业务报文
        /// </summary>
        public FxResult Submit_Requestds(string inServiceId, string inContent)
        {
            // Only the gateway URL differs from Submit_Request: it comes from DzCfg and is
            // trimmed, so whitespace around the configured address does not reach DoService.
            return Call(Pelbevio.eTax.Common.Security.DzCfg.GetUrlNew().Trim(), inServiceId, inContent);
        }

        /// <summary>
        /// 申报：提交报文(未压缩)；inMSY为申报期类型(月、季、年)，服务端按报文中的属期处理
        /// </summary>
        public FxResult RunSbNew(string inServiceId, string inBw, Enum inMSY)
        {
            // The raw message is compressed here before Submit_Request, so passing an already
            // compressed string would compress it twice.
            return Submit_Request(inServiceId, JSoapService.Compress(inBw));
        }

        /// <summary>
        /// 申报(旧地址 FxCfg.xml)：提交报文(未压缩)
        /// </summary>
        public FxResult RunSb(string inServiceId, string inBw, Enum inMSY)
        {
            // Same as RunSbNew except that Call gets FxCfg.GetUrl rather than GetUrlNew.
            return Call(FxCfg.GetUrl(), inServiceId, JSoapService.Compress(inBw));
        }

        /// <summary>
        /// 附加税费申报
        /// </summary>
        public FxResult RunCxfjsf(string inServiceId, string inBw, Enum inMSY)
        {
            // Takes the same route as RunSbNew: compress, then Submit_Request.
            return Submit_Request(inServiceId, JSoapService.Compress(inBw));
        }

        /// <summary>
        /// 海关数据交易：提交完整的SOAP报文(ns1:hgService/in0..in5)，返回服务端的SOAP应答报文
        /// </summary>
        public JResult PostDataHG(string inEnvelope)
        {
            // Any exception, including the WebException that GetResponse raises for an HTTP error
            // status, is returned as an Error JResult carrying only ex.Message.
            try
            {
                string url = FxCfg.GetUrlNew();
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "text/xml; charset=UTF-8";
                request.Headers["SoapAction"] = url;
                // With an infinite timeout the call blocks the calling thread until the server
                // answers or the connection fails.
                request.Timeout = System.Threading.Timeout.Infinite;
                // The shared JProxy setting is applied only when one is configured; otherwise the
                // request keeps its default proxy.
                if (JProxy.Proxy != null) request.Proxy = JProxy.Proxy;
                // The envelope is sent exactly as given, with no compression or placeholder
                // filling, so the caller must supply complete SOAP XML.
                byte[] bytes = Encoding.UTF8.GetBytes(inEnvelope);
                using (System.IO.Stream inStream = request.GetRequestStream())
                {
                    inStream.Write(bytes, 0, bytes.Length);
                }
                using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse())
                using (System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    // The whole SOAP reply is returned unparsed; unlike Call, no business content
                    // is extracted.
                    return new JResult { Flag = EnumJFlag.Success, Value = reader.ReadToEnd() };
                }
            }
            catch (Exception ex)
            {
                return new JResult { Flag = EnumJFlag.Error, Value = string.Format("请求异常！\r\n{0}", ex.Message) };
            }
        }

        #endregion

        #region 期初数据、基础信息

        /// <summary>
        /// Each of the twelve GetInit methods from here down builds the same sssqq/sssqz query;
        /// only the service id the caller passes tells them apart.
        /// </summary>
        public FxResult GetInitNew(string inServiceId, string inSssqq, string inSssqz) { return Query(inServiceId, "sssqq", inSssqq, "sssqz", inSssqz); }
        public FxResult GetInitxgmNew(string inServiceId, string inSssqq, string inSssqz) { return Query(inServiceId, "sssqq", inSssqq, "sssqz", inSssqz); }
        public FxResult GethdzxxgmNew(string inServiceId, string inSssqq, string inSssqz) { return Query(inServiceId, "sssqq", inSssqq, "sssqz", inSssqz); }
        public FxResult GetInitXfsNew(string inServiceId, string inSssqq, string inSssqz) { return Query(inServiceId, "sssqq", inSssqq, "sssqz", inSssqz); }
        public FxResult GetInitSDSJYA(string inServiceId, string inSssqq, string inSssqz) { return Query(inServiceId, "sssqq", inSssqq, "sssqz", inSssqz); }
        public FxResult GetInitSDSJYBNEW(string inServiceId, string inSssqq, string inSssqz) { return Query(inServiceId, "sssqq", inSssqq, "sssqz", inSssqz); }
        public FxResult GetInitSDSKJ(string inServiceId, string inSssqq, string inSssqz) { return Query(inServiceId, "sssqq", inSssqq, "sssqz", inSssqz); }
        public FxResult GetInitFJMHDJD(string inServiceId, string inSssqq, string inSssqz) { return Query(inServiceId, "sssqq", inSssqq, "sssqz", inSssqz); }
        public FxResult GetInitFJMHDND(string inServiceId, string inSssqq, string inSssqz) { return Query(inServiceId, "sssqq", inSssqq, "sssqz", inSssqz); }
        public FxResult GetInitFJMJSJD(string inServiceId, string inSssqq, string inSssqz) { return Query(inServiceId, "sssqq", inSssqq, "sssqz", inSssqz); }
        public FxResult GetInitFJMJSND(string inServiceId, string inSssqq, string inSssqz) { return Query(inServiceId, "sssqq", inSssqq, "sssqz", inSssqz); }
        public FxResult GetInitQSSQSJ(string inServiceId, string inSssqq, string inSssqz) { return Query(inServiceId, "sssqq", inSssqq, "sssqz", inSssqz); }

        public FxResult GetInitsdsBNew(string inServiceId, string inSssqq, string inSssqz, string inSblx)
        {
            return Query(inServiceId, "sssqq", inSssqq, "sssqz", inSssqz, "sblx", inSblx);
        }

        public FxResult GetInitSDSKJSQ(string inServiceId, string inSssqq, string inSssqz, string inKjywlx)
        {
            return Query(inServiceId, "sssqq", inSssqq, "sssqz", inSssqz, "kjywlx", inKjywlx);
        }

        /// <summary>
        /// Queries by year alone: the taxML holds nd, then the default nsrsbh and djxh.
        /// </summary>
        public FxResult GetInitTJ(string inServiceId, string inNd)
        {
            return Query(inServiceId, "nd", inNd);
        }

        public FxResult GetInitCw(string inServiceId, string inSssqq, string inSssqz, string inNsrsbh, string inNsrmc, string inZgswjDm, string inZgswskfjDm)
        {
            // Because nsrsbh is passed here, Query uses this value and does not add the session
            // company's identifier; djxh still comes from the session.
            return Query(inServiceId, "sssqq", inSssqq, "sssqz", inSssqz, "nsrsbh", inNsrsbh, "nsrmc", inNsrmc, "zgswjDm", inZgswjDm, "zgswskfjDm", inZgswskfjDm);
        }

        public FxResult GetInitCwstr(string inServiceId, string inPzxh)
        {
            return Query(inServiceId, "pzxh", inPzxh);
        }

        /// <summary>
        /// 纳税人基本信息
        /// </summary>
        public FxResult GetJbxx()
        {
            // No pairs are passed, so the taxML carries only the session company's nsrsbh and
            // djxh.
            return Query("SJJZ.DJ.DJXXCX.Submit");
        }

        /// <summary>
        /// 企业基本信息(含自然人信息)
        /// </summary>
        public FxResult GetQYJbxxNew()
        {
            return Query("SJJZ.DJ.CXNSRXXANDZRRXXBYNSRSBH.Commom");
        }

        /// <summary>
        /// 税费种认定信息
        /// </summary>
        public FxResult GetSfrd(string inSssqq, string inSssqz)
        {
            return Query("SJJZ.RD.SFZRDXXCX.Commom", "sssqq", inSssqq, "sssqz", inSssqz);
        }

        /// <summary>
        /// Sends exactly the same request as GetSfrd.
        /// </summary>
        public FxResult GetSfrdNew(string inSssqq, string inSssqz)
        {
            return Query("SJJZ.RD.SFZRDXXCX.Commom", "sssqq", inSssqq, "sssqz", inSssqz);
        }

        /// <summary>
        /// 财务报表制度备案(报送种类)
        /// </summary>
        public FxResult GetCwbbZdtxNew()
        {
            return Query("SJJZ.SB.CWBBZDBACX.Commom");
        }

        /// <summary>
        /// 一般纳税人申报所属期
        /// </summary>
        public FxResult GetYbSb(string inCxsj, string inNsqx, string inSssqq, string inSssqz)
        {
            // This service id is shared with GetSbjgNew, GetSbqkSingleResult and both GetWqsjcx
            // methods; they differ only in the elements they add.
            return Query("SJJZ.SB.CXNSRYSBJL.Commom", "cxsj", inCxsj, "nsqx", inNsqx, "sssqq", inSssqq, "sssqz", inSssqz);
        }

        #endregion

        #region 申报结果、申报记录

        /// <summary>
        /// 最近一次申报的受理结果(反馈结果查询)
        /// </summary>
        public FxResult GetSljgNew()
        {
            return Query("C00.TY.JGCX.fkjgcx");
        }

        /// <summary>
        /// 属期内已申报记录
        /// </summary>
        public FxResult GetSbjgNew(string inSssqq, string inSssqz)
        {
            return Query("SJJZ.SB.CXNSRYSBJL.Commom", "sssqq", inSssqq, "sssqz", inSssqz);
        }

        /// <summary>
        /// 一条申报记录(凭证序号)的明细
        /// </summary>
        public FxResult GetSbjgMxNew(string inPzxh)
        {
            return Query("SJJZ.SB.SBMXXXCX.Commom", "pzxh", inPzxh);
        }

        /// <summary>
        /// 作废一条申报记录(凭证序号)
        /// </summary>
        public FxResult SbZfNew(string inPzxh, string inPzzlDm, string inSssqq, string inSssqz)
        {
            // Element names differ from the query methods: the voucher type goes as yzpzzlDm and
            // the period as skssqq/skssqz.
            return Query("SJJZ.SB.SBZF.Commom", "pzxh", inPzxh, "yzpzzlDm", inPzzlDm, "skssqq", inSssqq, "skssqz", inSssqz);
        }

        /// <summary>
        /// 一个征收项目一个属期的申报情况
        /// </summary>
        public FxResult GetSbqkSingleNewTS(string inSssqq, string inSssqz, string inZsxmDm, string inDjxh, string inPzzlDm)
        {
            return Query("SJJZ.SB.SBQKCX.Commom", "sssqq", inSssqq, "sssqz", inSssqz, "zsxmDm", inZsxmDm, "djxh", inDjxh, "pzzlDm", inPzzlDm);
        }

        /// <summary>
        /// 一个征收项目一个属期是否已申报：已申报返回申报日期，未申报返回"未申报"，出错返回提示信息
        /// </summary>
        public string GetSbqkSingleResult(string inSssqq, string inSssqz, string inZsxmDm, string inNsrsbh)
        {
            // Passing nsrsbh explicitly keeps the session company's identifier out, so another
            // taxpayer can be checked; the session djxh is still sent.
            FxResult result = Query("SJJZ.SB.CXNSRYSBJL.Commom", "sssqq", inSssqq, "sssqz", inSssqz, "zsxmDm", inZsxmDm, "nsrsbh", inNsrsbh);
            // A failed call's message is returned as is, in the same string a date or status word
            // would use.
            if (!result.Flag) return result.Value;
            XmlDocument doc = new XmlDocument();
            // With no resolver, a DOCTYPE or external entity in the reply is not fetched while
            // parsing.
            doc.XmlResolver = null;
            // Malformed reply XML throws XmlException, which nothing here catches, so it reaches
            // the caller.
            doc.LoadXml(result.Value);
            // GetElementsByTagName matches at any depth, so one sbqkGridlb anywhere in the reply
            // counts as declared.
            XmlNodeList rows = doc.GetElementsByTagName("sbqkGridlb");
            if (rows.Count == 0) return "未申报";
            // Only the first row is read; a missing sbrq1 child still yields the fixed declared
            // text.
            XmlNode sbrq = rows[0].SelectSingleNode("sbrq1");
            return sbrq == null ? "已申报" : sbrq.InnerText;
        }

        /// <summary>
        /// 往期数据查询
        /// </summary>
        public FxResult GetWqsjcxNew(string inSssqq, string inSssqz)
        {
            return Query("SJJZ.SB.CXNSRYSBJL.Commom", "sssqq", inSssqq, "sssqz", inSssqz);
        }

        /// <summary>
        /// 往期数据查询(小规模)
        /// </summary>
        public FxResult GetWqsjcxxgmNew(string inSssqq, string inSssqz)
        {
            // Sends the same request as GetWqsjcxNew with a fixed zsxmDm element added.
            return Query("SJJZ.SB.CXNSRYSBJL.Commom", "sssqq", inSssqq, "sssqz", inSssqz, "zsxmDm", "10101");
        }

        #endregion

        #region 私有

        /// <summary>
        /// 以 taxML 查询报文(纳税人识别号、登记序号加上给定的名值对)调用服务
        /// </summary>
        private FxResult Query(string inServiceId, params string[] inNameValues)
        {
            // Sys_Comp is read on every call, so the identifiers are those of the company current
            // at that moment.
            Sys_Comp comp = PublicInfo.Sys_Comp;
            StringBuilder sb = new StringBuilder();
            sb.Append("<taxML>");
            bool hasNsrsbh = false;
            // Pairs are read two at a time, so with an odd count the last name has no value and is
            // dropped. Example: ("nd", "X") yields
            // <taxML><nd>X</nd><nsrsbh>…</nsrsbh><djxh>…</djxh></taxML>.
            for (int i = 0; i + 1 < inNameValues.Length; i += 2)
            {
                // Noting a caller-supplied nsrsbh stops the default from adding a second nsrsbh
                // element.
                if (inNameValues[i] == "nsrsbh") hasNsrsbh = true;
                // Values are XML-escaped (A&B becomes A&amp;B) and null values become empty
                // elements; names are written unescaped, so they must be valid element names.
                sb.AppendFormat("<{0}>{1}</{0}>", inNameValues[i], SecurityElement.Escape(inNameValues[i + 1] ?? string.Empty));
            }
            // A null company identifier yields an empty nsrsbh element rather than a missing one.
            if (!hasNsrsbh) sb.AppendFormat("<nsrsbh>{0}</nsrsbh>", SecurityElement.Escape(comp.NSRSBH ?? string.Empty));
            sb.AppendFormat("<djxh>{0}</djxh>", SecurityElement.Escape(comp.FxDjxh ?? string.Empty));
            sb.Append("</taxML>");
            // The query text is compressed here, which is what Submit_Request expects of its
            // content.
            return Submit_Request(inServiceId, JSoapService.Compress(sb.ToString()));
        }

        private FxResult Call(string inUrl, string inServiceId, string inContent)
        {
            Sys_Comp comp = PublicInfo.Sys_Comp;
            // Each call carries the session company's NSRSBH, FxDjxh and FxZgswjDm plus a newly
            // generated transaction sequence.
            JResult result = JSoapService.DoService(inUrl, inServiceId, inContent, comp.NSRSBH, comp.FxDjxh, comp.FxZgswjDm, NewTranSeq());
            if (result.Flag != EnumJFlag.Success)
            {
                // On failure the gateway's message is passed through unchanged as Value.
                return new FxResult { Flag = false, Value = result.Value };
            }
            // Only a successful reply goes through GetBusinessContent, and its output becomes
            // Value instead of the raw SOAP text.
            return new FxResult { Flag = true, Value = JSoapService.GetBusinessContent(result.Value) };
        }

        private static string NewTranSeq()
        {
            // Example: the 17-digit local timestamp to the millisecond plus a number from 1000 to
            // 9998 (Next excludes its upper bound) gives a 21-character string.
            return DateTime.Now.ToString("yyyyMMddHHmmssfff") + new Random().Next(1000, 9999).ToString();
        }

        #endregion
    }
}
