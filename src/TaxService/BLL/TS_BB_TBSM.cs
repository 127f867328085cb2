/*
 * Fetches a single TS_BB_TBSM record by an integer key. It passes the key to a data-access object
 * created with each instance and returns that object's result unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_BB_TBSM
    /// </summary>
    public class TS_BB_TBSM : ITS_BB_TBSM
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_BB_TBSM dal = new Pelbevio.eTax.TaxService.DataAccess.TS_BB_TBSM();
        public TS_BB_TBSM()
        { }
        public Pelbevio.eTax.TaxService.Model.TS_BB_TBSM GetModel(int BDH)
        {
            return dal.GetModel(BDH);
        }
    }
}
