/*
 * Declares operations on TS_YSBXX models, keyed by strings rather than ints: GetModel takes
 * SFZRDPZUUID, ND and YS, while DeleteAddTran takes DJXH, ND and YF with a list of models.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口层TS_YSBXX
	/// </summary>
	public interface ITS_YSBXX
	{
        Pelbevio.eTax.TaxService.Model.TS_YSBXX GetModel(string SFZRDPZUUID, string ND, string YS);
        List<Pelbevio.eTax.TaxService.Model.TS_YSBXX> GetModelList(string strWhere);
        bool DeleteAddTran(string DJXH, string ND, string YF, List<Pelbevio.eTax.TaxService.Model.TS_YSBXX> lst);
	}
}
