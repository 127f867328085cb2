/*
 * Declares reading of TS_CW_ZXXX_Zcfzb records and bulk replacement of them: one record by the BXH
 * and LC pair, a list through a filter string, and DeleteAddTran keyed by inBXH.
 */
using System.Collections.Generic;

namespace Pelbevio.eTax.TaxService.IBLL
{
    public interface ITS_CW_ZXXX_Zcfzb
    {
        Pelbevio.eTax.TaxService.Model.TS_CW_ZXXX_Zcfzb GetModel(int BXH, int LC);

        List<Pelbevio.eTax.TaxService.Model.TS_CW_ZXXX_Zcfzb> GetModelList(string strWhere);

        /// <summary>
        /// 先删除，在添加事物
        /// </summary>
        /// <param name="lst">要添加的对象列表</param>
        /// <returns>成功返回true,失败false</returns>
        bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_CW_ZXXX_Zcfzb> lst);
    }
}
