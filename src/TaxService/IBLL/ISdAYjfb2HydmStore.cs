using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 接口表 A类预缴附表二行业代码
    /// </summary>
    public interface ITS_SD_A_YJFb2Hydm
    {
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Pelbevio.eTax.TaxService.Model.TS_SD_A_YJFb2Hydm GetModel(string inCode);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        List<Pelbevio.eTax.TaxService.Model.TS_SD_A_YJFb2Hydm> GetModelList();

    }
}
