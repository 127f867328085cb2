using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口抽象层:ITS_SB_SFXY
	/// </summary>
	public interface ITS_SB_SFXY
	{
        #region  BasicMethod
        //获取实例
        List<TS_SB_SFXY> GetModelList(string strWhere);
        //把原有数据删除并添加新数据
        bool DeleteAddTran(string djxh, List<TS_SB_SFXY> lst);
        #endregion  BasicMethod
    }
}
