using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_A_YJFb2Hydm
    /// </summary>
    public partial class OD_SD_A_YJFb2Hydm : IOD_SD_A_YJFb2Hydm
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_YJFb2Hydm dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_YJFb2Hydm();

        public OD_SD_A_YJFb2Hydm()
        {
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_YJFb2Hydm GetModel(string inCode)
        {
            return dal.GetModel(inCode);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_YJFb2Hydm> GetModelList()
        {
            return dal.GetModelList();
        }
    }
}
