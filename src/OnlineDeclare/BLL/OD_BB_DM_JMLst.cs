/*
 * Forwards JMLst lookups to a same-named DAL object that already returns models and lists: every
 * record, a single match for an MC value, or the records of one type. Nothing is converted or
 * filtered here, so any list-building and null handling happen in the DAL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_JMLst
    /// </summary>
    public class OD_BB_DM_JMLst : IOD_BB_DM_JMLst
    {
        /// <summary>
        /// Sole state of the class, used by all three methods.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_JMLst dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_JMLst();

        public OD_BB_DM_JMLst()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_JMLst> GetModelListAll()
        {
            return dal.GetModelListAll();
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_JMLst GetModelMC(string MC)
        {
            return dal.GetModelMC(MC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_JMLst> GetModelListAllByType(string inType)
        {
            return dal.GetModelListAllByType(inType);
        }
    }
}
