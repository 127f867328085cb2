/*
 * Declares the business-layer operations for OD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB records: delete by
 * BXH, fetch one by BXH and LC, list by a condition string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB
	/// </summary>
	public interface IOD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB
	{
        bool Delete(int BXH);
        OD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB GetModel(int BXH, int LC);
        List<OD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB> GetModelList(string strWhere);
        /// <summary>
        /// Takes inBXH together with the full list of records.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<OD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB> lst);
	}
}
