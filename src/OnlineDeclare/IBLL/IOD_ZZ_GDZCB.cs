/*
 * Declares only Delete by one int and GetModelList by a filter string for OD_ZZ_GDZCB, with no
 * DeleteAddTran.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZZ_GDZCB
	/// </summary>
	public interface IOD_ZZ_GDZCB
	{
		bool Delete(int BXH);
		List<OD_ZZ_GDZCB> GetModelList(string strWhere);
	}
}
