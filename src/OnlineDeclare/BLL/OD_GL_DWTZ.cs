/*
 * Exposes a single batch save that hands one BXH and five lists of related model types to the DAL
 * class of the same name in one call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_GL_DWTZ
    /// </summary>
    public class OD_GL_DWTZ : IOD_GL_DWTZ
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_DWTZ dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_DWTZ();

        public OD_GL_DWTZ()
        {
        }

        /// <summary>
        /// The five lists go to the DAL in the order given, and true is returned once it returns.
        /// An exception from it propagates.
        /// </summary>
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gdxx> inLstGdxx, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gfxx> inLstGfxx, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gxqk> inLstGxqk, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Sfxx> inLstSfxx, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Xxb> inLstXxb)
        {
            dal.DeleteAddTran(inBXH, inLstGdxx, inLstGfxx, inLstGxqk, inLstSfxx, inLstXxb);
            return true;
        }
    }
}
