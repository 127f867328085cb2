/*
 * Declares the OD_ZZ_FLZL5Ygz operations: DeleteAddTran pairs an int with a list and returns bool,
 * and GetModelList returns rows for a filter string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZZ_FLZL5Ygz
	/// </summary>
	public interface IOD_ZZ_FLZL5Ygz
	{
		bool DeleteAddTran(int inBXH, List<OD_ZZ_FLZL5Ygz> lst);
		List<OD_ZZ_FLZL5Ygz> GetModelList(string strWhere);
	}
}
