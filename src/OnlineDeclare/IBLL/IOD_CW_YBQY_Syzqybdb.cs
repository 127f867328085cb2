/*
 * Declares OD_CW_YBQY_Syzqybdb access: a strWhere-filtered list and DeleteAddTran, whose IList
 * parameter accepts arrays as well as List.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_CW_YBQY_Syzqybdb
	/// </summary>
	public interface IOD_CW_YBQY_Syzqybdb
	{
		List<OD_CW_YBQY_Syzqybdb> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, IList<OD_CW_YBQY_Syzqybdb> lst);
	}
}
