/*
 * Read-only wrapper that forwards a lookup by string code and a full-list request to a same-named
 * data-access object.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_SD_A_YJFb2Hydm
    /// </summary>
    public class TS_SD_A_YJFb2Hydm : ITS_SD_A_YJFb2Hydm
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_SD_A_YJFb2Hydm dal = new Pelbevio.eTax.TaxService.DataAccess.TS_SD_A_YJFb2Hydm();
        public TS_SD_A_YJFb2Hydm()
        { }
        public Pelbevio.eTax.TaxService.Model.TS_SD_A_YJFb2Hydm GetModel(string inCode)
        {
            return dal.GetModel(inCode);
        }
        /// <summary>
        /// Takes no filter string and returns the data layer's list as is, with no DataTable
        /// conversion in this class.
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_SD_A_YJFb2Hydm> GetModelList()
        {
            return dal.GetModelList();
        }
    }
}
