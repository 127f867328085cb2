// Answers of the non-resident, withholding, entrusted-collection and key-tax-source returns of 国税申报 (return data
// part D), read from the taxpayer's part-D elements of TaxBureau.xml and from what was stored:
//  - Htba: a contract filed for withholding enterprise income tax (扣缴企业所得税合同备案), attributes named as the
//    contract list of frmOD_SDS_KJQYSDSHTBAXX reads them;
//  - Wtdz: a levy item the taxpayer is entrusted to collect (委托代征), with its item and industry;
//  - a natural person registered through the entrusted-collection form is stored as Kind "zrr" (Sfzjhm, Xm, Djxh);
//  - Zdsy (part 0) marks a key tax source; it has no figures of earlier periods here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;

namespace TaxBureau
{
    internal partial class Bureau
    {
        #region withholding enterprise income tax

        /// <summary>
        /// 扣缴企业所得税合同备案信息查询: the taxpayer's filed contracts of the kind of withholding asked (kjywlx 法定源泉扣缴 is
        /// kjlx 1, 指定扣缴 kjlx 2; all when none is asked) whose term covers the period asked.
        /// </summary>
        [Service("SJJZ.SB.KJQYSDSSBHTBAXX.Commom")]
        private string KjqysdsHtbaxx(Call call)
        {
            XmlElement tp = Taxpayer(call.Nsrsbh);
            string kjywlx = FirstText(call.Content, "kjywlx");
            string kjlx = kjywlx == "法定源泉扣缴" ? "1" : kjywlx == "指定扣缴" ? "2" : string.Empty;
            string q = FirstText(call.Content, "sssqq"), z = FirstText(call.Content, "sssqz");
            StringBuilder sb = new StringBuilder("<taxML><SBKjqysdsHtbaxxGrid>");
            foreach (XmlElement h in tp.SelectNodes("Htba").OfType<XmlElement>()
                .Where(h => (kjlx == string.Empty || Attr(h, "kjlx") == kjlx) && string.CompareOrdinal(Attr(h, "htqyrq"), z) <= 0 && string.CompareOrdinal(Attr(h, "htyxqx"), q) >= 0))
            {
                sb.Append("<SBKjqysdsHtbaxxGridlb>");
                foreach (XmlAttribute a in h.Attributes) sb.AppendFormat("<{0}>{1}</{0}>", a.Name, SecurityElement.Escape(a.Value));
                sb.Append("</SBKjqysdsHtbaxxGridlb>");
            }
            return sb.Append("</SBKjqysdsHtbaxxGrid></taxML>").ToString();
        }

        #endregion

        #region entrusted collection

        /// <summary>
        /// 纳税人基本信息（识别号）查询: the taxpayer's registration records (djxh, gdslxDm, nsrztDm, scjydz, zgswjDm, zgswskfjDm,
        /// djrq …), one nsrjbxx child each; the entrusted-collection button and the overdue return choose their djxh from it.
        /// </summary>
        [Service("C00.TY.SFYZ.nsrjbxxsbhcx")]
        private string Nsrjbxxsbhcx(Call call)
        {
            XmlElement tp = Taxpayer(call.Nsrsbh);
            if (tp == null) { call.Error = "没有查询到纳税人" + call.Nsrsbh + "的登记信息"; return null; }
            StringBuilder sb = new StringBuilder("<taxML><nsrjbxx>");
            foreach (XmlElement djxx in tp.SelectNodes("Djxx")) sb.Append("<nsrjbxxlb>" + djxx.InnerXml + "</nsrjbxxlb>");
            return sb.Append("</nsrjbxx></taxML>").ToString();
        }

        /// <summary>委托代征申报授权: the levy items, items (with their industry and rate, in the order the form reads them) and industries the taxpayer (djxh) is entrusted to collect</summary>
        [Service("SJJZ.SB.sbInit.WtdzsbSqjk")]
        private string WtdzsbSqjk(Call call)
        {
            List<XmlElement> items = Taxpayer(call.Nsrsbh).SelectNodes("Wtdz").OfType<XmlElement>().ToList();
            if (items.Count == 0)
            {
                call.Error = "纳税人没有委托代征资格";
                return null;
            }
            StringBuilder sb = new StringBuilder("<taxML><zsxmGrid>");
            foreach (XmlElement w in items)
                sb.Append("<zsxmGridlb>" + Elements(new[] { "zsxmDm", Attr(w, "zsxmDm"), "zsxmMc", Attr(w, "zsxmMc"), "hyDm", Attr(w, "hyDm") }) + "</zsxmGridlb>");
            sb.Append("</zsxmGrid><zspmGrid>");
            foreach (XmlElement w in items)
                sb.Append("<zspmGridlb>" + Elements(new[] { "zsxmDm", Attr(w, "zsxmDm"), "zspmDm", Attr(w, "zspmDm"), "hyDm", Attr(w, "hyDm"), "zspmMc", Attr(w, "zspmMc"), "sl", Attr(w, "sl") }) + "</zspmGridlb>");
            sb.Append("</zspmGrid><zszmGrid/><hyGrid>");
            foreach (XmlElement w in items)
                sb.Append("<hyGridlb>" + Elements(new[] { "hyDm", Attr(w, "hyDm"), "hyMc", Attr(w, "hyMc") }) + "</hyGridlb>");
            return sb.Append("</hyGrid></taxML>").ToString();
        }

