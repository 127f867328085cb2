using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_A_N_105020
    /// </summary>
    public class OD_SD_A_N_105020 : IOD_SD_A_N_105020
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_N_105020 dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_N_105020();

        public OD_SD_A_N_105020()
        {
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105020 GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }
    }
}
