/*
 * Declares three OD_ZZ_YSFP operations: Delete takes one int, DeleteAddTran takes an int with a
 * list, and GetModelList filters by string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZZ_YSFP
	/// </summary>
	public interface IOD_ZZ_YSFP
	{
		bool Delete(int BXH);
		bool DeleteAddTran(int inBXH, List<OD_ZZ_YSFP> lst);
		List<OD_ZZ_YSFP> GetModelList(string strWhere);
	}
}
