/*
 * Forwards one call that takes a BXH and two model lists, one of the _1 type and one of the _2
 * type, to a same-named data-access object.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_SD_A_N_109010
    /// </summary>
    public class TS_SD_A_N_109010 : ITS_SD_A_N_109010
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_SD_A_N_109010 dal = new Pelbevio.eTax.TaxService.DataAccess.TS_SD_A_N_109010();
        public TS_SD_A_N_109010()
        { }
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_SD_A_N_109010_1> inLstGdxx, List<Pelbevio.eTax.TaxService.Model.TS_SD_A_N_109010_2> inLstGfxx)
        {
            // Both lists go to the data layer in one call, and true follows any normal return.
            dal.DeleteAddTran(inBXH, inLstGdxx, inLstGfxx);
            return true;
        }
    }
}
