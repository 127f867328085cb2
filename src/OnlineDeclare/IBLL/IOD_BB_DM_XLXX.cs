/*
 * Declares a single query returning every OD_BB_DM_XLXX record, with no filter.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_BB_DM_XLXX
	/// </summary>
	public interface IOD_BB_DM_XLXX
	{
		List<OD_BB_DM_XLXX> GetModelListAll();
	}
}
