/*
 * Declares OD_CW_FZ_Dqtzp access: a strWhere-filtered list and DeleteAddTran taking a BXH with a
 * record list.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_CW_FZ_Dqtzp
	/// </summary>
	public interface IOD_CW_FZ_Dqtzp
	{
		List<OD_CW_FZ_Dqtzp> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_CW_FZ_Dqtzp> lst);
	}
}
