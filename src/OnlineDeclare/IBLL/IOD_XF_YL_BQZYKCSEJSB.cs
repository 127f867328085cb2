/*
 * Contract for OD_XF_YL_BQZYKCSEJSB models: DeleteAddTran and Delete take an int BXH and return
 * bool; GetModelList filters by strWhere.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_XF_YL_BQZYKCSEJSB
	/// </summary>
	public interface IOD_XF_YL_BQZYKCSEJSB
	{
		bool DeleteAddTran(int inBXH, List<OD_XF_YL_BQZYKCSEJSB> lst);
		bool Delete(int BXH);
		List<OD_XF_YL_BQZYKCSEJSB> GetModelList(string strWhere);
	}
}
