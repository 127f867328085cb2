/*
 * Contract for OD_SDS_KJQYSDSHTBAXX1 models; GetModel addresses one model by the BXH and LC pair,
 * beside listing and DeleteAddTran.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SDS_KJQYSDSHTBAXX1
	/// </summary>
	public interface IOD_SDS_KJQYSDSHTBAXX1
	{
		OD_SDS_KJQYSDSHTBAXX1 GetModel(int BXH, int LC);
		List<OD_SDS_KJQYSDSHTBAXX1> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_SDS_KJQYSDSHTBAXX1> lst);
	}
}
