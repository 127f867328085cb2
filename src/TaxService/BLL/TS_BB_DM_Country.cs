/*
 * Reads TS_BB_DM_Country records through a matching data-access object, either as the full list or
 * as a single record looked up by a name string. Both calls return the data layer's result without
 * any change.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_BB_DM_Country
    /// </summary>
    public class TS_BB_DM_Country : ITS_BB_DM_Country
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_BB_DM_Country dal = new Pelbevio.eTax.TaxService.DataAccess.TS_BB_DM_Country();
        public TS_BB_DM_Country()
        { }
        public List<Pelbevio.eTax.TaxService.Model.TS_BB_DM_Country> GetModelListAll()
        {
            return dal.GetModelListAll();
        }
        public Pelbevio.eTax.TaxService.Model.TS_BB_DM_Country GetModelMC(string MC)
        {
            return dal.GetModelMC(MC);
        }
    }
}
