/*
 * Declares delete, fetch, filtered-list and batch operations for OD_SD_A_N_JMQYZCHZTSXSWCLSBB4
 * rows, keyed by BXH and LC.
 */
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System.Collections.Generic;

    public interface IOD_SD_A_N_JMQYZCHZTSXSWCLSBB4
    {
        bool Delete(int BXH);
        OD_SD_A_N_JMQYZCHZTSXSWCLSBB4 GetModel(int BXH, int LC);
        List<OD_SD_A_N_JMQYZCHZTSXSWCLSBB4> GetModelList(string strWhere);
        /// <summary>
        /// The fully qualified List is the same type as the List imported above.
        /// </summary>
        bool DeleteAddTran(int inBXH, System.Collections.Generic.List<OD_SD_A_N_JMQYZCHZTSXSWCLSBB4> lst);
    }
}
