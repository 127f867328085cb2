using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 财务信息（电力行业）书籍报刊摊、摊销明细表
    /// </summary>
    public interface ITS_CW_GDXX_SJBG
    {
        /// <summary>
        /// 得到一条数据
        /// </summary>
        TS_CW_GDXX_SJBG GetModel(int BXH, int LC);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        List<TS_CW_GDXX_SJBG> GetModelList(string strWhere);

        /// <summary>
		/// 事务删除添加
		/// </summary>
        bool DeleteAddTran(int inBXH, List<TS_CW_GDXX_SJBG> lst);
    }
}
