using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 财务信息收入支出表（适用会计核算制度银行版）
    /// </summary>
    public interface ITS_CW_GDXX_Srzcb_yb
    {
        /// <summary>
        /// 得到一条数据
        /// </summary>
        TS_CW_GDXX_Srzcb_yb GetModel(int BXH, int LC);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        List<TS_CW_GDXX_Srzcb_yb> GetModelList(string strWhere);

        /// <summary>
		/// 事务删除添加
		/// </summary>
        bool DeleteAddTran(int inBXH, List<TS_CW_GDXX_Srzcb_yb> lst);
    }
}
