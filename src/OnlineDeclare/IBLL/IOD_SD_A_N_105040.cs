/*
 * Contract for OD_SD_A_N_105040 models: DeleteAddTran pairs a BXH with a List; GetModelList
 * filters by strWhere.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SD_A_N_105040
	/// </summary>
	public interface IOD_SD_A_N_105040
	{
		bool DeleteAddTran(int inBXH, List<OD_SD_A_N_105040> lst);
		List<OD_SD_A_N_105040> GetModelList(string strWhere);
	}
}
