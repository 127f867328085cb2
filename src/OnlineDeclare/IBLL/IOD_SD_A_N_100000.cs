/*
 * Contract for OD_SD_A_N_100000 models: DeleteAddTran by BXH and List, GetModelList by strWhere,
 * GetModel by BXH with LC.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SD_A_N_100000
	/// </summary>
	public interface IOD_SD_A_N_100000
	{
		bool DeleteAddTran(int inBXH, List<OD_SD_A_N_100000> lst);
		List<OD_SD_A_N_100000> GetModelList(string strWhere);
		OD_SD_A_N_100000 GetModel(int BXH, int LC);
	}
}
