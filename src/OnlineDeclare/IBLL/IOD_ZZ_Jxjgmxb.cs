/*
 * Declares a read-only contract for OD_ZZ_Jxjgmxb that only returns rows for a filter string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZZ_Jxjgmxb
	/// </summary>
	public interface IOD_ZZ_Jxjgmxb
	{
		List<OD_ZZ_Jxjgmxb> GetModelList(string strWhere);
	}
}
