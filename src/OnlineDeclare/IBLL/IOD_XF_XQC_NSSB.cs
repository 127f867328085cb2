/*
 * Contract for OD_XF_XQC_NSSB models: Delete and DeleteAddTran keyed on an int BXH, returning
 * bool; GetModelList by strWhere.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_XF_XQC_NSSB
	/// </summary>
	public interface IOD_XF_XQC_NSSB
	{
		bool Delete(int BXH);
		List<OD_XF_XQC_NSSB> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_XF_XQC_NSSB> lst);
	}
}
