/*
 * Contract for TS_SFZRDXXB rows offering a filtered list read and a batch call keyed by a string
 * DJXH, with no int BXH key at all.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 接口表 税务认定-CM表 税务认定_法人IC卡-A表-基本身份信息表  （与税务开立结构相同）
    /// </summary>
    public interface ITS_SFZRDXXB
    {
        /// <summary>
        /// 获得数据列表
        /// </summary>
        List<Pelbevio.eTax.TaxService.Model.TS_SFZRDXXB> GetModelList(string strWhere);
        
        bool DeleteAddTran(string DJXH, List<Pelbevio.eTax.TaxService.Model.TS_SFZRDXXB> lst);
    }
}
