// Answers of the 涉税办理 / 信息查询 screens (跨区域涉税事项报验登记、延期报告、报验注销,
// 外出经营活动税收管理证明缴销, 减免税备案, 三方协议, 对外支付备案, 代开增值税发票, ...).
// Data: the 外出经营活动税收管理证明 the bureau issued to a taxpayer are <OutboundCertificate> elements under the
// taxpayer in TaxBureau.xml (each with its <Goods>); what a taxpayer files about them (报验登记, 延期, 注销/缴销) is
// stored, and the certificate queries apply it: an extension moves the end date, a cancellation takes the certificate
// out of the lists, a registration makes it "registered" (wcjyhdBydjGridlb).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;

namespace TaxBureau
{
    internal partial class Bureau
    {
        #region helpers

        /// <summary>the business content of a call: a <c>sxPackage</c> (attachments sent along, SxSoapClient) gives its
        /// own content, unpacked</summary>
        private static string TvContent(Call call)
        {
            string c = call.Content ?? string.Empty;
            if (!c.TrimStart().StartsWith("<sxPackage")) return c;
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(c);
            return TryUnCompress(Text(doc.SelectSingleNode("sxPackage/content")));
        }

        private static string TvText(string s) { return SecurityElement.Escape(s ?? string.Empty); }

