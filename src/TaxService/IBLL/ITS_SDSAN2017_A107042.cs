/*
 * Contract for TS_SDSAN2017_A107042 rows. Single reads need BXH and LC, while Delete and the
 * list-based DeleteAddTran take only BXH.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口层TS_SDSAN2017_A107042
	/// </summary>
	public interface ITS_SDSAN2017_A107042
	{
        bool Delete(int BXH);

        TS_SDSAN2017_A107042 GetModel(int BXH, int LC);

        List<TS_SDSAN2017_A107042> GetModelList(string strWhere);

        bool DeleteAddTran(int inBXH, List<TS_SDSAN2017_A107042> lst);
    }
}
