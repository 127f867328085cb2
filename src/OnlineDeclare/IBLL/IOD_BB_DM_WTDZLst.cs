/*
 * Declares OD_BB_DM_WTDZLst access: lookup by BXH and LC, a strWhere-filtered list, and
 * DeleteAddTran taking a BXH with a record list.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_BB_DM_WTDZLst
	/// </summary>
	public interface IOD_BB_DM_WTDZLst
	{
		OD_BB_DM_WTDZLst GetModel(int BXH, int LC);
		List<OD_BB_DM_WTDZLst> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_BB_DM_WTDZLst> lst);
	}
}
