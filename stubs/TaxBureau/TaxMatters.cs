// Answers of the tax-matter screens (涉税办理, the TaxManagement class library, forms and module) and the information queries (信息查询, the FoundationInfomation forms and module).
//
// The bureau's tables: the rows under <Taxpayer><TaxMatters><Table Name="..."> of each taxpayer (columns as
// attributes) and the code tables under <TaxMatterCodes>; dj_nsrxx and dj_nsrxx_kz also take the taxpayer's
// <Registration> (NSRMC, FRXM, ZCDZ, YYDZ, SSHY, DJLX, ZGSWJG, DHHM) and the TaxMatters Djxh; sw_sx_bsy (办税记录, the
// matters filed) and the other sw_sx_* record tables are made from the matters this server stored (Kind "sx").
// The query services take an SQL text and answer the selected rows (TaxMattersSql.cs), the registration queries
// answer from the same tables, and a matter filed (*.SP and the other filing ids) is stored with its 受理 number and
// found again by the progress, notice and record queries.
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
        #region tables

        /// <summary>Registration element -> column of dj_nsrxx / dj_nsrxx_kz</summary>
        private static readonly string[][] RegistrationColumns =
        {
            new[] { "NSRMC", "dj_nsrxx", "nsrmc" }, new[] { "FRXM", "dj_nsrxx", "fddbrxm" }, new[] { "ZCDZ", "dj_nsrxx", "zcdz" },
            new[] { "YYDZ", "dj_nsrxx", "scjydz" }, new[] { "SSHY", "dj_nsrxx", "hy_dm" }, new[] { "DJLX", "dj_nsrxx", "djzclx_dm" },
            new[] { "ZGSWJG", "dj_nsrxx", "zgswj_dm" }, new[] { "DHHM", "dj_nsrxx_kz", "scjydlxdh" }
        };

        /// <summary>the taxpayer's 登记序号: its TaxMatters Djxh</summary>
        private static string DjxhOf(XmlElement tp)
        {
            XmlElement tm = tp == null ? null : tp.SelectSingleNode("TaxMatters") as XmlElement;
            return tm == null ? string.Empty : Attr(tm, "Djxh");
        }

        private static Dictionary<string, string> RowOf(XmlElement row)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            foreach (XmlAttribute a in row.Attributes) d[a.Name.ToLowerInvariant()] = a.Value;
            return d;
        }

        /// <summary>all rows of a bureau table (name without schema, lower case)</summary>
        private List<Dictionary<string, string>> TableRows(string name)
        {
            if (name == "zs_sky_sfxy") return AgreementTableRows();
            if (name == "sf_ssfwjgxx") return FirmTableRows();
            if (name == "sf_sszyfwryxxb" || name == "sf_ssfwryrzxxb") return PersonTableRows(name);
            if (name == "sw_sx_qszmcns" || name == "sw_sx_qszmcns_wjsx") return CommitmentRows(name);
            XmlDocument data = Data();
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            foreach (XmlElement tp in data.SelectNodes("TaxBureau/Taxpayer").OfType<XmlElement>())
            {
                string djxh = DjxhOf(tp);
                List<XmlElement> own = tp.SelectNodes("TaxMatters/Table[@Name=" + XPathLiteral(name) + "]/Row").OfType<XmlElement>().ToList();
                if (name == "dj_nsrxx" || name == "dj_nsrxx_kz")
                {
                    // one row a taxpayer: its registration, completed by its own row; the registration record of the
                    // extraction data (Djxx, taxML names; its nsrxxkz the _kz columns) comes over both
                    Dictionary<string, string> r = new Dictionary<string, string> { { "djxh", djxh } };
                    if (name == "dj_nsrxx") r["nsrsbh"] = Attr(tp, "NSRSBH");
                    foreach (string[] m in RegistrationColumns)
                    {
                        XmlNode n = tp.SelectSingleNode("Registration/" + m[0]);
                        if (m[1] == name && n != null) r[m[2]] = n.InnerText;
                    }
                    foreach (XmlElement e in own) foreach (var kv in RowOf(e)) r[kv.Key] = kv.Value;
                    XmlNode djxx = tp.SelectSingleNode(name == "dj_nsrxx" ? "Djxx" : "Djxx/nsrxxkz");
                    if (djxx != null)
                        foreach (XmlElement f in djxx.ChildNodes.OfType<XmlElement>().Where(f => !f.ChildNodes.OfType<XmlElement>().Any()))
                            r[ColumnName(f.Name)] = f.InnerText.Trim();
                    rows.Add(r);
                    continue;
                }
                if (name == "rd_sfzrdxxb" && tp.SelectSingleNode("Sfzrd") != null)
                {
                    // the tax registrations of the extraction data (Sfzrd, attributes under taxML names)
                    foreach (XmlElement e in tp.SelectNodes("Sfzrd").OfType<XmlElement>())
                    {
                        Dictionary<string, string> r = new Dictionary<string, string> { { "djxh", djxh }, { "yxbz", "Y" } };
                        foreach (XmlAttribute a in e.Attributes) r[ColumnName(a.Name)] = a.Value;
                        rows.Add(r);
                    }
                    continue;
                }
                foreach (XmlElement e in own)
                {
                    Dictionary<string, string> r = RowOf(e);
                    // an overdue return (sb_yqwsbqc) declared for its period since, and not voided, is overdue no more
                    if (name == "sb_yqwsbqc" && Declarations(Attr(tp, "NSRSBH"), "<q>" + X("sssqq", Col(r, "skssqq")) + X("sssqz", Col(r, "skssqz")) + X("yzpzzlDm", Col(r, "yzpzzl_dm")) + "</q>").Any()) continue;
                    if (!r.ContainsKey("djxh")) r["djxh"] = djxh;
                    rows.Add(r);
                }
            }
            foreach (XmlElement e in data.SelectNodes("TaxBureau/TaxMatterCodes/Table[@Name=" + XPathLiteral(name) + "]/Row").OfType<XmlElement>())
                rows.Add(RowOf(e));
            rows.AddRange(StoredRows(name));
            return rows;
        }

        /// <summary>pack_fun.f_get_* : the code table each name function reads</summary>
        private static readonly Dictionary<string, string> NameFunctions = new Dictionary<string, string>
        {
            { "f_get_zsxm_mc", "dm_gy_zsxm" }, { "f_get_zspm_mc", "dm_gy_zspm" }, { "f_get_zszm", "dm_gy_zszm" },
            { "f_get_sbqx_mc", "dm_gy_sbqx" }, { "f_get_nsqx", "dm_gy_nsqx" }, { "f_get_zsdlfs_mc", "dm_gy_zsdlfs" },
            { "f_get_zjlx_mc", "dm_gy_sfzjlx" }, { "f_get_hy_mc", "dm_gy_hy" }, { "f_get_djzclx_mc", "dm_dj_djzclx" },
            { "f_get_kjzdmc", "dm_dj_kjzdzz" }, { "f_get_kzzt_mc", "dm_dj_kzztdjlx" }, { "f_get_nsrzt_mc", "dm_gy_nsrzt" },
            { "f_get_zfjgmc", "dm_dj_zfjglx" }, { "f_get_swjg_mc", "dm_gy_swjg" }, { "f_get_zsfs_mc", "dm_gy_zsfs" }
        };

        /// <summary>the name of a code in a code table: the row whose *_dm column holds the code, its *mc column</summary>
        private string CodeName(string table, string code)
        {
            foreach (Dictionary<string, string> r in TableRows(table))
            {
                string dm = r.Keys.FirstOrDefault(k => k.EndsWith("_dm"));
                if (dm == null || r[dm] != code) continue;
                string mc = r.Keys.FirstOrDefault(k => k.EndsWith("mc"));
                return mc == null ? code : r[mc];
            }
            return code;
        }

        private SqlEngine Engine()
        {
            return new SqlEngine(TableRows, (fn, code) =>
            {
                string table;
                return NameFunctions.TryGetValue(fn, out table) ? CodeName(table, code) : code;
            });
        }

        /// <summary>rows of one taxpayer (by 登记序号) in a table</summary>
        private List<Dictionary<string, string>> RowsOf(string table, string djxh)
        {
            return TableRows(table).Where(r => r.ContainsKey("djxh") && r["djxh"] == djxh).ToList();
        }

        private static string Col(Dictionary<string, string> row, string name)
        {
            string v;
            return row != null && row.TryGetValue(name, out v) ? v ?? string.Empty : string.Empty;
        }

        /// <summary>the business content of a request: the content of an sxPackage (a request sent with its
        /// attachments' numbers, wjbh/wjmx), else the request as it came</summary>
        private static string Business(string content)
        {
            if (content == null || !content.TrimStart().StartsWith("<sxPackage")) return content;
            try
            {
                XmlDocument doc = new XmlDocument { XmlResolver = null };
                doc.LoadXml(content);
                // the form's own content, compressed by the form before SxSoapClient packed it
                return Gunzipped(Text(doc.SelectSingleNode("sxPackage/content")));
            }
            catch (XmlException) { return content; }
        }

        /// <summary>base64 gzip text decoded; anything else (an attachment's base64 bytes, plain XML) as it is</summary>
        private static string Gunzipped(string value)
        {
            byte[] bytes;
            try { bytes = Convert.FromBase64String(value.Trim()); }
            catch (FormatException) { return value; }
            if (bytes.Length < 2 || bytes[0] != 0x1f || bytes[1] != 0x8b) return value;
            return TryUnCompress(value);
        }

        private static string X(string name, string value)
        {
            return "<" + name + ">" + SecurityElement.Escape(value ?? string.Empty) + "</" + name + ">";
        }

        #endregion

        #region query services (SQL)

        /// <summary>
        /// service id -> grid element, row element, the names of the selected columns in order (null: the
        /// column's alias or name). The client reads CXJK26's and SDJMBACX's columns as aa, bb, ...
        /// </summary>
        private static readonly Dictionary<string, string[]> SqlServices = new Dictionary<string, string[]>
        {
            { "SJJZ.TY.CXJK26.Commom", new[] { "tyCx26Grid", "tyCx26Gridlb", "*" } },
            { "SJJZ.TY.CXJK26_BD.Commom", new[] { "tyCx26Grid", "tyCx26Gridlb", "*" } },
            { "SJJZ.TY.SDJMBACX.Commom", new[] { "jmbaGrid", "jmbaGridlb", "*" } },
            { "SJJZ.TY.SDSXWCQKCX.Commom", new[] { "sxwcqkGrid", "sxwcqkGridlb" } },
            { "SJJZ.TY.SDCXSWDJXX.Commom", new[] { "swdjGrid", "swdjGridlb" } },
            { "SJJZ.TY.SDCXSZHD.Commom", new[] { "szhdGrid", "szhdGridlb", "xh", "zsxm", "zspm", "zszm", "rdyxqq", "rdyxqz", "sbxq", "nsqx", "zsl", "zsdlfs", "zs" } },
            { "SJJZ.TY.SDJKXXCX.Commom", new[] { "jkxxGrid", "jkxxGridlb" } },
            { "SJJZ.TY.SDSXJDCX.Commom", new[] { "jdcxGrid", "jdcxGridlb" } },
            { "SJJZ.TY.SDWDTZTXNRCX.Commom", new[] { "tztxGrid", "tztxGridlb" } },
            { "SJJZ.TY.SDYQJNSBXX.Commom", new[] { "yqjnGrid", "yqjnGridlb" } },
            { "SJJZ.TY.SDGZZGJYCX.Commom", new[] { "zgyjGrid", "zgyjGridlb", "sfcz" } },
            { "SJJZ.TY.SDYJZSBA.Commom", new[] { "jyzsGrid", "jyzsGridlb", "jybfzszzslxmc", "yxqq", "yxqz", "xmmc" } }
        };

        private static string Letters(int i)
        {
            // aa, bb, ..., zz, then aaa, bbb, ...
            char c = (char)('a' + i % 26);
            return new string(c, 2 + i / 26);
        }

        [Service("SJJZ.TY.CXJK26.Commom")]
        [Service("SJJZ.TY.CXJK26_BD.Commom")]
        [Service("SJJZ.TY.SDJMBACX.Commom")]
        [Service("SJJZ.TY.SDSXWCQKCX.Commom")]
        [Service("SJJZ.TY.SDCXSWDJXX.Commom")]
        [Service("SJJZ.TY.SDCXSZHD.Commom")]
        [Service("SJJZ.TY.SDJKXXCX.Commom")]
        [Service("SJJZ.TY.SDSXJDCX.Commom")]
        [Service("SJJZ.TY.SDWDTZTXNRCX.Commom")]
        [Service("SJJZ.TY.SDYQJNSBXX.Commom")]
        [Service("SJJZ.TY.SDGZZGJYCX.Commom")]
        [Service("SJJZ.TY.SDYJZSBA.Commom")]
        private string SqlQuery(Call call)
        {
            call.Content = Business(call.Content);
            string[] shape = SqlServices[call.ServiceId];
            SqlResult result;
            try
            {
                result = Engine().Query(call.Content);
            }
            catch (SqlException ex)
            {
                call.Error = "查询语句执行失败：" + ex.Message;
                return null;
            }
            catch (FormatException ex)
            {
                call.Error = "查询语句执行失败：ORA-01722: 无效数字 " + ex.Message;
                return null;
            }
            // the query services answer a query that selects nothing with this message, as the forms test for it
            if (result.Rows.Count == 0)
            {
                call.Error = "没有查询到相应结果";
                return null;
            }
            StringBuilder sb = new StringBuilder("<" + shape[0] + ">");
            foreach (string[] row in result.Rows)
            {
                sb.Append("<" + shape[1] + ">");
                for (int i = 0; i < row.Length; i++)
                {
                    string name = shape.Length == 3 && shape[2] == "*" ? Letters(i)
                        : shape.Length > 2 ? (i + 2 < shape.Length ? shape[i + 2] : "c" + i)
                        : (result.Names[i] != string.Empty ? result.Names[i] : Letters(i));
                    sb.Append(X(name, row[i]));
                }
                sb.Append("</" + shape[1] + ">");
            }
            // the 涉税专业服务 forms ask CXJK26_BD in two steps: the answer's number, then the answer kept under it (fkjgcx)
            if (call.ServiceId == "SJJZ.TY.CXJK26_BD.Commom") sb.Append(X("lsh", call.Lsh));
            sb.Append("</" + shape[0] + ">");
            return sb.ToString();
        }

        #endregion

        #region registration

        /// <summary>column name of a taxML name: zzjgDm -> zzjg_dm</summary>
        private static string ColumnName(string taxml)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in taxml)
            {
                if (char.IsUpper(c)) sb.Append('_').Append(char.ToLowerInvariant(c));
                else sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>taxML name of a registration column: zzjg_dm -> zzjgDm, the rest as it is</summary>
        private static string TaxmlName(string column)
        {
            string[] parts = column.Split('_');
            StringBuilder sb = new StringBuilder(parts[0]);
            for (int i = 1; i < parts.Length; i++)
                if (parts[i].Length > 0) sb.Append(char.ToUpperInvariant(parts[i][0]) + parts[i].Substring(1));
            return sb.ToString();
        }

        /// <summary>
        /// The taxpayer's registration as the information screens read it: nsrjbxx (dj_nsrxx with nsrxxkz from
        /// dj_nsrxx_kz), nsrxxGrid (djxh, nsrsbh, nsrmc, zgswjDm), and the 税费种认定 (sfzrdxxCx, sfzrdxx), 减免 (jmxx),
        /// 预缴 (yjxx) and 资格认定 (zgrdxx) rows of the same taxpayer.
        /// </summary>
        private string RegistrationTaxml(XmlElement tp)
        {
            string djxh = DjxhOf(tp);
            Dictionary<string, string> nsr = RowsOf("dj_nsrxx", djxh).FirstOrDefault();
            Dictionary<string, string> kz = RowsOf("dj_nsrxx_kz", djxh).FirstOrDefault();
            StringBuilder sb = new StringBuilder();
            sb.Append("<nsrxxVO>" + RegistrationElements(Attr(tp, "NSRSBH")) + X("djxh", djxh) + "</nsrxxVO>");
            // the registration list as the tax-matter forms read it (in the dataspec namespace, as 文化事业建设费报告 reads it)
            sb.Append("<nsrxxGrid xmlns=\"http://www.chinatax.gov.cn/dataspec/\"><nsrxxGridlb>" + X("djxh", djxh) + X("nsrsbh", Attr(tp, "NSRSBH")));
            foreach (string c in new[] { "nsrmc", "zgswj_dm", "zgswskfj_dm", "nsrzt_dm", "djzclx_dm", "fddbrxm", "fddbrsfzjlx_dm", "fddbrsfzjhm", "zcdz", "scjydz",
                "dwlsgx_dm", "lrr_dm", "hy_dm", "jyfw" })
                sb.Append(X(TaxmlName(c), Col(nsr, c)));
            foreach (string c in new[] { "cwfzrxm", "cwfzrgddh", "cwfzryddh", "fddbryddh", "scjydyzbm", "scjydlxdh", "zcdlxdh", "zczb" })
                sb.Append(X(TaxmlName(c), Col(kz, c)));
            // the licence's date of issue (开业设立日期) and the tax branch's name, as 涉税专业服务机构信息采集 reads them
            sb.Append(X("kyslrq", Col(RowsOf("dj_pzjgxx", djxh).FirstOrDefault(), "kyslrq")) + X("zgswskfjmc", CodeName("dm_gy_swjg", Col(nsr, "zgswskfj_dm"))));
            sb.Append("</nsrxxGridlb></nsrxxGrid>");

            sb.Append("<nsrjbxx><nsrjbxxlb>");
            foreach (var kv in nsr) sb.Append(X(TaxmlName(kv.Key), kv.Value));
            // the 法定代表人(负责人、业主) fields under the names of the registration service
            if (!nsr.ContainsKey("fddbrhfzrhyzxm"))
                sb.Append(X("fddbrhfzrhyzxm", Col(nsr, "fddbrxm")) + X("fddbrhfzrhyzsfzjzlDm", Col(nsr, "fddbrsfzjlx_dm")) + X("fddbrhfzrhyzsfzjhm", Col(nsr, "fddbrsfzjhm")));
            if (!nsr.ContainsKey("zgswj_mc")) sb.Append(X("zgswjMc", CodeName("dm_gy_swjg", Col(nsr, "zgswj_dm"))));
            sb.Append("<nsrxxkz>");
            if (kz != null) foreach (var kv in kz) sb.Append(X(TaxmlName(kv.Key), kv.Value));
            if (kz != null && !kz.ContainsKey("fddbrhfzrhyzyddh")) sb.Append(X("fddbrhfzrhyzyddh", Col(kz, "fddbryddh")));
            sb.Append("</nsrxxkz></nsrjbxxlb></nsrjbxx>");

            StringBuilder sfzrd = new StringBuilder();
            foreach (Dictionary<string, string> r in RowsOf("rd_sfzrdxxb", djxh))
            {
                sfzrd.Append(X("zsxmDm", Col(r, "zsxm_dm")) + X("zsxmMc", CodeName("dm_gy_zsxm", Col(r, "zsxm_dm"))) + X("zspmDm", Col(r, "zspm_dm"))
                    + X("zspmMc", CodeName("dm_gy_zspm", Col(r, "zspm_dm"))) + X("zszmDm", Col(r, "zszm_dm")) + X("zsfsDm", Col(r, "zsfs_dm"))
                    + X("nsqxDm", Col(r, "nsqx_dm")) + X("sbqxDm", Col(r, "sbqx_dm")) + X("rdyxqq", Col(r, "rdyxqq")) + X("rdyxqz", Col(r, "rdyxqz")));
                sfzrd.Append("\u0001");
            }
            string[] sf = sfzrd.ToString().Split(new[] { '\u0001' }, StringSplitOptions.RemoveEmptyEntries);
            sb.Append("<sfzrdxxCx>" + string.Concat(sf.Select(s => "<sfzrdxxCxlb>" + s + "</sfzrdxxCxlb>")) + "</sfzrdxxCx>");
            sb.Append("<sfzrdxx>" + string.Concat(sf.Select(s => "<sfzrdxxlb>" + s + "</sfzrdxxlb>")) + "</sfzrdxx>");

            sb.Append("<jmxx>");
            foreach (Dictionary<string, string> r in RowsOf("yh_nsrjmxx", djxh))
                sb.Append("<jmxxlb>" + X("zsxm", CodeName("dm_gy_zsxm", Col(r, "zsxm_dm"))) + X("jmxz", CodeName("dm_gy_ssjmxz", Col(r, "ssjmxz_dm")))
                    + X("jmlb", CodeName("dm_yh_jmlx", Col(r, "jmlx_dm"))) + "</jmxxlb>");
            sb.Append("</jmxx>");

            sb.Append("<yjxx>");
            foreach (Dictionary<string, string> r in RowsOf("zs_yjxx", djxh))
                sb.Append("<yjxxlb>" + X("zsxm", CodeName("dm_gy_zsxm", Col(r, "zsxm_dm"))) + X("zspm", CodeName("dm_gy_zspm", Col(r, "zspm_dm")))
                    + X("skssqq", Col(r, "skssqq")) + X("skssqz", Col(r, "skssqz")) + X("yjje", Col(r, "yjje")) + "</yjxxlb>");
            sb.Append("</yjxx>");

            sb.Append("<zgrdxx>");
            foreach (Dictionary<string, string> r in RowsOf("rd_nsrzgxx_jgb", djxh))
                sb.Append("<zgrdxxlb>" + X("zgrdlx", CodeName("dm_rd_nsrzglx", Col(r, "nsrzglx_dm"))) + X("ssqq", Col(r, "yxqq")) + X("ssqz", Col(r, "yxqz"))
                    + X("ssswjg", CodeName("dm_gy_swjg", Col(r, "rdswjg_dm"))) + "</zgrdxxlb>");
            sb.Append("</zgrdxx>");
            return sb.ToString();
        }

        /// <summary>
        /// 纳税人信息查询 by 识别号: the taxpayer the request names (nsrsbh in the content; else the caller). A
        /// taxpayer the bureau does not know gives an empty nsrxxGrid.
        /// </summary>
        [Service("SJJZ.DJ.CXNSRXXANDZRRXXBYNSRSBH.Commom")]
        [Service("SJJZ.DJ.DJXXCX.Submit")]
        [Service("C00.TY.SFYZ.qyjcxx")]
        private string Registration(Call call)
        {
            call.Content = Business(call.Content);
            string nsrsbh = FirstText(call.Content, "nsrsbh");
            XmlElement tp = Taxpayer(nsrsbh == string.Empty ? call.Nsrsbh : nsrsbh);
            if (tp == null) return "<taxML><nsrxxGrid/><lsh>" + call.Lsh + "</lsh></taxML>";
            return "<taxML>" + RegistrationTaxml(tp) + Yhxx(Attr(tp, "NSRSBH")) + "<lsh>" + call.Lsh + "</lsh></taxML>";
        }

        #endregion

        #region matters filed

        /// <summary>
        /// The matters (事项) the bureau accepts: their code and name are rows of dm_dzswj_swsx, whose Service column
        /// names the filing service of the matter. A filing is stored (as every call is) and is the matter's 办税记录
        /// (sw_sx_bsy) in state 05 (等待预审) under its 受理 number (the call's lsh, ywlsh), with its 受理通知书 (sw_sx_tzs).
        /// </summary>
        private List<Dictionary<string, string>> StoredRows(string table)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            XmlDocument data = Data();
            string service;
            if (RecordTables.TryGetValue(table, out service))
            {
                foreach (XmlElement s in Store().DocumentElement.ChildNodes.OfType<XmlElement>().Where(e => Attr(e, "Kind") == "soap" && Attr(e, "ServiceId") == service))
                    rows.Add(RecordRow(data, s));
                return rows;
            }
            if (table != "sw_sx_bsy" && table != "sw_sx_tzs") return rows;
            Dictionary<string, XmlElement> matters = new Dictionary<string, XmlElement>();
            foreach (XmlElement r in data.SelectNodes("TaxBureau/TaxMatterCodes/Table[@Name='dm_dzswj_swsx']/Row[@Service!='']").OfType<XmlElement>())
                if (!matters.ContainsKey(Attr(r, "Service"))) matters[Attr(r, "Service")] = r;
            foreach (XmlElement s in Store().DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                XmlElement matter;
                if (Attr(s, "Kind") != "soap" || !matters.TryGetValue(Attr(s, "ServiceId"), out matter)) continue;
                XmlElement tp = data.SelectSingleNode("TaxBureau/Taxpayer[@NSRSBH=" + XPathLiteral(Attr(s, "NSRSBH")) + "]") as XmlElement;
                string swjg = tp == null ? string.Empty : Text(tp.SelectSingleNode("Registration/ZGSWJG"));
                Dictionary<string, string> r = new Dictionary<string, string>
                {
                    { "djxh", DjxhOf(tp) }, { "nsrsbh", Attr(s, "NSRSBH") }, { "ywlsh", Attr(s, "Lsh") }, { "tjsj", Attr(s, "Time") }
                };
                if (table == "sw_sx_bsy")
                {
                    r["bxh"] = Attr(s, "Lsh");
                    r["swsxdm"] = Attr(matter, "swsxdm");
                    r["clzt"] = "05";
                    r["gdsbz"] = Attr(matter, "gdsbz");
                    r["zgswjg"] = swjg;
                    r["ydbz"] = "N";
                    r["slrq"] = Attr(s, "Time");
                }
                else
                {
                    r["swsx_dm"] = Attr(matter, "swsxdm");
                    r["swjgmc"] = CodeName("dm_gy_swjg", swjg);
                    r["sqrq"] = Attr(s, "Time").Substring(0, 10);
                    r["lrrq"] = Attr(s, "Time");
                    r["slbz"] = "Y";
                    r["zfbz"] = "N";
                    r["bznr"] = "您的【" + Attr(matter, "swsxmc") + "】申请已受理，受理号" + Attr(s, "Lsh") + "。";
                }
                rows.Add(r);
            }
            return rows;
        }

        /// <summary>record table -> the service whose requests are its rows</summary>
        private static readonly Dictionary<string, string> RecordTables = new Dictionary<string, string>
        {
            { "sw_sx_wszmkjb", "SJJZ.SB.WSZMKJDY.Commom" },
            { "sw_sx_bcfpgshsnsrsq", "SJJZ.FP.BCFPGSHSNSRSQ.SP" }
        };

        /// <summary>a stored request as a row of its record table: the single-valued fields of its content (under
        /// taxML or its first element), djxh of the taxpayer, pzzh/ywlsh = the call's lsh, lrrq = when it came</summary>
        private static Dictionary<string, string> RecordRow(XmlDocument data, XmlElement s)
        {
            Dictionary<string, string> r = new Dictionary<string, string>();
            XmlDocument req = new XmlDocument { XmlResolver = null };
            try { req.LoadXml(Business(Text(s.SelectSingleNode("Request")))); }
            catch (XmlException) { req = null; }
            if (req != null)
                foreach (XmlElement e in req.DocumentElement.ChildNodes.OfType<XmlElement>()
                    .SelectMany(e => e.ChildNodes.OfType<XmlElement>().Any() ? e.ChildNodes.OfType<XmlElement>() : new[] { e }))
                    if (!e.ChildNodes.OfType<XmlElement>().Any() && !r.ContainsKey(e.Name.ToLowerInvariant())) r[e.Name.ToLowerInvariant()] = e.InnerText.Trim();
            XmlElement tp = data.SelectSingleNode("TaxBureau/Taxpayer[@NSRSBH=" + XPathLiteral(Attr(s, "NSRSBH")) + "]") as XmlElement;
            if (!r.ContainsKey("djxh") || r["djxh"] == string.Empty) r["djxh"] = DjxhOf(tp);
            r["pzzh"] = r["ywlsh"] = Attr(s, "Lsh");
            r["lrrq"] = Attr(s, "Time");
            return r;
        }

        /// <summary>A matter filed: accepted with its 受理 number (ywlsh), found again in sw_sx_bsy / sw_sx_tzs.</summary>
        [Service("SJJZ.DJ.BGDJ.SP")]
        [Service("SJJZ.DJ.CWKJZDBA.SP")]
        [Service("SJJZ.DJ.CKZHZHBG.SP")]
        [Service("SJJZ.DJ.BCWHSYJSFDJ.SP")]
        [Service("SJJZ.DJ.BCYQSBSQ.SP")]
        [Service("SJJZ.RD.BCYBNSRJYBFZSBA.SP")]
        [Service("SJJZ.ZDY.RKJMTDS.SP")]
        [Service("SJJZ.DJ.BCFYDJ.SP")]
        [Service("SJJZ.FP.BCFPGSHSNSRSQ.SP")]
        private string FileMatter(Call call)
        {
            XmlElement matter = Data().SelectSingleNode("TaxBureau/TaxMatterCodes/Table[@Name='dm_dzswj_swsx']/Row[@Service=" + XPathLiteral(call.ServiceId) + "]") as XmlElement;
            string name = matter == null ? call.ServiceId : Attr(matter, "swsxmc");
            return "<taxML><returnState><returnCode>00000000</returnCode><returnMessage>" + SecurityElement.Escape(name) + "申请已受理，受理号" + call.Lsh
                + "</returnMessage></returnState>" + X("ywlsh", call.Lsh) + X("slh", call.Lsh) + X("swsxdm", matter == null ? string.Empty : Attr(matter, "swsxdm"))
                + "<lsh>" + call.Lsh + "</lsh></taxML>";
        }

        /// <summary>附件上传: the file (base64 content) under the name the package gives (wjbh); kept as the call is.</summary>
        [Service("C00.TY.ZLBS.tpUpload")]
        private string UploadFile(Call call)
        {
            string wjbh = FirstText(call.Content, "wjbh");
            if (wjbh == string.Empty || Business(call.Content).Trim() == string.Empty)
            {
                call.Error = "附件上传失败：没有文件名或文件内容";
                return null;
            }
            return "<taxML><returnState><returnCode>00000000</returnCode><returnMessage>附件上传成功</returnMessage></returnState>" + X("wjbh", wjbh)
                + "<lsh>" + call.Lsh + "</lsh></taxML>";
        }

        /// <summary>资料报送: the attachments the package names (wjbh, comma-separated) must have been uploaded by this
        /// taxpayer (C00.TY.ZLBS.tpUpload); then acknowledged with code 00000000.</summary>
        [Service("C00.TY.ZLBS.Upload")]
        private string UploadAttachments(Call call)
        {
            string wjbh = FirstText(call.Content, "wjbh");
            HashSet<string> uploaded = new HashSet<string>(Submissions(call.Nsrsbh).Where(e => Attr(e, "ServiceId") == "C00.TY.ZLBS.tpUpload")
                .Select(e => FirstText(Text(e.SelectSingleNode("Request")), "wjbh")));
            string missing = string.Join("，", wjbh.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Where(w => !uploaded.Contains(w.Trim())));
            string code = missing == string.Empty ? "00000000" : "00000001";
            string message = missing == string.Empty ? "资料报送成功" : "资料报送失败，附件未上传：" + missing;
            return "<taxML><returnState><returnCode>" + code + "</returnCode><returnMessage>" + SecurityElement.Escape(message) + "</returnMessage></returnState>"
                + X("wjbh", wjbh) + "<lsh>" + call.Lsh + "</lsh></taxML>";
        }

        #endregion

        #region declarations (申报信息查询)

        /// <summary>
        /// 申报明细 of one declaration this server stored (by 凭证序号): one row a 征收项目 the declaration names
        /// (zsxmDm, zspmDm, ynse, sl1 of its content where it gives them), with its period and 应补退税额.
        /// </summary>
        [Service("SJJZ.SB.sbqkMxxxCx.Common")]
        private string DeclarationDetailLines(Call call)
        {
            call.Content = Business(call.Content);
            string pzxh = FirstText(call.Content, "pzxh");
            XmlElement s = Submissions(call.Nsrsbh).FirstOrDefault(e => Attr(e, "Kind") == "sb" && Attr(e, "Pzxh") == pzxh);
            if (s == null)
            {
                call.Error = "没有查询到凭证序号为" + pzxh + "的申报记录";
                return null;
            }
            string request = Text(s.SelectSingleNode("Request"));
            return "<taxML><SbqkmxGrid><SbqkmxGridlb>" + X("zsxmDm", FirstText(request, "zsxmDm")) + X("zspmDm", FirstText(request, "zspmDm"))
                + X("skssqq", Attr(s, "Sssqq")) + X("skssqz", Attr(s, "Sssqz")) + X("sbje", FirstText(request, "jsyj", "sbje", "xse"))
                + X("sl1", FirstText(request, "sl1", "sl")) + X("ynse", FirstText(request, "ynse", "bqynse")) + X("ybtse", Attr(s, "Ybtse"))
                + "</SbqkmxGridlb></SbqkmxGrid><lsh>" + call.Lsh + "</lsh></taxML>";
        }

        #endregion

        #region 完税证明

        /// <summary>
        /// 缴税信息 for 完税证明开具: the taxpayer's paid taxes (zs_jks), by 税款所属期 or by 入库日期 (缴(退)税时间)
        /// and 征收项目 as the request gives them.
        /// </summary>
        [Service("SJJZ.ZM.CXWSSNSRSKJNXX.Commom")]
        private string PaidTaxes(Call call)
        {
            call.Content = Business(call.Content);
            string djxh = FirstText(call.Content, "djxh");
            string q = FirstText(call.Content, "skssqq"), z = FirstText(call.Content, "skssqz");
            string jq = FirstText(call.Content, "jkrqq"), jz = FirstText(call.Content, "jkrqz"), zsxm = FirstText(call.Content, "zsxmDm");
            StringBuilder sb = new StringBuilder("<taxML><ZmWszcxjnskxxVOGrid>");
            foreach (Dictionary<string, string> r in RowsOf("zs_jks", djxh == string.Empty ? DjxhOf(Taxpayer(call.Nsrsbh)) : djxh))
            {
                if (q != string.Empty && string.CompareOrdinal(Col(r, "skssqq"), q) < 0 || z != string.Empty && string.CompareOrdinal(Col(r, "skssqz"), z) > 0) continue;
                if (jq != string.Empty && string.CompareOrdinal(Col(r, "rkrq"), jq) < 0 || jz != string.Empty && string.CompareOrdinal(Col(r, "rkrq"), jz) > 0) continue;
                if (zsxm != string.Empty && Col(r, "zsxm_dm") != zsxm) continue;
                sb.Append("<ZmWszcxjnskxxVOGridlb>" + X("dzsphm", Col(r, "dzsphm")) + X("zsxmDm", Col(r, "zsxm_dm")) + X("zspmDm", Col(r, "zspm_dm"))
                    + X("skssqq", Col(r, "skssqq")) + X("skssqz", Col(r, "skssqz")) + X("rkrq", Col(r, "rkrq")) + X("sjje", Col(r, "sjje")) + "</ZmWszcxjnskxxVOGridlb>");
            }
            sb.Append("</ZmWszcxjnskxxVOGrid><lsh>" + call.Lsh + "</lsh></taxML>");
            return sb.ToString();
        }

        /// <summary>
        /// 完税证明开具: the certificate as a 97-2003 workbook (wszxxPdfFile, base64) listing the taxes of the request,
        /// numbered with the call's lsh (its 证明号 pzzh); the request is kept as the certificate record (sw_sx_wszmkjb).
        /// </summary>
        [Service("SJJZ.SB.WSZMKJDY.Commom")]
        private string TaxCertificate(Call call)
        {
            call.Content = Business(call.Content);
            XmlDocument req = new XmlDocument { XmlResolver = null };
            try { req.LoadXml(call.Content); }
            catch (XmlException) { call.Error = "完税证明申请报文格式错误"; return null; }
            Func<string, string> f = n => Text(req.SelectSingleNode("taxML/" + n));
            XmlNodeList rows = req.SelectNodes("taxML/wszxxGrid/wszxxGridlb");
            if (rows.Count == 0) { call.Error = "没有需要开具完税证明的缴税信息"; return null; }
            NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = book.CreateSheet("税收完税证明");
            Action<int, string[]> line = (i, cells) =>
            {
                NPOI.SS.UserModel.IRow row = sheet.CreateRow(i);
                for (int c = 0; c < cells.Length; c++) row.CreateCell(c).SetCellValue(cells[c]);
            };
            line(0, new[] { "中华人民共和国税收完税证明" });
            line(1, new[] { "证明号", call.Lsh, "填发日期", f("tfrq"), "税务机关", f("swjgmc") });
            line(2, new[] { "纳税人识别号", f("nsrsbh"), "纳税人名称", f("nsrmc") });
            line(3, new[] { "原凭证号", "税种", "品目名称", "税款所属时期", "入(退)库日期", "实缴(退)金额" });
            int n = 4;
            foreach (XmlElement r in rows.OfType<XmlElement>())
            {
                Func<string, string> c = name => Text(r.SelectSingleNode(name));
                line(n++, new[] { c("dzsphm"), c("zsxmmc"), c("zspmmc"), c("skssqq") + "至" + c("skssqz"), c("rkrq"), c("sjje") });
            }
            line(n, new[] { "金额合计", "（大写）" + f("jehjdx"), "", "", "", f("jehjxx") });
            string file;
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                book.Write(ms);
                file = Convert.ToBase64String(ms.ToArray());
            }
            return "<taxML><wszxxPdfGrid><wszxxPdfGridlb>" + X("pzzh", call.Lsh) + X("wszxxPdfFile", file) + "</wszxxPdfGridlb></wszxxPdfGrid><lsh>" + call.Lsh + "</lsh></taxML>";
        }

        #endregion

        #region 变更登记

        /// <summary>
        /// 变更项目查询: the registration as it stands (bgcxDJSwdjbxxVO: dj_nsrxx and dj_nsrxx_kz under their taxML names)
        /// and its 批准设立机关 records (bgcxDJPzjgxxVO, dj_pzjgxx), so the change form shows the value before the change.
        /// </summary>
        [Service("SJJZ.DJ.BGXMMCX.Commom")]
        private string RegistrationForChange(Call call)
        {
            call.Content = Business(call.Content);
            string djxh = FirstText(call.Content, "djxh");
            if (djxh == string.Empty) djxh = DjxhOf(Taxpayer(call.Nsrsbh));
            Dictionary<string, string> nsr = RowsOf("dj_nsrxx", djxh).FirstOrDefault();
            if (nsr == null)
            {
                call.Error = "没有查询到登记序号为" + djxh + "的纳税人登记信息";
                return null;
            }
            StringBuilder sb = new StringBuilder("<taxML><bgcxDJSwdjbxxVO>");
            foreach (var kv in nsr) sb.Append(X(TaxmlName(kv.Key), kv.Value));
            Dictionary<string, string> kz = RowsOf("dj_nsrxx_kz", djxh).FirstOrDefault();
            if (kz != null) foreach (var kv in kz.Where(k => !nsr.ContainsKey(k.Key))) sb.Append(X(TaxmlName(kv.Key), kv.Value));
            sb.Append("</bgcxDJSwdjbxxVO>");
            foreach (Dictionary<string, string> r in RowsOf("dj_pzjgxx", djxh))
            {
                sb.Append("<bgcxDJPzjgxxVO>");
                foreach (var kv in r) sb.Append(X(TaxmlName(kv.Key), kv.Value));
                sb.Append(X("pzsljglxdm", Col(r, "pzsljglx_dm")) + "</bgcxDJPzjgxxVO>");
            }
            sb.Append("<lsh>" + call.Lsh + "</lsh></taxML>");
            return sb.ToString();
        }

        #endregion

        #region 复业

        /// <summary>
        /// 复业登记初始化: the taxpayer's 停业 record in force (dj_tfyxx: tfyuuid and the 核准停业期限 hztyqxq/hztyqxz) and
        /// what it deposited with the bureau then (税务证件 lhswzjGrid, 发票 lhfpxxGrid, 其他税务资料 lhqtswzlGrid), under
        /// their taxML names; a taxpayer without one is told so.
        /// </summary>
        [Service("SJJZ.DJ.FYDJCSH.Commom")]
        private string ResumptionStart(Call call)
        {
            call.Content = Business(call.Content);
            string djxh = FirstText(call.Content, "djxh");
            if (djxh == string.Empty) djxh = DjxhOf(Taxpayer(call.Nsrsbh));
            Dictionary<string, string> ty = RowsOf("dj_tfyxx", djxh).LastOrDefault(r => Col(r, "yxbz") != "N");
            if (ty == null)
            {
                call.Error = "没有查询到纳税人的停业登记信息，不能办理复业登记";
                return null;
            }
            string id = Col(ty, "tfyuuid");
            StringBuilder sb = new StringBuilder("<taxML><fydjcshVO>");
            sb.Append(X("tfyuuid", id) + X("djxh", djxh) + X("lcslid", Col(ty, "lcslid")) + X("tyrq", Col(ty, "tyrq"))
                + X("hztyqxq", Col(ty, "hztyqxq")) + X("hztyqxz", Col(ty, "hztyqxz")));
            sb.Append("<lhswzjGrid>");
            foreach (Dictionary<string, string> r in RowsOf("dj_tfy_lhswzj", djxh).Where(r => Col(r, "tfyuuid") == id))
                sb.Append("<lhswzjGridlb>" + X("zjjcuuid", Col(r, "zjjcuuid")) + X("djxh", djxh) + X("lcslid", Col(r, "lcslid")) + X("ffrq", Col(r, "ffrq"))
                    + X("yxqq", Col(r, "yxqq")) + X("swzjzlDm", Col(r, "swzjzl_dm")) + X("yxqz", Col(r, "yxqz")) + X("swzjhm", Col(r, "swzjhm"))
                    + X("swzjglztDm", Col(r, "swzjglzt_dm")) + "</lhswzjGridlb>");
            sb.Append("</lhswzjGrid><lhfpxxGrid>");
            foreach (Dictionary<string, string> r in RowsOf("dj_tfy_lhfpxx", djxh).Where(r => Col(r, "tfyuuid") == id))
                sb.Append("<lhfpxxGridlb>" + X("jcfpqkuuid", Col(r, "jcfpqkuuid")) + X("tfyuuid", id) + X("djxh", djxh) + X("jhfpzlDm", Col(r, "jhfpzl_dm"))
                    + X("fpDm", Col(r, "fp_dm")) + X("fpqshm", Col(r, "fpqshm")) + X("fpzzhm", Col(r, "fpzzhm")) + X("fpsl", Col(r, "fpsl"))
                    + X("yxbz", Col(r, "yxbz")) + X("lhbz", Col(r, "lhbz")) + "</lhfpxxGridlb>");
            sb.Append("</lhfpxxGrid><lhqtswzlGrid>");
            foreach (Dictionary<string, string> r in RowsOf("dj_tfy_lhqtswzl", djxh).Where(r => Col(r, "tfyuuid") == id))
                sb.Append("<lhqtswzlGridlb>" + X("jcqtzlqkuuid", Col(r, "jcqtzlqkuuid")) + X("tfyuuid", id) + X("djxh", djxh)
                    + X("jcqtswzlmc", Col(r, "jcqtswzlmc")) + X("jcqtswzlsl", Col(r, "jcqtswzlsl")) + X("yxbz", Col(r, "yxbz")) + X("lhbz", Col(r, "lhbz"))
                    + "</lhqtswzlGridlb>");
            sb.Append("</lhqtswzlGrid></fydjcshVO><lsh>" + call.Lsh + "</lsh></taxML>");
            return sb.ToString();
        }

        #endregion

        #region 发票

        /// <summary>纳税人发票结存: the invoice ranges the taxpayer holds (fp_nsrfpjc) as fpNsrfpjcVOList, with the kind's name
        /// (dm_fp_fpzl) and the code as its own name (fpdmmc), as the 发票挂失 and 发票缴销 forms list them.</summary>
        [Service("SJJZ.FP.CXNSRFPJC.Commom")]
        private string InvoiceStock(Call call)
        {
            call.Content = Business(call.Content);
            string djxh = FirstText(call.Content, "djxh");
            if (djxh == string.Empty) djxh = DjxhOf(Taxpayer(call.Nsrsbh));
            StringBuilder sb = new StringBuilder("<taxML><fpNsrfpjcVOList>");
            foreach (Dictionary<string, string> r in RowsOf("fp_nsrfpjc", djxh))
                sb.Append("<fpNsrfpjcVOListlb>" + X("fpzlDm", Col(r, "fpzl_dm")) + X("fpzlmc", CodeName("dm_fp_fpzl", Col(r, "fpzl_dm")))
                    + X("fpDm", Col(r, "fp_dm")) + X("fpdmmc", Col(r, "fp_dm")) + X("jldwDm", Col(r, "jldw_dm")) + X("fs", Col(r, "fs"))
                    + X("fpqshm", Col(r, "fpqshm")) + X("fpzzhm", Col(r, "fpzzhm")) + "</fpNsrfpjcVOListlb>");
            sb.Append("</fpNsrfpjcVOList><lsh>" + call.Lsh + "</lsh></taxML>");
            return sb.ToString();
        }

        #endregion

        #region 存款账户

        /// <summary>存款账户明细查询: the taxpayer's reported accounts (dj_ckzhzhxx) under their taxML names.</summary>
        [Service("SJJZ.DJ.CKZHMXCX.Commom")]
        private string DepositAccounts(Call call)
        {
            call.Content = Business(call.Content);
            string djxh = FirstText(call.Content, "djxh");
            if (djxh == string.Empty) djxh = DjxhOf(Taxpayer(call.Nsrsbh));
            return TableGrid("dj_ckzhzhxx", djxh, "ckzhzhbgGrid", "ckzhzhbgGridlb", call.Lsh);
        }

        /// <summary>the rows of a bureau table under a 登记序号 as a taxML grid (one row element a row, its columns under their taxML
        /// names); with no grid name the row elements stand directly under taxML</summary>
        private string TableGrid(string table, string djxh, string grid, string row, string lsh)
        {
            StringBuilder sb = new StringBuilder("<taxML>" + (grid == string.Empty ? string.Empty : "<" + grid + ">"));
            foreach (Dictionary<string, string> r in RowsOf(table, djxh))
            {
                sb.Append("<" + row + ">");
                foreach (var kv in r) sb.Append(X(TaxmlName(kv.Key), kv.Value));
                sb.Append("</" + row + ">");
            }
            sb.Append((grid == string.Empty ? string.Empty : "</" + grid + ">") + "<lsh>" + lsh + "</lsh></taxML>");
            return sb.ToString();
        }

        #endregion
    }
}
