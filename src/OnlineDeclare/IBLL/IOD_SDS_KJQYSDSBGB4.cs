/*
 * Contract for OD_SDS_KJQYSDSBGB4 with two members: DeleteAddTran for a BXH and List, and
 * GetModelList by strWhere.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SDS_KJQYSDSBGB4
	/// </summary>
	public interface IOD_SDS_KJQYSDSBGB4
	{
		bool DeleteAddTran(int inBXH, List<OD_SDS_KJQYSDSBGB4> lst);
		List<OD_SDS_KJQYSDSBGB4> GetModelList(string strWhere);
	}
}
