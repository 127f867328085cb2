/*
 * Declares operations on TS_WTDZSK_BGB models: Delete takes BXH alone, while GetModel still needs
 * both BXH and LC, and DeleteAddTran takes inBXH with a list of models.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口层TS_WTDZSK_BGB
	/// </summary>
	public interface ITS_WTDZSK_BGB
	{
        bool Delete(int BXH);
        Pelbevio.eTax.TaxService.Model.TS_WTDZSK_BGB GetModel(int BXH,int LC);
        List<Pelbevio.eTax.TaxService.Model.TS_WTDZSK_BGB> GetModelList(string strWhere);
        bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_WTDZSK_BGB> lst);
	}
}
