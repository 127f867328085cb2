/*
 * DeleteAddTran takes one BXH with three lists, of OD_SD_A_N_000000_1, _2 and _3 models, in a
 * single call.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SD_A_N_000000
	/// </summary>
	public interface IOD_SD_A_N_000000
	{
		bool DeleteAddTran(int inBXH, List<OD_SD_A_N_000000_1> inLstGdxx, List<OD_SD_A_N_000000_2> inLstGfxx, List<OD_SD_A_N_000000_3> inLstGxqk);
	}
}
