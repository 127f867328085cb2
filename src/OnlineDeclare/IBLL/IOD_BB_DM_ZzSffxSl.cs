/*
 * Declares read-only OD_BB_DM_ZzSffxSl access: one record by XMDM, or the full list.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_BB_DM_ZzSffxSl
	/// </summary>
	public interface IOD_BB_DM_ZzSffxSl
	{
		OD_BB_DM_ZzSffxSl GetModelDM(string XMDM);
		List<OD_BB_DM_ZzSffxSl> GetModelListAll();
	}
}
