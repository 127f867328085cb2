// Answers of the base-data extraction (国税申报's 提取基础数据, frmODFxExtract) and of the queries that read the same
// taxpayer data: the registration record, the tax registrations (税费种认定), the filing list (申报清册) and the local
// 应申报 records computed from them for the period asked, the surcharge registrations of a main levy item, the opening
// figures of the returns the taxpayer is registered for, and the bank accounts the registration query (TaxMatters.cs)
// adds. Everything is read from the taxpayer's part-0 elements in TaxBureau.xml (Djxx, Yhzh, Sfzrd, Qcs); the
// overdue list (HX_SB.SB_YQWSBQC) is a table of its TaxMatters (less the periods declared since), which the SQL query
// service (TaxMattersSql.cs) reads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace TaxBureau
{
    internal partial class Bureau
    {
        #region registration, tax registrations, filing list

        /// <summary>the bank accounts (yhxx) that the extraction reads from the registration query's answer (SJJZ.DJ.DJXXCX.Submit, in TaxMatters.cs)</summary>
        private string Yhxx(string nsrsbh)
        {
            XmlElement djxx = Djxx(nsrsbh);
            if (djxx == null) return string.Empty;
            StringBuilder sb = new StringBuilder("<yhxx>");
            foreach (XmlElement y in Taxpayer(nsrsbh).SelectNodes("Yhzh"))
                sb.Append("<yhxxlb>" + Elements(new[] { "djxh", Text(djxx["djxh"]) }) + Elements(y, "yhhbDm", "yhyywdmc", "yhzh", "sfyzBj", "sfxyh") + "</yhxxlb>");
            return sb.Append("</yhxx>").ToString();
        }

        /// <summary>
        /// 申报清册: one row a return the taxpayer's registrations make due for the month asked (sssqq..sssqz); the annual
        /// corporate income-tax return of a year is due in the five months after it (企业所得税法 第五十四条), so it is
        /// listed for the months asked from December to April
        /// </summary>
        [Service("SJJZ.SB.SBQCCX.Commom")]
        private string Sbqccx(Call call)
        {
            XmlElement djxx = Djxx(call.Nsrsbh);
            if (djxx == null) { call.Error = "没有查询到纳税人" + call.Nsrsbh + "的登记信息"; return null; }
            DateTime month = DayOf(FirstText(call.Content, "sssqz", "skssqz"));
            StringBuilder sb = new StringBuilder("<taxML><sbqcGrid>");
            foreach (IGrouping<string, XmlElement> g in Sfzrd(call.Nsrsbh, month).GroupBy(r => Attr(r, "yzpzzlDm")))
            {
                XmlElement rd = g.First();
                DateTime[] sq = Period(Attr(rd, "nsqxDm"), Attr(rd, "zsxmDm") == "10104" && Attr(rd, "nsqxDm") == "10" && month.Month <= 4 ? new DateTime(month.Year - 1, 12, 1) : month);
                if (sq == null) continue;
                bool done = Submissions(call.Nsrsbh).Any(s => Attr(s, "Kind") == "sb" && Attr(s, "Sssqq") == DayText(sq[0]) && Attr(s, "Sssqz") == DayText(sq[1]) && Text(s.SelectSingleNode("Request")).Contains(g.Key));
                sb.Append("<sbqcGridlb>" + Elements(new[] { "djxh", Text(djxx["djxh"]), "nsrsbh", call.Nsrsbh }) + Elements(rd, "zsxmDm", "zspmDm")
                    + Elements(new[] { "zspmMc", "", "yzpzzlDm", g.Key, "yzpzzlMc", Attr(rd, "yzpzzlMc"), "skssqq", DayText(sq[0]), "skssqz", DayText(sq[1]), "nsqxDm", Attr(rd, "nsqxDm"), "sbztMc", done ? "申报成功" : "未申报" })
                    + "</sbqcGridlb>");
            }
            return sb.Append("</sbqcGrid></taxML>").ToString();
        }

        /// <summary>税费种认定信息 (national side): every registration in force, a row's children in the order FxOpr.GetZspmByZsxm
        /// reads them by place (2 the 征收项目, 3 the 征收品目, 5 the end of the registration)</summary>
        [Service("SJJZ.RD.SFZRDXXCX.Commom")]
        private string Sfzrdxxcx(Call call)
        {
            XmlElement djxx = Djxx(call.Nsrsbh);
            if (djxx == null) { call.Error = "没有查询到纳税人" + call.Nsrsbh + "的税费种认定信息"; return null; }
            return "<taxML><sfzrdxx>" + string.Concat(Sfzrd(call.Nsrsbh, DateTime.Today).Select(rd => "<sfzrdxxlb>" + Elements(new[] { "djxh", Text(djxx["djxh"]), "nsrsbh", call.Nsrsbh })
                + Elements(rd, "zsxmDm", "zspmDm", "rdyxqq", "rdyxqz", "zsl", "nsqxDm") + "</sfzrdxxlb>")) + "</sfzrdxx></taxML>";
        }

        /// <summary>税费种认定信息: the local registrations in force as sfzrdxx (the local extraction), all registrations in
        /// force as sfzrdCxxx (the forms that look for their VAT items: 代开增值税发票, 文化事业建设费)</summary>
        [Service("C00.SB.YBSB.sfzrdxxcx")]
        private string SfzrdxxcxDs(Call call)
        {
            XmlElement djxx = Djxx(call.Nsrsbh);
            if (djxx == null) { call.Error = "没有查询到纳税人" + call.Nsrsbh + "的税费种认定信息"; return null; }
            List<XmlElement> all = Sfzrd(call.Nsrsbh, DateTime.Today).ToList();
            return "<taxML><sfzrdxx>" + SfzrdRows(djxx, all.Where(r => Attr(r, "gdslxDm") == "2")) + "</sfzrdxx><sfzrdCxxx>" + SfzrdRows(djxx, all) + "</sfzrdCxxx></taxML>";
        }

        /// <summary>应申报信息: the local registrations whose period ends in the month before the year/month asked (declared in that month)</summary>
        [Service("C00.SB.YBSB.ysbxxcx")]
        private string Ysbxxcx(Call call)
        {
            XmlElement djxx = Djxx(call.Nsrsbh);
            if (djxx == null) { call.Error = "没有查询到纳税人" + call.Nsrsbh + "的应申报信息"; return null; }
            string nd = FirstText(call.Content, "nd"), yf = FirstText(call.Content, "yf");
            DateTime sbyf;
            if (!DateTime.TryParseExact(nd + yf.PadLeft(2, '0'), "yyyyMM", CultureInfo.InvariantCulture, DateTimeStyles.None, out sbyf)) { call.Error = "申报年月不正确"; return null; }
            DateTime month = sbyf.AddDays(-1);
            StringBuilder sb = new StringBuilder("<taxML><ysbtjGrid>");
            foreach (XmlElement rd in Sfzrd(call.Nsrsbh, month).Where(r => Attr(r, "gdslxDm") == "2"))
            {
                DateTime[] sq = Period(Attr(rd, "nsqxDm"), month);
                if (sq == null) continue;
                sb.Append("<ysbtjGridlb>" + Elements(new[] { "djxh", Text(djxx["djxh"]), "zsxm_dm", Attr(rd, "zsxmDm"), "zspm_dm", Attr(rd, "zspmDm"), "nsqx_dm", Attr(rd, "nsqxDm"),
                    "zsdlfs_dm", Attr(rd, "zsdlfsDm") == string.Empty ? "0" : Attr(rd, "zsdlfsDm"), "zsfsdm", "01", "nd", nd, "yf", yf.PadLeft(2, '0'), "zgswskfjdm", Text(djxx["zgswskfjDm"]), "skssqq", DayText(sq[0]), "skssqz", DayText(sq[1]),
                    "sbqx", DayText(sbyf.AddDays(14)), "nssbrq", "", "qysdslb", "" }) + "</ysbtjGridlb>");
            }
            return sb.Append("</ysbtjGrid></taxML>").ToString();
        }

        /// <summary>附加税费认定 of a main levy item (zsxmDm): the registration number and the surcharge registrations that go with it</summary>
        [Service("C00.TY.SFYZ.djxhythdjxxcx")]
        private string Djxhythdjxxcx(Call call)
        {
            XmlElement djxx = Djxx(call.Nsrsbh);
            string zsxm = FirstText(call.Content, "zsxmDm");
            List<XmlElement> all = djxx == null ? new List<XmlElement>() : Sfzrd(call.Nsrsbh, DateTime.Today).ToList();
            if (!all.Any(r => Attr(r, "zsxmDm") == zsxm)) { call.Error = "纳税人没有征收项目" + zsxm + "的税费种认定，不能使用一体化申报"; return null; }
            StringBuilder sb = new StringBuilder("<taxML>" + Elements(new[] { "djxh", Text(djxx["djxh"]), "sfsbbz", "Y", "zgswjDm", Text(djxx["zgswjDm"]) }) + "<fjsfrdxx>");
            foreach (XmlElement rd in all.Where(r => Attr(r, "fsZsxmDm") == zsxm))
                sb.Append("<fjsfrdxxlb>" + Elements(new[] { "rdpzuuid", Uuid(djxx, rd), "djxh", Text(djxx["djxh"]) }) + Elements(rd, "zsxmDm", "zspmDm", "zszmDm", "rdyxqq", "rdyxqz", "nsqxDm", "sbqxDm", "zsl") + "</fjsfrdxxlb>");
            return sb.Append("</fjsfrdxx></taxML>").ToString();
        }

        #endregion

        #region opening figures (sbInit)

        /// <summary>the return each init service prepares</summary>
        private static readonly Dictionary<string, string> InitForms = new Dictionary<string, string>
        {
            { "SJJZ.SB.sbInit.Zzsybnsr", "BDA0610606" }, { "SJJZ.SB.sbInit.Zzsxgmnsr", "BDA0610611" }, { "SJJZ.SB.XGMSDHHD.Commom", "BDA0610611" },
            { "SJJZ.SB.sbInit.Qysds2018YjdA", "BDA0611033" }, { "SJJZ.SB.sbInit.Qysds2018YJNdB", "BDA0611038" },
            { "SJJZ.SB.sbJcxxCx.Qysds2014NdA", "BDA0610994" }, { "SJJZ.SB.sbQcsCx.Qysds2014NdA", "BDA0610994" },
            { "SJJZ.SB.sbInit.XfsCpy", "BDA0610738" }, { "SJJZ.SB.sbInit.XfsXqc", "BDA0610091" }, { "SJJZ.SB.sbInit.XfsJjjj", "BDA0610744" },
            { "SJJZ.SB.sbInit.XfsYl", "BDA0610090" }, { "SJJZ.SB.sbInit.XfsQt", "BDA0610109" }, { "SJJZ.SB.sbInit.XfsYlpf", "BDA0610017" },
            { "SJJZ.SB.sbInit.XfsDc", "BDA0610732" }, { "SJJZ.SB.sbInit.XfsTl", "BDA0610735" },
            { "SJJZ.SB.sbFormInit.YbqyCwbb", "BDA0610100" }, { "SJJZ.SB.sbFormInit.XqykjzzlCwbb", "BDA0610100" }, { "SJJZ.SB.sbFormInit.YhlJrqyCwbb", "BDA0610100" },
            { "SJJZ.SB.sbFormInit.BxlJrqyCwbb", "BDA0610100" }, { "SJJZ.SB.sbFormInit.ZqlJrqyCwbb", "BDA0610100" }, { "SJJZ.SB.sbFormInit.DblJrqyCwbb", "BDA0610100" },
            { "SJJZ.SB.sbFormInit.CjXmlCxCwbb", "BDA0610100" },
            { "SJJZ.SB.sbInit.Kjqysds", "BDA0610780" }, { "SJJZ.SB.sbInit.Qysds2018fzjgNd", "BDA0611039" },
            { "SJJZ.SB.sbInit.FjmQysds2018JdJssb", "" }, { "SJJZ.SB.sbInit.FjmQysds2018NdJssb", "" }, { "SJJZ.SB.sbInit.FjmQysds2018JdHdsb", "" },
            { "SJJZ.SB.sbInit.JmqsQysdsSbjcsj", "" }, { "SJJZ.SB.sbInit.Qyssdcqybjcsj", "" }
        };

        /// <summary>
        /// The opening figures of a return: refused when the taxpayer holds no registration for it (the statements' report
        /// is then answered with an empty zlbsuuid); for the returns
        /// below, built from the taxpayer's Qcs figures of that return (zero where it gives none).
        /// </summary>
        [Service("SJJZ.SB.sbInit.Zzsybnsr")] [Service("SJJZ.SB.sbInit.Zzsxgmnsr")] [Service("SJJZ.SB.XGMSDHHD.Commom")]
        [Service("SJJZ.SB.sbInit.Qysds2018YjdA")] [Service("SJJZ.SB.sbInit.Qysds2018YJNdB")]
        [Service("SJJZ.SB.sbJcxxCx.Qysds2014NdA")] [Service("SJJZ.SB.sbQcsCx.Qysds2014NdA")]
        [Service("SJJZ.SB.sbInit.XfsCpy")] [Service("SJJZ.SB.sbInit.XfsXqc")] [Service("SJJZ.SB.sbInit.XfsJjjj")] [Service("SJJZ.SB.sbInit.XfsYl")]
        [Service("SJJZ.SB.sbInit.XfsQt")] [Service("SJJZ.SB.sbInit.XfsYlpf")] [Service("SJJZ.SB.sbInit.XfsDc")] [Service("SJJZ.SB.sbInit.XfsTl")]
        [Service("SJJZ.SB.sbFormInit.YbqyCwbb")] [Service("SJJZ.SB.sbFormInit.XqykjzzlCwbb")] [Service("SJJZ.SB.sbFormInit.YhlJrqyCwbb")]
        [Service("SJJZ.SB.sbFormInit.BxlJrqyCwbb")] [Service("SJJZ.SB.sbFormInit.ZqlJrqyCwbb")] [Service("SJJZ.SB.sbFormInit.DblJrqyCwbb")]
        [Service("SJJZ.SB.sbFormInit.CjXmlCxCwbb")]
        [Service("SJJZ.SB.sbInit.Kjqysds")] [Service("SJJZ.SB.sbInit.Qysds2018fzjgNd")]
        [Service("SJJZ.SB.sbInit.FjmQysds2018JdJssb")] [Service("SJJZ.SB.sbInit.FjmQysds2018NdJssb")] [Service("SJJZ.SB.sbInit.FjmQysds2018JdHdsb")]
        [Service("SJJZ.SB.sbInit.JmqsQysdsSbjcsj")] [Service("SJJZ.SB.sbInit.Qyssdcqybjcsj")]
        private string SbInit(Call call)
        {
            string form = InitForms[call.ServiceId];
            XmlElement djxx = Djxx(call.Nsrsbh);
            if (djxx == null || form == string.Empty || !Sfzrd(call.Nsrsbh, DateTime.Today).Any(r => Attr(r, "yzpzzlDm") == form))
            {
                // the statements' report of a taxpayer without the 财务报表 registration: none is registered, its zlbsuuid is empty
                if (call.ServiceId.StartsWith("SJJZ.SB.sbFormInit.") && call.ServiceId != "SJJZ.SB.sbFormInit.CjXmlCxCwbb") return "<taxML><zlbsuuid></zlbsuuid></taxML>";
                call.Error = "纳税人没有该申报表的有效税费种认定信息，不需要提取期初数据";
                return null;
            }
            XmlElement qcs = Taxpayer(call.Nsrsbh).SelectSingleNode("Qcs[@yzpzzlDm=" + XPathLiteral(form) + "]") as XmlElement;
            Func<string, string> q = n => Attr(qcs, n) == string.Empty ? "0" : Attr(qcs, n);
            switch (call.ServiceId)
            {
                case "SJJZ.SB.sbInit.Zzsybnsr":
                    {
                        // the 38 lines of the main sheet; row 1 of the grid holds last period's figures by name, rows 2-4 the year and 即征即退 columns
                        string[] lines = { "asysljsxse", "yshwxse", "yslwxse", "nsjctzdxse", "ajybfjsxse", "jybfNsjctzxse", "mdtbfckxse", "msxse", "mshwxse", "mslwxse",
                            "xxse", "jxse", "sqldse", "jxsezc", "mdtytse", "syslNsjcybjse", "ydksehj", "sjdkse", "ynse", "qmldse", "jybfYnse", "jybfNsjcybjse", "ynsejze",
                            "ynsehj", "qcwjse", "ssckkjzyjkstse", "bqyjse", "fcyjse", "ckkjzyjksyjse", "bqjnsqynse", "bqjnqjse", "qmwjse", "qjse", "bqybtse", "jzjtsjtse",
                            "qcwjcbse", "bqrkcbse", "qmwjcbse" };
                        StringBuilder sb = new StringBuilder("<taxML><sbZzsybnsrqcsxxGrid>");
                        for (int lx = 1; lx <= 4; lx++)
                            sb.Append("<sbZzsybnsrqcsxxGridlb><ewblxh>" + lx + "</ewblxh>" + string.Concat(lines.Select(n => "<" + n + ">" + (lx == 1 ? q(n) : "0") + "</" + n + ">")) + "</sbZzsybnsrqcsxxGridlb>");
                        sb.Append("</sbZzsybnsrqcsxxGrid><sbZzsybnsrsynqcsxxGrid/><sbZzsybnsrqtxxVO>" + Elements(new[] { "bqjnsqynse", q("qmwjse"), "sqldsebys", q("sqldse"), "bqjnqjse", "0",
                            "fcyjje", q("fcyjse"), "sqldsebnlj", "0", "ygzsfqybbBz", "N", "jjdjBz", "N" }) + "</sbZzsybnsrqtxxVO>");
                        return sb.Append("<sbZzsybnsrfbsanqcsxxGrid/><sbZzsybnsrfbsiqcsxxGrid/><sbZzsybnsrfbwuqcsxxGrid/></taxML>").ToString();
                    }
                case "SJJZ.SB.sbInit.Zzsxgmnsr":
                    {
                        // the year-to-date lines 1-24 by position after two heading cells, row 1 goods and labour (Qcs hw1..hw24),
                        // row 2 services (fw1..fw24); the registration kind; the goods/services flags (N where none) and 起征点
                        StringBuilder sb = new StringBuilder("<taxML><zzsxgmnsrqcsxxGrid>");
                        foreach (string lb in new[] { "hw", "fw" })
                            sb.Append("<zzsxgmnsrqcsxxGridlb>" + Elements(new[] { "ewbhxh", lb == "hw" ? "1" : "2", "hmc", lb == "hw" ? "货物及劳务" : "服务、不动产和无形资产" })
                                + string.Concat(Enumerable.Range(1, 24).Select(i => "<l" + i + ">" + q(lb + i) + "</l" + i + ">")) + "</zzsxgmnsrqcsxxGridlb>");
                        return sb.Append("</zzsxgmnsrqcsxxGrid><sbZzsxgmnsrqtxxVO>" + Elements(new[] { "djzclxDm", Text(djxx["djzclxDm"]),
                            "yshwlwBz", Attr(qcs, "yshwlwBz") == "Y" ? "Y" : "N", "ysfwBz", Attr(qcs, "ysfwBz") == "Y" ? "Y" : "N", "zzsqzd", q("zzsqzd") }) + "</sbZzsxgmnsrqtxxVO></taxML>").ToString();
                    }
                case "SJJZ.SB.XGMSDHHD.Commom":
                    // 定期定额 核定: the assessed turnover and tax of the taxpayer's Qcs (zero where none)
                    return "<taxML><hdxxVO>" + Elements(new[] { "hdjgBz", "0", "ynsjye", q("ynsjye"), "ynse", q("ynse") }) + "</hdxxVO></taxML>";
                case "SJJZ.SB.sbInit.Qysds2018YjdA":
                    return "<taxML><sbQysdsczzsyjdsbqtxxVO>" + Elements(new[] { "zfjglb", "0", "kdsAndkxqFlag", "N", "jdftfzjgFlag", "N", "jdyjbl", "0", "jaqyYjze", "0",
                        "sqyjje", q("sqyjje"), "kyyjye", q("kyyjye"), "yyyjje", "0", "mbksehj", q("mbksehj"), "yjfsDm", Attr(qcs, "yjfsDm") == string.Empty ? "01" : Attr(qcs, "yjfsDm"),
                        "kdqsssrfpBz", "N", "djrq", Text(djxx["djrq"]), "zyjbl", "0", "zjgFtbl", "0", "zjgCzjzFtbl", "0", "fzjgFtbl", "0", "xzKdqbz", "N",
                        "yjfs", Attr(qcs, "yjfs") == string.Empty ? "1" : Attr(qcs, "yjfs"), "sbqylx", q("sbqylx"), "yqsbBz", "N", "yqsbMes", "", "mbksKxgBz", "N",
                        "synXclEjFzjg", "N", "tsnsrlxDm", "" }) + "<fzjgxxGrid/></sbQysdsczzsyjdsbqtxxVO><sqsbxxVO>"
                        + Elements(new[] { "tdywjsdynssdeLj", "0", "tdywyjzsdseLj", "0", "sfsyxxwlqy", "N" }) + "</sqsbxxVO></taxML>";
                case "SJJZ.SB.sbInit.Qysds2018YJNdB":
                    // the B return's assessed levy (征收方式, 应税所得率), its prepaid tax and prepayment kind, from its Qcs
                    return "<taxML><sbQysdshdzsyjdndsbqtxxVO>" + Elements(new[] { "zsfsDm", Attr(qcs, "zsfsDm"), "yssdl", q("yssdl"), "nhdsdse", q("nhdsdse"), "sqyjje", q("sqyjje") })
                        + "</sbQysdshdzsyjdndsbqtxxVO><sbQysdsczzsyjdsbqtxxVO>" + Elements(qcs, "yjfsDm") + "</sbQysdsczzsyjdsbqtxxVO></taxML>";
                case "SJJZ.SB.sbInit.Qysds2018fzjgNd":
                    // the branch office's prepaid tax of the year (sqyjje of its Qcs)
                    return "<taxML><sbQysdsFzjgNdsbqtxxVO>" + Elements(new[] { "sqyjje", q("sqyjje") }) + "</sbQysdsFzjgNdsbqtxxVO></taxML>";
                case "SJJZ.SB.sbInit.XfsJjjj":
                    return "<taxML><xfszbqcsGrid><xfszbqcsGridlb>" + Elements(new[] { "ewbhxh", "03", "qcwjse", q("qcwjse"), "bqjnqqynse", q("bqjnqqynse"), "bqyjse", q("bqyjse") })
                        + "</xfszbqcsGridlb></xfszbqcsGrid></taxML>";
                case "SJJZ.SB.sbFormInit.YbqyCwbb":
                case "SJJZ.SB.sbFormInit.XqykjzzlCwbb":
                case "SJJZ.SB.sbFormInit.YhlJrqyCwbb":
                case "SJJZ.SB.sbFormInit.BxlJrqyCwbb":
                case "SJJZ.SB.sbFormInit.ZqlJrqyCwbb":
                case "SJJZ.SB.sbFormInit.DblJrqyCwbb":
                    // the statements' report is registered under this call's number; their opening figures are asked with it
                    return "<taxML><zlbsuuid>" + call.Lsh + "</zlbsuuid></taxML>";
                case "SJJZ.SB.sbFormInit.CjXmlCxCwbb":
                    // the opening figures are last period's statements; no statement of this taxpayer is kept
                    return "<taxML><initData/></taxML>";
            }
            call.Error = "该申报表没有可提取的期初数据";
            return null;
        }

        /// <summary>重点税源企业判断: bz Y for a taxpayer the data file marks as a key tax source (Zdsy element)</summary>
        [Service("SJJZ.SB.sbInit.ZdsyBdsj")]
        private string ZdsyBdsj(Call call)
        {
            XmlElement tp = Taxpayer(call.Nsrsbh);
            return "<taxML><bz>" + (tp != null && tp.SelectSingleNode("Zdsy") != null ? "Y" : "N") + "</bz></taxML>";
        }

        #endregion


        #region helpers

        private XmlElement Djxx(string nsrsbh)
        {
            XmlElement tp = Taxpayer(nsrsbh);
            return tp == null ? null : tp["Djxx"];
        }

        /// <summary>the taxpayer's registrations in force on the given day</summary>
        private IEnumerable<XmlElement> Sfzrd(string nsrsbh, DateTime day)
        {
            XmlElement tp = Taxpayer(nsrsbh);
            if (tp == null) return Enumerable.Empty<XmlElement>();
            return tp.SelectNodes("Sfzrd").OfType<XmlElement>().Where(r => DayOf(Attr(r, "rdyxqq")) <= day && day <= DayOf(Attr(r, "rdyxqz")));
        }

        /// <summary>the period of a 纳税期限 that ends in the given month (06 month, 08 quarter, 09 half year, 10 year), null when none does</summary>
        private static DateTime[] Period(string nsqx, DateTime month)
        {
            DateTime start = new DateTime(month.Year, month.Month, 1), end = start.AddMonths(1).AddDays(-1);
            int months = nsqx == "06" ? 1 : nsqx == "08" ? 3 : nsqx == "09" ? 6 : nsqx == "10" ? 12 : 0;
            if (months == 0 || month.Month % months != 0) return null;
            return new[] { start.AddMonths(1 - months), end };
        }

        private string SfzrdRows(XmlElement djxx, IEnumerable<XmlElement> rds)
        {
            StringBuilder sb = new StringBuilder();
            string djxh = Text(djxx["djxh"]);
            foreach (XmlElement rd in rds)
                sb.Append("<sfzrdxxlb>" + Elements(new[] { "rdpzuuid", Uuid(djxx, rd), "djxh", djxh, "zfsbz", Attr(rd, "fsZsxmDm") == string.Empty ? "0" : "1", "rdzsuuid", Uuid(djxx, rd) })
                    + Elements(rd, "zsxmDm", "zspmDm", "zszmDm", "rdyxqq", "rdyxqz") + Elements(new[] { "hyDm", Text(djxx["hyDm"]) }) + Elements(rd, "sbqxDm", "nsqxDm")
                    + Elements(new[] { "zslhdwse", Attr(rd, "zsl") }) + Elements(rd, "yskmDm", "zsl", "ysfpblDm", "gkDm", "jkqxDm")
                    + Elements(new[] { "zsdlfsDm", Attr(rd, "zsdlfsDm") == string.Empty ? "0" : Attr(rd, "zsdlfsDm"), "zgswskfjDm", Text(djxx["zgswskfjDm"]), "lrrDm", Text(djxx["lrrDm"]), "lrrq", Attr(rd, "rdyxqq"), "xgrDm", "", "xgrq", "",
                        "sjgsdq", Text(djxx["sjgsdq"]), "ysjcDm", "" }) + "</sfzrdxxlb>");
            return sb.ToString();
        }

        /// <summary>a registration's number: the registration number and the registration's place among the taxpayer's</summary>
        private static string Uuid(XmlElement djxx, XmlElement rd)
        {
            return Text(djxx["djxh"]) + (rd.ParentNode.SelectNodes("Sfzrd").OfType<XmlElement>().ToList().IndexOf(rd) + 1).ToString("D4");
        }

        private static string Elements(XmlElement from, params string[] attributes)
        {
            return string.Concat(attributes.Select(a => "<" + a + ">" + SecurityElement.Escape(Attr(from, a)) + "</" + a + ">"));
        }

        private static string Elements(string[] nameValues)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
                sb.Append("<" + nameValues[i] + ">" + SecurityElement.Escape(nameValues[i + 1] ?? string.Empty) + "</" + nameValues[i] + ">");
            return sb.ToString();
        }

        private static DateTime DayOf(string text)
        {
            DateTime d;
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.Today;
        }

        private static string DayText(DateTime d) { return d.ToString("yyyy-MM-dd"); }

        #endregion
    }
}
