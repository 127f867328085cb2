/*
 * Contract for OD_XF_YL_NSSB models: DeleteAddTran and Delete keyed on an int BXH, returning bool;
 * GetModelList by strWhere.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_XF_YL_NSSB
	/// </summary>
	public interface IOD_XF_YL_NSSB
	{
		bool DeleteAddTran(int inBXH, List<OD_XF_YL_NSSB> lst);
		bool Delete(int BXH);
		List<OD_XF_YL_NSSB> GetModelList(string strWhere);
	}
}
