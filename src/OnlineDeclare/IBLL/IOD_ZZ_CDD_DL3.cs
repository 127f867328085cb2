/*
 * Declares the OD_ZZ_CDD_DL3 operations: DeleteAddTran pairs an int with a list of rows and
 * returns bool, and GetModelList returns rows for a filter string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZZ_CDD_DL3
	/// </summary>
	public interface IOD_ZZ_CDD_DL3
	{
		bool DeleteAddTran(int inBXH, List<OD_ZZ_CDD_DL3> lst);
		List<OD_ZZ_CDD_DL3> GetModelList(string strWhere);
	}
}
