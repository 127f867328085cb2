/*
 * Exposes a batch call: DeleteAddTran forwards the key and list to its DAL instance and reports
 * true once that call returns without an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_XF_Com_dqdezxsbb
    /// </summary>
    public class OD_XF_Com_dqdezxsbb : IOD_XF_Com_dqdezxsbb
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_Com_dqdezxsbb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_Com_dqdezxsbb();

        public OD_XF_Com_dqdezxsbb()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_dqdezxsbb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The DAL's result is not consulted.
            return true;
        }
    }
}
