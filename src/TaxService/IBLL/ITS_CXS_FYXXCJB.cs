/*
 * Declares delete and lookup of TS_CXS_FYXXCJB records by the string fyxxuuid, a filtered list
 * query, and DeleteAddTran, which also takes lx; with no single-record add here, DeleteAddTran is
 * this interface's only write path.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    public interface ITS_CXS_FYXXCJB
    {
        bool Delete(string fyxxuuid);

        Pelbevio.eTax.TaxService.Model.TS_CXS_FYXXCJB GetModel(string fyxxuuid);

        List<Pelbevio.eTax.TaxService.Model.TS_CXS_FYXXCJB> GetModelList(string strWhere);
        /// <summary>
        /// 先删除，在添加事物
        /// </summary>
        /// <param name="lst">要添加的对象列表</param>
        /// <returns>成功返回true,失败false</returns>
        bool DeleteAddTran(string fyxxuuid, string lx, List<Pelbevio.eTax.TaxService.Model.TS_CXS_FYXXCJB> lst);
    }
}
