/*
 * Contract for OD_SDSAN2019_A107020_8 with two members: DeleteAddTran for a BXH and List, and
 * GetModelList by strWhere.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SDSAN2019_A107020_8
	/// </summary>
	public interface IOD_SDSAN2019_A107020_8
	{
		bool DeleteAddTran(int inBXH, List<OD_SDSAN2019_A107020_8> lst);
		List<OD_SDSAN2019_A107020_8> GetModelList(string strWhere);
	}
}
