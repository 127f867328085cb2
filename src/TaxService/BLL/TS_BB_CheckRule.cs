/*
 * Returns the TS_BB_CheckRule list for an integer code by handing the code to a data-access object
 * created with each instance. The list comes back from the data layer unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_BB_CheckRule
    /// </summary>
    public class TS_BB_CheckRule : ITS_BB_CheckRule
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_BB_CheckRule dal = new Pelbevio.eTax.TaxService.DataAccess.TS_BB_CheckRule();
        public TS_BB_CheckRule()
        { }
        public List<Pelbevio.eTax.TaxService.Model.TS_BB_CheckRule> GetModelList(int inUISZDM)
        {
            return dal.GetModelList(inUISZDM);
        }
    }
}
