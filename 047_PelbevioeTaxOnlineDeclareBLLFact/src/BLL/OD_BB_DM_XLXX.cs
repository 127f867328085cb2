using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_XLXX
    /// </summary>
    public partial class OD_BB_DM_XLXX : IOD_BB_DM_XLXX
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_XLXX dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_XLXX();

        public OD_BB_DM_XLXX()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_XLXX> GetModelListAll()
        {
            return dal.GetModelListAll();
        }
    }
}
