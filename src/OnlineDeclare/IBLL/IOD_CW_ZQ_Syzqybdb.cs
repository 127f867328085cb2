/*
 * Contract for OD_CW_ZQ_Syzqybdb models; DeleteAddTran accepts any IList, so an array or read-only
 * list can be passed directly.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_CW_ZQ_Syzqybdb
	/// </summary>
	public interface IOD_CW_ZQ_Syzqybdb
	{
		bool Delete(int BXH);
		List<OD_CW_ZQ_Syzqybdb> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, IList<OD_CW_ZQ_Syzqybdb> lst);
	}
}
