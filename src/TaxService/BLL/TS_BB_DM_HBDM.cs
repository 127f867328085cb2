/*
 * Gives access to TS_BB_DM_HBDM records by passing calls to a data-access object created with each
 * instance. It returns either one record found by a name string or the full list, exactly as the
 * data layer gives them.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_BB_DM_HBDM
    /// </summary>
    public class TS_BB_DM_HBDM : ITS_BB_DM_HBDM
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_BB_DM_HBDM dal = new Pelbevio.eTax.TaxService.DataAccess.TS_BB_DM_HBDM();
        public TS_BB_DM_HBDM()
        { }
        public Pelbevio.eTax.TaxService.Model.TS_BB_DM_HBDM GetModelMC(string MC)
        {
            return dal.GetModelMC(MC);
        }
        public List<Pelbevio.eTax.TaxService.Model.TS_BB_DM_HBDM> GetModelListAll()
        {
            return dal.GetModelListAll();
        }
    }
}
