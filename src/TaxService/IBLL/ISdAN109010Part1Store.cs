/*
 * Contract for a store of TS_SD_A_N_109010_1 rows, reached by an int BXH with LC added to pick one
 * row, or by a caller-built filter string when a list is wanted.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 接口表 个人股东减免税明细统计表_股东信息
    /// </summary>
    public interface ITS_SD_A_N_109010_1
    {
        /// <summary>
        /// 删除一批数据
        /// </summary>
        bool Delete(int BXH);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Pelbevio.eTax.TaxService.Model.TS_SD_A_N_109010_1 GetModel(int BXH,int LC);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        List<Pelbevio.eTax.TaxService.Model.TS_SD_A_N_109010_1> GetModelList(string strWhere);
        
        /// <summary>
        /// Keys on BXH alone, as Delete does, and takes the rows as a list.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_SD_A_N_109010_1> lst);
    }
}
