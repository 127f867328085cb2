/*
 * Declares add, lookup, a filtered list query and bulk DeleteAddTran for TS_CXS_YSJMXZXX records
 * keyed by uuid, plus a second delete keyed by ysuuid instead.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    public interface ITS_CXS_YSJMXZXX
    {
        bool Delete(string uuid);
        /// <summary>
        /// Keyed by ysuuid rather than the uuid that GetModel and Delete use for a single record.
        /// </summary>
        bool Delete_ysuuid(string ysuuid);
        bool Add(Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX model);

        Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX GetModel(string uuid);

        List<Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX> GetModelList(string strWhere);
        /// <summary>
        /// 先删除，在添加事物
        /// </summary>
        /// <param name="lst">要添加的对象列表</param>
        /// <returns>成功返回true,失败false</returns>
        bool DeleteAddTran(string uuid, List<Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX> lst);
    }
}
