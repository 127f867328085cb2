/*
 * Declares operations on TS_TZGG models and is the only contract here with an Add method; a single
 * record is fetched by the string ID.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口层TS_TZGG
	/// </summary>
	public interface ITS_TZGG
	{
        bool Add(TS_TZGG model);
        Pelbevio.eTax.TaxService.Model.TS_TZGG GetModel(string ID);
        List<Pelbevio.eTax.TaxService.Model.TS_TZGG> GetModelList(string strWhere);
	}
}
