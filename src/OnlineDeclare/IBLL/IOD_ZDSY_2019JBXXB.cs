/*
 * Declares the OD_ZDSY_2019JBXXB operations: DeleteAddTran pairs an int with a list of rows and
 * returns bool, and GetModelList returns rows for a filter string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZDSY_2019JBXXB
	/// </summary>
	public interface IOD_ZDSY_2019JBXXB
	{
		bool DeleteAddTran(int inBXH, List<OD_ZDSY_2019JBXXB> lst);
		List<OD_ZDSY_2019JBXXB> GetModelList(string strWhere);
	}
}
