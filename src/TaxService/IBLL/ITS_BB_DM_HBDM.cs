/*
 * Contract for reading bank-category code rows: a single row matched by the MC string, or the
 * complete list.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 银行行别（财税库银横向联网暂时用）
    /// </summary>
    public interface ITS_BB_DM_HBDM
    {
        TS_BB_DM_HBDM GetModelMC(string MC);
        List<TS_BB_DM_HBDM> GetModelListAll();
    }
}
