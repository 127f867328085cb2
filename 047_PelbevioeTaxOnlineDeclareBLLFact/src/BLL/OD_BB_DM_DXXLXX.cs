using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_DXXLXX
    /// </summary>
    public partial class OD_BB_DM_DXXLXX : IOD_BB_DM_DXXLXX
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_DXXLXX dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_DXXLXX();

        public OD_BB_DM_DXXLXX()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_DXXLXX> GetModelListAll()
        {
            return dal.GetModelListAll();
        }
    }
}
