/*
 * Contract for OD_XF_JJJJ_SCJYQKB models: Delete and DeleteAddTran take an int BXH and return
 * bool; GetModelList filters by strWhere.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_XF_JJJJ_SCJYQKB
	/// </summary>
	public interface IOD_XF_JJJJ_SCJYQKB
	{
		bool Delete(int BXH);
		List<OD_XF_JJJJ_SCJYQKB> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_XF_JJJJ_SCJYQKB> lst);
	}
}
