/*
 * Contract for reading country and region code rows, either the whole list at once or a single row
 * matched by MC.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 世界各国和地区代码
    /// </summary>
    public interface ITS_BB_DM_Country
    {
        List<TS_BB_DM_Country> GetModelListAll();
        TS_BB_DM_Country GetModelMC(string MC);
    }
}
