/*
 * Reads the current taxpayer's tax-type recognition rows and local declaration rows through
 * BLLInstance data objects. It builds SQL where-clauses from the company data in
 * PublicInfo.Sys_Comp. Every value placed inside a quoted literal first passes through EscapeSql,
 * which doubles single quotes.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using TS_SB_SBXX = Pelbevio.eTax.TaxService.Model.DeclarationInfo;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 地税清册：从本地的申报信息（TS_SB_SBXX）与税费种认定信息（TS_SFZRDXXB）取当前纳税人的数据
    /// </summary>
    public class AnanlysisQC_DS
    {
        /// <summary>
        /// 取税费种认定信息
        /// </summary>
        public static List<TS_SFZRDXXB> GetTS_SFZRDXXB(string strWhere)
        {
            return BLLInstance.CreateTS_SFZRDXXB().GetModelList(strWhere);
        }

        /// <summary>
        /// 印花税认定的纳税期限代码（不重复）
        /// </summary>
        public static List<string> YHSYSBXX()
        {
            List<string> result = new List<string>();
            string djxh = EscapeSql(PublicInfo.Sys_Comp.G3_djxh);
            // Matches on the registration number, collection item 10111 and a valid flag of Y.
            foreach (TS_SFZRDXXB item in GetTS_SFZRDXXB(string.Format("DJXH ='{0}' and ZSXM_DM = '10111' and yxbz = 'Y'", djxh)))
            {
                // Empty codes are skipped and only the first copy of a code is kept, so codes M,
                // M, Q in that order give [M, Q].
                if (!string.IsNullOrEmpty(item.NSQX_DM) && !result.Contains(item.NSQX_DM))
                {
                    result.Add(item.NSQX_DM);
                }
            }
            return result;
        }

        /// <summary>
        /// 所属期在起止日期内的本纳税人申报信息（增值税除外：它是清册自己的一项，申报结果查询下载的它的申报不是地税的一项，
        /// dishuiQC 也没有它的名称；尚无征收项目的也除外：申报时记下的申报待申报反馈写入征收项目，此前 dishuiQC 给不出名称）
        /// </summary>
        /// <param name="MonthStartString">起始日期（yyyy-MM-dd）</param>
        /// <param name="MonthEndString">终止日期（yyyy-MM-dd）</param>
        public List<TS_SB_SBXX> ZHCS_LoadQC(string MonthStartString, string MonthEndString)
        {
            string nsrsbh = EscapeSql(PublicInfo.Sys_Comp.NSRSBH);
            // The start date is compared as given, while the end date gets 23:59:59 appended. This
            // way a ZZSQ that holds a time during the last day still compares as inside the range.
            return BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH ='{0}' and QSSQ >= '{1}' and ZZSQ <= '{2} 23:59:59' and ZSXM_DM <> '10101' and ZSXM_DM <> ''",
                nsrsbh, EscapeSql(MonthStartString), EscapeSql(MonthEndString)));
        }

        private static string EscapeSql(string value)
        {
            // Null passes through unchanged, and a'b becomes a''b, so a quote cannot close the SQL
            // literal early.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
