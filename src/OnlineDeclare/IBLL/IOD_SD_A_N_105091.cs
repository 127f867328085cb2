/*
 * Read-only contract: OD_SD_A_N_105091 models come back as a List for a strWhere string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SD_A_N_105091
	/// </summary>
	public interface IOD_SD_A_N_105091
	{
		List<OD_SD_A_N_105091> GetModelList(string strWhere);
	}
}
