// Declarations and what follows them (the declaring, feedback, void, payment, correction and
// social-insurance screens of 国税申报 and 地税申报). Every answer is computed from the stored
// submissions and from the taxpayer's elements of the data file:
//  - a declaration (any sbSubmit service) is stored as Kind "sb" with its period, amount due,
//    voucher number (Pzxh), form code (Yzpzzl), tax item (Zsxm) and the client's transaction
//    number (Qjlsh); a second 地税 one of the same service and period is refused while the first is
//    not voided; a void marks it Zfbz="Y", a payment Jkbz="Y" with the ticket Dzsphm, a
//    correction (Kind "sbgz") changes its amount;
//  - tripartite agreements are the stored Kind "sfxy" submissions and the <Agreement> elements of
//    the taxpayer (the convention shared with 涉税办理);
//  - the social-insurance plan is the taxpayer's <SocialInsurancePlan> elements; a payment of plan
//    lines is stored as Kind "sbf".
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
        #region declarations

        /// <summary>form code and tax item a declaration service files (the codes the client's lists show)</summary>
        private static readonly Dictionary<string, string[]> DeclaredForms = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "Zzsxgmnsr", new[] { "BDA0610611", "10101" } }, { "GzZzsxgmnsr", new[] { "BDA0610611", "10101" } },
            { "Zzsybnsr", new[] { "BDA0610606", "10101" } }, { "GzZzsybnsr", new[] { "BDA0610606", "10101" } },
            { "BdZzsybnsr", new[] { "BDA0610606", "10101" } }, { "BdZzsxgmnsr", new[] { "BDA0610611", "10101" } },
            { "ZzsSbyj", new[] { "BDA0610865", "10101" } },
            { "Qysds2018YjdA", new[] { "BDA0611033", "10104" } }, { "GzQysds2018YjdA", new[] { "BDA0611033", "10104" } },
            { "Qysds2018YJNdB", new[] { "BDA0611038", "10104" } }, { "GzQysds2018YJNdB", new[] { "BDA0611038", "10104" } },
            { "Qysds2014NdA", new[] { "BDA0610994", "10104" } }, { "GzQysds2018NdA", new[] { "BDA0610994", "10104" } },
            { "Qysds2018fzjg", new[] { "BDA0611039", "10104" } }, { "Qyndglywwlbg", new[] { "BDA0610068", "10104" } },
            { "Qysds2018fzjgNd", new[] { "BDA0611039", "10104" } },
            { "XfsCpy", new[] { "BDA0610738", "10102" } }, { "XfsXqc", new[] { "BDA0610091", "10102" } }, { "XfsYl", new[] { "BDA0610090", "10102" } },
            { "XfsJjjj", new[] { "BDA0610744", "10102" } }, { "XfsQt", new[] { "BDA0610109", "10102" } }, { "XfsDc", new[] { "BDA0610732", "10102" } },
            { "XfsTl", new[] { "BDA0610735", "10102" } }, { "XfsYlpf", new[] { "BDA0610017", "10102" } },
            { "WhsyjsfYgz", new[] { "BDA0610334", "30217" } }, { "Tywtdz", new[] { "BDA0610130", "" } }, { "TysbJjgf", new[] { "BDA0610297", "" } },
            { "Fjsf", new[] { "BDA0610678", "10109" } }, { "Zys", new[] { "BDA0610887", "10107" } }, { "Fcs", new[] { "BDA0610791", "10110" } },
            { "Cztdsys", new[] { "BDA0610790", "10112" } }, { "Tdsys", new[] { "BDA0610790", "10112" } }, { "Tdzzs", new[] { "BDA0610683", "10113" } },
            { "Tdzzs1", new[] { "BDA0610683", "10113" } }, { "Yhs", new[] { "BDA0610794", "10111" } },
            { "Ccs", new[] { "BDA0610750", "10114" } }, { "CcsDkdj", new[] { "BDA0610133", "10114" } }, { "Yys", new[] { "BDA0610088", "10120" } },
            { "Gdzys", new[] { "BDA0610007", "10118" } }, { "Qs", new[] { "BDA0610108", "10119" } },
            { "JmqsQysdsSbbc", new[] { "", "10104" } }
        };

        [Service("SJJZ.SB.sbSubmit*")]
        [Service("SJJZ.SB.SbSubmit*")]
        private string SubmitDeclaration(Call call)
        {
            XmlDocument doc = ContentDoc(call.Content);
            decimal due = DeclaredAmount(doc);
            string suffix = call.ServiceId.Substring(call.ServiceId.LastIndexOf('.') + 1);
            string[] form;
            if (!DeclaredForms.TryGetValue(suffix, out form) && !LocalFormsI.TryGetValue(call.ServiceId, out form))
                form = new[] { FirstText(call.Content, "yzpzzlDm"), FirstText(call.Content, "zsxmDm") };
            // a return whose lines name their levy item (通用申报, 残保金, 代扣代缴; 委托代征 its zsxmDm) is filed under its first line's
            if (form[1] == string.Empty) form = new[] { form[0], FirstText(call.Content, "zsxm", "zsxmDm") };
            string[] period = DeclaredPeriod(doc, call.Nsrsbh, form[1]);
            // a 地税 return (any levy item but the VAT, consumption and income tax 国税申报 files) already declared, and not
            // voided, for the period is refused, as the bureau does; one service files 通用申报 and 残保金, told apart by
            // the levy item of their lines
            if (!new[] { "10101", "10102", "10104" }.Contains(form[1]) && Submissions(call.Nsrsbh).Any(s => Attr(s, "Kind") == "sb" && Attr(s, "ServiceId") == call.ServiceId && Attr(s, "Zfbz") != "Y"
                && Attr(s, "Sssqq") == period[0] && Attr(s, "Sssqz") == period[1] && FirstText(Text(s.SelectSingleNode("Request")), "zsxm") == FirstText(call.Content, "zsxm")))
            {
                call.Error = "纳税人" + call.Nsrsbh + "税款所属期" + period[0] + "至" + period[1] + "的该申报表已申报，不能重复申报";
                return null;
            }
            string pzxh = "10" + call.Lsh;
            string ybtse = Money(due);
            string answer = "<taxML>" + NsrxxVO(pzxh, call.Lsh, call.Djxh, DateTime.Now.ToString("yyyy-MM-dd"), form[0]) + "<lsh>" + call.Lsh + "</lsh><pzxh>" + pzxh + "</pzxh><yzpzxh>" + pzxh
                + "</yzpzxh><ybtse>" + ybtse + "</ybtse><sbsk>" + ybtse + "</sbsk><skssqq>" + period[0] + "</skssqq><skssqz>" + period[1]
                + "</skssqz><SBWbcsHqbdxxJgVO><bdjg>Y</bdjg><SBWbcsHqbdxxJgNrGrid/></SBWbcsHqbdxxJgVO><returnMessage>申报成功</returnMessage></taxML>";
            Store("sb", call.Nsrsbh, call.ServiceId, call.Content, answer, call.Lsh, new Dictionary<string, string>
            {
                { "Sssqq", period[0] }, { "Sssqz", period[1] }, { "Pzxh", pzxh }, { "Ybtse", ybtse }, { "Yzpzzl", form[0] }, { "Zsxm", form[1] },
                { "Qjlsh", string.IsNullOrEmpty(call.TranSeq) ? call.Lsh : call.TranSeq }, { "Zfbz", "N" }, { "Jkbz", "N" }
            });
            return answer;
        }

        /// <summary>form code and tax item of a stored declaration: its own attributes, else those its service files
        /// (a declaration another area's answer stored with period, voucher and amount only)</summary>
        private static string FormOf(XmlElement s) { return Filed(s, "Yzpzzl", 0); }

        private static string ItemOf(XmlElement s) { return Filed(s, "Zsxm", 1); }

        private static string Filed(XmlElement s, string attribute, int index)
        {
            if (s.HasAttribute(attribute)) return Attr(s, attribute);
            string id = Attr(s, "ServiceId");
            string[] form;
            return DeclaredForms.TryGetValue(id.Substring(id.LastIndexOf('.') + 1), out form) ? form[index] : string.Empty;
        }

        /// <summary>the result of one acceptance number (lsh in the query), else of the taxpayer's latest declaration</summary>
        [Service("C00.TY.JGCX.fkjgcx")]
        private string AcceptanceResult(Call call)
        {
            // the financial-statement forms fetch the result of the query they have just made (FinancialStatements.cs) this way
            XmlElement last = FirstText(call.Content, "lsh") == string.Empty ? Submissions(call.Nsrsbh).LastOrDefault() : null;
            if (last != null && Attr(last, "ServiceId") == "SJJZ.SB.CWBBZDBACX.Commom") return Text(last.SelectSingleNode("Answer"));
            XmlElement s = FindSubmission(call.Nsrsbh, FirstText(call.Content, "lsh"));
            if (s == null)
            {
                call.Error = "没有查询到相应结果";
                return null;
            }
            return "<taxML><lsh>" + Attr(s, "Lsh") + "</lsh><slzt>Y</slzt><slxx>受理成功</slxx><skssqq>" + Attr(s, "Sssqq") + "</skssqq><skssqz>" + Attr(s, "Sssqz")
                + "</skssqz><pzxh>" + Attr(s, "Pzxh") + "</pzxh><jgxx>" + Text(s.SelectSingleNode("Answer")) + "</jgxx></taxML>";
        }

        /// <summary>
        /// the declarations of a period (sssqq/sssqz or skssqq/skssqz; also by filing date sbrqq/sbrqz, form
        /// yzpzzlDm and tax item zsxmDm when given), voided ones left out: as the OD lists read them
        /// (sbqkGrid/sbqkGridlb) and as the local-tax and 涉税办理 lists read them (sbxxList/sbxx)
        /// </summary>
        [Service("SJJZ.SB.CXNSRYSBJL.Commom")]
        private string DeclarationList(Call call)
        {
            List<XmlElement> rows = Declarations(call.Nsrsbh, call.Content).ToList();
            StringBuilder bq = new StringBuilder(), sb = new StringBuilder();
            foreach (XmlElement s in rows)
            {
                string fields = string.Format("<pzxh>{0}</pzxh><sbuuid>{1}</sbuuid><yzpzzlDm>{2}</yzpzzlDm><zsxmDm>{3}</zsxmDm><sbrq1>{4}</sbrq1><sbrq>{4}</sbrq><skssqq>{5}</skssqq><skssqz>{6}</skssqz><ybtse>{7}</ybtse><sbfsDm>32</sbfsDm><jkbz>{8}</jkbz>",
                    Attr(s, "Pzxh"), Attr(s, "Lsh"), FormOf(s), ItemOf(s), Attr(s, "Time").Substring(0, 10), Attr(s, "Sssqq"), Attr(s, "Sssqz"), Attr(s, "Ybtse"), Attr(s, "Jkbz"));
                bq.Append("<sbqkGridlb>" + fields + "</sbqkGridlb>");
                sb.Append("<sbxx>" + fields + "</sbxx>");
            }
            return "<taxML><sbqkGrid>" + bq + "</sbqkGrid><sbxxList>" + sb + "</sbxxList>" + PastReturn(rows.LastOrDefault(s => ItemOf(s) == "10101")) + "<lsh>" + call.Lsh + "</lsh></taxML>";
        }

        /// <summary>the shapes A-I of schedule 1's request rows: the columns (hex) of the schedule its cells from the third on hold</summary>
        private static readonly string[] FlShapes = { "0123456789", "0123456789abcd", "89", "89abcd", "01234589", "01234589abcd", "248", "248abc", "01248" };

        /// <summary>
        /// 往期数据: the VAT return of a declaration as the history screen reads it: zb one column a column of the main
        /// table (the first child a caption, then the lines), fb1 schedule 1's lines as two heading cells and its 14
        /// columns, fb2 schedule 2's rows as line, name, count, amount, tax; flzl the small-scale schedule's cells
        /// </summary>
        private static string PastReturn(XmlElement declaration)
        {
            if (declaration == null) return string.Empty;
            XmlDocument doc = ContentDoc(Text(declaration.SelectSingleNode("Request")));
            StringBuilder sb = new StringBuilder("<wqsj>");
            XmlNode main = doc.SelectSingleNode("//*[local-name()='zbGrid']") ?? doc.SelectSingleNode("//*[local-name()='zzsxgmGrid']");
            if (main != null)
            {
                sb.Append("<zb>");
                foreach (XmlNode column in main.ChildNodes)
                {
                    sb.Append("<col><lmc>" + SecurityElement.Escape(column.ChildNodes.Count > 1 ? column.ChildNodes[1].InnerText : string.Empty) + "</lmc>");
                    for (int i = 2; i < column.ChildNodes.Count; i++) sb.AppendFormat("<l{0}>{1}</l{0}>", i - 1, SecurityElement.Escape(column.ChildNodes[i].InnerText));
                    sb.Append("</col>");
                }
                sb.Append("</zb>");
            }
            XmlNode fb1 = doc.SelectSingleNode("//*[local-name()='bqxsqkmxbGrid']");
            if (fb1 != null)
            {
                // the 14 columns of each line in the order the history sheet takes them. The request (SB_PackData_ZZNew) holds
                // the form's lines in its rows in order, the third moved to the last row, rows 2, 7 and 10 left empty; each
                // row holds only the cells of its line, shaped A-I as in FlShapes
                int[] order = { 0, 1, 22, 4, 5, 6, 7, 8, 9, 11, 12, 13, 14, 17, 18, 19, 20, 21, -1, 15, 16, 10, 3 };
                const string shapes = "AB-BBCD-EF-EFFFFCDGHIHA";
                sb.Append("<fb1>");
                foreach (int g in order)
                {
                    string[] cells = Enumerable.Repeat(string.Empty, 14).ToArray();
                    XmlNode row = g >= 0 && g < fb1.ChildNodes.Count && shapes[g] != '-' ? fb1.ChildNodes[g] : null;
                    string shape = row == null ? string.Empty : FlShapes[shapes[g] - 'A'];
                    for (int i = 0; i < shape.Length && i + 2 < row.ChildNodes.Count; i++) cells[Convert.ToInt32(shape.Substring(i, 1), 16)] = row.ChildNodes[i + 2].InnerText;
                    sb.Append("<row><c0/><c1/>" + string.Concat(cells.Select(c => "<c>" + SecurityElement.Escape(c) + "</c>")) + "</row>");
                }
                sb.Append("</fb1>");
            }
            XmlNode fb2 = doc.SelectSingleNode("//*[local-name()='zzssyyybnsr02_bqjxsemxb']/*[local-name()='bqjxsemxbGrid']");
            if (fb2 != null)
            {
                sb.Append("<fb2>");
                // by line number (the 加计扣除 line, sent as line 37, last)
                foreach (XmlNode row in fb2.ChildNodes.Cast<XmlNode>().OrderBy(r => int.Parse("0" + r.ChildNodes[0].InnerText)))
                {
                    sb.Append("<row>");
                    foreach (int i in new[] { 0, 1, 4, 5, 6 }) sb.AppendFormat("<c{0}>{1}</c{0}>", i, SecurityElement.Escape(row.ChildNodes.Count > i ? row.ChildNodes[i].InnerText : string.Empty));
                    sb.Append("</row>");
                }
                sb.Append("</fb2>");
            }
            XmlNode flzl = doc.SelectSingleNode("//*[local-name()='flzlForm']");
            if (flzl != null) sb.Append("<flzl><row>" + flzl.InnerXml + "<c14></c14><c15></c15></row></flzl>");
            sb.Append("</wqsj>");
            return sb.ToString();
        }

        /// <summary>whether the period holds a declaration (of the tax item zsxmDm when given)</summary>
        [Service("SJJZ.SB.SBQKCX.Commom")]
        private string DeclarationState(Call call)
        {
            bool declared = Declarations(call.Nsrsbh, call.Content).Any();
            return "<taxML><SBSzpmsbztsbqxReturnVO><nsrsbztDm>" + (declared ? "Y" : "N") + "</nsrsbztDm></SBSzpmsbztsbqxReturnVO><lsh>" + call.Lsh + "</lsh></taxML>";
        }

        /// <summary>the voucher of the period's latest declaration</summary>
        [Service("SJJZ.SB.sbInit.Sbuuidcx")]
        private string DeclarationVoucher(Call call)
        {
            XmlElement last = Declarations(call.Nsrsbh, call.Content).LastOrDefault();
            if (last == null)
            {
                call.Error = "该属期没有申报记录";
                return null;
            }
            return "<taxML>" + NsrxxVO(Attr(last, "Pzxh"), Attr(last, "Lsh"), call.Djxh, Attr(last, "Time").Substring(0, 10), FormOf(last)) + "<ybtse>"
                + SecurityElement.Escape(Attr(last, "Ybtse")) + "</ybtse><lsh>" + call.Lsh + "</lsh></taxML>";
        }

        /// <summary>one declaration by its voucher number, with what was declared (the request's content, without its XML declaration)</summary>
        [Service("SJJZ.SB.SBMXXXCX.Commom")]
        private string DeclarationDetail(Call call)
        {
            string pzxh = FirstText(call.Content, "pzxh");
            XmlElement s = Declaration(call.Nsrsbh, pzxh);
            if (s == null)
            {
                call.Error = "没有查询到凭证序号为" + pzxh + "的申报记录";
                return null;
            }
            return "<taxML><pzxh>" + pzxh + "</pzxh><yzpzzlDm>" + FormOf(s) + "</yzpzzlDm><skssqq>" + Attr(s, "Sssqq") + "</skssqq><skssqz>" + Attr(s, "Sssqz")
                + "</skssqz><ybtse>" + Attr(s, "Ybtse") + "</ybtse><zfbz>" + Attr(s, "Zfbz") + "</zfbz><sbxx>" + ContentDoc(Text(s.SelectSingleNode("Request"))).DocumentElement.OuterXml + "</sbxx><lsh>" + call.Lsh + "</lsh></taxML>";
        }

        /// <summary>作废: a declaration not yet paid is voided; it then leaves the lists and the feedback shows it voided</summary>
        [Service("SJJZ.SB.SBZF.Commom")]
        private string VoidDeclaration(Call call)
        {
            string pzxh = FirstText(call.Content, "pzxh");
            XmlElement s = Declaration(call.Nsrsbh, pzxh);
            if (s == null || Attr(s, "Zfbz") == "Y")
            {
                call.Error = "没有查询到凭证序号为" + pzxh + "的有效申报记录";
                return null;
            }
            if (Attr(s, "Jkbz") == "Y")
            {
                call.Error = "凭证序号为" + pzxh + "的申报已缴款，不能作废";
                return null;
            }
            Mark(s, new Dictionary<string, string> { { "Zfbz", "Y" }, { "Zfrq", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") } });
            return "<taxML><pzxh>" + pzxh + "</pzxh><zfbz>Y</zfbz><returnMessage>作废成功</returnMessage><lsh>" + call.Lsh + "</lsh></taxML>";
        }

        /// <summary>
        /// 申报反馈: the declarations (and other servlet submissions) of the month SBRQ (yyyyMM) or of one
        /// QJLSH, in the fields frmTS_SB_Result writes back; qjlsh is the client's transaction number; kkbz is 1 once paid (扣款成功, as
        /// the feedback screens compare it); the bank and
        /// account are those it was paid from, else those of the agreement it is to be paid from; pzzldm is 180 for a VAT
        /// return (the code frmTS_SB_Result names 增值税), 3 for a 消费税 one (a code no report row carries, which it takes
        /// as the category, 3 being the one it names 消费税), 2 for an income-tax one without a form code (清算, named 所得税 so),
        /// else the form code, by which it finds the 税种 in TS_BB_BXX.PZZLDM
        /// </summary>
        [Servlet("/wssb/servlet_fktb")]
        private string Feedback(Req req)
        {
            string nsrsbh = req.Fields["NSRSBH"] ?? string.Empty;
            string sbrq = req.Fields["SBRQ"] ?? string.Empty;
            string qjlsh = req.Fields["QJLSH"] ?? string.Empty;
            StringBuilder sb = new StringBuilder("<response>");
            string[] agreement = Agreements(nsrsbh).FirstOrDefault() ?? new string[5];
            foreach (XmlElement s in Submissions(nsrsbh).Where(e => Attr(e, "Kind") == "servlet" || Attr(e, "Kind") == "sb"))
            {
                string time = Attr(s, "Time");
                string id = Attr(s, "Qjlsh") == string.Empty ? Attr(s, "Lsh") : Attr(s, "Qjlsh");
                if (sbrq.Length == 6 && time.Replace("-", string.Empty).Substring(0, 6) != sbrq) continue;
                if (qjlsh != string.Empty && id != qjlsh) continue;
                bool voided = Attr(s, "Zfbz") == "Y", paid = Attr(s, "Jkbz") == "Y";
                string ssqq = Attr(s, "Sssqq") == string.Empty ? time.Substring(0, 10) : Attr(s, "Sssqq");
                string ssqz = Attr(s, "Sssqz") == string.Empty ? time.Substring(0, 10) : Attr(s, "Sssqz");
                sb.AppendFormat("<row><qjlsh>{0}</qjlsh><zsxmdm>{1}</zsxmdm><pzzldm>{2}</pzzldm><sbfs>32</sbfs><kkje>{3}</kkje><kkbz>{4}</kkbz><fkyy>{5}</fkyy><qzsb>N</qzsb><ynse>{6}</ynse><sbbz>{7}</sbbz>"
                    + "<yhmc>{8}</yhmc><kkzh>{9}</kkzh><fkzt>Y</fkzt><fksj>{10}</fksj><csbz>N</csbz><jmzt>N</jmzt><pbbd_bz>N</pbbd_bz><pbbd>null</pbbd><ssqq>{11}</ssqq><ssqz>{12}</ssqz><sbrq>{10}</sbrq><sbzt>{13}</sbzt><ywlx>{14}</ywlx></row>",
                    SecurityElement.Escape(id), ItemOf(s), ItemOf(s) == "10101" ? "180" : ItemOf(s) == "10102" ? "3" : ItemOf(s) == "10104" && FormOf(s) == string.Empty ? "2" : FormOf(s), paid ? Attr(s, "Ybtse") : "0", paid ? "1" : "0", voided ? "已作废" : "null",
                    Attr(s, "Ybtse") == string.Empty ? "0" : Attr(s, "Ybtse"), voided ? "0" : "1", SecurityElement.Escape(paid ? Attr(s, "Yhmc") : agreement[4]), SecurityElement.Escape(paid ? Attr(s, "Kkzh") : agreement[3]),
                    time, ssqq, ssqz, voided ? "已作废" : "申报成功", SecurityElement.Escape(Attr(s, "ServiceId")));
            }
            sb.Append("</response>");
            return sb.ToString();
        }

        #endregion

        #region payment

        /// <summary>三方协议: the stored agreements and the data file's, with the taxpayer's tax office</summary>
        [Service("SJJZ.ZS.CXSFXYXXBYDJXH.Commom")]
        private string AgreementList(Call call)
        {
            string swjg = Text(Taxpayer(call.Nsrsbh).SelectSingleNode("Registration/ZGSWJG"));
            StringBuilder sb = new StringBuilder("<taxML><sfxyxxGrid>");
            foreach (string[] a in Agreements(call.Nsrsbh))
            {
                sb.AppendFormat("<sfxyxxGridlb><sfxyh>{0}</sfxyh><khyhhh>{1}</khyhhh><qsyhhh>{2}</qsyhhh><jkzh>{3}</jkzh><jkzhmc>{4}</jkzhmc><skssswjgDm>{5}</skssswjgDm><yxbz>Y</yxbz></sfxyxxGridlb>",
                    SecurityElement.Escape(a[0]), SecurityElement.Escape(a[1]), SecurityElement.Escape(a[2]), SecurityElement.Escape(a[3]), SecurityElement.Escape(a[4]), SecurityElement.Escape(swjg));
            }
            sb.Append("</sfxyxxGrid><lsh>" + call.Lsh + "</lsh></taxML>");
            return sb.ToString();
        }

        /// <summary>申报划款 query: the declarations with an amount due that are neither paid nor voided</summary>
        [Service("C00.JK.ZSJK.nsrwqjcx")]
        private string UnpaidDeclarations(Call call)
        {
            StringBuilder sb = new StringBuilder("<taxML><nsrwqjxxGrid>");
            foreach (XmlElement s in Submissions(call.Nsrsbh).Where(e => Attr(e, "Kind") == "sb" && Attr(e, "Zfbz") != "Y" && Attr(e, "Jkbz") != "Y" && Amount(Attr(e, "Ybtse")) > 0))
            {
                sb.AppendFormat("<nsrwqjxxGridlb><yzpzxh>{0}</yzpzxh><yzpzmxxh>1</yzpzmxxh><yzpzzlDm>{1}</yzpzzlDm><yjse>0.00</yjse><zsxmDm>{2}</zsxmDm><zspmDm>{2}</zspmDm><skssqq>{3}</skssqq><skssqz>{4}</skssqz>"
                    + "<ybtse>{5}</ybtse><znjLrExt>0.00</znjLrExt><znorJfkorLxExt>0.00</znorJfkorLxExt><nssbrq>{6}</nssbrq><sbfsDm>32</sbfsDm><jkqx>{7}</jkqx></nsrwqjxxGridlb>",
                    Attr(s, "Pzxh"), FormOf(s), ItemOf(s), Attr(s, "Sssqq"), Attr(s, "Sssqz"), Attr(s, "Ybtse"), Attr(s, "Time").Substring(0, 10), PaymentDeadline(Attr(s, "Sssqz")));
            }
            sb.Append("</nsrwqjxxGrid><lsh>" + call.Lsh + "</lsh></taxML>");
            return sb.ToString();
        }

        /// <summary>划款: the chosen declarations (yzpzxh) are paid from the account of an agreement the taxpayer holds</summary>
        [Service("SJJZ.ZS.NFJK.Submit.nfjk")]
        private string PayDeclarations(Call call)
        {
            XmlDocument doc = ContentDoc(call.Content);
            string sfxyh = FirstText(call.Content, "sfxyh");
            string[] agreement = Agreements(call.Nsrsbh).FirstOrDefault(a => a[0] == sfxyh);
            if (agreement == null) return PaymentAnswer("001", "三方协议号" + sfxyh + "不存在或已失效", null, 0, null);
            List<XmlElement> paid = new List<XmlElement>();
            foreach (XmlNode n in doc.SelectNodes("//*[local-name()='yzpzxh']"))
            {
                XmlElement s = Declaration(call.Nsrsbh, n.InnerText.Trim());
                if (s != null && Attr(s, "Zfbz") != "Y" && Attr(s, "Jkbz") != "Y" && !paid.Contains(s)) paid.Add(s);
            }
            if (paid.Count == 0) return PaymentAnswer("002", "没有可划款的申报", null, 0, null);
            string dzsphm = "3" + call.Lsh;
            decimal total = 0;
            string swjg = Text(Taxpayer(call.Nsrsbh).SelectSingleNode("Registration/ZGSWJG"));
            StringBuilder rows = new StringBuilder();
            foreach (XmlElement s in paid)
            {
                total += Amount(Attr(s, "Ybtse"));
                rows.AppendFormat("<szmxGridlb><yzpzxh>{0}</yzpzxh><yzpzmxxh>1</yzpzmxxh><ybtse>{1}</ybtse><zsxmDm>{2}</zsxmDm><zspmDm>{2}</zspmDm><skssqq>{3}</skssqq><skssqz>{4}</skssqz><skgkDm>{5}</skgkDm><zsswjgDm>{6}</zsswjgDm></szmxGridlb>",
                    Attr(s, "Pzxh"), Attr(s, "Ybtse"), ItemOf(s), Attr(s, "Sssqq"), Attr(s, "Sssqz"), SecurityElement.Escape(agreement[2]), SecurityElement.Escape(swjg));
                Mark(s, new Dictionary<string, string> { { "Jkbz", "Y" }, { "Dzsphm", dzsphm }, { "Sfxyh", sfxyh }, { "Yhmc", agreement[4] }, { "Kkzh", agreement[3] }, { "Jkrq", DateTime.Now.ToString("yyyy-MM-dd") } });
            }
            return PaymentAnswer("000", "扣款成功", dzsphm, total, rows.ToString());
        }

        /// <summary>the paid declarations whose filing date lies in the asked range (jksbqq/jksbqz, yyyyMMdd)</summary>
        [Service("SJJZ.ZS.CXWHKDZJFJLTOJK.Commom")]
        private string PaymentRecords(Call call)
        {
            string q = Day(FirstText(call.Content, "jksbqq")), z = Day(FirstText(call.Content, "jksbqz"));
            StringBuilder sb = new StringBuilder("<taxML><dzjkqkGrid>");
            foreach (XmlElement s in Submissions(call.Nsrsbh).Where(e => Attr(e, "Kind") == "sb" && Attr(e, "Jkbz") == "Y"))
            {
                string filed = Day(Attr(s, "Time"));
                if (q != string.Empty && string.CompareOrdinal(filed, q) < 0 || z != string.Empty && string.CompareOrdinal(filed, z) > 0) continue;
                sb.AppendFormat("<dzjkqkGridlb><yzpzxh>{0}</yzpzxh><dzsphm>{1}</dzsphm><sjse>{2}</sjse><jkrq>{3}</jkrq></dzjkqkGridlb>", Attr(s, "Pzxh"), Attr(s, "Dzsphm"), Attr(s, "Ybtse"), Attr(s, "Jkrq"));
            }
            sb.Append("</dzjkqkGrid><lsh>" + call.Lsh + "</lsh></taxML>");
            return sb.ToString();
        }

        private static string PaymentAnswer(string code, string message, string dzsphm, decimal total, string rows)
        {
            return "<taxML><kkfhDm>" + code + "</kkfhDm><kkfhmc>" + SecurityElement.Escape(message) + "</kkfhmc><dzsphm>" + dzsphm + "</dzsphm><sjse>" + Money(total) + "</sjse><szmxGrid>" + rows + "</szmxGrid></taxML>";
        }

        /// <summary>agreements the taxpayer holds and that are in force: sfxyh, khyhhh, qsyhhh, zh, zhmc</summary>
        private IEnumerable<string[]> Agreements(string nsrsbh)
        {
            XmlElement tp = Taxpayer(nsrsbh);
            if (tp != null)
                foreach (XmlElement a in tp.SelectNodes("Agreement").OfType<XmlElement>().Where(e => Attr(e, "Yxbz") != "N"))
                    yield return new[] { Attr(a, "Sfxyh"), Attr(a, "Khyhhh"), Attr(a, "Qsyhhh"), Attr(a, "Zh"), Attr(a, "Zhmc") };
            foreach (XmlElement s in Submissions(nsrsbh).Where(e => Attr(e, "Kind") == "sfxy" && Attr(e, "Yxbz") != "N" && Attr(e, "Sfxyh") != string.Empty))
                yield return new[] { Attr(s, "Sfxyh"), Attr(s, "Khyhhh"), Attr(s, "Qsyhhh"), Attr(s, "Zh"), Attr(s, "Zhmc") };
        }

        /// <summary>缴款期限: the 15th of the month after the period</summary>
        private static string PaymentDeadline(string sssqz)
        {
            DateTime end;
            if (!DateTime.TryParse(sssqz, out end)) end = DateTime.Now;
            return new DateTime(end.Year, end.Month, 15).AddMonths(1).ToString("yyyy-MM-dd");
        }

        #endregion

        #region correction

        /// <summary>
        /// the count query of corrections (select count(*) from etax.sw_sx_fjsgzrz where djxh=.. and sqq=..
        /// and sqz=.. and pzzldm=..): the corrections stored for that form and period
        /// </summary>
        [Service("SJJZ.DALNEREN.TYBZCX.Commom")]
        private string CorrectionCount(Call call)
        {
            Match m = Regex.Match(call.Content ?? string.Empty, @"from\s+etax\.sw_sx_fjsgzrz\b.*sqq\s*=\s*to_date\('([^']*)'.*sqz\s*=\s*to_date\('([^']*)'.*pzzldm\s*=\s*'([^']*)'", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success)
            {
                call.Error = "不支持的查询";
                return null;
            }
            string sqq = Day(m.Groups[1].Value), sqz = Day(m.Groups[2].Value), pzzldm = m.Groups[3].Value;
            int count = Submissions(call.Nsrsbh).Count(e => Attr(e, "Kind") == "sbgz" && FormOf(e) == pzzldm && Day(Attr(e, "Sssqq")) == sqq && Day(Attr(e, "Sssqz")) == sqz);
            return "<taxML><dalnerenFlagGrid><dalnerenFlagGridlb><flag>" + count + "</flag></dalnerenFlagGridlb></dalnerenFlagGrid><lsh>" + call.Lsh + "</lsh></taxML>";
        }

        /// <summary>
        /// 城建税、附加更正 init: the declaration (pzxh) as declared, its taxpayer and acceptance, the lines from the
        /// rows it sent with a tax item (szdm, the 品目, whose first five digits are its levy item; szmc, the tax bases, rate, amounts; not its total row)
        /// </summary>
        [Service("SJJZ.SB.FJSSBCWGZCSHQCS.Commom")]
        private string SurtaxCorrectionInit(Call call)
        {
            string pzxh = FirstText(call.Content, "pzxh");
            XmlElement s = Declaration(call.Nsrsbh, pzxh);
            if (s == null || Attr(s, "Zfbz") == "Y")
            {
                call.Error = "没有查询到凭证序号为" + pzxh + "的有效申报记录";
                return null;
            }
            XmlElement tp = Taxpayer(call.Nsrsbh);
            Func<string, string> reg = n => SecurityElement.Escape(Text(tp.SelectSingleNode("Registration/" + n)));
            StringBuilder sb = new StringBuilder("<taxML><fjssbb><fjssbbVO>");
            sb.AppendFormat("<nsrsbh>{0}</nsrsbh><nsrmc>{1}</nsrmc><sbrq1>{2}</sbrq1><skssqq>{3}</skssqq><skssqz>{4}</skssqz><djzclxDm>{5}</djzclxDm><hyDm>{6}</hyDm><sfzjlx></sfzjlx><zjhm></zjhm><lxfs>{7}</lxfs><djlx>{5}</djlx>",
                SecurityElement.Escape(call.Nsrsbh), reg("NSRMC"), Attr(s, "Time").Substring(0, 10), Attr(s, "Sssqq"), Attr(s, "Sssqz"), reg("DJLX"), reg("SSHY"), reg("DHHM"));
            sb.Append("</fjssbbVO><pzxh>" + pzxh + "</pzxh></fjssbb><sbxxGrid>");
            XmlDocument declared = ContentDoc(Text(s.SelectSingleNode("Request")));
            foreach (XmlElement row in declared.SelectNodes("//*[*[local-name()='bqybse'] and normalize-space(*[local-name()='szdm'])!='']").OfType<XmlElement>())
            {
                Func<string, string> col = n => SecurityElement.Escape(Text(row.SelectSingleNode("*[local-name()='" + n + "']")));
                sb.AppendFormat("<sbxxGridlb><zsxmDm>{14}</zsxmDm><zspmDm>{0}</zspmDm><zsxmMc>{1}</zsxmMc><ybzzs>{2}</ybzzs><zzsmdse>{3}</zzsmdse><xfs>{4}</xfs><yys>{5}</yys><hj>{6}</hj><sl1>{7}</sl1><bqynsfe>{8}</bqynsfe>"
                    + "<ssjmxzDm>{9}</ssjmxzDm><jmxzDm>{9}</jmxzDm><jme>{10}</jme><bqyjse>{11}</bqyjse><bqybtse>{12}</bqybtse><rdpzuuid>{13}</rdpzuuid><lsbbz>N</lsbbz></sbxxGridlb>",
                    col("szdm"), col("szmc"), col("zzse"), col("mdse"), col("xfse"), col("yyse"), col("hj"), col("sl"), col("bqynse"), col("jmxzdm"), col("bqjmse"), col("bqyjse"), col("bqybse"), col("rdpzuuid"), col("szdm").Substring(0, 5));
            }
            sb.AppendFormat("</sbxxGrid><fjsnsrxxForm><fjsnsrxxFormVO><dlr></dlr><dlrsfzh></dlrsfzh><slr>网上申报</slr><slrq>{0}</slrq><slswjg>{1}</slswjg></fjsnsrxxFormVO></fjsnsrxxForm><lsh>{2}</lsh></taxML>",
                Attr(s, "Time").Substring(0, 10), reg("ZGSWJG"), call.Lsh);
            return sb.ToString();
        }

        #endregion

        #region social insurance

        /// <summary>本月社保计划（养老）: the month's pension plan lines not yet paid</summary>
        [Servlet("/wssb/servlet_getsb")]
        private string PensionPlan(Req req)
        {
            return Compress(PlanAnswer(req, "TBSISBJH82", l => l["XZ"] == "82" && l["BZ"] == "00"));
        }

        /// <summary>其他社保费: the month's other insurance plan lines not yet paid</summary>
        [Servlet("/wssb/servlet_getqtsb")]
        private string OtherInsurancePlan(Req req)
        {
            return Compress(PlanAnswer(req, "TBSISBJH", l => l["XZ"] != "82" && l["BZ"] == "00"));
        }

        /// <summary>本月社保计划查询: every plan line of the month with its payment state (BZ 00 unpaid, 02 paid) and ticket</summary>
        [Servlet("/wssb/servlet_getsball")]
        private string InsurancePlanAll(Req req)
        {
            return Compress(PlanAnswer(req, "TBSISBJH", l => true));
        }

        [Servlet("/wssb/servlet_dosb")]
        private string PayPension(Req req)
        {
            return Compress(PayPlan(req, l => l["XZ"] == "82"));
        }

        [Servlet("/wssb/servlet_doqtsb")]
        private string PayOtherInsurance(Req req)
        {
            return Compress(PayPlan(req, l => l["XZ"] != "82"));
        }

        /// <summary>划款状态查询: the state of the plan lines asked (SBJH, "^~^"-separated)</summary>
        [Servlet("/wssb/servlet_dochecksb")]
        private string CheckInsurancePayment(Req req)
        {
            string nsrsbh = req.Fields["NSRSBH"] ?? string.Empty;
            if (!Known(nsrsbh)) return Compress("<response><returnCode>001</returnCode><returnMessage>纳税人不存在</returnMessage></response>");
            string[] asked = (req.Fields["SBJH"] ?? string.Empty).Split(new[] { "^~^" }, StringSplitOptions.RemoveEmptyEntries);
            List<Dictionary<string, string>> lines = PlanLines(nsrsbh, req.Fields["SBYF"] ?? DateTime.Now.ToString("yyyyMM")).Where(l => asked.Contains(l["JHLSH"])).ToList();
            if (lines.Count == 0) return Compress("<response><returnCode>002</returnCode><returnMessage>没有查询到所选的社保计划</returnMessage></response>");
            return Compress("<response><returnCode>000</returnCode><returnMessage>" + string.Join("；", lines.Select(l => l["JHLSH"] + (l["BZ"] == "02" ? "已划款" : "未划款"))) + "</returnMessage></response>");
        }

        private string PlanAnswer(Req req, string root, Func<Dictionary<string, string>, bool> which)
        {
            string nsrsbh = req.Fields["NSRSBH"] ?? string.Empty;
            if (!Known(nsrsbh)) return "<response><flag>1</flag><flagMsg>纳税人不存在</flagMsg></response>";
            StringBuilder sb = new StringBuilder("<response><flag>0</flag><flagMsg>查询成功</flagMsg><" + root + ">");
            foreach (Dictionary<string, string> l in PlanLines(nsrsbh, req.Fields["SBYF"] ?? DateTime.Now.ToString("yyyyMM")).Where(which))
            {
                sb.Append("<row>");
                foreach (var kv in l) sb.AppendFormat("<{0}>{1}</{0}>", kv.Key, SecurityElement.Escape(kv.Value));
                sb.Append("</row>");
            }
            sb.Append("</" + root + "></response>");
            return sb.ToString();
        }

        /// <summary>
        /// pays the plan lines SBJH ("^~^"-separated) of the month from the account of the agreement SFXY the
        /// taxpayer holds; the amount is the client's KPJE
        /// </summary>
        private string PayPlan(Req req, Func<Dictionary<string, string>, bool> which)
        {
            string nsrsbh = req.Fields["NSRSBH"] ?? string.Empty;
            if (!Known(nsrsbh)) return "<response><returnCode>001</returnCode><returnMessage>纳税人不存在</returnMessage></response>";
            string sfxyh = req.Fields["SFXY"] ?? string.Empty;
            if (!Agreements(nsrsbh).Any(a => a[0] == sfxyh))
                return "<response><returnCode>003</returnCode><returnMessage>三方协议号" + SecurityElement.Escape(sfxyh) + "不存在或已失效</returnMessage></response>";
            string[] asked = (req.Fields["SBJH"] ?? string.Empty).Split(new[] { "^~^" }, StringSplitOptions.RemoveEmptyEntries);
            List<Dictionary<string, string>> lines = PlanLines(nsrsbh, DateTime.Now.ToString("yyyyMM")).Where(which).Where(l => asked.Contains(l["JHLSH"]) && l["BZ"] == "00").ToList();
            if (lines.Count == 0 || lines.Count < asked.Length)
                return "<response><returnCode>002</returnCode><returnMessage>社保计划不存在或已划款</returnMessage></response>";
            string lsh = Store("sbf", nsrsbh, req.Path, FieldsXml(req.Fields), null, null, new Dictionary<string, string>
            {
                { "Jhlsh", string.Join(",", lines.Select(l => l["JHLSH"])) }, { "Sfxyh", sfxyh }, { "Je", req.Fields["KPJE"] ?? string.Empty }
            });
            return "<response><returnCode>000</returnCode><returnMessage>划款成功，金额" + SecurityElement.Escape(req.Fields["KPJE"] ?? string.Empty) + "元</returnMessage><splsh>" + lsh + "</splsh></response>";
        }

        /// <summary>
        /// the taxpayer's monthly plan (its SocialInsurancePlan elements) for a month yyyyMM: the plan number
        /// carries the month, SQQ/SQZ/JHSQ are the month, BZ/SPLSH say whether a payment covered the line
        /// </summary>
        private List<Dictionary<string, string>> PlanLines(string nsrsbh, string month)
        {
            List<Dictionary<string, string>> lines = new List<Dictionary<string, string>>();
            XmlElement tp = Taxpayer(nsrsbh);
            if (tp == null || month.Length != 6) return lines;
            DateTime first;
            if (!DateTime.TryParseExact(month + "01", "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out first)) return lines;
            List<XmlElement> payments = Submissions(nsrsbh).Where(e => Attr(e, "Kind") == "sbf").ToList();
            foreach (XmlElement p in tp.SelectNodes("SocialInsurancePlan").OfType<XmlElement>())
            {
                Dictionary<string, string> l = new Dictionary<string, string>();
                l["XZ"] = Attr(p, "XZ");
                l["JHLSH"] = Attr(p, "JHLSH") + month;
                l["SQQ"] = first.ToString("yyyy-MM-dd");
                l["SQZ"] = first.AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
                l["JHSQ"] = month;
                foreach (string a in new[] { "JHLX", "BY6", "GRJFJS", "GRJF", "DWJFJS", "DWJFFL", "BY3", "DWJF_GRBF", "DWJF_SHTC", "JEHJ", "SBBH", "SBMC" }) l[a] = Attr(p, a);
                XmlElement paid = payments.FirstOrDefault(e => Attr(e, "Jhlsh").Split(',').Contains(l["JHLSH"]));
                l["BZ"] = paid == null ? "00" : "02";
                l["SPLSH"] = paid == null ? "null" : Attr(paid, "Lsh");
                lines.Add(l);
            }
            return lines;
        }

        #endregion

        #region helpers

        /// <summary>the declarations of a taxpayer in the period, filing dates, form and tax item the query names; voided ones left out</summary>
        private IEnumerable<XmlElement> Declarations(string nsrsbh, string content)
        {
            string q = Day(FirstText(content, "sssqq", "skssqq")), z = Day(FirstText(content, "sssqz", "skssqz"));
            string fq = Day(FirstText(content, "sbrqq")), fz = Day(FirstText(content, "sbrqz"));
            string form = FirstText(content, "yzpzzlDm"), item = FirstText(content, "zsxmDm");
            foreach (XmlElement s in Submissions(nsrsbh).Where(e => Attr(e, "Kind") == "sb" && Attr(e, "Zfbz") != "Y"))
            {
                string sq = Day(Attr(s, "Sssqq")), sz = Day(Attr(s, "Sssqz")), filed = Day(Attr(s, "Time"));
                if (q != string.Empty && sz != string.Empty && string.CompareOrdinal(sz, q) < 0) continue;
                if (z != string.Empty && sq != string.Empty && string.CompareOrdinal(sq, z) > 0) continue;
                if (fq != string.Empty && string.CompareOrdinal(filed, fq) < 0 || fz != string.Empty && string.CompareOrdinal(filed, fz) > 0) continue;
                if (form != string.Empty && FormOf(s) != form || item != string.Empty && ItemOf(s) != item) continue;
                yield return s;
            }
        }

        private XmlElement Declaration(string nsrsbh, string pzxh)
        {
            return string.IsNullOrEmpty(pzxh) ? null : Submissions(nsrsbh).LastOrDefault(e => Attr(e, "Kind") == "sb" && Attr(e, "Pzxh") == pzxh);
        }

        /// <summary>sets attributes of a stored submission (found again by Lsh and Kind)</summary>
        private void Mark(XmlElement submission, Dictionary<string, string> values)
        {
            lock (_lock)
            {
                XmlDocument doc = Store();
                XmlElement s = doc.DocumentElement.ChildNodes.OfType<XmlElement>()
                    .FirstOrDefault(e => Attr(e, "Lsh") == Attr(submission, "Lsh") && Attr(e, "Kind") == Attr(submission, "Kind"));
                if (s == null) return;
                foreach (var kv in values) s.SetAttribute(kv.Key, kv.Value ?? string.Empty);
                doc.Save(_storeFile);
            }
        }

        /// <summary>the content as one document; several documents joined (the local-tax packing) are put under one root</summary>
        private static XmlDocument ContentDoc(string content)
        {
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            try
            {
                doc.LoadXml(content);
            }
            catch (XmlException)
            {
                try
                {
                    doc.LoadXml("<content>" + Regex.Replace(content ?? string.Empty, @"<\?xml[^>]*\?>", string.Empty) + "</content>");
                }
                catch (XmlException)
                {
                    doc.LoadXml("<content/>");
                }
            }
            return doc;
        }

        /// <summary>the period a declaration names (a 清算 return its 清算期间 qsqjq/qsqjz); without one, the period of the taxpayer's registration of its tax item
        /// that ends in the month before the filing, else that month</summary>
        private string[] DeclaredPeriod(XmlDocument doc, string nsrsbh, string zsxm)
        {
            string q = Day(NodeText(doc, "skssqq", "sssqq", "sbsssqq", "ssqq", "qsqjq"));
            string z = Day(NodeText(doc, "skssqz", "sssqz", "sbsssqz", "ssqz", "qsqjz"));
            if (q.Length == 8 && z.Length == 8) return new[] { Dashed(q), Dashed(z) };
            // a financial statement names the end of its period (tbzqjssj) and its kind (wzlx: 1 month, 2 quarter, 4 year)
            string end = Day(NodeText(doc, "tbzqjssj"));
            int months = new[] { 0, 1, 3, 0, 12 }[Math.Min(4, (int)Amount(NodeText(doc, "wzlx")))];
            if (end.Length == 8 && months > 0)
            {
                DateTime e = DateTime.ParseExact(end, "yyyyMMdd", CultureInfo.InvariantCulture);
                return new[] { new DateTime(e.Year, e.Month, 1).AddMonths(1 - months).ToString("yyyy-MM-dd"), e.ToString("yyyy-MM-dd") };
            }
            DateTime last = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddDays(-1);
            DateTime[] sq = Sfzrd(nsrsbh, last).Where(r => zsxm != string.Empty && Attr(r, "zsxmDm") == zsxm).Select(r => Period(Attr(r, "nsqxDm"), last))
                .FirstOrDefault(p => p != null) ?? new[] { new DateTime(last.Year, last.Month, 1), last };
            return new[] { sq[0].ToString("yyyy-MM-dd"), sq[1].ToString("yyyy-MM-dd") };
        }

        /// <summary>
        /// the amount due a declaration names: the sum of the first of these elements it holds, leaving out
        /// total rows (a sibling reading 合计) and cumulative columns (a parent named lj…); hj is a line's 合计 (车船税代收代缴)
        /// </summary>
        private static decimal DeclaredAmount(XmlDocument doc)
        {
            foreach (string name in new[] { "ybtse", "bqybtse", "ybtsehj", "bqybtsfe", "bqybse", "ybse", "ybtsfe", "bnybse", "ynse", "hj" })
            {
                List<XmlNode> nodes = doc.SelectNodes("//*[translate(local-name(),'ABCDEFGHIJKLMNOPQRSTUVWXYZ','abcdefghijklmnopqrstuvwxyz')='" + name + "']").Cast<XmlNode>()
                    .Where(n => !n.HasChildNodes || n.FirstChild is XmlText).ToList();
                if (nodes.Count == 0) continue;
                decimal sum = 0;
                foreach (XmlNode n in nodes)
                {
                    XmlNode parent = n.ParentNode;
                    if (parent.ChildNodes.Cast<XmlNode>().Any(c => c.InnerText.Trim() == "合计")) continue;
                    if (parent.LocalName.StartsWith("lj", StringComparison.OrdinalIgnoreCase)) continue;
                    sum += Amount(n.InnerText);
                }
                return sum;
            }
            // nor does the general VAT return (逾期申报 sends it as BdZzsybnsr): its main grid's line 34, as VatGeneralReturn reads it
            XmlNode zb = doc.SelectSingleNode("//*[local-name()='zbGrid']");
            if (zb != null) return VatLine(zb, 0, 34) + VatLine(zb, 2, 34);
            // the local income-tax A prepayment's rows (LC, BNLJJE) name no such element: its line 15 is 本期应补（退）所得税额
            XmlNode line15 = doc.SelectSingleNode("//*[local-name()='TS_SD_YJA_ZB_YJNSSBB'][LC='15']/BNLJJE");
            if (line15 != null) return Amount(line15.InnerText);
            // nor do the 通用代扣代缴 报告表's rows (TS_DKDJ_29901001; its 明细 rows repeat them): their 实代扣代缴税额, total row left out
            XmlNodeList dkdj = doc.SelectNodes("//*[local-name()='TS_DKDJ_29901001'][not(*[normalize-space()='合计'])]/sdkdjse");
            if (dkdj.Count > 0) return dkdj.Cast<XmlNode>().Sum(n => Amount(n.InnerText));
            // nor do the 委托代征 报告表's rows (wtdzskbgbGridlb; its 明细 rows are numbered hc…): their 本期应代征税额
            return doc.SelectNodes("//*[local-name()='wtdzskbgbGridlb']/ydzse").Cast<XmlNode>().Sum(n => Amount(n.InnerText));
        }

        private static string NodeText(XmlDocument doc, params string[] names)
        {
            foreach (string name in names)
            {
                XmlNode n = doc.SelectSingleNode("//*[local-name()='" + name + "']");
                if (n != null && n.InnerText.Trim() != string.Empty) return n.InnerText.Trim();
            }
            return string.Empty;
        }

        private static decimal Amount(string text)
        {
            decimal d;
            return decimal.TryParse((text ?? string.Empty).Replace(",", string.Empty).Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        private static string Money(decimal d)
        {
            return d.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>a date (yyyy-MM-dd, yyyyMMdd, with or without time) as yyyyMMdd; empty when it is none</summary>
        private static string Day(string text)
        {
            string digits = new string((text ?? string.Empty).Where(char.IsDigit).ToArray());
            return digits.Length >= 8 ? digits.Substring(0, 8) : string.Empty;
        }

        private static string Dashed(string yyyyMMdd)
        {
            return yyyyMMdd.Substring(0, 4) + "-" + yyyyMMdd.Substring(4, 2) + "-" + yyyyMMdd.Substring(6, 2);
        }

        #endregion
    }
}
