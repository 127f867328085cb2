/*
 * Declares OD_CW_SY_Czbzsrzcb access: a strWhere-filtered list and DeleteAddTran taking a BXH with
 * a record list of that type.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_CW_SY_Czbzsrzcb
	/// </summary>
	public interface IOD_CW_SY_Czbzsrzcb
	{
		List<OD_CW_SY_Czbzsrzcb> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_CW_SY_Czbzsrzcb> lst);
	}
}
