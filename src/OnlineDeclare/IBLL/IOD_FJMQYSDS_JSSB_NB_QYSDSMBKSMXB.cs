/*
 * Declares the business-layer operations for OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB records: delete by
 * BXH, fetch one by BXH and LC, list by a condition string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB
	/// </summary>
	public interface IOD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB
	{
        bool Delete(int BXH);
        OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB GetModel(int BXH, int LC);
        List<OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB> GetModelList(string strWhere);
        /// <summary>
        /// Takes inBXH together with the full list of records.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB> lst);
	}
}
