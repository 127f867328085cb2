/*
 * Contract for OD_SD_A_N_000000_3 models: Delete and DeleteAddTran keyed by BXH, GetModel by BXH
 * with LC, GetModelList by strWhere.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SD_A_N_000000_3
	/// </summary>
	public interface IOD_SD_A_N_000000_3
	{
		bool Delete(int BXH);
		OD_SD_A_N_000000_3 GetModel(int BXH, int LC);
		List<OD_SD_A_N_000000_3> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_SD_A_N_000000_3> lst);
	}
}
