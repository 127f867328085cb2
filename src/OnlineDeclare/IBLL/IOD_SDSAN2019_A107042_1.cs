/*
 * Contract for OD_SDSAN2019_A107042_1 models: GetModelList filters by a strWhere string,
 * DeleteAddTran pairs a BXH with a List.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SDSAN2019_A107042_1
	/// </summary>
	public interface IOD_SDSAN2019_A107042_1
	{
		List<OD_SDSAN2019_A107042_1> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_SDSAN2019_A107042_1> lst);
	}
}
