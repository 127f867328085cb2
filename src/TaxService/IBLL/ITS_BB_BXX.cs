using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;


namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 报表信息
    /// </summary>
    public interface ITS_BB_BXX
    {
        /// <summary>
        /// 根据报名称AND 税种代码取一条报表信息
        /// </summary>
        /// <param name="inBMC"></param>
        /// <returns></returns>
        TS_BB_BXX GetModel(int inBMC);



        /// <summary>
        /// 根据报名称取一条报表信息
        /// </summary>
        /// <param name="inBMC"></param>
        /// <returns></returns>
        TS_BB_BXX GetModelByName(string inBMC);

        /// <summary>
        /// 根据税种代码取得报表信息
        /// </summary>
        /// <param name="inUISZDM">税种代码</param>
        /// <returns>报表信息集合</returns>
        List<TS_BB_BXX> GetModelList(int inUISZDM);


        /// <summary>
        /// Lists form info by a voucher type code rather than a tax type.
        /// </summary>
        List<TS_BB_BXX> GetModelListByPZZLDM(string inPZZLDM);

        /// <summary>
        /// Returns every form info record with no filter applied.
        /// </summary>
        List<TS_BB_BXX> GetModelListAll();
    }
}
