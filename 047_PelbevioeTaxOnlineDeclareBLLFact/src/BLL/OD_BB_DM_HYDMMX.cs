using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_HYDMMX
    /// </summary>
    public partial class OD_BB_DM_HYDMMX : IOD_BB_DM_HYDMMX
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_HYDMMX dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_HYDMMX();

        public OD_BB_DM_HYDMMX()
        {
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX GetModel(string DM)
        {
            return dal.GetModel(DM);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX> GetModelListAll()
        {
            return dal.GetModelListAll();
        }
    }
}
