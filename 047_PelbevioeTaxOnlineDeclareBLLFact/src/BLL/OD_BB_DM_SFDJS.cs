using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_SFDJS
    /// </summary>
    public partial class OD_BB_DM_SFDJS : IOD_BB_DM_SFDJS
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_SFDJS dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_SFDJS();

        public OD_BB_DM_SFDJS()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_SFDJS> GetModelListAllByXXType(string XXTYPE)
        {
            return dal.GetModelListAllByXXType(XXTYPE);
        }
    }
}
