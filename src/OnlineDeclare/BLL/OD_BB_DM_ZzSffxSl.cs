/*
 * Forwards ZzSffxSl lookups to a same-named DAL object: GetModelDM returns the DAL's match for an
 * XMDM value, and GetModelListAll returns the DAL's list as is. No conversion or filtering happens
 * in this class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_ZzSffxSl
    /// </summary>
    public class OD_BB_DM_ZzSffxSl : IOD_BB_DM_ZzSffxSl
    {
        /// <summary>
        /// The only state; both methods call through it.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_ZzSffxSl dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_ZzSffxSl();

        public OD_BB_DM_ZzSffxSl()
        {
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZzSffxSl GetModelDM(string XMDM)
        {
            return dal.GetModelDM(XMDM);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZzSffxSl> GetModelListAll()
        {
            return dal.GetModelListAll();
        }
    }
}
