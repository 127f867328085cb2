/*
 * Contract for OD_XF_JJJJ_BJZBSBB with two members: DeleteAddTran for a BXH and List, and
 * GetModelList by strWhere.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_XF_JJJJ_BJZBSBB
	/// </summary>
	public interface IOD_XF_JJJJ_BJZBSBB
	{
		bool DeleteAddTran(int inBXH, List<OD_XF_JJJJ_BJZBSBB> lst);
		List<OD_XF_JJJJ_BJZBSBB> GetModelList(string strWhere);
	}
}
