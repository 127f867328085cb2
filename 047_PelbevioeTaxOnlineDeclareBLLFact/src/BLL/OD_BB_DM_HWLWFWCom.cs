using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_HWLWFWCom
    /// </summary>
    public partial class OD_BB_DM_HWLWFWCom : IOD_BB_DM_HWLWFWCom
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_HWLWFWCom dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_HWLWFWCom();

        public OD_BB_DM_HWLWFWCom()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HWLWFWCom> GetModelListAllByXXType(string XXTYPE)
        {
            return dal.GetModelListAllByXXType(XXTYPE);
        }
    }
}
