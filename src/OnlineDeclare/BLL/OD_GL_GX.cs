/*
 * Sends a BXH together with two child lists, Gxdxxx models and Gxjyb models, to the DAL in one
 * DeleteAddTran call, so both lists travel in a single request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_GL_GX
    /// </summary>
    public class OD_GL_GX : IOD_GL_GX
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_GX dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_GX();

        public OD_GL_GX()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx> inLstGxdxxx, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb> inLstGxjyb)
        {
            dal.DeleteAddTran(inBXH, inLstGxdxxx, inLstGxjyb);
            // True follows any DAL call that returns without throwing.
            return true;
        }
    }
}
