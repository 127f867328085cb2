using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口层TS_CW_MFFYL_FZZHZB_FB
	/// </summary>
	public interface ITS_CW_MFFYL_FZZHZB_FB
	{
        /// <summary>
        /// 获得数据列表
        /// </summary>
        List<TS_CW_MFFYL_FZZHZB_FB> GetModelList(string strWhere);
        /// <summary>
        /// 删除后增加(事务)
        /// </summary>
        bool DeleteAddTran(int inBXH, List<TS_CW_MFFYL_FZZHZB_FB> lst);
    }
}
