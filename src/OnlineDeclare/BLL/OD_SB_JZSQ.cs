/*
 * Forwards add, update, delete and lookup of OD_SB_JZSQ records to a DAL object, with Delete and
 * GetModel keyed by NSRSBH alone and every result returned from the DAL unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SB_JZSQ
    /// </summary>
    public class OD_SB_JZSQ : IOD_SB_JZSQ
    {
        /// <summary>
        /// Each BLL instance builds its own DAL object when constructed.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SB_JZSQ dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SB_JZSQ();

        public OD_SB_JZSQ()
        {
        }

        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_JZSQ model)
        {
            return dal.Add(model);
        }

        public bool Delete(string NSRSBH)
        {
            return dal.Delete(NSRSBH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_JZSQ GetModel(string NSRSBH)
        {
            return dal.GetModel(NSRSBH);
        }

        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_JZSQ model)
        {
            return dal.Update(model);
        }
    }
}
