/*
 * Declares one batch call that receives a BXH together with three lists, one each of
 * TS_SD_A_N_000000_1, _2 and _3 rows.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口层TS_SD_A_N_000000
	/// </summary>
	public interface ITS_SD_A_N_000000
	{
        bool DeleteAddTran(int inBXH, List<TS_SD_A_N_000000_1> inLstGdxx, List<TS_SD_A_N_000000_2> inLstGfxx, List<TS_SD_A_N_000000_3> inLstGxqk);

    }
}
