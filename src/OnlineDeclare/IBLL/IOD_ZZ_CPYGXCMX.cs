/*
 * Declares three OD_ZZ_CPYGXCMX operations: Delete takes one int and returns bool, DeleteAddTran
 * takes an int with a list, and GetModelList filters by string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZZ_CPYGXCMX
	/// </summary>
	public interface IOD_ZZ_CPYGXCMX
	{
		bool Delete(int BXH);
		bool DeleteAddTran(int inBXH, List<OD_ZZ_CPYGXCMX> lst);
		List<OD_ZZ_CPYGXCMX> GetModelList(string strWhere);
	}
}
