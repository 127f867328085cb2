/*
 * Contract for TS_QS_21901001 records, read by the bxh and lc pair or by a filter string. There is
 * no single-record Delete, so writes go through the batch DeleteAddTran.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 接口层ts_qs_21901001
    /// </summary>
    public interface ITS_QS_21901001
    {

        TS_QS_21901001 GetModel(int bxh, int lc);

        List<TS_QS_21901001> GetModelList(string strWhere);
        //依据BXH修改对应行号数据的一些信息
        bool DeleteAddTran(int inBXH, List<TS_QS_21901001> lst);
    }
}
