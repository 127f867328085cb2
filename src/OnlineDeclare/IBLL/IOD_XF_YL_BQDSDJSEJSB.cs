/*
 * Contract for OD_XF_YL_BQDSDJSEJSB models: DeleteAddTran and Delete take an int BXH and return
 * bool; GetModelList filters by strWhere.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_XF_YL_BQDSDJSEJSB
	/// </summary>
	public interface IOD_XF_YL_BQDSDJSEJSB
	{
		bool DeleteAddTran(int inBXH, List<OD_XF_YL_BQDSDJSEJSB> lst);
		bool Delete(int BXH);
		List<OD_XF_YL_BQDSDJSEJSB> GetModelList(string strWhere);
	}
}
