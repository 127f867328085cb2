/*
 * Contract for OD_SD_A_N_000000_2 models: Delete and DeleteAddTran keyed by BXH, GetModel by BXH
 * with LC, GetModelList by strWhere.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SD_A_N_000000_2
	/// </summary>
	public interface IOD_SD_A_N_000000_2
	{
		bool Delete(int BXH);
		OD_SD_A_N_000000_2 GetModel(int BXH, int LC);
		List<OD_SD_A_N_000000_2> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_SD_A_N_000000_2> lst);
	}
}
