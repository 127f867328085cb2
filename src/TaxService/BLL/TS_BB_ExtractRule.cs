/*
 * Returns the TS_BB_ExtractRule list for an integer code by passing the code straight to a
 * matching data-access object. The list is returned exactly as the data layer builds it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_BB_ExtractRule
    /// </summary>
    public class TS_BB_ExtractRule : ITS_BB_ExtractRule
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_BB_ExtractRule dal = new Pelbevio.eTax.TaxService.DataAccess.TS_BB_ExtractRule();
        public TS_BB_ExtractRule()
        { }
        public List<Pelbevio.eTax.TaxService.Model.TS_BB_ExtractRule> GetModelList(int inBDH)
        {
            return dal.GetModelList(inBDH);
        }
    }
}
