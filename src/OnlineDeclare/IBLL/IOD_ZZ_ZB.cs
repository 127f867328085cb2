/*
 * Declares four OD_ZZ_ZB operations: GetModel returns one row for two ints, GetModelList filters
 * by string, Delete takes one int, and DeleteAddTran takes an int with a list.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZZ_ZB
	/// </summary>
	public interface IOD_ZZ_ZB
	{
		OD_ZZ_ZB GetModel(int BXH, int LC);
		List<OD_ZZ_ZB> GetModelList(string strWhere);
		bool Delete(int BXH);
		bool DeleteAddTran(int inBXH, List<OD_ZZ_ZB> lst);
	}
}
