using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_Country
    /// </summary>
    public partial class OD_BB_DM_Country : IOD_BB_DM_Country
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_Country dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_Country();

        public OD_BB_DM_Country()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Country> GetModelListAll()
        {
            return dal.GetModelListAll();
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Country GetModelMC(string GJMC)
        {
            return dal.GetModelMC(GJMC);
        }
    }
}
