/*
 * Read-only lookup keyed by a string code rather than BXH and LC.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
    public interface IOD_SD_A_YJFb2Hydm
    {
        /// <returns>返回实体</returns>
        OD_SD_A_YJFb2Hydm GetModel(string inCode);

        /// <summary>
        /// Takes no filter, so the caller receives the full list.
        /// </summary>
        List<OD_SD_A_YJFb2Hydm> GetModelList();
    }
}
