/*
 * Declares single-record add, delete and lookup of TS_CXS_CJJZSYMXB keyed by the string cjsyuuid,
 * a list query driven by a filter string, and bulk replacement through DeleteAddTran keyed by
 * cjsyuuid.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    public interface ITS_CXS_CJJZSYMXB
    {
        bool Delete(string cjsyuuid);
        /// <summary>
        /// Reports only success or failure as a bool, not the stored record.
        /// </summary>
        bool Add(Pelbevio.eTax.TaxService.Model.TS_CXS_CJJZSYMXB model);

        Pelbevio.eTax.TaxService.Model.TS_CXS_CJJZSYMXB GetModel(string cjsyuuid);

        List<Pelbevio.eTax.TaxService.Model.TS_CXS_CJJZSYMXB> GetModelList(string strWhere);
        /// <summary>
        /// 先删除，在添加事物
        /// </summary>
        /// <param name="lst">要添加的对象列表</param>
        /// <returns>成功返回true,失败false</returns>
        bool DeleteAddTran(string cjsyuuid, List<Pelbevio.eTax.TaxService.Model.TS_CXS_CJJZSYMXB> lst);
    }
}
