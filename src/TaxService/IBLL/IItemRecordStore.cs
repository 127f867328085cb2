/*
 * Declares operations on TS_TDZZSXMXX models: one record is fetched by the string TDZZSXMBH, and
 * DeleteAddTran takes a string DJXH with a list of models, not an int key.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口层TS_TDZZSXMXX
	/// </summary>
	public interface ITS_TDZZSXMXX
	{
        List<Pelbevio.eTax.TaxService.Model.TS_TDZZSXMXX> GetModelList(string strWhere);
        Pelbevio.eTax.TaxService.Model.TS_TDZZSXMXX GetModel(string TDZZSXMBH);
        bool DeleteAddTran(string DJXH, List<Pelbevio.eTax.TaxService.Model.TS_TDZZSXMXX> lst);
	}
}
