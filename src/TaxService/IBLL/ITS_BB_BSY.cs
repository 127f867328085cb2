/*
 * Contract for writing and reading report data-source rows: add and update take a whole model,
 * delete works by BXH, and lookups match DJXH, BDH and SSSQ, optionally narrowed by XMDM.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 报表数据源
    /// </summary>
    public interface ITS_BB_BSY
    {
        bool Add(TS_BB_BSY model);
        bool Delete(int BXH);
        bool Update(TS_BB_BSY model);
        TS_BB_BSY GetModel(string DJXH, int BDH, string SSSQ);
        TS_BB_BSY GetModel(string DJXH, int BDH, string SSSQ, string XMDM);
        List<TS_BB_BSY> GetModelList(string p);
    }
}
