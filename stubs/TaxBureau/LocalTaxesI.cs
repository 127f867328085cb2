// Local taxes B (地税申报's resource, vehicle, environment, withholding and income-tax returns, part I of the return data):
// the declarations those returns send under ids the generic answer (Declare.cs, SJJZ.SB.sbSubmit*) does not cover or
// files under no form code; each is stored as that answer stores a declaration, with the form code and tax item of its return.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;

namespace TaxBureau
{
    internal partial class Bureau
    {
        /// <summary>form code (应征凭证种类) and tax item of the return each id declares</summary>
        private static readonly Dictionary<string, string[]> LocalFormsI = new Dictionary<string, string[]>
        {
            { "SJJZ.SB.sbSubmit.YanYs", new[] { "BDA0610088", "10120" } },
            { "SJJZ.SB.sbSubmit.Tydkdj", new[] { "BDA0610136", "" } },
            { "HXZG_SB_00646", new[] { "BDA0610334", "39907" } },
            { "SJJZ.SB.HBS.HBSSBBA.Submit", new[] { "BDA0610980", "10121" } },
            { "SJJZ.SB.HBS.HBSSBBB.Submit", new[] { "BDA0610986", "10121" } },
            { "SJJZ.SB.SAVEFSSRTYSB", new[] { "BDA0611054", "" } },
            { "SJJZ.SB.SAVESYTBSYJSB.Submit", new[] { "BDA0611055", "30710" } },
            // 营业税 (frmTS_YINGYS, part H)
            { "HXZG_SB_00008", new[] { "BDA0610088", "10103" } }
        };

        [Service("SJJZ.SB.sbSubmit.YanYs")]
        [Service("SJJZ.SB.sbSubmit.Tydkdj")]
        [Service("HXZG_SB_00646")]
        [Service("SJJZ.SB.HBS.HBSSBBA.Submit")]
        [Service("SJJZ.SB.HBS.HBSSBBB.Submit")]
        [Service("SJJZ.SB.SAVEFSSRTYSB")]
        [Service("SJJZ.SB.SAVESYTBSYJSB.Submit")]
        [Service("HXZG_SB_00008")]
        private string SubmitLocalReturn(Call call)
        {
            return SubmitDeclaration(call);
        }

        /// <summary>the taxpayer query of 代扣代缴, 车船税代收代缴 and 欠费申报 (XML: plcxnsrxxGrid of taxpayer numbers): the
        /// registration number and name of each the bureau knows, under nsrxxGrid</summary>
        [Servlet("/wssb/servlet_ccsdkdj_qy")]
        private string TaxpayerNumbers(Req req)
        {
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(TryUnCompress(req.Fields["XML"] ?? string.Empty));
            StringBuilder sb = new StringBuilder("<response><flag>0</flag><nsrxxGrid>");
            foreach (XmlNode n in doc.SelectNodes("//plcxnsrxxGridlb/nsrsbh"))
            {
                XmlElement djxx = Djxx(n.InnerText.Trim());
                if (djxx != null) sb.Append("<nsrxxGridlb>" + Elements(new[] { "djxh", Text(djxx["djxh"]), "nsrsbh", n.InnerText.Trim(), "nsrmc", Text(djxx["nsrmc"]) }) + "</nsrxxGridlb>");
            }
            return Compress(sb.Append("</nsrxxGrid></response>").ToString());
        }

        /// <summary>vehicle fields the 车船税 query answers (clqkxxGridlb), as the Vehicle elements of the taxpayer name them</summary>
        private static readonly string[] VehicleFields = { "clqkuuid", "clpzh", "clsbdh", "zspmDm", "zbzl", "hdzkrs", "pql", "ppxh", "syxz", "jdcrlnyzlDm",
            "clfprqhzcdjrq", "fdjhm", "nsqxDm", "jkqxDm", "sbqxDm", "jldwDm", "xgrq", "sl1" };

