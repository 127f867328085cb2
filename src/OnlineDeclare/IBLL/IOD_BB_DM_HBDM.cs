/*
 * Declares read-only OD_BB_DM_HBDM access: one record by HBMC or by HBSZ_DM, plus the full list.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_BB_DM_HBDM
	/// </summary>
	public interface IOD_BB_DM_HBDM
	{
		OD_BB_DM_HBDM GetModelMC(string HBMC);
		OD_BB_DM_HBDM GetModelDM(string HBSZ_DM);
		List<OD_BB_DM_HBDM> GetModelListAll();
	}
}
