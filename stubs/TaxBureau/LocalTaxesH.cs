// Answers of the local-tax returns of part H (地税申报: 城建税/附加, 印花税, 房产税, 城镇土地使用税, 土地增值税, 房源/宗地,
// 通用申报, 非税收入) that Declare.cs and Extraction.cs do not give: the queries the forms send while they open or check
// (the stamp-duty assessment, the 房源/宗地 lists, ...), read from the taxpayer's elements in TaxBureau.xml.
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
        /// <summary>
        /// 印花税核定 of a period (frmTS_YHS as it opens, nsrcx djxh/skssqq/skssqz): the taxpayer's YhsHd elements
        /// (zspmDm the item, hdlx2 the kind of 核定, hdbl the ratio, hdde the amount) in force on the period's last day
        /// </summary>
        [Service("SJJZ.SB.YHSSBSBSQJKJQCSHQ")]
        private string StampDutyAssessment(Call call)
        {
            XmlElement tp = Taxpayer(call.Nsrsbh);
            if (tp == null) { call.Error = "没有查询到纳税人" + call.Nsrsbh + "的登记信息"; return null; }
            DateTime day = DayOf(FirstText(call.Content, "skssqz"));
            StringBuilder sb = new StringBuilder("<taxML><hdxxGrid>");
            foreach (XmlElement hd in tp.SelectNodes("YhsHd").OfType<XmlElement>().Where(h => DayOf(Attr(h, "yxqq")) <= day && day <= DayOf(Attr(h, "yxqz"))))
                sb.Append("<hdxxGridlb>" + Elements(hd, "zspmDm", "hdlx2", "hdbl", "hdde") + "</hdxxGridlb>");
            return sb.Append("</hdxxGrid></taxML>").ToString();
        }

        #region 房源 and 宗地 (房产税, 城镇土地使用税)

        /// <summary>the order of the columns of a 房源 row (fwxxGrid, fyxxForm): the forms read 33 children by position</summary>
        private static readonly string[] FyxxColumns = { "fyxxuuid", "fybh", "djxh", "tbrq1", "tbr", "fwcqzsh", "fcmc", "xzqhszDm", "jdxzDm", "fwzldz", "hyDm", "dwlsgxDm",
            "zgswskfjDm", "nsrlx", "fcsnsrlx", "qsrnsrsbh", "qsrnsrmc", "tdsybh", "fcytDm", "jzmj", "csqdsj", "czrsj", "nsywzzsj", "dlr", "dlrsfzjhm1", "slr", "slrq",
            "slswjgDm", "yxqq", "yxqz", "yxbz", "cjpkbz", "czpkbz" };

        /// <summary>
        /// the taxpayer's 房源 in force: the Fyxx elements of its data, with the ones it saved through 房源信息 (stored
        /// submissions of Kind "fyxx", the fields as attributes) in their place and the ones it voided (Kind "fyxxdel") left out
        /// </summary>
        private List<XmlElement> Fyxx(string nsrsbh)
        {
            XmlElement tp = Taxpayer(nsrsbh);
            List<XmlElement> all = tp == null ? new List<XmlElement>() : tp.SelectNodes("Fyxx").OfType<XmlElement>().ToList();
            foreach (XmlElement s in Submissions(nsrsbh).Where(e => Attr(e, "Kind") == "fyxx" || Attr(e, "Kind") == "fyxxdel"))
            {
                all.RemoveAll(f => Attr(f, "fyxxuuid") == Attr(s, "fyxxuuid"));
                if (Attr(s, "Kind") == "fyxx") all.Add(s);
            }
            return all;
        }

        /// <summary>the 从价 (Cjsy) or 从租 (Czsy) 税源 of a 房源 in force in a period; 从租 ones saved through 房源信息 count too (Kind "czsy", voided by "czsydel")</summary>
        private List<XmlElement> Fcsy(string nsrsbh, string fyxxuuid, string kind)
        {
            List<XmlElement> all = new List<XmlElement>();
            XmlElement tp = Taxpayer(nsrsbh);
            if (tp != null)
                foreach (XmlElement f in tp.SelectNodes("Fyxx").OfType<XmlElement>().Where(f => Attr(f, "fyxxuuid") == fyxxuuid))
                    all.AddRange(f.SelectNodes(kind).OfType<XmlElement>());
            if (kind == "Czsy")
                foreach (XmlElement s in Submissions(nsrsbh).Where(e => (Attr(e, "Kind") == "czsy" || Attr(e, "Kind") == "czsydel") && Attr(e, "fyxxuuid") == fyxxuuid))
                {
                    all.RemoveAll(y => Attr(y, "czsyuuid") == Attr(s, "czsyuuid"));
                    if (Attr(s, "Kind") == "czsy") all.Add(s);
                }
            return all;
        }

        private static bool InForce(XmlElement e, DateTime from, DateTime to)
        {
            return DayOf(Attr(e, "yxqq")) <= to && from <= DayOf(Attr(e, "yxqz"));
        }

        /// <summary>whole months of a period (skssqq..skssqz)</summary>
        private static int Months(DateTime from, DateTime to)
        {
            return Math.Max(1, (to.Year - from.Year) * 12 + to.Month - from.Month + 1);
        }

        /// <summary>whether the taxpayer declared a levy item for the period (a stored declaration of that form or service)</summary>
        private bool Declared(string nsrsbh, string form, string service, DateTime from, DateTime to)
        {
            return Submissions(nsrsbh).Any(s => Attr(s, "Kind") == "sb" && Attr(s, "Zfbz") != "Y" && (Attr(s, "Yzpzzl") == form || Attr(s, "ServiceId").EndsWith(service))
                && DayOf(Attr(s, "Sssqq")) == from && DayOf(Attr(s, "Sssqz")) == to);
        }

        /// <summary>
        /// 房产税 of a period (frmTS_FCS 提取应申报信息): a row for each 从价 and 从租 税源 of the taxpayer's 房源 in force, the tax
        /// computed as the 房产税暂行条例 states it: 从价 房产原值 × (1 - 扣除比例, here jsbl the share taxed) × 1.2% ÷ 12 a month,
        /// 从租 the rent declared × 12%; nothing when the period is declared
        /// </summary>
        [Service("SJJZ.SB.QUERYFCSCJCZSBXX.Commom")]
        private string HouseTaxDue(Call call)
        {
            DateTime from = DayOf(FirstText(call.Content, "skssqq")), to = DayOf(FirstText(call.Content, "skssqz"));
            StringBuilder fy = new StringBuilder("<fyxxGrid>"), cj = new StringBuilder("<dqCjjzFcsyjskGrid>"), cz = new StringBuilder("<dqCzjzFcsyjskGrid>");
            if (!Declared(call.Nsrsbh, "BDA0610791", ".Fcs", from, to))
                foreach (XmlElement f in Fyxx(call.Nsrsbh).Where(f => Attr(f, "yxbz") != "N" && Attr(f, "czrsj") == string.Empty))
                {
                    fy.Append("<fyxxGridlb>" + Elements(f, "fyxxuuid", "fybh") + "</fyxxGridlb>");
                    foreach (XmlElement y in Fcsy(call.Nsrsbh, Attr(f, "fyxxuuid"), "Cjsy").Where(y => InForce(y, from, to)))
                    {
                        decimal jsyj = Amount(Attr(y, "fcyz")) * Amount(Attr(y, "jsbl"));
                        decimal ynse = Math.Round(jsyj * Amount(Attr(y, "sl1")) / 12 * Months(from, to), 2);
                        cj.Append("<dqCjjzFcsyjskGridlb>" + Elements(f, "fyxxuuid") + Elements(y, "fcyz", "czwyz", "jsbl", "sl1") + Elements(new[] { "jsyj", Money(jsyj),
                            "skssqq", DayText(from), "skssqz", DayText(to), "ynse", Money(ynse), "jmse", "0.00", "yjse", "0.00", "ybtse", Money(ynse) }) + Reliefs() + "</dqCjjzFcsyjskGridlb>");
                    }
                    foreach (XmlElement y in Fcsy(call.Nsrsbh, Attr(f, "fyxxuuid"), "Czsy").Where(y => InForce(y, from, to)))
                    {
                        decimal ynse = Math.Round(Amount(Attr(y, "sbzjsr")) * Amount(Attr(y, "sl1")), 2);
                        cz.Append("<dqCzjzFcsyjskGridlb>" + Elements(f, "fyxxuuid") + Elements(y, "sbzjsr", "sl1") + Elements(new[] { "ynse", Money(ynse), "jmse", "0.00",
                            "yjse", "0.00", "ybtse", Money(ynse) }) + Reliefs() + "</dqCzjzFcsyjskGridlb>");
                    }
                }
            return "<taxML>" + fy + "</fyxxGrid>" + cj + "</dqCjjzFcsyjskGrid>" + cz + "</dqCzjzFcsyjskGrid></taxML>";
        }

        /// <summary>the three 减免 slots of a 税源 row (the taxpayer's data holds no 减免)</summary>
        private static string Reliefs()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 1; i <= 3; i++)
                sb.Append(Elements(new[] { "ssjmxzdm" + i, "", "jmsxmmc" + i, "", "jmmj" + i, "0", "yjmsje" + i, "0.00" }));
            return sb.ToString();
        }

        /// <summary>房源信息 (frmTS_FCSY 提取): the taxpayer's 房源 in force, their 33 columns in order</summary>
        [Service("SJJZ.SB.QUERYFCSFYXX.Commom")]
        private string HouseSources(Call call)
        {
            StringBuilder sb = new StringBuilder("<taxML><fwxxGrid>");
            foreach (XmlElement f in Fyxx(call.Nsrsbh))
                sb.Append("<fwxxGridlb>" + FyxxRow(f, call.Djxh) + "</fwxxGridlb>");
            return sb.Append("</fwxxGrid></taxML>").ToString();
        }

        private static string FyxxRow(XmlElement f, string djxh)
        {
            return string.Concat(FyxxColumns.Select(c => "<" + c + ">" + SecurityElement.Escape(c == "djxh" && Attr(f, c) == string.Empty ? djxh
                : c == "yxbz" && Attr(f, c) == string.Empty ? "Y" : c.EndsWith("pkbz") && Attr(f, c) == string.Empty ? "N" : Attr(f, c)) + "</" + c + ">"));
        }

        /// <summary>税源明细 of a 房源 (fyxxuuid): its 从价 and 从租 税源</summary>
        [Service("SJJZ.SB.QUERYFCSSYMXBYUUID.Commom")]
        private string HouseSourceItems(Call call)
        {
            string fyxxuuid = FirstText(call.Content, "fyxxuuid");
            StringBuilder sb = new StringBuilder("<taxML><fcssyxxcjb><cjjzsymxbGrid>");
            foreach (XmlElement y in Fcsy(call.Nsrsbh, fyxxuuid, "Cjsy"))
                sb.Append("<cjjzsymxbGridlb>" + Elements(new[] { "fyxxuuid", fyxxuuid }) + Elements(y, "cjsyuuid", "fcyz", "czwyz", "czfcmj", "jsbl", "yxqq", "yxqz")
                    + Elements(new[] { "yxbz", "Y", "bgbm", "1", "jmxzdmxx", "", "jmshj", "0" }) + "</cjjzsymxbGridlb>");
            sb.Append("</cjjzsymxbGrid><czjzsymxbGrid>");
            foreach (XmlElement y in Fcsy(call.Nsrsbh, fyxxuuid, "Czsy"))
                sb.Append(LeaseRow(fyxxuuid, y));
            return sb.Append("</czjzsymxbGrid></fcssyxxcjb></taxML>").ToString();
        }

        private static string LeaseRow(string fyxxuuid, XmlElement y)
        {
            return "<czjzsymxbGridlb>" + Elements(new[] { "fyxxuuid", fyxxuuid }) + Elements(y, "czsyuuid", "czfnsrsbh", "czfnsrmc", "czmj", "htzjzsr", "htydzlqq", "htydzlqz",
                "sbzjsr", "sbzjsszlqq", "sbzjsszlqz", "yxqq", "yxqz") + Elements(new[] { "yxbz", "Y", "bgbm", "1", "jmxzdmxx", Attr(y, "jmxzdmxx"), "jmshj", Attr(y, "jmshj") == string.Empty ? "0"
                : Attr(y, "jmshj"), "yczsyuuid", "", "zspmDm", "101100800", "pkbz", "N" }) + Elements(y, "sl1") + "<fcsjmxxGrid>" + SentReliefs(y, "fcsjmxxGridlb", Attr(y, "czsyuuid"), "fcsjmxxGridlb")
                + "</fcsjmxxGrid></czjzsymxbGridlb>";
        }

        /// <summary>减免 of a 税源 (ysuuid): the jmxxGrid its last 土地应税信息 save (Kind "tdys") sent, a new one under ysuuid and its place; the taxpayer's data holds none</summary>
        [Service("SJJZ.SB.GETYSJMXX.Submit")]
        private string SourceReliefs(Call call)
        {
            string ysuuid = FirstText(call.Content, "ysuuid");
            XmlElement s = Submissions(call.Nsrsbh).LastOrDefault(e => Attr(e, "Kind") == "tdys" && Attr(e, "ysuuid") == ysuuid);
            return "<taxML><jmxxList>" + (s != null && Attr(s, "jmxzdmxx") != string.Empty ? SentReliefs(s, "jmxxGridlb", ysuuid, "jmxxlb") : string.Empty) + "</jmxxList></taxML>";
        }

        /// <summary>the 减免 entries a stored 税源 save sent, by name, each under ysuuid and its uuid (a new one gets ysuuid and its place)</summary>
        private static string SentReliefs(XmlElement s, string entry, string ysuuid, string row)
        {
            StringBuilder sb = new StringBuilder();
            int n = 0;
            foreach (XmlElement jm in ContentDoc(Text(s.SelectSingleNode("Request"))).SelectNodes("//" + entry).OfType<XmlElement>())
            {
                n++;
                sb.Append("<" + row + ">" + string.Concat(jm.ChildNodes.OfType<XmlElement>().Select(e => Elements(new[] { e.LocalName, e.LocalName == "ysuuid" ? ysuuid
                    : e.LocalName == "uuid" && Text(e) == string.Empty ? ysuuid + "JM" + n : Text(e) }))) + "</" + row + ">");
            }
            return sb.ToString();
        }

        /// <summary>whether a 房产 or 土地 税源 (uuid) was declared: 1 when a declaration of its levy item names it, else 0</summary>
        [Service("SJJZ.SB.QUERYFCSYSSYZT.Commom")]
        [Service("SJJZ.SB.QUERYTDYSSYZT.Commom")]
        private string SourceState(Call call)
        {
            string uuid = FirstText(call.Content, "uuid", "ysuuid");
            bool used = uuid != string.Empty && Submissions(call.Nsrsbh).Any(s => Attr(s, "Kind") == "sb" && Attr(s, "Zfbz") != "Y" && Text(s.SelectSingleNode("Request")).Contains(uuid));
            return "<taxML><ysState>" + (used ? "1" : "0") + "</ysState></taxML>";
        }

        /// <summary>保存房源 (fyxxForm): a new 房源 gets its uuid and number; the 房源 is kept as a stored submission of Kind "fyxx"</summary>
        [Service("SJJZ.SB.SAVEFCSFYXX.Submit")]
        private string SaveHouseSource(Call call)
        {
            XmlNode form = ContentDoc(call.Content).SelectSingleNode("//fyxxForm");
            if (form == null) { call.Error = "没有房源信息"; return null; }
            Dictionary<string, string> f = form.ChildNodes.OfType<XmlElement>().GroupBy(e => e.LocalName).ToDictionary(g => g.Key, g => g.First().InnerText.Trim());
            string n = (Fyxx(call.Nsrsbh).Count + Submissions(call.Nsrsbh).Count(s => Attr(s, "Kind") == "fyxxdel") + 1).ToString("D8");
            if (!f.ContainsKey("fyxxuuid") || f["fyxxuuid"] == string.Empty) f["fyxxuuid"] = "FY" + call.Djxh + n;
            if (!f.ContainsKey("fybh") || f["fybh"] == string.Empty) f["fybh"] = "F" + call.Djxh + n;
            string answer = "<taxML><fyxxForm>" + Elements(new[] { "fyxxuuid", f["fyxxuuid"], "fybh", f["fybh"] }) + "</fyxxForm></taxML>";
            Store("fyxx", call.Nsrsbh, call.ServiceId, call.Content, answer, call.Lsh, f);
            return answer;
        }

        /// <summary>作废房源 (fwxxGrid): the 房源 is voided unless one of its 税源 was declared</summary>
        [Service("SJJZ.SB.DELETEFCSFYXX.Submit")]
        private string DeleteHouseSource(Call call)
        {
            string uuid = FirstText(call.Content, "fyxxuuid");
            if (!Fyxx(call.Nsrsbh).Any(f => Attr(f, "fyxxuuid") == uuid)) { call.Error = "没有查询到房源" + uuid; return null; }
            Store("fyxxdel", call.Nsrsbh, call.ServiceId, call.Content, "<taxML><returnMessage>作废成功</returnMessage></taxML>", call.Lsh, new Dictionary<string, string> { { "fyxxuuid", uuid } });
            return "<taxML><returnMessage>作废成功</returnMessage></taxML>";
        }

        /// <summary>保存从租计征税源 (czmxForm: ysuuid, fyxxuuid, then the lease by position as the 01708 form fills it), kept as Kind "czsy";
        /// answered with the saved 税源 as a czjzsymxbGrid row, which the form stores</summary>
        [Service("SJJZ.SB.SAVEFCSCZJZSYMX.Submit")]
        private string SaveLeaseSource(Call call)
        {
            XmlNode form = ContentDoc(call.Content).SelectSingleNode("//czmxForm");
            if (form == null) { call.Error = "没有从租计征税源信息"; return null; }
            string[] v = form.ChildNodes.OfType<XmlElement>().Select(e => e.InnerText.Trim()).ToArray();
            string uuid = v.Length > 0 && v[0] != string.Empty ? v[0] : "CZ" + call.Lsh;
            Dictionary<string, string> y = new Dictionary<string, string> { { "czsyuuid", uuid }, { "fyxxuuid", v.Length > 1 ? v[1] : "" } };
            string[] names = { null, null, "czfnsrsbh", "czfnsrmc", "czmj", "htzjzsr", "htydzlqq", "htydzlqz", "sbzjsr", "sbzjsszlqq", "sbzjsszlqz", "sl1" };
            for (int i = 2; i < names.Length && i < v.Length; i++) y[names[i]] = v[i];
            y["yxqq"] = y.ContainsKey("sbzjsszlqq") ? y["sbzjsszlqq"] : "";
            y["yxqz"] = y.ContainsKey("sbzjsszlqz") ? y["sbzjsszlqz"] : "";
            y["jmxzdmxx"] = v.Length > 20 ? v[19] : "";
            y["jmshj"] = v.Length > 20 ? v[20] : "";
            Store("czsy", call.Nsrsbh, call.ServiceId, call.Content, "<taxML><returnMessage>保存成功</returnMessage></taxML>", call.Lsh, y);
            return "<taxML><czjzsymxbGrid>" + string.Concat(Fcsy(call.Nsrsbh, y["fyxxuuid"], "Czsy").Where(s => Attr(s, "czsyuuid") == uuid).Select(s => LeaseRow(y["fyxxuuid"], s)))
                + "</czjzsymxbGrid></taxML>";
        }

        /// <summary>删除从租计征税源 (czjzsymxbGrid: its uuid, then the 房源's)</summary>
        [Service("SJJZ.SB.DELETEFCSCZJZSYMX.Submit")]
        private string DeleteLeaseSource(Call call)
        {
            XmlNode row = ContentDoc(call.Content).SelectSingleNode("//czjzsymxbGridlb");
            string[] v = row == null ? new string[0] : row.ChildNodes.OfType<XmlElement>().Select(e => e.InnerText.Trim()).ToArray();
            if (v.Length < 2) { call.Error = "没有从租计征税源信息"; return null; }
            Store("czsydel", call.Nsrsbh, call.ServiceId, call.Content, "<taxML><returnMessage>删除成功</returnMessage></taxML>", call.Lsh,
                new Dictionary<string, string> { { "czsyuuid", v[0] }, { "fyxxuuid", v[1] } });
            return "<taxML><returnMessage>删除成功</returnMessage></taxML>";
        }

        /// <summary>the taxpayer's 宗地 in force: the Zdxx elements of its data, less the ones it voided (Kind "zdxxdel")</summary>
        private List<XmlElement> Zdxx(string nsrsbh)
        {
            XmlElement tp = Taxpayer(nsrsbh);
            List<string> voided = Submissions(nsrsbh).Where(e => Attr(e, "Kind") == "zdxxdel").Select(e => Attr(e, "syuuid")).ToList();
            return tp == null ? new List<XmlElement>() : tp.SelectNodes("Zdxx").OfType<XmlElement>().Where(z => !voided.Contains(Attr(z, "syuuid"))).ToList();
        }

        /// <summary>the 应税信息 of a 宗地: the Tdys of the data, each replaced by the last the taxpayer saved for it (Kind "tdys")</summary>
        private List<XmlElement> Tdys(string nsrsbh, string syuuid)
        {
            List<XmlElement> all = Zdxx(nsrsbh).Where(z => Attr(z, "syuuid") == syuuid).SelectMany(z => z.SelectNodes("Tdys").OfType<XmlElement>()).ToList();
            foreach (XmlElement s in Submissions(nsrsbh).Where(e => Attr(e, "Kind") == "tdys" && Attr(e, "syuuid") == syuuid))
            {
                all.RemoveAll(y => Attr(y, "ysuuid") == Attr(s, "ysuuid"));
                all.Add(s);
            }
            return all;
        }

        /// <summary>
        /// 城镇土地使用税 of a period (frmTS_TDSYS 提取应申报信息): the 宗地 and a row a month of each 应税信息 in force, the tax
        /// as the 城镇土地使用税暂行条例 states it, 占用面积 × 年税额 ÷ 12; nothing when the period is declared
        /// </summary>
        [Service("SJJZ.SB.CZTDSYSSBXXCSH.Commom")]
        private string LandTaxDue(Call call)
        {
            DateTime from = DayOf(FirstText(call.Content, "skssqq")), to = DayOf(FirstText(call.Content, "skssqz"));
            StringBuilder zd = new StringBuilder("<zdxxGrid>"), yj = new StringBuilder("<dqyjskxxGrid>");
            if (!Declared(call.Nsrsbh, "BDA0610790", ".Tdsys", from, to))
                foreach (XmlElement z in Zdxx(call.Nsrsbh))
                {
                    zd.Append("<zdxxGridlb>" + Elements(z, "syuuid", "tdsybh", "dh1") + "</zdxxGridlb>");
                    foreach (XmlElement y in Tdys(call.Nsrsbh, Attr(z, "syuuid")))
                        for (DateTime m = new DateTime(from.Year, from.Month, 1); m <= to; m = m.AddMonths(1))
                        {
                            if (!InForce(y, m, m.AddMonths(1).AddDays(-1))) continue;
                            decimal ynse = Math.Round(Amount(Attr(y, "ystdmj")) * Amount(Attr(y, "dwse")) / 12, 2);
                            yj.Append("<dqyjskxxGridlb>" + Elements(z, "syuuid") + Elements(new[] { "jsyj", Attr(y, "ystdmj"), "tddjDm", Attr(y, "tddjDm"), "sl1", Attr(y, "dwse") })
                                + Reliefs() + Elements(new[] { "ssny", m.ToString("yyyyMM"), "ynse", Money(ynse), "jmse", "0.00", "yjse", "0.00", "ybtse", Money(ynse) }) + "</dqyjskxxGridlb>");
                        }
                }
            return "<taxML>" + zd + "</zdxxGrid>" + yj + "</dqyjskxxGrid></taxML>";
        }

        /// <summary>宗地信息 (frmTS_TDSY 提取): the taxpayer's 宗地</summary>
        [Service("SJJZ.SB.GETNSRZDXXBYDJXH.Commom")]
        private string LandSources(Call call)
        {
            StringBuilder sb = new StringBuilder("<taxML><sbcxstdsyxxcjbvoList>");
            foreach (XmlElement z in Zdxx(call.Nsrsbh))
                sb.Append("<sbcxstdsyxxcjbvo>" + Elements(z, "syuuid", "tdsybh") + Elements(new[] { "djxh", call.Djxh, "tbrq", Attr(z, "csqdsj") }) + Elements(z, "djzclxDm", "tdsyzbh", "tdmc1",
                    "xzqhszDm", "jdxzDm", "tdzldz", "hyDm", "zxrq", "zgswskfjDm", "nsrlx") + Elements(new[] { "nsrsbh", call.Nsrsbh }) + Elements(z, "tdsyqrnsrsbh", "tdsyqrmc", "tdytDm",
                    "zytdmj1", "csqdsj", "czrsj") + "</sbcxstdsyxxcjbvo>");
            return sb.Append("</sbcxstdsyxxcjbvoList></taxML>").ToString();
        }

        /// <summary>应税信息 of a 宗地 (syuuid)</summary>
        [Service("SJJZ.SB.GETYSXXBYZD.Submit")]
        private string LandSourceItems(Call call)
        {
            string syuuid = FirstText(call.Content, "syuuid");
            StringBuilder sb = new StringBuilder("<taxML><ysxx>");
            foreach (XmlElement y in Tdys(call.Nsrsbh, syuuid))
                sb.Append("<ysxxlb>" + Elements(new[] { "syuuid", syuuid }) + Elements(y, "ysuuid", "ystdmj", "dwse", "zspmDm", "tddjDm", "yxqq", "yxqz", "yysuuid")
                    + Elements(new[] { "yxbz", "Y", "bgbm", "1", "jmxzdmxx", Attr(y, "jmxzdmxx"), "jmshj", Attr(y, "jmshj") == string.Empty ? "0" : Attr(y, "jmshj") }) + "</ysxxlb>");
            return sb.Append("</ysxx></taxML>").ToString();
        }

        /// <summary>保存土地应税信息 (ysxxVO/SBCxsTdsyysxxVO, by position as the 01687 form fills it: 6 面积, 7 ysuuid, 8 syuuid, 10 品目, 12 有效期起, 15 止, 18 税额, 19 等级), kept as Kind "tdys";
        /// a 变更 also sends the record it changes (tdysmxxxGridlb, its 有效期止 the day before bgrq), which is kept so ended, and the new
        /// record, sent under the changed one's ysuuid, gets its own, in force from bgrq</summary>
        [Service("SJJZ.SB.BCTDYSXX.Submit")]
        private string SaveLandSource(Call call)
        {
            XmlDocument doc = ContentDoc(call.Content);
            Func<string, string[]> cells = path => doc.SelectSingleNode(path) == null ? new string[0] : doc.SelectSingleNode(path).ChildNodes.OfType<XmlElement>().Select(e => e.InnerText.Trim()).ToArray();
            string[] v = cells("//SBCxsTdsyysxxVO"), o = cells("//tdysmxxxGridlb");
            if (v.Length < 20 || v[8] == string.Empty) { call.Error = "没有土地应税信息"; return null; }
            bool change = o.Length >= 20 && o[7] != string.Empty;
            string ysuuid = v[7] != string.Empty && !(change && v[7] == o[7]) ? v[7] : "TY" + call.Lsh;
            Func<string[], string, string, Dictionary<string, string>> item = (r, uuid, yxqq) => new Dictionary<string, string> { { "ysuuid", uuid }, { "syuuid", r[8] }, { "ystdmj", r[6] },
                { "zspmDm", r[10] }, { "yxqq", yxqq }, { "yxqz", r[15] == string.Empty ? "9999-12-31" : r[15] }, { "dwse", r[18] }, { "tddjDm", r[19] } };
            if (change) Store("tdys", call.Nsrsbh, call.ServiceId, call.Content, string.Empty, null, item(o, o[7], o[12]));
            Dictionary<string, string> y = item(v, ysuuid, change ? FirstText(call.Content, "bgrq") : v[12]);
            if (change) y["yysuuid"] = o[7];
            y["jmxzdmxx"] = v[0];
            y["jmshj"] = v[17];
            string answer = "<taxML>" + Elements(new[] { "ysuuid", ysuuid }) + "<returnMessage>保存成功</returnMessage></taxML>";
            Store("tdys", call.Nsrsbh, call.ServiceId, call.Content, answer, call.Lsh, y);
            return answer;
        }

        /// <summary>作废宗地 (zdxxGrid, the 宗地's syuuid at position 24)</summary>
        [Service("SJJZ.SB.DELETETDXX.Submit")]
        private string DeleteLandSource(Call call)
        {
            XmlNode row = ContentDoc(call.Content).SelectSingleNode("//zdxxGridlb");
            string[] v = row == null ? new string[0] : row.ChildNodes.OfType<XmlElement>().Select(e => e.InnerText.Trim()).ToArray();
            string syuuid = v.Length > 24 ? v[24] : string.Empty;
            if (!Zdxx(call.Nsrsbh).Any(z => Attr(z, "syuuid") == syuuid)) { call.Error = "没有查询到宗地" + syuuid; return null; }
            Store("zdxxdel", call.Nsrsbh, call.ServiceId, call.Content, "<taxML><returnMessage>作废成功</returnMessage></taxML>", call.Lsh, new Dictionary<string, string> { { "syuuid", syuuid } });
            return "<taxML><returnMessage>作废成功</returnMessage></taxML>";
        }

        #endregion

        #region 土地增值税 projects, corrections of the fund and non-tax returns

        /// <summary>土地增值税项目 (frmTS_TDZZS 提取): the taxpayer's Tdzzsxm elements</summary>
        [Service("SJJZ.DJ.QUERYTDZZS.Commom")]
        private string LandValueProjects(Call call)
        {
            XmlElement tp = Taxpayer(call.Nsrsbh);
            StringBuilder sb = new StringBuilder("<taxML><tdzzsxmAllxxGrid>");
            if (tp != null)
                foreach (XmlElement x in tp.SelectNodes("Tdzzsxm").OfType<XmlElement>())
                    sb.Append("<tdzzsxmAllxxGridlb><tdzzsxmxx>" + Elements(x, "tdzzsxmuuid", "djxh", "tdzzsxmbh", "tdzzsxmmc", "xzqhszDm", "jdxzDm", "xxdz", "khyh", "yhzh", "xmjsqssj",
                        "xmjszzsj", "zyscb", "dwyscb", "kftdzmj", "kfjzzmj", "fdczrhtmc", "xmszddfswjgDm", "zgswskfjDm", "tdzzsxmztDm") + "</tdzzsxmxx></tdzzsxmAllxxGridlb>");
            return sb.Append("</tdzzsxmAllxxGrid></taxML>").ToString();
        }

        /// <summary>the lines a stored declaration sent: the rows of the NewDataSet that hold the given column</summary>
        private static List<Func<string, string>> DeclaredRows(XmlElement s, string column)
        {
            XmlDocument declared = ContentDoc(Text(s.SelectSingleNode("Request")));
            return declared.SelectNodes("//*[*[translate(local-name(),'ABCDEFGHIJKLMNOPQRSTUVWXYZ','abcdefghijklmnopqrstuvwxyz')='" + column + "']]").OfType<XmlElement>()
                .Select(row => (Func<string, string>)(n => SecurityElement.Escape(Text(row.SelectSingleNode("*[translate(local-name(),'ABCDEFGHIJKLMNOPQRSTUVWXYZ','abcdefghijklmnopqrstuvwxyz')='" + n.ToLower() + "']")))))
                .ToList();
        }

        private XmlElement CorrectedDeclaration(Call call)
        {
            string pzxh = FirstText(call.Content, "pzxh");
            XmlElement s = Declaration(call.Nsrsbh, pzxh);
            if (s == null || Attr(s, "Zfbz") == "Y") call.Error = "没有查询到凭证序号为" + pzxh + "的有效申报记录";
            return call.Error == null ? s : null;
        }

        /// <summary>
        /// 通用申报（政府基金）更正 init (frmTS_SB_GZ → GovFundReturnForm): the declaration (pzxh) as declared: its head, its
        /// 办理人 and its lines from the rows of the 通用申报/残保金 tables it sent (zsxm, zspm, sqq, sqz, ysx, jcx, jsyj, sl, ssccs, ynse, jmse, yjse, ybse)
        /// </summary>
        [Service("SJJZ.SB.sbInit.GZTYSBCWGZCSHQCS")]
        private string FundCorrectionInit(Call call)
        {
            XmlElement s = CorrectedDeclaration(call);
            if (s == null) return null;
            XmlElement djxx = Djxx(call.Nsrsbh);
            StringBuilder sb = new StringBuilder("<taxML><sbbhead>" + Elements(new[] { "nsrsbh", call.Nsrsbh, "nsrmc", Text(djxx["nsrmc"]), "skssqq", Attr(s, "Sssqq"), "skssqz", Attr(s, "Sssqz"),
                "sbsxDm1", "11", "sbrq1", Attr(s, "Time").Substring(0, 10) }) + "</sbbhead><slrxxForm>" + Elements(new[] { "blrysfzjlxDm", Text(djxx["fddbrsfzjlxDm"]),
                "blrysfzjhm", Text(djxx["fddbrsfzjhm"]) }) + "</slrxxForm><sbxxGrid>");
            foreach (Func<string, string> col in DeclaredRows(s, "ybse").Where(c => c("zsxm") != string.Empty))
                sb.AppendFormat("<sbxxGridlb><yssdl>0</yssdl><zsxmDm>{0}</zsxmDm><zspmDm>{1}</zspmDm><sfkssqq>{2}</sfkssqq><sfkssqz>{3}</sfkssqz><ysx>{4}</ysx><jcx>{5}</jcx><jsfyj>{6}</jsfyj>"
                    + "<sflhdwse>{7}</sflhdwse><sskcs>{8}</sskcs><bqynsfe>{9}</bqynsfe><bqjmsfe>{10}</bqjmsfe><bqyjsfe>{11}</bqyjsfe><bqybtsfe>{12}</bqybtsfe></sbxxGridlb>",
                    col("zsxm"), col("zspm"), col("sqq"), col("sqz"), col("ysx"), col("jcx"), col("jsyj"), col("sl"), col("ssccs"), col("ynse"), col("jmse"), col("yjse"), col("ybse"));
            return sb.Append("</sbxxGrid></taxML>").ToString();
        }

        /// <summary>非税收入更正 init: the declaration (pzxh) as declared, its lines from the rows of TS_SB_FSSRSB it sent</summary>
        [Service("SJJZ.SB.FSSRTYSBCWGZINIT.Commom")]
        private string NonTaxCorrectionInit(Call call)
        {
            XmlElement s = CorrectedDeclaration(call);
            if (s == null) return null;
            XmlElement djxx = Djxx(call.Nsrsbh);
            string pzxh = FirstText(call.Content, "pzxh"), sbuuid = FirstText(call.Content, "sbuuid");
            StringBuilder sb = new StringBuilder("<taxML><nsrxxForm>" + Elements(new[] { "djxh", Text(djxx["djxh"]), "skssqq", Attr(s, "Sssqq"), "skssqz", Attr(s, "Sssqz"), "sbsxDm1", "11",
                "pzxh", pzxh, "sbuuid", sbuuid, "hyDm", Text(djxx["hyDm"]), "jdxzDm", Text(djxx["jdxzDm"]), "zgswskfjDm", Text(djxx["zgswskfjDm"]), "sbrq1", Attr(s, "Time").Substring(0, 10) })
                + "</nsrxxForm><skxxGrid>");
            int n = 0;
            foreach (Func<string, string> col in DeclaredRows(s, "bqybtse").Where(c => c("zsxm") != string.Empty))
                sb.AppendFormat("<skxxGridlb><bqybtsfe>{0}</bqybtsfe><zsbl>{1}</zsbl><yjfjs>{2}</yjfjs><zsxmDm>{3}</zsxmDm><skssqq>{4}</skssqq><bqyjsfe>{5}</bqyjsfe><sskcs>{6}</sskcs>"
                    + "<ssjmxzDm>{7}</ssjmxzDm><sfl>{8}</sfl><jfyj>{9}</jfyj><sbuuid>{10}</sbuuid><jmsfe>{11}</jmsfe><bqynsfe>{12}</bqynsfe><zspmDm>{13}</zspmDm><pzxh>{14}</pzxh>"
                    + "<lrrDm></lrrDm><skssqz>{15}</skssqz><uuid>{16}</uuid><sjgsdq>{17}</sjgsdq><jcx>{18}</jcx></skxxGridlb>",
                    col("bqybtse"), col("zsbl"), col("yjfjs"), col("zsxm"), col("skssq"), col("bqyje"), col("sskcs"), col("jmxz"), col("sl"), col("jfyj"), sbuuid, col("jmfe"), col("bqynse"),
                    col("zspm"), pzxh, col("sksqz"), pzxh + (++n).ToString("D2"), SecurityElement.Escape(Text(djxx["sjgsdq"])), col("yjfjsjce"));
            return sb.Append("</skxxGrid></taxML>").ToString();
        }

        /// <summary>土地增值税更正 init: the declaration (pzxh) as declared, its 受理 (fjxxForm, the day it was filed), its lines from the rows of TS_TDZZS_21301001 it sent</summary>
        [Service("SJJZ.SB.TDZZSFDCQYCWGZINIT.Commom")]
        private string LandValueCorrectionInit(Call call)
        {
            XmlElement s = CorrectedDeclaration(call);
            if (s == null) return null;
            // the declaration names no project: the taxpayer's project (its one Tdzzsxm) is the one declared
            XmlElement xm = Taxpayer(call.Nsrsbh).SelectSingleNode("Tdzzsxm") as XmlElement ?? Taxpayer(call.Nsrsbh);
            StringBuilder sb = new StringBuilder("<taxML><nsrxxForm>" + Elements(new[] { "skssqq", Attr(s, "Sssqq"), "skssqz", Attr(s, "Sssqz"), "tbrq", Attr(s, "Time").Substring(0, 10),
                "sbsxDm1", "11", "pzxh", FirstText(call.Content, "pzxh"), "sbuuid", FirstText(call.Content, "sbuuid"), "xmmc", Attr(xm, "tdzzsxmmc"), "bdcxmbh", Attr(xm, "tdzzsxmbh") }) + "</nsrxxForm><fjxxForm>"
                + Elements(new[] { "slr", "", "slrq", Attr(s, "Time").Substring(0, 10), "slswjg", "", "swdlrmc", "" }) + "</fjxxForm><sbbxxfdckfGrid>");
            foreach (Func<string, string> col in DeclaredRows(s, "ynse"))
                sb.AppendFormat("<sbbxxfdckfGridlb><zspmDm>{0}</zspmDm><zszmDm>{1}</zszmDm><yssr>{2}</yssr><hbsr>{3}</hbsr><swsrjqtsr>{4}</swsrjqtsr><stxssr>{5}</stxssr><yzl>{6}</yzl>"
                    + "<ynse>{7}</ynse><yjse>{8}</yjse><ybtse>{9}</ybtse></sbbxxfdckfGridlb>",
                    col("fclx"), col("fclxzm"), col("yssr"), col("hbsr"), col("swsr"), col("xssr"), col("yzl"), col("ynse"), col("yjse"), col("ybse"));
            return sb.Append("</sbbxxfdckfGrid></taxML>").ToString();
        }

        /// <summary>a correction of a 非税收入, 土地增值税 or 城建税、附加 return: a declaration of its own (its voucher and amount), as the declaring service answers</summary>
        [Service("SJJZ.SB.FSSRTYSBCWGZSAVE.Commom")]
        [Service("SJJZ.SB.FJSSBCWGZBC.Commom")]
        [Service("SJJZ.SB.TDZZSFDCQYCWGZSAVE.Commom")]
        private string SaveCorrection(Call call)
        {
            return SubmitDeclaration(call);
        }

        /// <summary>更正日志 (FjsgzrzVO: 3 form, 4/5 period): kept as Kind "sbgz", which the correction count (TYBZCX) counts</summary>
        [Service("SJJZ.SB.FJSGZRZBC.Commom")]
        private string CorrectionLog(Call call)
        {
            XmlNode vo = ContentDoc(call.Content).SelectSingleNode("//FjsgzrzVO");
            string[] v = vo == null ? new string[0] : vo.ChildNodes.OfType<XmlElement>().Select(e => e.InnerText.Trim()).ToArray();
            if (v.Length < 6 || v[3] == string.Empty) { call.Error = "更正日志不完整"; return null; }
            Store("sbgz", call.Nsrsbh, call.ServiceId, call.Content, "<taxML><returnMessage>保存成功</returnMessage></taxML>", call.Lsh,
                new Dictionary<string, string> { { "Yzpzzl", v[3] }, { "Sssqq", Day(v[4]) }, { "Sssqz", Day(v[5]) } });
            return "<taxML><returnMessage>保存成功</returnMessage></taxML>";
        }

        #endregion
    }
}
