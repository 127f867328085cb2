// Answers of the 涉税办理 / 信息查询 screens that issue 29 brought in (跨区域涉税事项报验登记、延期报告、报验注销,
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
        private static string MatterContent(Call call)
        {
            string c = call.Content ?? string.Empty;
            if (!c.TrimStart().StartsWith("<sxPackage")) return c;
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(c);
            return TryUnCompress(Text(doc.SelectSingleNode("sxPackage/content")));
        }

        private static string X(string s) { return SecurityElement.Escape(s ?? string.Empty); }

        /// <summary>elements named so, with their text (the form's field names, local names)</summary>
        private static string Els(params string[] nameValue)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i + 1 < nameValue.Length; i += 2)
                sb.AppendFormat("<{0}>{1}</{0}>", nameValue[i], X(nameValue[i + 1]));
            return sb.ToString();
        }

        private static string Answer(string lsh, string body, string message)
        {
            return "<taxML>" + body + "<lsh>" + lsh + "</lsh><returnMessage>" + X(message) + "</returnMessage></taxML>";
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
            return Els("wcjyzmuuid", Attr(c, "Uuid"), "wcjyhdssglzmbh", Attr(c, "Zmbh"), "lcslid", Attr(c, "Lcslid"), "djxh", djxh,
                "sjgsdq", Attr(c, "Sjgsdq"), "wcjydxzqhszDm", Attr(c, "WcjydxzqhszDm"), "jdxzDm", Attr(c, "JdxzDm"), "wcjyd", Attr(c, "Wcjyd"),
                "cjyhwyxqxq", Attr(c, "Zmyxqxq"), "wcjyhwyxqxz", Attr(c, "Zmyxqxz"), "htdfnsrsbh", Attr(c, "Htdfnsrsbh"),
                "htdfnsrmc", Attr(c, "Htdfnsrmc"), "wcjyhtzje", Attr(c, "Wcjyhtzje"), "zmyxqxq", Attr(c, "Zmyxqxq"), "zmyxqxz", Attr(c, "Zmyxqxz"),
                "wcjyhdssglzmffdw", Attr(c, "Ffdw"), "kjswjgDm", Attr(c, "KjswjgDm"));
        }

        private static string GoodsFields(XmlElement c, XmlElement g, string djxh)
        {
            return Els("hwuuid", Attr(g, "Hwuuid"), "wcjyzmuuid", Attr(c, "Uuid"), "djxh", djxh, "lcslid", Attr(c, "Lcslid"),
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
                sb.Append("<wcjyzmkjWjzxxGridlb>" + Els("uuid", Attr(c, "Uuid"), "wcjyhdssglzmbh", Attr(c, "Zmbh"), "wcjyd", Attr(c, "Wcjyd"),
                    "zmyxqxq", Attr(c, "Zmyxqxq"), "zmyxqxz", Attr(c, "Zmyxqxz")) + "</wcjyzmkjWjzxxGridlb>");
            sb.Append("</wcjyzmkjWjzxxGrid>");
            return Answer(call.Lsh, sb.ToString(), "查询成功");
        }

        /// <summary>查询纳税人报验登记信息: the certificates a 报验登记 was filed for (the pickers leave them out)</summary>
        [Service("SJJZ.DJ.CXNSRBYDJXXBYDJXH.Commom")]
        private string RegisteredCertificates(Call call)
        {
            StringBuilder sb = new StringBuilder("<wcjyhdBydjGrid>");
            foreach (XmlElement s in Submissions(call.Nsrsbh).Where(s => Attr(s, "Kind") == "kqybydj" || Attr(s, "ServiceId") == "SJJZ.DJ.BCWBNSRJYDBYDJBXX.SP"))
            {
                string uuid = Attr(s, "Uuid") != string.Empty ? Attr(s, "Uuid") : FirstText(Text(s.SelectSingleNode("Request")), "wcjyzmuuid");
                if (uuid != string.Empty) sb.Append("<wcjyhdBydjGridlb>" + Els("wcjyzmuuid", uuid, "byrq", Attr(s, "Time")) + "</wcjyhdBydjGridlb>");
            }
            sb.Append("</wcjyhdBydjGrid>");
            return Answer(call.Lsh, sb.ToString(), "查询成功");
        }

        /// <summary>查询外出经营活动货物信息 (延期报告): the certificate and its goods</summary>
        [Service("SJJZ.DJ.CXWCJYHWXX.Commom")]
        private string CertificateGoods(Call call)
        {
            string uuid = FirstText(call.Content, "wcjyzmuuid");
            XmlElement c = Certificate(call.Nsrsbh, uuid);
            if (c == null) { call.Error = "没有查询到证明" + uuid + "的跨区域涉税事项信息"; return null; }
            StringBuilder sb = new StringBuilder("<ZMWcjyhdssglzmxxVO>" + CertificateFields(c, call.Djxh) + "</ZMWcjyhdssglzmxxVO><WcjyhdssglzmHwxxGrid>");
            foreach (XmlElement g in c.SelectNodes("Goods").OfType<XmlElement>())
                sb.Append("<WcjyhdssglzmHwxxGridlb>" + GoodsFields(c, g, call.Djxh) + "</WcjyhdssglzmHwxxGridlb>");
            sb.Append("</WcjyhdssglzmHwxxGrid>");
            return Answer(call.Lsh, sb.ToString(), "查询成功");
        }

        /// <summary>跨区域涉税事项延期报告: stored; the certificate's end date becomes the reported one</summary>
        [Service("SJJZ.ZM.KQYYQBG.SP")]
        private string CertificateExtension(Call call)
        {
            string content = MatterContent(call);
            string uuid = FirstText(content, "wcjyzmuuid");
            string end = FirstText(content, "zxyxqxz");
            if (Certificate(call.Nsrsbh, uuid) == null) { call.Error = "证明" + uuid + "不存在或已注销"; return null; }
            DateTime d;
            if (!DateTime.TryParse(end, out d)) { call.Error = "最新有效期限止" + end + "不是日期"; return null; }
            string answer = Answer(call.Lsh, Els("wcjyzmuuid", uuid, "zmyxqxz", d.ToString("yyyy-MM-dd")), "跨区域涉税事项延期报告受理成功，受理编号" + call.Lsh);
            Store("kqyyqbg", call.Nsrsbh, call.ServiceId, content, answer, call.Lsh, new Dictionary<string, string> { { "Uuid", uuid }, { "Zmyxqxz", d.ToString("yyyy-MM-dd") } });
            call.Error = null;
            return answer;
        }

        #endregion
    }
}
