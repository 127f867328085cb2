// 代开增值税发票 (the Fpyy form frmFP_MakeOutInvoice): the applications a taxpayer files (SJJZ.FP.FPZPDK.SP, stored and
// acknowledged with their lsh as any other call) are what its application query lists.
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace TaxBureau
{
    internal partial class Bureau
    {
        /// <summary>
        /// 代开申请查询 (an SQL text over fp_dk_zzszyfp, fetched back by its lsh through fkjgcx): the applications this
        /// taxpayer filed on a day from the first to the second to_date('yyyy-mm-dd') of the query and whose 申请单号
        /// holds the text of its sqdh like, as fpdkxxGrid/fpdkxxGridlb; one the stand-in accepted is 已提交.
        /// </summary>
        [Service("SJJZ.FP.SDFPDKSPXXCX.Commom")]
        private string InvoiceIssuingApplications(Call call)
        {
            string sql = Business(call.Content);
            MatchCollection dates = Regex.Matches(sql, @"to_date\('([0-9-]{10})'");
            Match like = Regex.Match(sql, @"sqdh like '%(.*?)%'");
            StringBuilder sb = new StringBuilder();
            foreach (XmlElement s in Submissions(call.Nsrsbh).Where(e => Attr(e, "ServiceId") == "SJJZ.FP.FPZPDK.SP"))
            {
                string request = Business(Text(s.SelectSingleNode("Request"))), day = Attr(s, "Time").Substring(0, 10);
                if (dates.Count == 2 && (string.CompareOrdinal(day, dates[0].Groups[1].Value) < 0 || string.CompareOrdinal(day, dates[1].Groups[1].Value) > 0)) continue;
                if (like.Success && !FirstText(request, "sqdh").Contains(like.Groups[1].Value.Replace("''", "'"))) continue;
                sb.Append("<fpdkxxGridlb>" + X("sqdh", FirstText(request, "sqdh")) + X("ghfmc", FirstText(request, "ghfnsrmc")) + X("ghfsbh", FirstText(request, "ghfnsrsbh"))
                    + X("je", FirstText(request, "hjje")) + X("se", FirstText(request, "hjse")) + X("rq", day) + X("wspz", "") + X("fpzt", "已提交") + X("yysm", "") + "</fpdkxxGridlb>");
            }
            if (sb.Length == 0)
            {
                call.Error = "没有查询到相应结果";
                return null;
            }
            return "<taxML><fpdkxxGrid>" + sb + "</fpdkxxGrid><lsh>" + call.Lsh + "</lsh></taxML>";
        }
    }
}
