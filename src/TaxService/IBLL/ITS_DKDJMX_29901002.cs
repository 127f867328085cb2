/*
 * Declares lookup of TS_DKDJMX_29901002 records by the bxh and lc pair, a filtered list query, and
 * DeleteAddTran keyed by inBXH; this interface offers no separate add or delete.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    public interface ITS_DKDJMX_29901002
    {
        Pelbevio.eTax.TaxService.Model.TS_DKDJMX_29901002 GetModel(int bxh, int lc);

        List<Pelbevio.eTax.TaxService.Model.TS_DKDJMX_29901002> GetModelList(string strWhere);
        /// <summary>
        /// 先删除，在添加事物
        /// </summary>
        /// <param name="lst">要添加的对象列表</param>
        /// <returns>成功返回true,失败false</returns>
        bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_DKDJMX_29901002> lst);
    }
}
