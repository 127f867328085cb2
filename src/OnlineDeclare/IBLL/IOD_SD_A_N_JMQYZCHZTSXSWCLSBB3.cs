/*
 * Declares delete, fetch, filtered-list and batch operations for OD_SD_A_N_JMQYZCHZTSXSWCLSBB3
 * rows, keyed by BXH and LC.
 */
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System.Collections.Generic;

    public interface IOD_SD_A_N_JMQYZCHZTSXSWCLSBB3
    {
        bool Delete(int BXH);
        List<OD_SD_A_N_JMQYZCHZTSXSWCLSBB3> GetModelList(string strWhere);
        OD_SD_A_N_JMQYZCHZTSXSWCLSBB3 GetModel(int BXH, int LC);
        /// <summary>
        /// The fully qualified List is the same type as the List imported above.
        /// </summary>
        bool DeleteAddTran(int inBXH, System.Collections.Generic.List<OD_SD_A_N_JMQYZCHZTSXSWCLSBB3> lst);
    }
}
