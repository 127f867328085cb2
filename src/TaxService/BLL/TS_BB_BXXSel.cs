/*
 * Adds, fetches, deletes and lists TS_BB_BXXSel records by passing every call unchanged to a
 * data-access object of the same name, created with each instance.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_BB_BXXSel
    /// </summary>
    public class TS_BB_BXXSel : ITS_BB_BXXSel
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_BB_BXXSel dal = new Pelbevio.eTax.TaxService.DataAccess.TS_BB_BXXSel();
        public TS_BB_BXXSel()
        { }
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_BB_BXXSel model)
        {
            return dal.Add(model);
        }
        public Pelbevio.eTax.TaxService.Model.TS_BB_BXXSel GetModel(string NSRSBH, int UISZDM, int BDH, string SSSQ)
        {
            return dal.GetModel(NSRSBH, UISZDM, BDH, SSSQ);
        }
        /// <summary>
        /// Unlike GetModel, this takes no BDH argument. It passes on the same three values that
        /// GetModelList uses.
        /// </summary>
        public bool Delete(string NSRSBH, int UISZDM, string SSSQ)
        {
            return dal.Delete(NSRSBH, UISZDM, SSSQ);
        }
        public List<Pelbevio.eTax.TaxService.Model.TS_BB_BXXSel> GetModelList(string NSRSBH, int UISZDM, string SSSQ)
        {
            return dal.GetModelList(NSRSBH, UISZDM, SSSQ);
        }
    }
}
