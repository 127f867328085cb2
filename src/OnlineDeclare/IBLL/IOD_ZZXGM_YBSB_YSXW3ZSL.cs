/*
 * Declares a read-only contract for OD_ZZXGM_YBSB_YSXW3ZSL, which only returns a list of rows for
 * a filter string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZZXGM_YBSB_YSXW3ZSL
	/// </summary>
	public interface IOD_ZZXGM_YBSB_YSXW3ZSL
	{
		List<OD_ZZXGM_YBSB_YSXW3ZSL> GetModelList(string strWhere);
	}
}
