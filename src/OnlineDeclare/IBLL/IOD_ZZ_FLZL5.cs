/*
 * Declares three OD_ZZ_FLZL5 operations: Delete takes one int, DeleteAddTran takes an int with a
 * list, and GetModelList filters by string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZZ_FLZL5
	/// </summary>
	public interface IOD_ZZ_FLZL5
	{
		bool Delete(int BXH);
		bool DeleteAddTran(int inBXH, List<OD_ZZ_FLZL5> lst);
		List<OD_ZZ_FLZL5> GetModelList(string strWhere);
	}
}
