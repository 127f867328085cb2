/*
 * Holds one report-list entry as settable properties with no logic; the flags default to false and
 * OrderNo to 0.
 */
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 申报报表列表项：报表、顺序号、是否必报、是否已保存
    /// </summary>
    public class OD_SB_SBReport
    {
        public int OrderNo { get; set; }
        public bool IsMust { get; set; }
        public bool IsSaved { get; set; }
        public OD_BB_BXX OD_BB_BXX { get; set; }
    }
}
