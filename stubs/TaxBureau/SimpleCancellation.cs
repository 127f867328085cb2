// Answers of 简并注销 (即办注销, CancelRegistrationForm): its two checks are computed from the bureau's tables — the
// taxpayer's status (dj_nsrxx) and its taxes due past their 缴款期限 (zs_yjsf, 欠税), and the matters it filed that
// are still waiting (sw_sx_bsy, 未办结待办任务); a check not passed has 监控结果 2. The application and the 承诺书 are
// kept as every call is, the filing is the matter 0140 (FileMatter), and the 税务事项通知书 gets its 字轨 from the
// tax office and the call's number. The 承诺书 kept are the bureau's tables SW_SX_QSZMCNS (one a 承诺书, its bxh the
// call's number) and SW_SX_QSZMCNS_WJSX (its unfinished items), which 查询文书 and the check for an earlier 承诺书 query.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace TaxBureau
{
    internal partial class Bureau
    {
        /// <summary>one check of 即办注销: code, description, details; passed unless failed</summary>
        private static string JyzxCheck(string row, string code, string description, string details, bool failed)
        {
            return "<" + row + ">" + X("gdslxDm", "1") + X("jkxmDm", "SWZJ.HXZG.DJ." + code) + X("jkxmlxDm", "1") + X("gyxx", description) + X("mxxx", details)
                + X("jkflbz", "1") + X("gzsxbz", "N") + X("cnsxbz", "N") + X("jkjgDm", failed ? "2" : "1") + "</" + row + ">";
        }

        /// <summary>即办注销资格查询: the taxpayer's status (正常 03 passes) and its taxes due past their 缴款期限</summary>
        [Service("SJJZ.DJ.CXJYZXZG.Commom")]
        private string SimpleCancellationQualification(Call call)
        {
            call.Content = Business(call.Content);
            string djxh = FirstText(call.Content, "djxh");
            if (djxh == string.Empty) djxh = DjxhOf(Taxpayer(call.Nsrsbh));
            string zt = Col(RowsOf("dj_nsrxx", djxh).FirstOrDefault(), "nsrzt_dm");
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            List<Dictionary<string, string>> owed = RowsOf("zs_yjsf", djxh).Where(r => Col(r, "jkqx") != string.Empty && string.CompareOrdinal(Col(r, "jkqx"), today) < 0).ToList();
            return "<taxML><DJAljkGrid>"
                + JyzxCheck("DJAljkGridlb", "CHECKNSRZTZCQSTY", "纳税人状态检查", "纳税人状态：" + CodeName("dm_gy_nsrzt", zt), zt != "03")
                + JyzxCheck("DJAljkGridlb", "CHECKQS", "欠税检查", string.Join("；", owed.Select(r => CodeName("dm_gy_zsxm", Col(r, "zsxm_dm")) + " "
                    + Col(r, "skssqq") + "至" + Col(r, "skssqz") + " 应补（退）税额" + Col(r, "ybtse") + "，缴款期限" + Col(r, "jkqx"))), owed.Count > 0)
                + "</DJAljkGrid><lsh>" + call.Lsh + "</lsh></taxML>";
        }

        /// <summary>即办注销监控信息查询: the matters the taxpayer filed that still wait (办税记录 in state 05)</summary>
        [Service("SJJZ.DJ.CXJYZXJKXX.Commom")]
        private string SimpleCancellationPending(Call call)
        {
            call.Content = Business(call.Content);
            string djxh = FirstText(call.Content, "djxh");
            if (djxh == string.Empty) djxh = DjxhOf(Taxpayer(call.Nsrsbh));
            List<Dictionary<string, string>> names = TableRows("dm_dzswj_swsx");
            List<string> pending = RowsOf("sw_sx_bsy", djxh).Where(r => Col(r, "clzt") == "05")
                .Select(r => Col(names.FirstOrDefault(n => Col(n, "swsxdm") == Col(r, "swsxdm")), "swsxmc") + "（受理号" + Col(r, "ywlsh") + "）").ToList();
            return "<taxML><DJJyzxwjsxGrid>"
                + JyzxCheck("DJJyzxwjsxGridlb", "CHECKWBJDBRW", "未办结的待办任务", string.Join("；", pending), pending.Count > 0)
                + "</DJJyzxwjsxGrid><lsh>" + call.Lsh + "</lsh></taxML>";
        }

        /// <summary>即办注销 application (czbz CN 承诺 / ZX 注销) and 清税证明承诺书: kept as the call is, acknowledged</summary>
        [Service("SJJZ.DJ.SAVESQXXBANDQTZJXX.Submit")]
        [Service("SJJZ.DJ.BCQSZNCNS.Submit")]
        private string SimpleCancellationSaved(Call call)
        {
            call.Content = Business(call.Content);
            return "<taxML><returnState><returnCode>00000000</returnCode><returnMessage>保存成功</returnMessage></returnState>"
                + X("zxlsh", FirstText(call.Content, "zxlsh", "uuid")) + "<lsh>" + call.Lsh + "</lsh></taxML>";
        }

        [Service("SJJZ.DJ.BCJYZXDJ.Submit")]
        private string SimpleCancellationFiled(Call call)
        {
            return FileMatter(call);
        }

        /// <summary>the 承诺书 kept (SJJZ.DJ.BCQSZNCNS.Submit): SW_SX_QSZMCNS one row a 承诺书 (its qszmcnsVO), SW_SX_QSZMCNS_WJSX
        /// one row an unfinished item (its wbjsxGrid rows), both under the call's number as bxh</summary>
        private List<Dictionary<string, string>> CommitmentRows(string table)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            foreach (XmlElement s in Store().DocumentElement.ChildNodes.OfType<XmlElement>().Where(e => Attr(e, "Kind") == "soap" && Attr(e, "ServiceId") == "SJJZ.DJ.BCQSZNCNS.Submit"))
            {
                XmlDocument req = new XmlDocument { XmlResolver = null };
                try { req.LoadXml(Business(Text(s.SelectSingleNode("Request")))); }
                catch (XmlException) { continue; }
                foreach (XmlElement e in req.SelectNodes(table == "sw_sx_qszmcns" ? "//qszmcnsVO" : "//wbjsxGridlb"))
                {
                    Dictionary<string, string> r = new Dictionary<string, string>();
                    foreach (XmlElement f in e.ChildNodes.OfType<XmlElement>()) r[f.Name.ToLowerInvariant()] = f.InnerText.Trim();
                    r["bxh"] = Attr(s, "Lsh");
                    rows.Add(r);
                }
            }
            return rows;
        }

        /// <summary>税务事项通知书 of 即办注销: its 字轨 (the only text of the answer), from the taxpayer's tax office (its name as registered) and the call's number</summary>
        [Service("SJJZ.DJ.INITANDSAVEGZSXX.Submit")]
        private string SimpleCancellationNotice(Call call)
        {
            Dictionary<string, string> nsr = RowsOf("dj_nsrxx", DjxhOf(Taxpayer(call.Nsrsbh))).FirstOrDefault();
            string swjg = Col(nsr, "zgswjmc") != string.Empty ? Col(nsr, "zgswjmc") : CodeName("dm_gy_swjg", Col(nsr, "zgswj_dm"));
            return "<taxML>" + X("wszg", swjg + "税通〔" + DateTime.Now.Year + "〕" + call.Lsh + "号") + "</taxML>";
        }

        /// <summary>the 字轨 the notice got, kept with the 承诺书</summary>
        [Service("SJJZ.DJ.BCQSZNCNSWSG.Commom")]
        private string SimpleCancellationNoticeNumber(Call call)
        {
            if (FirstText(Business(call.Content), "wszg") == string.Empty)
            {
                call.Error = "文书字轨不能为空";
                return null;
            }
            return "<taxML><lsh>" + call.Lsh + "</lsh></taxML>";
        }
    }
}
