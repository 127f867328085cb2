/*
 * Declares add, lookup, a filtered list query and bulk DeleteAddTran for TS_CXS_TDSYYSXX records
 * keyed by ysuuid, plus a second delete keyed by syuuid instead.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    public interface ITS_CXS_TDSYYSXX
    {
        bool Delete(string ysuuid);
        /// <summary>
        /// Keyed by syuuid rather than the ysuuid that GetModel and Delete use for a single record.
        /// </summary>
        bool Delete_syuuid(string syuuid);
        bool Add(Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYYSXX model);

        Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYYSXX GetModel(string ysuuid);

        List<Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYYSXX> GetModelList(string strWhere);
        /// <summary>
        /// 先删除，在添加事物
        /// </summary>
        /// <param name="lst">要添加的对象列表</param>
        /// <returns>成功返回true,失败false</returns>
        bool DeleteAddTran(string ysuuid, List<Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYYSXX> lst);
    }
}
