/*
 * Declares single-record add, delete and lookup of TS_CXS_CZJZSYMXB keyed by the string czsyuuid,
 * a list query driven by a filter string, and bulk replacement through DeleteAddTran keyed by
 * czsyuuid.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    public interface ITS_CXS_CZJZSYMXB
    {
        bool Delete(string czsyuuid);
        /// <summary>
        /// Returns a bool, so callers learn only whether the add succeeded.
        /// </summary>
        bool Add(Pelbevio.eTax.TaxService.Model.TS_CXS_CZJZSYMXB model);

        Pelbevio.eTax.TaxService.Model.TS_CXS_CZJZSYMXB GetModel(string czsyuuid);

        List<Pelbevio.eTax.TaxService.Model.TS_CXS_CZJZSYMXB> GetModelList(string strWhere);
        /// <summary>
        /// 先删除，在添加事物
        /// </summary>
        /// <param name="lst">要添加的对象列表</param>
        /// <returns>成功返回true,失败false</returns>
        bool DeleteAddTran(string czsyuuid, List<Pelbevio.eTax.TaxService.Model.TS_CXS_CZJZSYMXB> lst);
    }
}
