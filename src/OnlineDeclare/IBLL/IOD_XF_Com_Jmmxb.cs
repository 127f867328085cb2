/*
 * Contract for OD_XF_Com_Jmmxb models: GetModelList filters by strWhere; DeleteAddTran pairs a BXH
 * with a List.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_XF_Com_Jmmxb
	/// </summary>
	public interface IOD_XF_Com_Jmmxb
	{
		List<OD_XF_Com_Jmmxb> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_XF_Com_Jmmxb> lst);
	}
}
