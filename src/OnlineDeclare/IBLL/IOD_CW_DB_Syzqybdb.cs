/*
 * Declares OD_CW_DB_Syzqybdb access: a strWhere-filtered list, DeleteAddTran taking a BXH with a
 * record list, and delete by BXH.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_CW_DB_Syzqybdb
	/// </summary>
	public interface IOD_CW_DB_Syzqybdb
	{
		List<OD_CW_DB_Syzqybdb> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_CW_DB_Syzqybdb> lst);
		bool Delete(int BXH);
	}
}
