using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 财务信息科技三项费用明细表
    /// </summary>
    public interface ITS_CW_GDXX_KJFZ
    {
        /// <summary>
        /// 得到一条数据
        /// </summary>
        TS_CW_GDXX_KJFZ GetModel(int BXH, int LC);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        List<TS_CW_GDXX_KJFZ> GetModelList(string strWhere);

        /// <summary>
		/// 事务删除添加
		/// </summary>
        bool DeleteAddTran(int inBXH, List<TS_CW_GDXX_KJFZ> lst);
    }
}
