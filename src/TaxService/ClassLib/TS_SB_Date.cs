/*
 * Extends the TaxManagement period class with the commissioned-collection month and period, both
 * read directly from OnlineDeclare's OD_SB_Date.
 */
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 申报所属期（与 TaxManagement.ClassLib.TS_SB_Date 共用同一组所属期）
    /// </summary>
    public class TS_SB_Date : Pelbevio.eTax.TaxManagement.ClassLib.TS_SB_Date
    {
        /// <summary>
        /// 委托代征月（YYYY-M）
        /// </summary>
        public static string TS_SB_WTDZSKMonth()
        {
            return OD_SB_Date.OD_SB_WTDZSKMonth();
        }

        /// <summary>
        /// 委托代征月度所属期
        /// </summary>
        public static string WTDZMonthSpanString
        {
            // The value is read again from OD_SB_Date on every get. Nothing is cached here.
            get { return OD_SB_Date.WTDZMonthSpanString; }
        }
    }
}
