/*
 * Contract for TS_SD_A_N_105120 rows. GetModel needs the BXH and LC pair, while Delete and
 * DeleteAddTran take BXH alone.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口层TS_SD_A_N_105120
	/// </summary>
	public interface ITS_SD_A_N_105120
	{
        bool Delete(int BXH);

        TS_SD_A_N_105120 GetModel(int BXH, int LC);


        List<TS_SD_A_N_105120> GetModelList(string strWhere);

        bool DeleteAddTran(int inBXH, List<TS_SD_A_N_105120> lst);
    }
}
