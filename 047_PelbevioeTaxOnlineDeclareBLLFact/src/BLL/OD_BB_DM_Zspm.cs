using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_Zspm
    /// </summary>
    public partial class OD_BB_DM_Zspm : IOD_BB_DM_Zspm
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_Zspm dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_Zspm();

        public OD_BB_DM_Zspm()
        {
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm GetModelByMC(string ZSPMMC)
        {
            return dal.GetModelByMC(ZSPMMC);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm GetModelMC(string ZSPMMC)
        {
            return dal.GetModelMC(ZSPMMC);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm GetModelByDM(string ZSPMDM)
        {
            return dal.GetModelByDM(ZSPMDM);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm> GetModelListAll()
        {
            return dal.GetModelListAll();
        }
    }
}
