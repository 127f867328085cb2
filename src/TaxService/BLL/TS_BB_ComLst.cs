/*
 * Looks up single TS_BB_ComLst records through a data-access object of the same name. A record can
 * be found by type and code, by code alone, or through the separate GetModel_Jmxz and GetModel_SB
 * queries. Every method is a one-line pass-through, so any filtering or null result comes from the
 * data layer.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_BB_ComLst
    /// </summary>
    public class TS_BB_ComLst : ITS_BB_ComLst
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_BB_ComLst dal = new Pelbevio.eTax.TaxService.DataAccess.TS_BB_ComLst();
        public TS_BB_ComLst()
        { }
        public Pelbevio.eTax.TaxService.Model.TS_BB_ComLst GetModel(string Type, string Code)
        {
            return dal.GetModel(Type, Code);
        }
        public Pelbevio.eTax.TaxService.Model.TS_BB_ComLst GetModel(string Code)
        {
            return dal.GetModel(Code);
        }
        public Pelbevio.eTax.TaxService.Model.TS_BB_ComLst GetModel_Jmxz(string Code)
        {
            return dal.GetModel_Jmxz(Code);
        }
        public Pelbevio.eTax.TaxService.Model.TS_BB_ComLst GetModel_SB(string Type, string Code)
        {
            return dal.GetModel_SB(Type, Code);
        }
    }
}
