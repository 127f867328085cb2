/*
 * Contract with a single call that takes one BXH together with two row lists, TS_SD_A_N_109010_1
 * models and TS_SD_A_N_109010_2 models.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 接口表 个人股东减免税明细统计表(A109010)
    /// </summary>
    public interface ITS_SD_A_N_109010
    {
        bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_SD_A_N_109010_1> inLstGdxx, List<Pelbevio.eTax.TaxService.Model.TS_SD_A_N_109010_2> inLstGfxx);
    }
}
