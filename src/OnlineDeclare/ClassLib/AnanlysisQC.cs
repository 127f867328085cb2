/*
 * Finds which collection item code, out of one of two fixed three-code sets, has an active
 * assessment record for the current company's DJXH that is valid today, and returns that code. The
 * DJXH is quote-escaped before it goes into the filter text. The filter text is then passed to
 * AnanlysisQC_DS.GetTS_SFZRDXXB.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public class AnanlysisQC
    {
        /// <summary>
        /// 解释附加税费的征收品目代码
        /// </summary>
        /// <param name="SZLB">增值税或消费税</param>
        /// <returns></returns>
        public static string Fjsf_ZSPMDM(string SZLB)
        {
            string result = "";
            try
            {


                // The same date fills both bounds, so a record matches only when today lies inside
                // its rdyxqq to rdyxqz range, with both ends counted.
                string yxqq = DateTime.Now.ToString("yyyy-MM-dd");
                List<TS_SFZRDXXB> lst = new List<TS_SFZRDXXB>();
                string djxh = EscapeSql(PublicInfo.Sys_Comp.G3_djxh);

                // An SZLB other than "zzs" or "xfs" leaves the list empty, so the result is an
                // empty string.
                if (SZLB == "zzs")
                {
                    lst = AnanlysisQC_DS.GetTS_SFZRDXXB(string.Format("DJXH ='{0}'  and ZSPM_DM in ('101090101','101090201','101090301') and yxbz = 'Y' and rdyxqq <= '{1}' and rdyxqz >= '{2}'", djxh, yxqq, yxqq));
                }
                else if (SZLB == "xfs")
                {
                    lst = AnanlysisQC_DS.GetTS_SFZRDXXB(string.Format("DJXH ='{0}'  and ZSPM_DM in ('101090103','101090203','101090303') and yxbz = 'Y' and rdyxqq <= '{1}' and rdyxqz >= '{2}'", djxh, yxqq, yxqq));
                }
                if (lst.Count > 0)
                {
                    // If several records match, only the first one returned is used.
                    result = lst[0].ZSPM_DM;
                }
                return result;
            }
            catch (Exception ex)
            {
                // A failure is logged and returns an empty string, the same value as "no match".
                Log.Error(ex);
                return string.Empty;
            }
        }

        private static string EscapeSql(string value)
        {
            // Doubling single quotes keeps the value inside a quoted SQL literal, e.g. a'b becomes
            // a''b. Null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
