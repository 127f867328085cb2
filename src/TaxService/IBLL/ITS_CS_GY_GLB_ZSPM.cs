using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 征收品目
    /// </summary>
    public interface ITS_CS_GY_GLB_ZSPM
    {
        //根据条件返回列表
        List<TS_CS_GY_GLB_ZSPM> GetModelList(string strWhere);
    }
}
