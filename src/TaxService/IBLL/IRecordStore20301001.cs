/*
 * Declares operations on TS_YYS_20301001 models: Delete and GetModel take the int pair BXH and LC,
 * while DeleteAddTran takes one inBXH with a list of models.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口层TS_YYS_20301001
	/// </summary>
	public interface ITS_YYS_20301001
	{
        bool Delete(int BXH, int LC);
        Pelbevio.eTax.TaxService.Model.TS_YYS_20301001 GetModel(int BXH, int LC);
        List<Pelbevio.eTax.TaxService.Model.TS_YYS_20301001> GetModelList(string strWhere);
        bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_YYS_20301001> lst);
	}
}
