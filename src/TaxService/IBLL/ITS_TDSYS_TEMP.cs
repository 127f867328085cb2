/*
 * Contract for a store of TS_TDSYS_TEMP rows keyed by strings, not ints: syuuid and ssny for
 * Delete, nsrsbh with those two for GetModel, and nsrsbh alone for the batch call.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 接口表 接口一体化NEW
    /// </summary>
    public interface ITS_TDSYS_TEMP
    {
        /// <summary>
        /// 删除一批数据
        /// </summary>
        bool Delete(string syuuid, string ssny);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Pelbevio.eTax.TaxService.Model.TS_TDSYS_TEMP GetModel(string nsrsbh,string syuuid,string ssny);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        List<Pelbevio.eTax.TaxService.Model.TS_TDSYS_TEMP> GetModelList(string strWhere);
        
        /// <summary>
        /// Takes nsrsbh, which Delete does not receive, together with the row list.
        /// </summary>
        bool DeleteAddTran(string nsrsbh, List<Pelbevio.eTax.TaxService.Model.TS_TDSYS_TEMP> lst);
    }
}