        /// <summary>the taxpayer's vehicles (Vehicle elements) and whether a 车船税 return not voided already names each in the year of skssqq</summary>
        private List<KeyValuePair<XmlElement, bool>> Vehicles(Call call)
        {
            XmlElement tp = Taxpayer(call.Nsrsbh);
            string year = FirstText(call.Content, "skssqq");
            year = year.Length >= 4 ? year.Substring(0, 4) : DateTime.Now.ToString("yyyy");
            List<XmlElement> filed = Submissions(call.Nsrsbh).Where(s => Attr(s, "Kind") == "sb" && FormOf(s) == "BDA0610750" && Attr(s, "Zfbz") != "Y"
                && Attr(s, "Sssqq").StartsWith(year)).ToList();
            return (tp == null ? new List<XmlElement>() : tp.SelectNodes("Vehicle").OfType<XmlElement>().ToList())
                .Select(v => new KeyValuePair<XmlElement, bool>(v, filed.Any(s => s["Request"] != null && s["Request"].InnerText.Contains(Attr(v, "clsbdh"))))).ToList();
        }

        /// <summary>车船税's vehicles of a registration (提取应申报信息, taxML djxh/skssqq/skssqz): sbbz Y where declared this year</summary>
        [Service("SJJZ.SB.CXCCXXBYDJXHORSBH.Commom")]
        private string VehicleQuery(Call call)
        {
            if (Taxpayer(call.Nsrsbh) == null) { call.Error = "没有查询到纳税人" + call.Nsrsbh + "的登记信息"; return null; }
            StringBuilder sb = new StringBuilder("<taxML><clqkxxGrid>");
            foreach (KeyValuePair<XmlElement, bool> v in Vehicles(call))
                sb.Append("<clqkxxGridlb>" + Elements(v.Key, VehicleFields) + "<sbbz>" + (v.Value ? "Y" : "N") + "</sbbz></clqkxxGridlb>");
            return sb.Append("</clqkxxGrid></taxML>").ToString();
        }

        /// <summary>车船税's declaration data of the vehicles not yet declared this year (sbsjxxGridlb): 计税依据 jsyj and 单位税额 dwse of
        /// the vehicle's data, the year's tax their product, nothing reduced or paid before</summary>
        [Service("SJJZ.SB.CCSSBSQJKJHQQCSJN.Commom")]
        private string VehicleDeclarationData(Call call)
        {
            if (Taxpayer(call.Nsrsbh) == null) { call.Error = "没有查询到纳税人" + call.Nsrsbh + "的登记信息"; return null; }
            StringBuilder sb = new StringBuilder("<taxML><sbsjxxGrid>");
            foreach (XmlElement v in Vehicles(call).Where(v => !v.Value).Select(v => v.Key))
            {
                decimal jsyj = decimal.Parse(Attr(v, "jsyj"), CultureInfo.InvariantCulture), dwse = decimal.Parse(Attr(v, "dwse"), CultureInfo.InvariantCulture);
                string tax = Money(jsyj * dwse);
                sb.Append("<sbsjxxGridlb>" + Elements(new[] { "clpzhm", Attr(v, "clpzh"), "clsbdm", Attr(v, "clsbdh"), "zspmDm", Attr(v, "zspmDm"), "jsyj", Attr(v, "jsyj"),
                    "dwse", Attr(v, "dwse"), "bnynse", tax, "jmse", "0.00", "bqynse", tax, "bqyjse", "0.00", "bqybtse", tax, "jldwDm", Attr(v, "jldwDm") }) + "</sbsjxxGridlb>");
            }
            return sb.Append("</sbsjxxGrid></taxML>").ToString();
        }

        /// <summary>
        /// what each 环境保护税 采集 query answers: the taxpayer's elements of the data file it names (a header VO, grid rows; the
        /// first entry a wrapper the form reads them under, or none); once a 采集 is submitted under the query's .Submit id, the
        /// rows it inserts or updates (the form sends every row of its sheet) take the data file's place
        /// </summary>
        private static readonly Dictionary<string, string[]> HbsCollections = new Dictionary<string, string[]>
        {
            { "HBSHJBHJCXXCJ", new[] { "", "DJHbsjcxxcjbVO", "HjbhsSyxxGridlb" } },
            { "HBSDQSWRXXCJ", new[] { "", "DqswrwjcxxcjGridlb" } },
            { "HBSCPWXSXXCJ", new[] { "", "PwxsjcxxcjGridlb" } },
            { "HBSZSWRXXCJ", new[] { "", "ZsjcxxcjGridlb" } },
            { "HBSGTFQXXCJ", new[] { "Hbsgtfwcjb", "HbsGtfwcjjcxxVO", "DJZhlyssGridlb", "DJHgczssGridlb", "DJHgcccsssGridlb", "DJJshwtwdwclqkGridlb", "DJGtfwcsqkGridlb" } },
            { "HBSCXHBSXKXZWBJHXX", new[] { "", "DJHjbhsWbjhpxkxzGridlb" } }
        };

