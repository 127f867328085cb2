/*
 * Contract for vehicle purchase tax return rows: delete works on a whole BXH or on one BXH and LC
 * row, and DeleteAddTran writes a list for one BXH.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 车辆购置税纳税申报表 
    /// </summary>
    public interface ITS_CJS_20901001
    {
        bool Delete(int BXH);
        bool Delete(int BXH, int LC);
        TS_CJS_20901001 GetModel(int BXH, int LC);
        List<TS_CJS_20901001> GetModelList(string strWhere);
        bool DeleteAddTran(int inBXH, List<TS_CJS_20901001> lst);
    }
}
