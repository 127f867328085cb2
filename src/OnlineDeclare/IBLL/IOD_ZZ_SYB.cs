/*
 * Declares three OD_ZZ_SYB operations: GetModelList filters by string, Delete takes one int, and
 * DeleteAddTran takes an int with a list.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZZ_SYB
	/// </summary>
	public interface IOD_ZZ_SYB
	{
		List<OD_ZZ_SYB> GetModelList(string strWhere);
		bool Delete(int BXH);
		bool DeleteAddTran(int inBXH, List<OD_ZZ_SYB> lst);
	}
}
