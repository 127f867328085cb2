/*
 * Packs every report that shares form 214's SZLB category into one message, with no name filter
 * and no flag string.
 */
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 消费税申报报文
    /// </summary>
    public class SB_PackData_XF : ISB_PackData
    {
        /// <summary>
        /// 本期已保存的消费税报表
        /// </summary>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            return SB_PackData_Bw.Pack(SB_PackData_Bw.GetReportsLikeBdh(214), inMSY, null, null);
        }
    }
}
