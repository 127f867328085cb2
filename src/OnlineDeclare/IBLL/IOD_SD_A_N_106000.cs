/*
 * Contract for OD_SD_A_N_106000 models: DeleteAddTran pairs a BXH with a List; GetModelList
 * filters by strWhere.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SD_A_N_106000
	/// </summary>
	public interface IOD_SD_A_N_106000
	{
		bool DeleteAddTran(int inBXH, List<OD_SD_A_N_106000> lst);
		List<OD_SD_A_N_106000> GetModelList(string strWhere);
	}
}
