using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 接口表 A类预缴附表二行业代码
    /// </summary>
    public interface ISdAYjfb2HydmStore
    {
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Pelbevio.eTax.TaxService.Model.SdAYjfb2HydmRecord GetModel(string inCode);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        List<Pelbevio.eTax.TaxService.Model.SdAYjfb2HydmRecord> GetModelList();

    }
}
