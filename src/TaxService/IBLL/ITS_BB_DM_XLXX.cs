/*
 * Contract for reading affiliation code rows: a single row matched by the MC string, or the
 * complete list.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 隶属关系（内资用）
    /// </summary>
    public interface ITS_BB_DM_XLXX
    {
        TS_BB_DM_XLXX GetModelMC(string MC);
        List<TS_BB_DM_XLXX> GetModelListAll();
    }
}
