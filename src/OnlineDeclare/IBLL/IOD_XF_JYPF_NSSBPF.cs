/*
 * Contract for OD_XF_JYPF_NSSBPF models: Delete and DeleteAddTran keyed on an int BXH,
 * GetModelList by strWhere.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_XF_JYPF_NSSBPF
	/// </summary>
	public interface IOD_XF_JYPF_NSSBPF
	{
		bool Delete(int BXH);
		List<OD_XF_JYPF_NSSBPF> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_XF_JYPF_NSSBPF> lst);
	}
}
