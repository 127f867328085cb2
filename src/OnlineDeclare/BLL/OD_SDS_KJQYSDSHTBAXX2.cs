/*
 * Passes a key and a list of OD_SDS_KJQYSDSHTBAXX2 models to its DAL object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SDS_KJQYSDSHTBAXX2
    /// </summary>
    public class OD_SDS_KJQYSDSHTBAXX2 : IOD_SDS_KJQYSDSHTBAXX2
    {
        /// <summary>
        /// Each instance owns a separate DAL object, set here and never replaced.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SDS_KJQYSDSHTBAXX2 dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SDS_KJQYSDSHTBAXX2();

        public OD_SDS_KJQYSDSHTBAXX2()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSHTBAXX2> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True follows whenever the DAL call returns normally; nothing from the DAL is
            // checked.
            return true;
        }
    }
}
