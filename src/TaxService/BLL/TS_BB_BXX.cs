/*
 * Forwards TS_BB_BXX lookups to a matching data-access object. It can fetch a single record by an
 * integer key or by a name string, or fetch lists filtered by an integer code, by a string code,
 * or not filtered at all. Each call returns the data layer's result without checks or changes, and
 * the instance holds no state beyond its own data-access object.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_BB_BXX
    /// </summary>
    public class TS_BB_BXX : ITS_BB_BXX
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_BB_BXX dal = new Pelbevio.eTax.TaxService.DataAccess.TS_BB_BXX();
        public TS_BB_BXX()
        { }
        public Pelbevio.eTax.TaxService.Model.TS_BB_BXX GetModel(int inBMC)
        {
            return dal.GetModel(inBMC);
        }
        public Pelbevio.eTax.TaxService.Model.TS_BB_BXX GetModelByName(string inBMC)
        {
            return dal.GetModelByName(inBMC);
        }
        public List<Pelbevio.eTax.TaxService.Model.TS_BB_BXX> GetModelList(int inUISZDM)
        {
            return dal.GetModelList(inUISZDM);
        }
        public List<Pelbevio.eTax.TaxService.Model.TS_BB_BXX> GetModelListByPZZLDM(string inPZZLDM)
        {
            return dal.GetModelListByPZZLDM(inPZZLDM);
        }
        public List<Pelbevio.eTax.TaxService.Model.TS_BB_BXX> GetModelListAll()
        {
            return dal.GetModelListAll();
        }
    }
}
