using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 效验规则
    /// </summary>
    public interface ITS_BB_CheckRule
    {
        /// <summary>
        /// 取得效验规则集合
        /// </summary>
        /// <param name="inUISZDM"></param>
        /// <returns></returns>
        List<TS_BB_CheckRule> GetModelList(int inUISZDM);
    }
}
