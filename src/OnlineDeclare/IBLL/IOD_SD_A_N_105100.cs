/*
 * Contract for OD_SD_A_N_105100 models: one model by BXH and LC, GetModelList by strWhere,
 * DeleteAddTran by BXH and List.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SD_A_N_105100
	/// </summary>
	public interface IOD_SD_A_N_105100
	{
		OD_SD_A_N_105100 GetModel(int BXH, int LC);
		List<OD_SD_A_N_105100> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_SD_A_N_105100> lst);
	}
}
