/*
 * Filters a report list by the period month: in December every entry passes, otherwise only
 * required ones, copied in order into a new list.
 */
using System.Collections.Generic;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 特殊纳税人的报表列表处理
    /// </summary>
    public class OD_SB_Special
    {
        /// <summary>
        /// 只在12月申报全部报表：所属期不是12月时只保留必填表
        /// </summary>
        public static IList<OD_XMLFileInfoEx> DealXMLOnlyDecember(IList<OD_XMLFileInfoEx> inXMLLst)
        {
            string month = OD_SB_Date.MonthString;
            // The text after the first '-' is compared, so a value ending in -12 keeps everything;
            // with no dash IndexOf gives -1 and the whole string is compared. A null list or month
            // returns the input unchanged.
            if (inXMLLst == null || month == null || month.Substring(month.IndexOf('-') + 1) == "12")
            {
                return inXMLLst;
            }
            List<OD_XMLFileInfoEx> lst = new List<OD_XMLFileInfoEx>();
            foreach (OD_XMLFileInfoEx x in inXMLLst)
            {
                if (x.IsMust) lst.Add(x);
            }
            return lst;
        }
    }
}
