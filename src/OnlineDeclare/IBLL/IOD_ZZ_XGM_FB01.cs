/*
 * Declares three OD_ZZ_XGM_FB01 operations: GetModelList filters by string, GetModel returns one
 * row for two ints, and DeleteAddTran takes an int with a list and returns bool.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZZ_XGM_FB01
	/// </summary>
	public interface IOD_ZZ_XGM_FB01
	{
		List<OD_ZZ_XGM_FB01> GetModelList(string strWhere);
		OD_ZZ_XGM_FB01 GetModel(int BXH, int LC);
		bool DeleteAddTran(int inBXH, List<OD_ZZ_XGM_FB01> lst);
	}
}
