/*
 * Declares read-only access to OD_BB_DM_Country: the full list, or one record looked up by GJMC.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_BB_DM_Country
	/// </summary>
	public interface IOD_BB_DM_Country
	{
		List<OD_BB_DM_Country> GetModelListAll();
		OD_BB_DM_Country GetModelMC(string GJMC);
	}
}
