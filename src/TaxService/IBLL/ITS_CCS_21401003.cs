/*
 * Contract for vehicle and vessel tax source detail rows, addressed by BXH and LC, listed by a
 * strWhere string, and written per BXH through DeleteAddTran.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 车船使用税税源明细表
    /// </summary>
    public interface ITS_CCS_21401003
    {
        bool Delete(int BXH, int LC);
        TS_CCS_21401003 GetModel(int BXH, int LC);
        List<TS_CCS_21401003> GetModelList(string strWhere);
        bool DeleteAddTran(int inBXH, List<TS_CCS_21401003> lst);
    }
}
