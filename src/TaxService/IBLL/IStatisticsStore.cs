/*
 * Read-only contract for TS_YSBTJ models: it declares no write methods, only a lookup by the
 * string YSBTJUUID and a list taken by one string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口层TS_YSBTJ
	/// </summary>
	public interface ITS_YSBTJ
	{
        Pelbevio.eTax.TaxService.Model.TS_YSBTJ GetModel(string YSBTJUUID);
        List<Pelbevio.eTax.TaxService.Model.TS_YSBTJ> GetModelList(string strWhere);
	}
}
