/*
 * Contract for a store of TS_SD_ND_ZB_CZZS rows, reached by an int BXH with LC added to pick one
 * row, or by a caller-built filter string when a list is wanted.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 接口表 年度企业所得税计算职工工资薪金所得税增减性指标结果表
    /// </summary>
    public interface ITS_SD_ND_ZB_CZZS
    {
        /// <summary>
        /// 删除一批数据
        /// </summary>
        bool Delete(int BXH);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Pelbevio.eTax.TaxService.Model.TS_SD_ND_ZB_CZZS GetModel(int BXH,int LC);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        List<Pelbevio.eTax.TaxService.Model.TS_SD_ND_ZB_CZZS> GetModelList(string strWhere);
        
        /// <summary>
        /// Keys on BXH alone, as Delete does, and takes the rows as a list.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_SD_ND_ZB_CZZS> lst);
    }
}
