/*
 * Declares an interface whose single method returns string data for an EnumMonthSeasonYear value.
 */
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// Without an access modifier, this interface is internal to its assembly.
    /// </summary>
    interface ISB_PackData
    {
        /// <summary>
        /// 获取包含在申报数据中的备案信息
        /// </summary>
        /// <returns>备案信息</returns>
        string GetBwData(EnumMonthSeasonYear inMSY);
    }
}
