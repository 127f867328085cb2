/*
 * Pairs a form definition with its list position and two flags, required and saved, all as plain
 * settable properties.
 */
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 申报报表列表项：报表、顺序号、是否必报、是否已保存
    /// </summary>
    public class TS_SB_SBReport
    {
        public int OrderNo { get; set; }
        public bool IsMust { get; set; }
        public bool IsSaved { get; set; }
        public TS_BB_BXX TS_BB_BXX { get; set; }
    }
}
