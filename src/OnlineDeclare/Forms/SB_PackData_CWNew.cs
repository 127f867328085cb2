/*
 * Packs the period's saved financial statements. The company's CW_LB setting gives a table-name
 * prefix, and every report whose table starts with it goes to Pack with no filter.
 */
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 财务报表申报报文（新格式）
    /// </summary>
    public class SB_PackData_CWNew : ISB_PackData
    {
        /// <summary>
        /// 按会计制度（CW_LB）取本期已保存的财务报表
        /// </summary>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            return SB_PackData_Bw.Pack(SB_PackData_Bw.GetReportsByTable(SB_PackData_CW.GetTablePrefix(PublicInfo.Sys_Comp.CW_LB)), inMSY, null, null);
        }
    }
}