        /// <summary>elements named so, with their text (the form's field names, local names)</summary>
        private static string TvEls(params string[] nameValue)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i + 1 < nameValue.Length; i += 2)
                sb.AppendFormat("<{0}>{1}</{0}>", nameValue[i], TvText(nameValue[i + 1]));
            return sb.ToString();
        }

        /// <summary>an answer in the shape the matter answers take: returnState (code 00000000, the message the confirm
        /// forms show), the fields, the call's lsh</summary>
        private static string TvAnswer(string lsh, string body, string message)
        {
            return "<taxML><returnState><returnCode>00000000</returnCode><returnMessage>" + TvText(message) + "</returnMessage></returnState>"
                + body + "<lsh>" + lsh + "</lsh></taxML>";
        }

        #endregion

        #region 外出经营活动税收管理证明

        /// <summary>the taxpayer's certificates as they stand after what was filed: extensions applied, cancelled ones left out</summary>
        private List<XmlElement> Certificates(string nsrsbh)
        {
            XmlElement tp = Taxpayer(nsrsbh);
            List<XmlElement> certs = tp == null ? new List<XmlElement>() : tp.SelectNodes("OutboundCertificate").OfType<XmlElement>().ToList();
            List<XmlElement> filed = Submissions(nsrsbh).ToList();
            HashSet<string> cancelled = new HashSet<string>(filed.Where(s => Attr(s, "Kind") == "wcjyhx").Select(s => Attr(s, "Uuid")));
            List<XmlElement> result = new List<XmlElement>();
            foreach (XmlElement c in certs.Where(c => !cancelled.Contains(Attr(c, "Uuid"))))
            {
                XmlElement ext = filed.LastOrDefault(s => Attr(s, "Kind") == "kqyyqbg" && Attr(s, "Uuid") == Attr(c, "Uuid"));
                if (ext != null && Attr(ext, "Zmyxqxz") != string.Empty) c.SetAttribute("Zmyxqxz", Attr(ext, "Zmyxqxz"));
                result.Add(c);
            }
            return result;
        }

        private XmlElement Certificate(string nsrsbh, string uuid)
        {
            return Certificates(nsrsbh).FirstOrDefault(c => Attr(c, "Uuid") == uuid);
        }

        /// <summary>the certificate's own fields (ZMWcjyhdssglzmxxVO / zmWcjyhdssglzmxxVO)</summary>
        private static string CertificateFields(XmlElement c, string djxh)
        {
            return TvEls("wcjyzmuuid", Attr(c, "Uuid"), "wcjyhdssglzmbh", Attr(c, "Zmbh"), "lcslid", Attr(c, "Lcslid"), "djxh", djxh,
                "sjgsdq", Attr(c, "Sjgsdq"), "wcjydxzqhszDm", Attr(c, "WcjydxzqhszDm"), "jdxzDm", Attr(c, "JdxzDm"), "wcjyd", Attr(c, "Wcjyd"),
                "cjyhwyxqxq", Attr(c, "Zmyxqxq"), "wcjyhwyxqxz", Attr(c, "Zmyxqxz"), "htdfnsrsbh", Attr(c, "Htdfnsrsbh"),
                "htdfnsrmc", Attr(c, "Htdfnsrmc"), "wcjyhtzje", Attr(c, "Wcjyhtzje"), "zmyxqxq", Attr(c, "Zmyxqxq"), "zmyxqxz", Attr(c, "Zmyxqxz"),
                "wcjyhdssglzmffdw", Attr(c, "Ffdw"), "kjswjgDm", Attr(c, "KjswjgDm"));
        }

        private static string GoodsFields(XmlElement c, XmlElement g, string djxh)
        {
            return TvEls("hwuuid", Attr(g, "Hwuuid"), "wcjyzmuuid", Attr(c, "Uuid"), "djxh", djxh, "lcslid", Attr(c, "Lcslid"),
                "wcjyhwmc", Attr(g, "Mc"), "wcjyhwsl", Attr(g, "Sl"), "wcjyhwxsdd", Attr(g, "Xsdd"), "wcjyhwyxqxq", Attr(c, "Zmyxqxq"),
                "wcjyhwyxqxz", Attr(c, "Zmyxqxz"), "wcjyhwzz", Attr(g, "Zz"), "yxbz", "Y", "sjgsdq", Attr(c, "Sjgsdq"), "htbh", Attr(g, "Htbh"));
        }

        /// <summary>查询纳税人外出经营活动税收管理证明信息: the certificates in force (StartupDialog2's choice, 外出经营申请's
        /// overdue check, 跨区域涉税事项变更)</summary>
        [Service("SJJZ.ZM.CXNSRWCJYHDSSGLZMXXDJXH.Commom")]
        private string OutboundCertificates(Call call)
        {
            StringBuilder sb = new StringBuilder("<wcjyzmkjWjzxxGrid>");
            foreach (XmlElement c in Certificates(call.Nsrsbh))
                sb.Append("<wcjyzmkjWjzxxGridlb>" + TvEls("uuid", Attr(c, "Uuid"), "wcjyhdssglzmbh", Attr(c, "Zmbh"), "wcjyd", Attr(c, "Wcjyd"),
                    "zmyxqxq", Attr(c, "Zmyxqxq"), "zmyxqxz", Attr(c, "Zmyxqxz")) + "</wcjyzmkjWjzxxGridlb>");
            sb.Append("</wcjyzmkjWjzxxGrid>");
            return TvAnswer(call.Lsh, sb.ToString(), "查询成功");
        }

        /// <summary>查询纳税人报验登记信息: the certificates a 报验登记 was filed for (the pickers leave them out; 报验注销's lists only them)</summary>
        [Service("SJJZ.DJ.CXNSRBYDJXXBYDJXH.Commom")]
        private string RegisteredCertificates(Call call)
        {
            StringBuilder sb = new StringBuilder("<wcjyhdBydjGrid>");
            foreach (XmlElement s in Submissions(call.Nsrsbh).Where(s => Attr(s, "Kind") == "kqybydj" || Attr(s, "ServiceId") == "SJJZ.DJ.BCWBNSRJYDBYDJBXX.SP"))
            {
                string uuid = Attr(s, "Uuid") != string.Empty ? Attr(s, "Uuid") : FirstText(Text(s.SelectSingleNode("Request")), "wcjyzmuuid");
                if (uuid != string.Empty) sb.Append("<wcjyhdBydjGridlb>" + TvEls("wcjyzmuuid", uuid, "byrq", Attr(s, "Time")) + "</wcjyhdBydjGridlb>");
            }
            sb.Append("</wcjyhdBydjGrid>");
            return TvAnswer(call.Lsh, sb.ToString(), "查询成功");
        }

        /// <summary>查询外出经营活动货物信息 (延期报告): the certificate and its goods</summary>
        [Service("SJJZ.DJ.CXWCJYHWXX.Commom")]
        private string CertificateGoods(Call call)
        {
            string uuid = FirstText(TvContent(call), "wcjyzmuuid");
            XmlElement c = Certificate(call.Nsrsbh, uuid);
            if (c == null) { call.Error = "没有查询到证明" + uuid + "的跨区域涉税事项信息"; return null; }
            StringBuilder sb = new StringBuilder("<ZMWcjyhdssglzmxxVO>" + CertificateFields(c, call.Djxh) + "</ZMWcjyhdssglzmxxVO><WcjyhdssglzmHwxxGrid>");
            foreach (XmlElement g in c.SelectNodes("Goods").OfType<XmlElement>())
                sb.Append("<WcjyhdssglzmHwxxGridlb>" + GoodsFields(c, g, call.Djxh) + "</WcjyhdssglzmHwxxGridlb>");
            sb.Append("</WcjyhdssglzmHwxxGrid>");
            return TvAnswer(call.Lsh, sb.ToString(), "查询成功");
        }

        /// <summary>跨区域涉税事项延期报告: stored; the certificate's end date becomes the reported one</summary>
        [Service("SJJZ.ZM.KQYYQBG.SP")]
        private string CertificateExtension(Call call)
        {
            string content = TvContent(call);
            string uuid = FirstText(content, "wcjyzmuuid");
            string end = FirstText(content, "zxyxqxz");
            if (Certificate(call.Nsrsbh, uuid) == null) { call.Error = "证明" + uuid + "不存在或已注销"; return null; }
            DateTime d;
            if (!DateTime.TryParse(end, out d)) { call.Error = "最新有效期限止" + end + "不是日期"; return null; }
            string answer = TvAnswer(call.Lsh, TvEls("wcjyzmuuid", uuid, "zmyxqxz", d.ToString("yyyy-MM-dd")), "跨区域涉税事项延期报告受理成功，受理编号" + call.Lsh);
            Store("kqyyqbg", call.Nsrsbh, call.ServiceId, content, answer, call.Lsh, new Dictionary<string, string> { { "Uuid", uuid }, { "Zmyxqxz", d.ToString("yyyy-MM-dd") } });
            call.Error = null;
            return answer;
        }

        /// <summary>外出经营证明UUID查询证明信息 (报验登记, 报验注销, 证明缴销): the certificate (申请信息, its 外出经营主营行业 the
        /// taxpayer's registered industry), its goods with the
        /// date it was issued (lrrq), the accepting tax office (SwjgVO)</summary>
        [Service("SJJZ.ZM.WCZMUUIDCXZMXX.Commom")]
        private string CertificateByUuid(Call call)
        {
            string uuid = FirstText(TvContent(call), "wcjyzmuuid");
            XmlElement c = Certificate(call.Nsrsbh, uuid);
            if (c == null) { call.Error = "没有查询到证明" + uuid + "的信息"; return null; }
            StringBuilder sb = new StringBuilder("<zmWcjyhdssglzmxxVO>" + CertificateFields(c, call.Djxh) + TvEls("jydswjgDm", Attr(c, "Sjgsdq"),
                "jydswjgmc", Attr(c, "Jydswjgmc"), "swdjd", Attr(c, "Swdjd"), "jyfsdmjh", Attr(c, "Jyfsdmjh"), "lrrq", Attr(c, "Lrrq"), "wszzrq", Attr(c, "Lrrq"),
                "yxbz", "Y", "wcjyzhyDm", Text(Taxpayer(call.Nsrsbh).SelectSingleNode("Djxx/hyDm"))) + "</zmWcjyhdssglzmxxVO><wcjyzmhwxxGrid>");
            foreach (XmlElement g in c.SelectNodes("Goods").OfType<XmlElement>())
                sb.Append("<wcjyzmhwxxGridlb>" + GoodsFields(c, g, call.Djxh) + TvEls("lrrq", Attr(c, "Lrrq")) + "</wcjyzmhwxxGridlb>");
            sb.Append("</wcjyzmhwxxGrid><SwjgVO>" + TvEls("uuid", Attr(c, "Uuid"), "zmyxqxq", Attr(c, "Zmyxqxq"), "zmyxqxz", Attr(c, "Zmyxqxz"),
                "jydswjgDm", Attr(c, "Sjgsdq"), "jydswjgmc", Attr(c, "Jydswjgmc"), "slswjgDm", Attr(c, "Sjgsdq"), "slswjgmc", Attr(c, "Jydswjgmc"),
                "slrq", Attr(c, "Lrrq")) + "</SwjgVO>");
            return TvAnswer(call.Lsh, sb.ToString(), "查询成功");
        }

        /// <summary>外埠纳税人经营地报验登记管理 (是否已报验): the certificates in force in the asked validity window, datasource 1
        /// when a 报验登记 was filed for it</summary>
        [Service("SJJZ.ZM.WBNSRJYDBYDJGL.Commom")]
        private string CertificateRegistered(Call call)
        {
            string content = TvContent(call);
            string q = FirstText(content, "zmyxqxq"), z = FirstText(content, "zmyxqxz");
            HashSet<string> registered = new HashSet<string>(Submissions(call.Nsrsbh).Where(s => Attr(s, "Kind") == "kqybydj").Select(s => Attr(s, "Uuid")));
            StringBuilder sb = new StringBuilder();
            foreach (XmlElement c in Certificates(call.Nsrsbh).Where(c => (q == string.Empty || Attr(c, "Zmyxqxq") == q) && (z == string.Empty || Attr(c, "Zmyxqxz") == z)))
                sb.Append("<WjzglVO>" + TvEls("wcjyzmuuid", Attr(c, "Uuid"), "datasource", registered.Contains(Attr(c, "Uuid")) ? "1" : "0") + "</WjzglVO>");
            return TvAnswer(call.Lsh, sb.ToString(), "查询成功");
        }

        /// <summary>跨区域涉税事项报验登记: stored for its certificate, which is then registered; a certificate is registered once</summary>
        [Service("SJJZ.DJ.KQYSSSXBYDJ.SP")]
        private string CertificateRegistration(Call call)
        {
            string content = TvContent(call);
            string uuid = FirstText(content, "wcjyzmuuid");
            if (Certificate(call.Nsrsbh, uuid) == null) { call.Error = "证明" + uuid + "不存在或已注销"; return null; }
            if (Submissions(call.Nsrsbh).Any(s => Attr(s, "Kind") == "kqybydj" && Attr(s, "Uuid") == uuid)) { call.Error = "该跨区域涉税事项已报验登记"; return null; }
            string answer = TvAnswer(call.Lsh, TvEls("wcjyzmuuid", uuid), "跨区域涉税事项报验登记受理成功，受理编号" + call.Lsh);
            Store("kqybydj", call.Nsrsbh, call.ServiceId, content, answer, call.Lsh, new Dictionary<string, string> { { "Uuid", uuid } });
            return answer;
        }

        /// <summary>外出经营活动税收管理证明缴销 / 跨区域涉税事项报验注销: stored; the certificate leaves the lists</summary>
        [Service("SJJZ.ZM.BCWCJYHDSSGLZMSQBHXB.SP")]
        private string CertificateCancellation(Call call)
        {
            string content = TvContent(call);
            string uuid = FirstText(content, "wcjyzmuuid");
            if (uuid == string.Empty)
            {
                XmlDocument doc = new XmlDocument { XmlResolver = null };
                doc.LoadXml(content);
                uuid = Text(doc.SelectSingleNode("//hxxxForm/uuid"));
            }
            if (Certificate(call.Nsrsbh, uuid) == null) { call.Error = "证明" + uuid + "不存在或已注销"; return null; }
            string answer = TvAnswer(call.Lsh, TvEls("wcjyzmuuid", uuid), "外出经营活动税收管理证明注销（缴销）受理成功，受理编号" + call.Lsh);
            Store("wcjyhx", call.Nsrsbh, call.ServiceId, content, answer, call.Lsh, new Dictionary<string, string> { { "Uuid", uuid } });
            return answer;
        }

        #endregion

        #region 服务贸易等项目对外支付税务备案

        /// <summary>the filing's record (zmFwmydxmdwzfswbaVO) and payment rows of a stored 对外支付备案, as filed</summary>
        private static XmlDocument FilingDoc(XmlElement s)
        {
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(Text(s.SelectSingleNode("Request")));
            return doc;
        }

        private string PayeeFiling(Call call, bool change)
        {
            string content = TvContent(call);
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(content);
            XmlElement vo = doc.SelectSingleNode("//zmFwmydxmdwzfswbaVO") as XmlElement;
            if (vo == null) { call.Error = "报文中没有备案信息(zmFwmydxmdwzfswbaVO)"; return null; }
            string hthm = Text(vo.SelectSingleNode("hthm")), uuid = Text(vo.SelectSingleNode("dwzfbauuid"));
            if (hthm == string.Empty || Text(vo.SelectSingleNode("jwskfmc")) == string.Empty) { call.Error = "合同号码和境外收款方名称不能为空"; return null; }
            List<XmlElement> filed = Submissions(call.Nsrsbh).Where(s => Attr(s, "Kind") == "dwzfba" && Attr(s, "Yxbz") == "Y").ToList();
            XmlElement earlier = filed.FirstOrDefault(s => Attr(s, "Dwzfbauuid") == uuid);
            if (change && earlier == null) { call.Error = "没有查询到要修改的备案" + uuid; return null; }
            if (!change)
            {
                uuid = Guid.NewGuid().ToString("N");
                vo.SelectSingleNode("dwzfbauuid").InnerText = uuid;
            }
            string bh = change ? Attr(earlier, "Bh") : "DWZF" + call.Lsh;
            lock (_lock)
            {
                XmlDocument store = Store();
                foreach (XmlElement s in store.DocumentElement.ChildNodes.OfType<XmlElement>().Where(s => Attr(s, "Kind") == "dwzfba" && Attr(s, "Dwzfbauuid") == uuid))
                    s.SetAttribute("Yxbz", "N");
                store.Save(_storeFile);
            }
            string answer = TvAnswer(call.Lsh, TvEls("bh", bh, "dwzfbauuid", uuid, "hthm", hthm), (change ? "对外支付税务备案修改成功，备案编号" : "对外支付税务备案受理成功，备案编号") + bh);
            Store("dwzfba", call.Nsrsbh, call.ServiceId, doc.OuterXml, answer, call.Lsh,
                new Dictionary<string, string> { { "Dwzfbauuid", uuid }, { "Bh", bh }, { "Hthm", hthm }, { "Yxbz", "Y" } });
            return answer;
        }

        /// <summary>保存服务贸易等项目对外支付备案信息 (新增, for approval): stored under a new uuid and 备案编号</summary>
        [Service("SJJZ.ZM.BCFWMYDXMDWZFBAXX.SP")]
        private string PayeeFilingNew(Call call) { return PayeeFiling(call, false); }

        /// <summary>修改 an earlier filing (its uuid): the changed one replaces it, keeping its 备案编号 (bh)</summary>
        [Service("SJJZ.ZM.BCFWMYDXMDWZFBAXX.Commom")]
        private string PayeeFilingChange(Call call) { return PayeeFiling(call, true); }

        /// <summary>按合同号码查询纳税人历史备案信息: the filings in force of that contract, each with its payment rows</summary>
        [Service("SJJZ.ZM.QUERYNSRLSBAXXBYHTHM.Commom")]
        private string PayeeFilingsByContract(Call call)
        {
            string hthm = FirstText(TvContent(call), "hthm");
            StringBuilder sb = new StringBuilder();
            foreach (XmlElement s in Submissions(call.Nsrsbh).Where(s => Attr(s, "Kind") == "dwzfba" && Attr(s, "Yxbz") == "Y" && Attr(s, "Hthm") == hthm))
            {
                XmlDocument doc = FilingDoc(s);
                XmlElement vo = (XmlElement)doc.SelectSingleNode("//zmFwmydxmdwzfswbaVO");
                sb.Append(vo.OuterXml.Replace("</zmFwmydxmdwzfswbaVO>", TvEls("bh", Attr(s, "Bh"), "lrrq", Attr(s, "Time").Substring(0, 10)) + "</zmFwmydxmdwzfswbaVO>"));
                foreach (XmlElement p in doc.SelectNodes("//fwmydwzfzmhtjezfGridlb").OfType<XmlElement>())
                {
                    Func<string, string> f = n => Text(p.SelectSingleNode(n));
                    string day = Attr(s, "Time").Substring(0, 10);
                    sb.Append("<fwmydwzfzmhtjezfGridlb>" + TvEls("uuid", Attr(s, "Lsh"), "djxh", f("djxh"), "dwzfbauuid", Attr(s, "Dwzfbauuid"),
                        "htxyhzfzbzDm", f("htxyhzfzbzDm"), "htxyhzfpzzje", f("htxyhzfpzzje"), "htxyhzfpzzfbz", f("htxyhzfpzzfbz"), "yzfje", f("yzfje"),
                        "yzfjebzszDm", f("yzfjebzszDm"), "bcfhje", f("bcfhje"), "bcfhjebzszDm", f("bcfhjebzszDm"), "yjfhrq", f("yjfhrq") == string.Empty ? day : f("yjfhrq"),
                        "yxbz", "Y", "lrrq", day, "xgrq", day) + "</fwmydwzfzmhtjezfGridlb>");
                }
            }
            if (sb.Length == 0) { call.Error = "没有查询到合同号码" + hthm + "的备案信息"; return null; }
            return TvAnswer(call.Lsh, sb.ToString(), "查询成功");
        }

        #endregion

        #region 三方协议

        /// <summary>the ZSsfxyVO of a registration or change, as stored agreement attributes (the brief's convention:
        /// Kind "sfxy" with Sfxyh, Khyhhh, Qsyhhh, Zh, Zhmc, Yxbz; the others are the table's remaining columns)</summary>
        private static Dictionary<string, string> AgreementOf(string content, string uuid)
        {
            return new Dictionary<string, string>
            {
                { "Sfxydjuuid", uuid }, { "Sfxyh", FirstText(content, "sfxyh") }, { "Khyhhh", FirstText(content, "khyhhh") },
                { "Qsyhhh", FirstText(content, "qsyhhh") }, { "Zh", FirstText(content, "jkzh") }, { "Zhmc", FirstText(content, "jkzhmc") },
                { "Yxbz", "Y" }, { "Djxh", FirstText(content, "djxh") }, { "SkssswjgDm", FirstText(content, "skssswjgDm") },
                { "YhhbDm", FirstText(content, "yhhbDm") }, { "YhyywdDm", FirstText(content, "yhyywdDm") }, { "XzqhszDm", FirstText(content, "xzqhszDm") },
                { "SfxyztDm", FirstText(content, "sfxyztDm") }, { "Pkbz", FirstText(content, "pkbz") }
            };
        }

        /// <summary>agreements in force: the taxpayer's Agreement elements and the stored registrations not superseded</summary>
        private List<string> AgreementNumbers(string nsrsbh)
        {
            XmlElement tp = Taxpayer(nsrsbh);
            List<string> numbers = tp == null ? new List<string>() : tp.SelectNodes("Agreement").OfType<XmlElement>().Select(a => Attr(a, "Sfxyh")).ToList();
            numbers.AddRange(Submissions(nsrsbh).Where(s => Attr(s, "Kind") == "sfxy" && Attr(s, "Yxbz") == "Y").Select(s => Attr(s, "Sfxyh")));
            return numbers;
        }

        private static string AgreementCheck(Dictionary<string, string> a)
        {
            if (a["Sfxyh"] == string.Empty) return "三方协议号不能为空";
            if (a["Zh"] == string.Empty || a["Zhmc"] == string.Empty) return "缴税账号和账户名称不能为空";
            if (a["Khyhhh"] == string.Empty || a["Qsyhhh"] == string.Empty) return "开户银行行号和清算银行行号不能为空";
            return null;
        }

        /// <summary>保存三方协议信息 (新增): stored as an agreement of Kind "sfxy"; the number must not be one in force</summary>
        [Service("SJJZ.ZS.SFXY.BCSFXYXX.SP")]
        private string AgreementRegister(Call call)
        {
            string content = TvContent(call);
            Dictionary<string, string> a = AgreementOf(content, Guid.NewGuid().ToString("N"));
            call.Error = AgreementCheck(a);
            if (call.Error == null && AgreementNumbers(call.Nsrsbh).Contains(a["Sfxyh"])) call.Error = "三方协议号" + a["Sfxyh"] + "已登记";
            if (call.Error != null) return null;
            string answer = TvAnswer(call.Lsh, TvEls("sfxydjuuid", a["Sfxydjuuid"], "sfxyh", a["Sfxyh"]), "三方协议" + a["Sfxyh"] + "登记成功，受理编号" + call.Lsh);
            Store("sfxy", call.Nsrsbh, call.ServiceId, content, answer, call.Lsh, a);
            return answer;
        }

        /// <summary>更新三方协议信息: the agreement of that uuid is superseded (Yxbz N) by the changed one</summary>
        [Service("SJJZ.ZS.SFXY.GXSFXYXX.Commom")]
        private string AgreementChange(Call call)
        {
            string content = TvContent(call);
            string uuid = FirstText(content, "sfxydjuuid");
            Dictionary<string, string> a = AgreementOf(content, uuid);
            call.Error = uuid == string.Empty ? "三方协议登记序号不能为空" : AgreementCheck(a);
            if (call.Error != null) return null;
            lock (_lock)
            {
                XmlDocument doc = Store();
                foreach (XmlElement s in doc.DocumentElement.ChildNodes.OfType<XmlElement>().Where(s => Attr(s, "Kind") == "sfxy" && Attr(s, "Sfxydjuuid") == uuid))
                    s.SetAttribute("Yxbz", "N");
                doc.Save(_storeFile);
            }
            string answer = TvAnswer(call.Lsh, TvEls("sfxydjuuid", uuid, "sfxyh", a["Sfxyh"]), "三方协议" + a["Sfxyh"] + "修改成功，受理编号" + call.Lsh);
            Store("sfxy", call.Nsrsbh, call.ServiceId, content, answer, call.Lsh, a);
            return answer;
        }

        /// <summary>
        /// the bureau's agreement table (hx_zs.zs_sky_sfxy, which 三方协议登记维护 queries through SJJZ.TY.CXJK26.Commom): one
        /// row an agreement in force of any taxpayer, the <Agreement> elements and the Kind "sfxy" stores, under the
        /// column names that query selects; djxh of an element is its taxpayer's (TaxMatters Djxh)
        /// </summary>
        private List<Dictionary<string, string>> AgreementTableRows()
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            foreach (XmlElement tp in Data().SelectNodes("TaxBureau/Taxpayer").OfType<XmlElement>())
            {
                string djxh = Attr(tp.SelectSingleNode("TaxMatters"), "Djxh");
                string swjg = Text(tp.SelectSingleNode("Registration/ZGSWJG"));
                foreach (XmlElement a in tp.SelectNodes("Agreement").OfType<XmlElement>().Where(e => Attr(e, "Yxbz") != "N"))
                    rows.Add(new Dictionary<string, string>
                    {
                        { "sfxydjuuid", Attr(a, "Sfxydjuuid") }, { "djxh", djxh }, { "skssswjg_dm", swjg }, { "sfxyh", Attr(a, "Sfxyh") },
                        { "qsyhhh", Attr(a, "Qsyhhh") }, { "khyhhh", Attr(a, "Khyhhh") }, { "jkzh", Attr(a, "Zh") }, { "jkzhmc", Attr(a, "Zhmc") },
                        { "sfxyzt_dm", "00" }, { "yxbz", "Y" }, { "nsrsbh", Attr(tp, "NSRSBH") }
                    });
            }
            foreach (XmlElement s in Store().DocumentElement.ChildNodes.OfType<XmlElement>().Where(e => Attr(e, "Kind") == "sfxy" && Attr(e, "Yxbz") != "N"))
                rows.Add(new Dictionary<string, string>
                {
                    { "sfxydjuuid", Attr(s, "Sfxydjuuid") }, { "djxh", Attr(s, "Djxh") }, { "skssswjg_dm", Attr(s, "SkssswjgDm") }, { "sfxyh", Attr(s, "Sfxyh") },
                    { "yhhb_dm", Attr(s, "YhhbDm") }, { "yhyywd_dm", Attr(s, "YhyywdDm") }, { "xzqhsz_dm", Attr(s, "XzqhszDm") }, { "qsyhhh", Attr(s, "Qsyhhh") },
                    { "khyhhh", Attr(s, "Khyhhh") }, { "jkzh", Attr(s, "Zh") }, { "jkzhmc", Attr(s, "Zhmc") }, { "sfxyzt_dm", Attr(s, "SfxyztDm") },
                    { "pkbz", Attr(s, "Pkbz") }, { "sjtb_sj", Attr(s, "Time") }, { "yxbz", "Y" }, { "nsrsbh", Attr(s, "NSRSBH") }
                });
            return rows;
        }

        /// <summary>取得税务机关电子签章 (协议书打印): the content is the tax office's code; the seal is drawn for it</summary>
        [Service("SJJZ.TY.QDQZ.Commom")]
        private string TaxOfficeSeal(Call call)
        {
            string swjgDm = (TvContent(call) ?? string.Empty).Trim();
            if (swjgDm == string.Empty) { call.Error = "税务机关代码不能为空"; return null; }
            return TvAnswer(call.Lsh, "<gdQzGrid><gdQzGridlb>" + TvEls("swjgDm", swjgDm, "qzFile", Convert.ToBase64String(SealImage.Bitmap(swjgDm))) + "</gdQzGridlb></gdQzGrid>", "查询成功");
        }

        #endregion

        #region 减免税备案

        /// <summary>the 减免税备案 filed (stored 减免税备案 filings, voided ones left out): one (zsxm, 减免性质, 起, 止) a detail row</summary>
        private IEnumerable<string[]> ReliefFilings(string nsrsbh)
        {
            foreach (XmlElement s in Submissions(nsrsbh).Where(s => Attr(s, "Kind") == "jmsba"))
            {
                XmlDocument doc = new XmlDocument { XmlResolver = null };
                doc.LoadXml(Text(s.SelectSingleNode("Request")));
                foreach (XmlElement r in doc.SelectNodes("//jmbaGridlb"))
                    yield return new[] { Text(r["zsxm_dm"]), Text(r["jmxz_dm"]), Text(r["yxqq"]), Text(r["yxqz"]) };
            }
        }

        private static bool TvOverlaps(string q1, string z1, string q2, string z2)
        {
            return string.CompareOrdinal(q1, z2) <= 0 && string.CompareOrdinal(q2, z1) <= 0;
        }

        /// <summary>减免税备案预审 (one detail row): the period must run forward and not meet a filing of the same levy item and
        /// 减免性质 already made</summary>
        [Service("SJJZ.YH.SSJMBASQJY.Commom")]
        private string ReliefFilingCheck(Call call)
        {
            string content = TvContent(call);
            string zsxm = FirstText(content, "zsxmDm"), jmxz = FirstText(content, "ssjmxzDm");
            string q = TvDay(FirstText(content, "jmqxq")), z = TvDay(FirstText(content, "jmqxz"));
            if (zsxm == string.Empty || jmxz == string.Empty || q == string.Empty || z == string.Empty) { call.Error = "征收项目、减免性质和减免期限不能为空"; return null; }
            if (string.CompareOrdinal(z, q) < 0) { call.Error = "减免期限止不能小于减免期限起"; return null; }
            if (ReliefFilings(call.Nsrsbh).Any(f => f[0] == zsxm && f[1] == jmxz && TvOverlaps(TvDay(f[2]), TvDay(f[3]), q, z)))
            { call.Error = "减免性质" + jmxz + "在" + q + "至" + z + "期间已备案，不能重复备案"; return null; }
            return TvAnswer(call.Lsh, TvEls("zsxmDm", zsxm, "ssjmxzDm", jmxz), "校验通过");
        }

        /// <summary>纳税人减免税备案: each detail row is checked as the pre-check does, then the filing is stored</summary>
        [Service("SJJZ.YH.BCNSRSSBA.SP")]
        private string ReliefFiling(Call call)
        {
            string content = TvContent(call);
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(content);
            List<string[]> filed = ReliefFilings(call.Nsrsbh).ToList();
            XmlNodeList rows = doc.SelectNodes("//jmbaGridlb");
            if (rows.Count == 0) { call.Error = "减免税备案明细不能为空"; return null; }
            foreach (XmlElement r in rows)
            {
                string zsxm = Text(r["zsxm_dm"]), jmxz = Text(r["jmxz_dm"]), q = TvDay(Text(r["yxqq"])), z = TvDay(Text(r["yxqz"]));
                if (string.CompareOrdinal(z, q) < 0) { call.Error = "减免期限止不能小于减免期限起"; return null; }
                if (filed.Any(f => f[0] == zsxm && f[1] == jmxz && TvOverlaps(TvDay(f[2]), TvDay(f[3]), q, z)))
                { call.Error = "减免性质" + jmxz + "在" + q + "至" + z + "期间已备案，不能重复备案"; return null; }
            }
            string answer = TvAnswer(call.Lsh, TvEls("bxh", call.Lsh), "减免税备案受理成功，受理编号" + call.Lsh);
            Store("jmsba", call.Nsrsbh, call.ServiceId, content, answer, call.Lsh);
            return answer;
        }

        /// <summary>a date as yyyy-MM-dd (the forms send yyyy-MM-dd, yyyyMMdd or a date with its time)</summary>
        private static string TvDay(string s)
        {
            DateTime d;
            s = (s ?? string.Empty).Trim();
            if (DateTime.TryParseExact(s, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out d) || DateTime.TryParse(s, out d)) return d.ToString("yyyy-MM-dd");
            return s;
        }

        #endregion

        #region 涉税专业服务机构

        /// <summary>涉税专业服务机构信息采集 (applied, then its result asked by acceptance number): the firm's record is
        /// stored under the acceptance number with its firm number; the firm must be the taxpayer itself</summary>
        [Service("SJJZ.SF.BCSSZYFWJGXX")]
        private string ProfessionalFirm(Call call)
        {
            string content = TvContent(call);
            string shxydm = FirstText(content, "shxydm");
            if (shxydm != call.Nsrsbh) { call.Error = "社会信用代码" + shxydm + "与纳税人识别号不符"; return null; }
            string jgxh = "SF" + call.Lsh;
            string answer = TvAnswer(call.Lsh, TvEls("sszyfwjgxh", jgxh), "涉税专业服务机构信息采集成功");
            Store("sszyfwjg", call.Nsrsbh, call.ServiceId, content, answer, call.Lsh, new Dictionary<string, string> { { "Jgxh", jgxh } });
            return answer;
        }

        /// <summary>the bureau's firm table (hx_sf.sf_ssfwjgxx, where 涉税专业服务机构信息采集 finds the firm's number):
        /// one row a firm's record stored above, under the column names of its ssfwjgxxVO</summary>
        private List<Dictionary<string, string>> FirmTableRows()
        {
            return Store().DocumentElement.ChildNodes.OfType<XmlElement>().Where(s => Attr(s, "Kind") == "sszyfwjg").Select(s =>
            {
                string content = Text(s.SelectSingleNode("Request"));
                return new Dictionary<string, string>
                {
                    { "sszyfwjgxh", Attr(s, "Jgxh") }, { "shxydm", FirstText(content, "shxydm") }, { "sszyfwjglb_dm", FirstText(content, "sszyfwjglbDm") },
                    { "zzlx_dm", FirstText(content, "zzlxDm") }, { "jgzsbm", FirstText(content, "jgzsbm") }, { "swdjxh", FirstText(content, "swdjxh") }
                };
            }).ToList();
        }

        /// <summary>涉税服务人员信息采集 (applied, then its result asked by acceptance number): the person is stored under
        /// the acceptance number with its person number, in the firm (sszyfwjgxh) whose record is stored above</summary>
        [Service("SJJZ.SF.BCSSZYFWJGRYXX")]
        private string ProfessionalPerson(Call call)
        {
            string content = TvContent(call);
            string jgxh = FirstText(content, "sszyfwjgxh");
            if (!FirmTableRows().Any(r => r["sszyfwjgxh"] == jgxh)) { call.Error = "涉税专业服务机构" + jgxh + "未进行信息采集"; return null; }
            string ryxh = "RY" + call.Lsh;
            string answer = TvAnswer(call.Lsh, TvEls("ryxh", ryxh), "涉税服务人员信息采集成功");
            Store("sszyfwry", call.Nsrsbh, call.ServiceId, content, answer, call.Lsh, new Dictionary<string, string> { { "Jgxh", jgxh }, { "Ryxh", ryxh } });
            return answer;
        }

        /// <summary>the bureau's person tables: hx_sf.sf_sszyfwryxxb (a person a row) and hx_sf.sf_ssfwryrzxxb (the firm
        /// a person serves), from the persons stored above, under the column names of their sszyfwryxxbVO</summary>
        private List<Dictionary<string, string>> PersonTableRows(string table)
        {
            return Store().DocumentElement.ChildNodes.OfType<XmlElement>().Where(s => Attr(s, "Kind") == "sszyfwry").Select(s =>
            {
                string content = Text(s.SelectSingleNode("Request"));
                if (table == "sf_ssfwryrzxxb") return new Dictionary<string, string> { { "ryxh", Attr(s, "Ryxh") }, { "sszyfwjgxh", Attr(s, "Jgxh") } };
                return new Dictionary<string, string>
                {
                    { "ryxh", Attr(s, "Ryxh") }, { "xm", FirstText(content, "xm") }, { "sfzjzl_dm", FirstText(content, "sfzjzlDm") }, { "zjhm", FirstText(content, "zjhm") },
                    { "xl_dm", FirstText(content, "xlDm") }, { "cssszyfwsj", FirstText(content, "cssszyfwsj") }, { "yddh", FirstText(content, "yddh") }, { "zzmm_dm", FirstText(content, "zzmmDm") }
                };
            }).ToList();
        }

        /// <summary>a firm's persons (cxvo/xzdjxh: the firm number), as the person lists read them (ssjgryxxVOGridlb, dataspec names)</summary>
        [Service("SJJZ.SF.QUERYSSJGRYXXFORDZSWJ")]
        private string ProfessionalPersons(Call call)
        {
            string jgxh = FirstText(TvContent(call), "xzdjxh");
            List<string> ryxhs = PersonTableRows("sf_ssfwryrzxxb").Where(r => r["sszyfwjgxh"] == jgxh).Select(r => r["ryxh"]).ToList();
            StringBuilder sb = new StringBuilder("<taxML xmlns=\"http://www.chinatax.gov.cn/dataspec/\"><ssjgryxxVOGrid>");
            foreach (Dictionary<string, string> r in PersonTableRows("sf_sszyfwryxxb").Where(r => ryxhs.Contains(r["ryxh"])))
                sb.Append("<ssjgryxxVOGridlb>" + TvEls("ryxh", r["ryxh"], "xm", r["xm"], "sfzjzlDm", r["sfzjzl_dm"], "sfzjhm", r["zjhm"]) + "</ssjgryxxVOGridlb>");
            return sb.Append("</ssjgryxxVOGrid><lsh>" + call.Lsh + "</lsh></taxML>").ToString();
        }

        #endregion
    }

    /// <summary>A tax office's seal as a 24-bit BMP: a red ring, its width set by the office's code (each office its own ring).</summary>
    internal static class SealImage
    {
        public static byte[] Bitmap(string code)
        {
            const int size = 120;
            int ring = 4 + Math.Abs(code.GetHashCode()) % 4;
            int stride = (size * 3 + 3) & ~3;
            byte[] pixels = new byte[stride * size];
            for (int i = 0; i < pixels.Length; i++) pixels[i] = 0xFF;
            double c = (size - 1) / 2.0, outer = c - 1;
            for (int y = 0; y < size; y++)
                for (int x = 0; x < size; x++)
                {
                    double d = Math.Sqrt((x - c) * (x - c) + (y - c) * (y - c));
                    bool star = Math.Abs(x - c) + Math.Abs(y - c) < 14;
                    if (d <= outer && d >= outer - ring || star)
                    {
                        int o = y * stride + x * 3;
                        pixels[o] = 0x20; pixels[o + 1] = 0x20; pixels[o + 2] = 0xD0;
                    }
                }
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter bw = new BinaryWriter(ms))
            {
                bw.Write((byte)'B'); bw.Write((byte)'M');
                bw.Write(54 + pixels.Length); bw.Write(0); bw.Write(54);
                bw.Write(40); bw.Write(size); bw.Write(size); bw.Write((short)1); bw.Write((short)24);
                bw.Write(0); bw.Write(pixels.Length); bw.Write(2835); bw.Write(2835); bw.Write(0); bw.Write(0);
                bw.Write(pixels);
                bw.Flush();
                return ms.ToArray();
            }
        }
    }
}
