/*
 * Contract for the simplified vehicle and vessel tax return: delete works on a whole BXH or on one
 * BXH and LC row, and DeleteAddTran writes a list for one BXH.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 车船使用税纳税申报表（简易申报） 
    /// </summary>
    public interface ITS_CCS_21402001
    {
        bool Delete(int BXH);
        bool Delete(int BXH, int LC);
        TS_CCS_21402001 GetModel(int BXH, int LC);
        List<TS_CCS_21402001> GetModelList(string strWhere);
        bool DeleteAddTran(int inBXH, List<TS_CCS_21402001> lst);
    }
}
