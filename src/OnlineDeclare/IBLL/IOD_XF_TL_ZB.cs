/*
 * Contract for OD_XF_TL_ZB models: GetModelList filters by strWhere; DeleteAddTran pairs BXH with
 * List.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_XF_TL_ZB
	/// </summary>
	public interface IOD_XF_TL_ZB
	{
		List<OD_XF_TL_ZB> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_XF_TL_ZB> lst);
	}
}
