/*
 * Contract for reading industry code detail rows: one row matched by DM, a list selected by the
 * strWhere string, or every row at once.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 行业代码名细表
    /// </summary>
    public interface ITS_BB_DM_HYDMMX
    {

        TS_BB_DM_HYDMMX GetModel(string DM);
        List<TS_BB_DM_HYDMMX> GetModelList(string strWhere);
          List<TS_BB_DM_HYDMMX> GetModelListAll();
    }


       
        
}
