/*
 * Returns the ZS model the same-named DAL finds for a DM value together with a type value, passing
 * both along unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_ZS
    /// </summary>
    public class OD_BB_DM_ZS : IOD_BB_DM_ZS
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_ZS dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_ZS();

        public OD_BB_DM_ZS()
        {
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZS GetModelByDMandType(string inDM, string inType)
        {
            return dal.GetModelByDMandType(inDM, inType);
        }
    }
}
