/*
 * Business-layer entry point that hands a record number and lists of the _1, _2 and _3 models to
 * its own data-access object in a single DeleteAddTran call.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_SD_A_N_000000
    /// </summary>
    public class TS_SD_A_N_000000 : ITS_SD_A_N_000000
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_SD_A_N_000000 dal = new Pelbevio.eTax.TaxService.DataAccess.TS_SD_A_N_000000();
        public TS_SD_A_N_000000()
        { }
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_SD_A_N_000000_1> inLstGdxx, List<Pelbevio.eTax.TaxService.Model.TS_SD_A_N_000000_2> inLstGfxx, List<Pelbevio.eTax.TaxService.Model.TS_SD_A_N_000000_3> inLstGxqk)
        {
            // The three lists go on in the order they arrive, and true comes back only if this
            // call completes without throwing.
            dal.DeleteAddTran(inBXH, inLstGdxx, inLstGfxx, inLstGxqk);
            return true;
        }
    }
}
