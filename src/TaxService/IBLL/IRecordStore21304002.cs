/*
 * Declares operations on TS_TDZZS_21304002 models: one record is deleted or fetched by the int
 * pair BXH and LC, and DeleteAddTran takes a single inBXH together with a list of models.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口层TS_TDZZS_21304002
	/// </summary>
	public interface ITS_TDZZS_21304002
	{
        bool Delete(int BXH, int LC);
        Pelbevio.eTax.TaxService.Model.TS_TDZZS_21304002 GetModel(int BXH, int LC);
        List<Pelbevio.eTax.TaxService.Model.TS_TDZZS_21304002> GetModelList(string strWhere);
        bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_TDZZS_21304002> lst);
	}
}
