/*
 * Declares delete and lookup of TS_CXS_TDSYXXCJB records by the string syuuid, a filtered list
 * query, and DeleteAddTran, which also takes lx; with no single-record add here, DeleteAddTran is
 * this interface's only write path.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    public interface ITS_CXS_TDSYXXCJB
    {
        bool Delete(string syuuid);

        Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYXXCJB GetModel(string syuuid);

        List<Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYXXCJB> GetModelList(string strWhere);
        /// <summary>
        /// 先删除，在添加事物
        /// </summary>
        /// <param name="lst">要添加的对象列表</param>
        /// <returns>成功返回true,失败false</returns>
        bool DeleteAddTran(string syuuid, string lx, List<Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYXXCJB> lst);
    }
}
