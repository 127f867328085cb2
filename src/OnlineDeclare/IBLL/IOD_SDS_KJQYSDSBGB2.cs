/*
 * Contract for OD_SDS_KJQYSDSBGB2 with two members: DeleteAddTran for a BXH and List, and
 * GetModelList by strWhere.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SDS_KJQYSDSBGB2
	/// </summary>
	public interface IOD_SDS_KJQYSDSBGB2
	{
		bool DeleteAddTran(int inBXH, List<OD_SDS_KJQYSDSBGB2> lst);
		List<OD_SDS_KJQYSDSBGB2> GetModelList(string strWhere);
	}
}
