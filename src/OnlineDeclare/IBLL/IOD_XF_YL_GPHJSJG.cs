/*
 * Contract for OD_XF_YL_GPHJSJG models: DeleteAddTran pairs a BXH with a List; GetModelList
 * filters by strWhere.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_XF_YL_GPHJSJG
	/// </summary>
	public interface IOD_XF_YL_GPHJSJG
	{
		bool DeleteAddTran(int inBXH, List<OD_XF_YL_GPHJSJG> lst);
		List<OD_XF_YL_GPHJSJG> GetModelList(string strWhere);
	}
}
