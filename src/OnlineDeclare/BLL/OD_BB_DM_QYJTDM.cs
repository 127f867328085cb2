/*
 * Returns the same-named DAL's list of all QYJTDM models unchanged, with no filtering or
 * conversion here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_QYJTDM
    /// </summary>
    public class OD_BB_DM_QYJTDM : IOD_BB_DM_QYJTDM
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_QYJTDM dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_QYJTDM();

        public OD_BB_DM_QYJTDM()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_QYJTDM> GetModelListAll()
        {
            return dal.GetModelListAll();
        }
    }
}
