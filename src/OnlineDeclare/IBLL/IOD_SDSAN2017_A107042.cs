/*
 * Contract for OD_SDSAN2017_A107042 models; besides Delete, listing and DeleteAddTran, GetModel
 * fetches one model addressed by both BXH and LC.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SDSAN2017_A107042
	/// </summary>
	public interface IOD_SDSAN2017_A107042
	{
		bool Delete(int BXH);
		OD_SDSAN2017_A107042 GetModel(int BXH, int LC);
		List<OD_SDSAN2017_A107042> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_SDSAN2017_A107042> lst);
	}
}
