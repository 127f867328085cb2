/*
 * Declares OD_CW_DB_Lrb access: a strWhere-filtered list, DeleteAddTran taking a BXH with a record
 * list, and delete by BXH.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_CW_DB_Lrb
	/// </summary>
	public interface IOD_CW_DB_Lrb
	{
		List<OD_CW_DB_Lrb> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_CW_DB_Lrb> lst);
		bool Delete(int BXH);
	}
}
