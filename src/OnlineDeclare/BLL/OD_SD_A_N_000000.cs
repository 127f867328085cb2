/*
 * Sends one integer key plus three lists of different model types to the DAL object in the dal
 * field, all in a single DeleteAddTran call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_A_N_000000
    /// </summary>
    public class OD_SD_A_N_000000 : IOD_SD_A_N_000000
    {
        /// <summary>
        /// Each instance holds its own DAL object, fixed at construction.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_N_000000 dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_N_000000();

        public OD_SD_A_N_000000()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_1> inLstGdxx, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_2> inLstGfxx, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_3> inLstGxqk)
        {
            // The three lists keep their parameter order, and each list reaches the DAL as passed.
            dal.DeleteAddTran(inBXH, inLstGdxx, inLstGfxx, inLstGxqk);
            // The result is true whenever the DAL returns without throwing, because its outcome is
            // not looked at.
            return true;
        }
    }
}
