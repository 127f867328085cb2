/*
 * Declares operations on TS_YHS_21101001 models; unlike the other contracts here it declares
 * Delete both with BXH alone and with BXH and LC, while GetModel always needs both ints.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 接口层TS_YHS_21101001
    /// </summary>
    public interface ITS_YHS_21101001
    {
        bool Delete(int BXH);
        bool Delete(int BXH, int LC);
        Pelbevio.eTax.TaxService.Model.TS_YHS_21101001 GetModel(int BXH, int LC);
        List<Pelbevio.eTax.TaxService.Model.TS_YHS_21101001> GetModelList(string strWhere);
        bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_YHS_21101001> lst);
    }
}
