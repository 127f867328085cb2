/*
 * Contract for OD_SDSAN2019_A108020 with two members: DeleteAddTran for a BXH and List, and
 * GetModelList by strWhere.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SDSAN2019_A108020
	/// </summary>
	public interface IOD_SDSAN2019_A108020
	{
		bool DeleteAddTran(int inBXH, List<OD_SDSAN2019_A108020> lst);
		List<OD_SDSAN2019_A108020> GetModelList(string strWhere);
	}
}
