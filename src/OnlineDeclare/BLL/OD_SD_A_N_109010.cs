/*
 * Hands one BXH value and two lists, of OD_SD_A_N_109010_1 and OD_SD_A_N_109010_2 models, to a
 * single DAL DeleteAddTran call, so both lists reach the DAL together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_A_N_109010
    /// </summary>
    public class OD_SD_A_N_109010 : IOD_SD_A_N_109010
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_N_109010 dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_N_109010();

        public OD_SD_A_N_109010()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_1> inLstGdxx, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_2> inLstGfxx)
        {
            // True comes back whenever this call returns; its outcome is not read and exceptions
            // reach the caller.
            dal.DeleteAddTran(inBXH, inLstGdxx, inLstGfxx);
            return true;
        }
    }
}
