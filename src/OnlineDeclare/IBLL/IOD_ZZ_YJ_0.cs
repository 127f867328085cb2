/*
 * Declares three OD_ZZ_YJ_0 operations: GetModelList filters by string, Delete takes one int, and
 * DeleteAddTran takes an int with a list.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZZ_YJ_0
	/// </summary>
	public interface IOD_ZZ_YJ_0
	{
		List<OD_ZZ_YJ_0> GetModelList(string strWhere);
		bool Delete(int BXH);
		bool DeleteAddTran(int inBXH, List<OD_ZZ_YJ_0> lst);
	}
}
