/*
 * Declares OD_CW_XQY_Lrb access: delete by BXH, a strWhere-filtered list, and DeleteAddTran taking
 * a BXH with a record list.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_CW_XQY_Lrb
	/// </summary>
	public interface IOD_CW_XQY_Lrb
	{
		bool Delete(int BXH);
		List<OD_CW_XQY_Lrb> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_CW_XQY_Lrb> lst);
	}
}
