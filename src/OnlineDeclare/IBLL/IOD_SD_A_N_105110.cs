/*
 * Contract for OD_SD_A_N_105110 models: one model by BXH and LC, GetModelList by strWhere,
 * DeleteAddTran by BXH and List.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SD_A_N_105110
	/// </summary>
	public interface IOD_SD_A_N_105110
	{
		OD_SD_A_N_105110 GetModel(int BXH, int LC);
		List<OD_SD_A_N_105110> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_SD_A_N_105110> lst);
	}
}