        /// <summary>环境保护税's 采集 (基础信息, 大气水污染物, 产排污系数, 噪声, 固体废物) and the permits it takes over, as the 采集 and the A/B returns read them</summary>
        [Service("SJJZ.SB.HBS.HBSHJBHJCXXCJ.Commom")]
        [Service("SJJZ.SB.HBS.HBSDQSWRXXCJ.Commom")]
        [Service("SJJZ.SB.HBS.HBSCPWXSXXCJ.Commom")]
        [Service("SJJZ.SB.HBS.HBSZSWRXXCJ.Commom")]
        [Service("SJJZ.SB.HBS.HBSGTFQXXCJ.Commom")]
        [Service("SJJZ.SB.HBS.HBSCXHBSXKXZWBJHXX.Commom")]
        private string HbsCollection(Call call)
        {
            XmlElement tp = Taxpayer(call.Nsrsbh);
            if (tp == null) { call.Error = "没有查询到纳税人" + call.Nsrsbh + "的登记信息"; return null; }
            string name = call.ServiceId.Split('.')[3];
            List<string> rows = HbsCollections[name].Skip(1).ToList();
            string wrapper = HbsCollections[name][0];
            StringBuilder sb = new StringBuilder("<taxML xmlns=\"http://www.chinatax.gov.cn/dataspec/\">" + (wrapper == "" ? "" : "<" + wrapper + ">"));
            XmlElement last = Submissions(call.Nsrsbh).LastOrDefault(s => Attr(s, "ServiceId") == "SJJZ.SB.HBS." + name + ".Submit");
            if (last != null)
            {
                int n = 0;
                foreach (XmlElement e in ContentDoc(Text(last.SelectSingleNode("Request"))).GetElementsByTagName("*").OfType<XmlElement>().ToList())
                {
                    string row = e.LocalName.StartsWith("insert") ? e.LocalName.Substring(6) : e.LocalName.StartsWith("update") ? e.LocalName.Substring(6) : e.LocalName;
                    // 固体废物 sends its header and its facilities under other names than its query answers them (these by their kind, 1-3)
                    if (row == "GtfwcjjcxxVO") row = "HbsGtfwcjjcxxVO";
                    if (row == "DJGtfwwrfzssGridlb") row = new[] { "DJZhlyssGridlb", "DJHgczssGridlb", "DJHgcccsssGridlb" }[int.Parse(e.ChildNodes.OfType<XmlElement>().First(f => f.LocalName == "gtfwwrfzsslbdm").InnerText) - 1];
                    if (!rows.Contains(row)) continue;
                    n++;
                    sb.Append("<" + row + ">");
                    // a uuid the form leaves empty (a new row) is the one the bureau gives it; the header's is shared by its rows
                    foreach (XmlElement f in e.ChildNodes.OfType<XmlElement>())
                        sb.Append("<" + f.LocalName + ">" + SecurityElement.Escape(f.InnerText == "" && f.LocalName.EndsWith("uuid")
                            ? Attr(last, "Lsh") + (f.LocalName == "hbsjcxxuuid" ? "" : "-" + n) : f.InnerText) + "</" + f.LocalName + ">");
                    sb.Append("</" + row + ">");
                }
            }
            else
            {
                foreach (XmlElement e in tp.ChildNodes.OfType<XmlElement>().Where(e => rows.Contains(e.Name)))
                    sb.Append("<" + e.Name + ">" + Elements(e, e.Attributes.Cast<XmlAttribute>().Select(a => a.Name).ToArray()) + "</" + e.Name + ">");
            }
            return sb.Append((wrapper == "" ? "" : "</" + wrapper + ">") + "</taxML>").ToString();
        }
    }
}
