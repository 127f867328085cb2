/*
 * Declares the OD_ZZ_XGM_ZB operations: GetModelList returns rows for a filter string, and
 * DeleteAddTran pairs an int with a list.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZZ_XGM_ZB
	/// </summary>
	public interface IOD_ZZ_XGM_ZB
	{
		List<OD_ZZ_XGM_ZB> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_ZZ_XGM_ZB> lst);
	}
}
