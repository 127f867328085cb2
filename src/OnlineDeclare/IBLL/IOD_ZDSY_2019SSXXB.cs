/*
 * Declares the OD_ZDSY_2019SSXXB operations: DeleteAddTran takes an int with a list of rows and
 * returns bool, and GetModelList returns rows for a filter string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZDSY_2019SSXXB
	/// </summary>
	public interface IOD_ZDSY_2019SSXXB
	{
		bool DeleteAddTran(int inBXH, List<OD_ZDSY_2019SSXXB> lst);
		List<OD_ZDSY_2019SSXXB> GetModelList(string strWhere);
	}
}
