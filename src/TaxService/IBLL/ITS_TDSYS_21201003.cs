/*
 * Contract for a store of TS_TDSYS_21201003 rows; Delete and GetModel both take an int BXH with
 * LC, while the batch call is keyed by a string NSRSBH instead.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 接口表 统一受理_21201003法定代表人办税人员信息
    /// </summary>
    public interface ITS_TDSYS_21201003
    {
        /// <summary>
        /// 删除一批数据
        /// </summary>
        bool Delete(int BXH, int LC);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Pelbevio.eTax.TaxService.Model.TS_TDSYS_21201003 GetModel(int BXH,int LC);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        List<Pelbevio.eTax.TaxService.Model.TS_TDSYS_21201003> GetModelList(string strWhere);
        
        /// <summary>
        /// Keyed by the string NSRSBH, not by the int BXH that Delete and GetModel use.
        /// </summary>
        bool DeleteAddTran(string NSRSBH, List<Pelbevio.eTax.TaxService.Model.TS_TDSYS_21201003> lst);
    }
}
