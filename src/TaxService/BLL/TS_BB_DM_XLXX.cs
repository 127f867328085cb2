/*
 * Reads TS_BB_DM_XLXX records through a data-access object created with each instance. It returns
 * either a single record matched by a name string or the full list, with no change to what the
 * data layer returns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_BB_DM_XLXX
    /// </summary>
    public class TS_BB_DM_XLXX : ITS_BB_DM_XLXX
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_BB_DM_XLXX dal = new Pelbevio.eTax.TaxService.DataAccess.TS_BB_DM_XLXX();
        public TS_BB_DM_XLXX()
        { }
        public Pelbevio.eTax.TaxService.Model.TS_BB_DM_XLXX GetModelMC(string MC)
        {
            return dal.GetModelMC(MC);
        }
        public List<Pelbevio.eTax.TaxService.Model.TS_BB_DM_XLXX> GetModelListAll()
        {
            return dal.GetModelListAll();
        }
    }
}
