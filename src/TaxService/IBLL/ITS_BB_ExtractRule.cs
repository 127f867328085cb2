using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 抽取规则
    /// </summary>
    public interface ITS_BB_ExtractRule
    {
        /// <summary>
        /// 抽取规则集合
        /// </summary>
        /// <param name="inBDH"></param>
        /// <returns></returns>
        List<TS_BB_ExtractRule> GetModelList(int inBDH);
    }
}
