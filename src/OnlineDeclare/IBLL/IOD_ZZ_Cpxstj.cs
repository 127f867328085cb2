/*
 * Declares the OD_ZZ_Cpxstj operations: DeleteAddTran pairs an int with a list, and GetModelList
 * returns rows for a filter string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZZ_Cpxstj
	/// </summary>
	public interface IOD_ZZ_Cpxstj
	{
		bool DeleteAddTran(int inBXH, List<OD_ZZ_Cpxstj> lst);
		List<OD_ZZ_Cpxstj> GetModelList(string strWhere);
	}
}
