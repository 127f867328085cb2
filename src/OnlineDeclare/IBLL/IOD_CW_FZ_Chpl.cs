/*
 * Declares OD_CW_FZ_Chpl access: a strWhere-filtered list and DeleteAddTran taking a BXH with a
 * record list.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_CW_FZ_Chpl
	/// </summary>
	public interface IOD_CW_FZ_Chpl
	{
		List<OD_CW_FZ_Chpl> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_CW_FZ_Chpl> lst);
	}
}
