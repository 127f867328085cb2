using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SDSAN2019_A107020_8
    /// </summary>
    public class OD_SDSAN2019_A107020_8 : IOD_SDSAN2019_A107020_8
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SDSAN2019_A107020_8 dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SDSAN2019_A107020_8();

        public OD_SDSAN2019_A107020_8()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A107020_8> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }
    }
}
