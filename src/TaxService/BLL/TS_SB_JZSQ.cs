/*
 * Relays Add, Delete, GetModel and Update for TS_SB_JZSQ, keyed by NSRSBH, to a data-access object
 * and returns its results unchanged, with no list reads and no logic of its own.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_SB_JZSQ
    /// </summary>
    public class TS_SB_JZSQ : ITS_SB_JZSQ
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_SB_JZSQ dal = new Pelbevio.eTax.TaxService.DataAccess.TS_SB_JZSQ();
        public TS_SB_JZSQ()
        { }
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_SB_JZSQ model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// Deletes use the same NSRSBH key that GetModel takes.
        /// </summary>
        public bool Delete(string NSRSBH)
        {
            return dal.Delete(NSRSBH);
        }
        public Pelbevio.eTax.TaxService.Model.TS_SB_JZSQ GetModel(string NSRSBH)
        {
            return dal.GetModel(NSRSBH);
        }
        public bool Update(Pelbevio.eTax.TaxService.Model.TS_SB_JZSQ model)
        {
            return dal.Update(model);
        }
    }
}
