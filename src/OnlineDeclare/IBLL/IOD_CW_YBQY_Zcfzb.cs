/*
 * Declares OD_CW_YBQY_Zcfzb access: a strWhere-filtered list, delete by BXH, and DeleteAddTran
 * taking a BXH with any IList of records.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_CW_YBQY_Zcfzb
	/// </summary>
	public interface IOD_CW_YBQY_Zcfzb
	{
		List<OD_CW_YBQY_Zcfzb> GetModelList(string strWhere);
		bool Delete(int BXH);
		bool DeleteAddTran(int inBXH, IList<OD_CW_YBQY_Zcfzb> lst);
	}
}
