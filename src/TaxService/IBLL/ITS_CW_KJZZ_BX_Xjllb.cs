using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口层TS_CW_KJZZ_BX_Xjllb
	/// </summary>
	public interface ITS_CW_KJZZ_BX_Xjllb
	{
        /// <summary>
        /// 获得数据列表
        /// </summary>
        List<TS_CW_KJZZ_BX_Xjllb> GetModelList(string strWhere);
        /// <summary>
        /// 删除后增加(事务)
        /// </summary>
        bool DeleteAddTran(int inBXH, List<TS_CW_KJZZ_BX_Xjllb> lst);
    }
}
