/*
 * Declares read-only OD_BB_DM_JMLst access: the full list, one record by MC, or a list filtered by
 * inType.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_BB_DM_JMLst
	/// </summary>
	public interface IOD_BB_DM_JMLst
	{
		List<OD_BB_DM_JMLst> GetModelListAll();
		OD_BB_DM_JMLst GetModelMC(string MC);
		List<OD_BB_DM_JMLst> GetModelListAllByType(string inType);
	}
}
