/*
 * Declares the OD_ZZ_CDD_YZ2 operations: GetModelList returns rows for a filter string, and
 * DeleteAddTran pairs an int with a list and returns bool.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZZ_CDD_YZ2
	/// </summary>
	public interface IOD_ZZ_CDD_YZ2
	{
		List<OD_ZZ_CDD_YZ2> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_ZZ_CDD_YZ2> lst);
	}
}
