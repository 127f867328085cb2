/*
 * Contract for OD_SDSAN2017_A107030 with two members: DeleteAddTran for a BXH and List, and
 * GetModelList by strWhere.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SDSAN2017_A107030
	/// </summary>
	public interface IOD_SDSAN2017_A107030
	{
		bool DeleteAddTran(int inBXH, List<OD_SDSAN2017_A107030> lst);
		List<OD_SDSAN2017_A107030> GetModelList(string strWhere);
	}
}
