/*
 * Declares read access to TS_DM_TDDWSE records by DM or a filter string, and DeleteAddTran, which
 * unlike the keyed interfaces nearby takes only the new list with no key.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    public interface ITS_DM_TDDWSE
    {

        Pelbevio.eTax.TaxService.Model.TS_DM_TDDWSE GetModel(string DM);

        List<Pelbevio.eTax.TaxService.Model.TS_DM_TDDWSE> GetModelList(string strWhere);
        /// <summary>
        /// 先删除，在添加事物
        /// </summary>
        /// <param name="lst">要添加的对象列表</param>
        /// <returns>成功返回true,失败false</returns>
        bool DeleteAddTran(List<Pelbevio.eTax.TaxService.Model.TS_DM_TDDWSE> lst);
    }
}
