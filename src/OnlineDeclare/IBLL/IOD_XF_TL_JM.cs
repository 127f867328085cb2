/*
 * Contract for OD_XF_TL_JM models: GetModelList filters by strWhere; DeleteAddTran pairs BXH with
 * List.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_XF_TL_JM
	/// </summary>
	public interface IOD_XF_TL_JM
	{
		List<OD_XF_TL_JM> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_XF_TL_JM> lst);
	}
}
