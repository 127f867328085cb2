/*
 * Declares the business-layer operations for OD_FJMQYSDS_JSSB_NB_QJFYMXB: delete by BXH, list by a
 * condition string, and DeleteAddTran with a record list.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_FJMQYSDS_JSSB_NB_QJFYMXB
	/// </summary>
	public interface IOD_FJMQYSDS_JSSB_NB_QJFYMXB
	{
        bool Delete(int BXH);
        /// <summary>
        /// GetModel is offered twice, once taking BXH and LC as strings and once as ints.
        /// </summary>
        OD_FJMQYSDS_JSSB_NB_QJFYMXB GetModel(string BXH, string LC);
        OD_FJMQYSDS_JSSB_NB_QJFYMXB GetModel(int BXH, int LC);
		List<OD_FJMQYSDS_JSSB_NB_QJFYMXB> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH,List<OD_FJMQYSDS_JSSB_NB_QJFYMXB> lst);
	}
}
