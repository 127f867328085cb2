/*
 * Declares the OD_ZDSY_QYJBXXB operations: GetModelList returns rows for a filter string, and
 * DeleteAddTran pairs an int with a list and returns bool.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZDSY_QYJBXXB
	/// </summary>
	public interface IOD_ZDSY_QYJBXXB
	{
		List<OD_ZDSY_QYJBXXB> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_ZDSY_QYJBXXB> lst);
	}
}
