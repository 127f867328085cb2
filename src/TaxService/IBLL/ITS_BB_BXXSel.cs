using Pelbevio.eTax.TaxService.Model;
using System.Collections.Generic;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 纳税人申报的报表
    /// </summary>
    public interface ITS_BB_BXXSel
    {
        /// <summary>
        /// 新增纳税人申报的表信息（TS_BB_BXXSEL）
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        bool Add(TS_BB_BXXSel model);

        /// <summary>
        /// 取得报表信息
        /// </summary>
        /// <param name="NSRSBH">纳税人识别号</param>
        /// <param name="UISZDM">税种代码</param>
        /// <param name="BDH">报名称</param>
        /// <param name="SSSQ">所属期</param>
        /// <returns></returns>
        TS_BB_BXXSel GetModel(string NSRSBH, int UISZDM, int BDH, string SSSQ);

        /// <summary>
        /// 删除报表信息
        /// </summary>
        /// <param name="NSRSBH">纳税人识别号</param>
        /// <param name="UISZDM">税种代码</param>
        /// <param name="SSSQ">所属期</param>
        /// <returns></returns>
        bool Delete(string NSRSBH, int UISZDM, string SSSQ);

        /// <summary>
        /// 取得报表信息
        /// </summary>
        /// <param name="NSRSBH">纳税人识别号</param>
        /// <param name="UISZDM">税种代码</param>
        /// <param name="SSSQ">所属期</param>
        /// <returns></returns>
        List<TS_BB_BXXSel> GetModelList(string NSRSBH, int UISZDM, string SSSQ);
    }
}
