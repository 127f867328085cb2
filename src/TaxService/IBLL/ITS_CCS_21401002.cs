/*
 * Contract for a second vehicle and vessel tax return table: rows are addressed by BXH and LC,
 * listed by a strWhere string, and written per BXH through DeleteAddTran.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 车船使用税纳税申报表（二） 
    /// </summary>
    public interface ITS_CCS_21401002
    {
        bool Delete(int BXH, int LC);
        TS_CCS_21401002 GetModel(int BXH, int LC);
        List<TS_CCS_21401002> GetModelList(string strWhere);
        //车船税纳税申报表（二）
        bool DeleteAddTran(int inBXH, List<TS_CCS_21401002> lst);
    }
}
