/*
 * Read-only contract for OD_SD_A_N_000000_1: a List by strWhere string, or one model by BXH and
 * LC.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SD_A_N_000000_1
	/// </summary>
	public interface IOD_SD_A_N_000000_1
	{
		List<OD_SD_A_N_000000_1> GetModelList(string strWhere);
		OD_SD_A_N_000000_1 GetModel(int BXH, int LC);
	}
}
