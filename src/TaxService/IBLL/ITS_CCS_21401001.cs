/*
 * Contract for one vehicle and vessel tax return table whose rows are addressed by the BXH and LC
 * pair or selected by a strWhere string; DeleteAddTran takes one BXH together with its rows.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 车船使用税纳税申报表（一） 
    /// </summary>
    public interface ITS_CCS_21401001
    {
        bool Delete(int BXH, int LC);

        TS_CCS_21401001 GetModel(int BXH, int LC);

        List<TS_CCS_21401001> GetModelList(string strWhere);

        /// <summary>
		/// 事务删除添加
		/// </summary>
        bool DeleteAddTran(int inBXH, List<TS_CCS_21401001> lst);
    }
}
