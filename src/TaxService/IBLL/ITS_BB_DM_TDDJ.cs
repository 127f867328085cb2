/*
 * Contract for reading land-grade rows, either a single row matched by DM or a list selected by
 * the strWhere string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 土地等级
    /// </summary>
    public interface ITS_BB_DM_TDDJ
    {

        TS_BB_DM_TDDJ GetModel(string DM);
        List<TS_BB_DM_TDDJ> GetModelList(string strWhere);
    }




}
