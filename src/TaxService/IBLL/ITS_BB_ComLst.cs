using System;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 下拉列表
    /// </summary>
    public interface ITS_BB_ComLst
    {
        /// <summary>
        /// 根据列表名称和代码取得下拉列表映射
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="Code"></param>
        /// <returns></returns>
        TS_BB_ComLst GetModel(string Type, string Code); 
        
        /// <summary>
        /// 根据代码取得下拉列表映射
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        TS_BB_ComLst GetModel(string Code);

        /// <summary>
        /// 根据列表名称和代码取得下拉列表映射（减免性质代码表）
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        TS_BB_ComLst GetModel_Jmxz(string Code);

        /// <summary>
        /// 根据列表名称和特殊业务类型取得下拉列表映射（缴费业务类型和代码的对应关系表）
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="Code"></param>
        /// <returns></returns>
        TS_BB_ComLst GetModel_SB(string Type, string Code); 

    }
}
