/*
 * Packs the reports that share form 530's SZLB category. The one-argument overload sends them all,
 * and the three-argument one keeps only the report named by inBbdm and adds the inTables flag
 * string.
 */
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 企业所得税申报报文
    /// </summary>
    public class SB_PackData_SD : ISB_PackData
    {
        /// <summary>
        /// 本期已保存的所得税报表
        /// </summary>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            return SB_PackData_Bw.Pack(SB_PackData_Bw.GetReportsLikeBdh(530), inMSY, null, null);
        }

        /// <summary>
        /// 只含 inBbdm 一张表的报文；inTables 为有效报表标志串
        /// </summary>
        public string GetBwData(EnumMonthSeasonYear inMSY, string inBbdm, string inTables)
        {
            return SB_PackData_Bw.Pack(SB_PackData_Bw.GetReportsLikeBdh(530), inMSY, inBbdm, inTables);
        }
    }
}
