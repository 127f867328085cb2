/*
 * Contract for OD_XF_JJJJ_JSJGBJQD with two members: DeleteAddTran for a BXH and List, and
 * GetModelList by strWhere.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_XF_JJJJ_JSJGBJQD
	/// </summary>
	public interface IOD_XF_JJJJ_JSJGBJQD
	{
		bool DeleteAddTran(int inBXH, List<OD_XF_JJJJ_JSJGBJQD> lst);
		List<OD_XF_JJJJ_JSJGBJQD> GetModelList(string strWhere);
	}
}
