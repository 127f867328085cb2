/*
 * Declares delete, fetch, filtered-list and batch operations for OD_SD_A_N_QYCZSDSTSXSWCLTJB rows,
 * keyed by BXH and LC.
 */
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System.Collections.Generic;

    public interface IOD_SD_A_N_QYCZSDSTSXSWCLTJB
    {
        /// <summary>
        /// Takes only BXH, unlike GetModel, which also needs LC.
        /// </summary>
        bool Delete(int BXH);
        List<OD_SD_A_N_QYCZSDSTSXSWCLTJB> GetModelList(string strWhere);
        OD_SD_A_N_QYCZSDSTSXSWCLTJB GetModel(int BXH, int LC);
        bool DeleteAddTran(int inBXH, List<OD_SD_A_N_QYCZSDSTSXSWCLTJB> lst);
    }
}
