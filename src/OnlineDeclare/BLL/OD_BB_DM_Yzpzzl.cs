/*
 * Returns the single Yzpzzl model that the same-named DAL finds for a DM value, unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_Yzpzzl
    /// </summary>
    public class OD_BB_DM_Yzpzzl : IOD_BB_DM_Yzpzzl
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_Yzpzzl dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_Yzpzzl();

        public OD_BB_DM_Yzpzzl()
        {
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Yzpzzl GetModelByDM(string inDM)
        {
            return dal.GetModelByDM(inDM);
        }
    }
}
