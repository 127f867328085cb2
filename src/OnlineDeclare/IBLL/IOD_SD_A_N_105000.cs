/*
 * Contract for OD_SD_A_N_105000 models: GetModelList filters by strWhere; DeleteAddTran pairs a
 * BXH with a List.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SD_A_N_105000
	/// </summary>
	public interface IOD_SD_A_N_105000
	{
		List<OD_SD_A_N_105000> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_SD_A_N_105000> lst);
	}
}
