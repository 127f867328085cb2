/*
 * Passes a BXH plus two child lists, Jwlwjy models and Lwjyb models, to one DAL DeleteAddTran
 * call, so both lists are handled in a single request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_GL_LW
    /// </summary>
    public class OD_GL_LW : IOD_GL_LW
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_LW dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_LW();

        public OD_GL_LW()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy> inLstJwlwjy, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb> inLstLwjyb)
        {
            dal.DeleteAddTran(inBXH, inLstJwlwjy, inLstLwjyb);
            // True follows any DAL call that returns without throwing.
            return true;
        }
    }
}
