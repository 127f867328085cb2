/*
 * Declares lookup of TS_GL_G100000_1 records by BXH and LC, a filtered list query, a delete, and
 * bulk replacement through DeleteAddTran keyed by inBXH with the new list.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 接口层TS_GL_G100000_1
    /// </summary>
    public interface ITS_GL_G100000_1
    {
        /// <summary>
        /// Takes only BXH while GetModel needs BXH and LC, so deletes are not keyed like lookups.
        /// </summary>
        bool Delete(int BXH);

        Pelbevio.eTax.TaxService.Model.TS_GL_G100000_1 GetModel(int BXH, int LC);

        List<Pelbevio.eTax.TaxService.Model.TS_GL_G100000_1> GetModelList(string strWhere);
        /// <summary>
        /// 先删除，在添加事物
        /// </summary>
        /// <param name="lst">要添加的对象列表</param>
        /// <returns>成功返回true,失败false</returns>
        bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_GL_G100000_1> lst);
    }
}
