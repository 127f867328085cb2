/*
 * Contract for OD_SDSAN2017_A107041 models: GetModelList filters by a strWhere string,
 * DeleteAddTran pairs a BXH with a List.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_SDSAN2017_A107041
	/// </summary>
	public interface IOD_SDSAN2017_A107041
	{
		List<OD_SDSAN2017_A107041> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_SDSAN2017_A107041> lst);
	}
}
