/*
 * Returns the single TBSM model that the same-named DAL finds for an integer BDH value, unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_TBSM
    /// </summary>
    public class OD_BB_TBSM : IOD_BB_TBSM
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_TBSM dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_TBSM();

        public OD_BB_TBSM()
        {
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_TBSM GetModel(int BDH)
        {
            return dal.GetModel(BDH);
        }
    }
}
