/*
 * Contract for OD_SD_A_N_105060 models: one model by BXH and LC, DeleteAddTran by BXH and List,
 * GetModelList by strWhere.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SD_A_N_105060
	/// </summary>
	public interface IOD_SD_A_N_105060
	{
		OD_SD_A_N_105060 GetModel(int BXH, int LC);
		bool DeleteAddTran(int inBXH, List<OD_SD_A_N_105060> lst);
		List<OD_SD_A_N_105060> GetModelList(string strWhere);
	}
}
