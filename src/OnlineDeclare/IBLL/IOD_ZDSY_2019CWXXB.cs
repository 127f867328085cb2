/*
 * Declares the operations on OD_ZDSY_2019CWXXB rows: GetModelList returns a list for a filter
 * string, and DeleteAddTran takes an int with a list and returns bool.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZDSY_2019CWXXB
	/// </summary>
	public interface IOD_ZDSY_2019CWXXB
	{
		List<OD_ZDSY_2019CWXXB> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_ZDSY_2019CWXXB> lst);
	}
}