        /// <summary>
        /// 被代征单位信息查询: the registration of a taxpayer the bureau knows, or of a natural person registered through 自然人登记,
        /// by the number asked; also 城建税认定 (frmTS_CJS before it declares): its tax office and whether it holds a national VAT
        /// (zzsrd) and excise (xfsrd) registration in force
        /// </summary>
        [Service("SJJZ.SB.sbCommom.Tywtdz")]
        private string Tywtdz(Call call)
        {
            XmlElement djxx = Djxx(FirstText(call.Content, "nsrsbh"));
            XmlElement zrr = AllSubmissions("zrr").FirstOrDefault(s => Attr(s, "Sfzjhm") == FirstText(call.Content, "nsrsbh"));
            if (djxx == null && zrr != null)
                return "<taxML><wtdzdjGrid><wtdzdjGridlb>" + Elements(new[] { "djxh", Attr(zrr, "Djxh"), "nsrsbh", Attr(zrr, "Sfzjhm"), "nsrmc", Attr(zrr, "Xm"),
                    "gjdqmc", "中国", "fddbrsfzjlxdm", "201", "fddbrsfzjhm", Attr(zrr, "Sfzjhm") }) + "</wtdzdjGridlb></wtdzdjGrid></taxML>";
            if (djxx == null)
            {
                call.Error = "没有查询到被代征单位的登记信息";
                return null;
            }
            List<XmlElement> rds = Sfzrd(FirstText(call.Content, "nsrsbh"), DateTime.Today).Where(r => Attr(r, "gdslxDm") == "1").ToList();
            return "<taxML><wtdzdjGrid><wtdzdjGridlb>" + Elements(new[] { "djxh", Text(djxx["djxh"]), "nsrsbh", Text(djxx["nsrsbh"]), "nsrmc", Text(djxx["nsrmc"]),
                "gjdqmc", "中国", "fddbrsfzjlxdm", Text(djxx["fddbrsfzjlxDm"]), "fddbrsfzjhm", Text(djxx["fddbrsfzjhm"]),
                "swjgmc", Text(djxx["zgswjgMc"]), "zzsrd", rds.Any(r => Attr(r, "zsxmDm") == "10101") ? "Y" : "N", "xfsrd", rds.Any(r => Attr(r, "zsxmDm") == "10102") ? "Y" : "N" })
                + "</wtdzdjGridlb></wtdzdjGrid></taxML>";
        }

        /// <summary>自然人登记信息查询: the natural persons registered under the identity number asked</summary>
        [Service("SJJZ.SB.CXZRRDJXXWBXT.Commom")]
        private string Zrrdjxx(Call call)
        {
            string zjhm = FirstText(call.Content, "zjhm");
            StringBuilder sb = new StringBuilder("<taxML><zrrxxgrid>");
            foreach (XmlElement p in AllSubmissions("zrr").Where(s => Attr(s, "Sfzjhm") == zjhm))
                sb.Append("<zrrxxlb>" + Elements(new[] { "djxh", Attr(p, "Djxh"), "xm", Attr(p, "Xm"), "gjDm", "156", "zjhm", zjhm, "sfzjlxdm", "201" }) + "</zrrxxlb>");
            return sb.Append("</zrrxxgrid></taxML>").ToString();
        }

        /// <summary>自然人登记: registers the person named (identity number and name) and gives the registration number with the
        /// person's identity (a 居民身份证, as the other 自然人 answers give it)</summary>
        [Service("SJJZ.DJ.BCZRRGJXXJJDJFW.Commom")]
        private string Zrrdj(Call call)
        {
            string zjhm = FirstText(call.Content, "sfzjhm"), xm = FirstText(call.Content, "xm");
            if (zjhm == string.Empty || xm == string.Empty)
            {
                call.Error = "身份证件号码和姓名不能为空";
                return null;
            }
            XmlElement known = AllSubmissions("zrr").FirstOrDefault(s => Attr(s, "Sfzjhm") == zjhm);
            string djxh = known != null ? Attr(known, "Djxh") : "3" + call.Lsh;
            string answer = "<taxML><zrrxxResList><djxh>" + djxh + "</djxh><sfzjlx_dm>201</sfzjlx_dm><sfzjhm>" + zjhm + "</sfzjhm></zrrxxResList></taxML>";
            if (known == null)
                Store("zrr", call.Nsrsbh, call.ServiceId, call.Content, answer, call.Lsh, new Dictionary<string, string> { { "Sfzjhm", zjhm }, { "Xm", xm }, { "Djxh", djxh } });
            return answer;
        }

        /// <summary>the stored submissions of one kind, whoever sent them</summary>
        private IEnumerable<XmlElement> AllSubmissions(string kind)
        {
            return Store().DocumentElement.ChildNodes.OfType<XmlElement>().Where(e => Attr(e, "Kind") == kind);
        }

        #endregion

        #region key tax sources

        /// <summary>重点税源上期数据 (税收信息, and 财务信息 in the first month of a quarter): no earlier figures are kept here</summary>
        [Service("SJJZ.SB.SbFormInit.Zdsysqyb")]
        [Service("SJJZ.SB.SbFormInit.Zdsysqjb")]
        private string ZdsySqsj(Call call)
        {
            if (Taxpayer(call.Nsrsbh).SelectSingleNode("Zdsy") == null)
            {
                call.Error = "当前纳税人不是重点税源企业";
                return null;
            }
            return "<taxML/>";
        }

        #endregion
    }
}
