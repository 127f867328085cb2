/*
 * Declares a single DeleteAddTran that takes one BXH and five lists, one for each of the Gdxx,
 * Gfxx, Gxqk, Sfxx and Xxb record types.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
    public interface IOD_GL_DWTZ
    {
        bool DeleteAddTran(int inBXH, List<OD_GL_DWTZ_Gdxx> inLstGdxx, List<OD_GL_DWTZ_Gfxx> inLstGfxx, List<OD_GL_DWTZ_Gxqk> inLstGxqk, List<OD_GL_DWTZ_Sfxx> inLstSfxx, List<OD_GL_DWTZ_Xxb> inLstXxb);
    }
}
