/*
 * Builds filter text for the query screens by appending conditions to a ref string, joined with "
 * and ". Values are trimmed and their single quotes doubled before they are placed in quotes.
 * Empty values leave the filter unchanged, so callers can pass every screen field without checking
 * it first.
 */
using System;
using System.Collections.Generic;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 查询条件拼接：各条件以 and 连接，字符串值中的单引号转义
    /// </summary>
    public class OV_QueryMethod
    {
        /// <summary>
        /// Doubling the quote keeps a value inside its literal; for example " a'b " becomes "a''b".
        /// </summary>
        private static string Quote(string inValue)
        {
            return inValue.Trim().Replace("'", "''");
        }

        /// <summary>
        /// 追加一个条件；条件为空时不变
        /// </summary>
        public void Query(ref string strFilter, string strCondition)
        {
            if (string.IsNullOrEmpty(strCondition) || strCondition.Trim() == string.Empty) return;
            // An empty or whitespace-only filter is replaced, not joined. For example, "DM = '1' "
            // followed by "HM = '2' " gives "DM = '1' and HM = '2' ", because TrimEnd drops the
            // trailing space before " and ".
            if (string.IsNullOrEmpty(strFilter) || strFilter.Trim() == string.Empty)
                strFilter = strCondition;
            else
                strFilter = strFilter.TrimEnd() + " and " + strCondition;
        }

        /// <summary>
        /// 追加“字段 = 值”；值为空时不变
        /// </summary>
        public void QueryCondition(string strValue, ref string strFilter, string strField)
        {
            if (string.IsNullOrEmpty(strValue) || strValue.Trim() == string.Empty) return;
            Query(ref strFilter, string.Format("{0} = '{1}' ", strField, Quote(strValue)));
        }

        /// <summary>
        /// 追加日期范围：isKPRQ 为 true 时按开票日期（KPRQ），否则按录入日期（LRRQ）
        /// </summary>
        public void QueryThroughDate(string strBegin, string strEnd, bool isKPRQ, ref string strFilter)
        {
            // Begin and end are optional on their own, so giving only a begin date yields just
            // "KPRQ >= '…' ".
            string field = isKPRQ ? "KPRQ" : "LRRQ";
            if (!string.IsNullOrEmpty(strBegin) && strBegin.Trim() != string.Empty)
                Query(ref strFilter, string.Format("{0} >= '{1}' ", field, Quote(strBegin)));
            if (!string.IsNullOrEmpty(strEnd) && strEnd.Trim() != string.Empty)
                Query(ref strFilter, string.Format("{0} <= '{1}' ", field, Quote(strEnd)));
        }

        /// <summary>
        /// 把输入的多个代码（以逗号、分号、空格分隔）组成 in 列表：'a','b'
        /// </summary>
        public string CombineMS(string strText)
        {
            List<string> items = new List<string>();
            // Splits on ASCII and full-width commas and semicolons, spaces and the enumeration
            // comma, dropping empty pieces; "a，b  c" gives "'a','b','c'".
            foreach (string s in strText.Split(new char[] { ',', '，', ';', '；', ' ', '、' }, StringSplitOptions.RemoveEmptyEntries))
            {
                items.Add("'" + Quote(s) + "'");
            }
            return string.Join(",", items.ToArray());
        }

        /// <summary>
        /// 追加“字段 in (列表)”；列表为空时不变
        /// </summary>
        public void QueryMultiData(string strList, ref string strFilter, string strField)
        {
            // The list is inserted as given, so it is expected to be already quoted, as CombineMS
            // returns it.
            if (string.IsNullOrEmpty(strList)) return;
            Query(ref strFilter, string.Format("{0} in ({1}) ", strField, strList));
        }
    }
}
