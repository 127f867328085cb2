/*
 * Lets a tax source record through only when its SYBH is not already in lstSYBH. A null SYBH
 * counts as empty, and the match is exact after trimming.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 噪声源选择的过滤：已填在其它行的税源编号（lstSYBH）不再列出
    /// </summary>
    public class SybhExclusionFilter
    {
        public List<string> lstSYBH = new List<string>();

        public bool IsUnlistedPending(TaxSourceRecord record)
        {
            string sybh = record.SYBH == null ? "" : record.SYBH.Trim();
            return !lstSYBH.Contains(sybh);
        }
    }
}
