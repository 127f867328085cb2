using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 接口表 个人股东减免税明细统计表(A109010)
    /// </summary>
    public interface ISdAN109010Store
    {
        /// <summary>
        /// Replaces both the shareholder list and the share list under inBXH in one transaction.
        /// Neither list can end up updated without the other.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.SdAN109010Part1Record> inLstGdxx, List<Pelbevio.eTax.TaxService.Model.SdAN109010Part2Record> inLstGfxx);
    }
}
