/*
 * Declares one call that takes a BXH with two row lists of different types, OD_SD_A_N_109010_1 and
 * OD_SD_A_N_109010_2, and answers with a single bool.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
    public interface IOD_SD_A_N_109010
    {

        bool DeleteAddTran(int inBXH, List<OD_SD_A_N_109010_1> inLstGdxx, List<OD_SD_A_N_109010_2> inLstGfxx);

    }
}
