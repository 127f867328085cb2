/*
 * Declares delete, fetch, filtered-list and batch operations for OD_SD_A_N_SKWGQYXXBGB_2 rows,
 * keyed by BXH and LC.
 */
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System.Collections.Generic;

    public interface IOD_SD_A_N_SKWGQYXXBGB_2
    {
        bool Delete(int BXH);
        OD_SD_A_N_SKWGQYXXBGB_2 GetModel(int BXH, int LC);
        List<OD_SD_A_N_SKWGQYXXBGB_2> GetModelList(string strWhere);
        /// <summary>
        /// One bool covers the whole list.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<OD_SD_A_N_SKWGQYXXBGB_2> lst);
    }
}
