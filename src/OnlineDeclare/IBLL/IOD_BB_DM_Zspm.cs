/*
 * Declares read-only OD_BB_DM_Zspm access: lookup by ZSPMDM, two separate lookups taking ZSPMMC
 * (GetModelByMC and GetModelMC), and the full list.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_BB_DM_Zspm
	/// </summary>
	public interface IOD_BB_DM_Zspm
	{
		OD_BB_DM_Zspm GetModelByMC(string ZSPMMC);
		OD_BB_DM_Zspm GetModelMC(string ZSPMMC);
		OD_BB_DM_Zspm GetModelByDM(string ZSPMDM);
		List<OD_BB_DM_Zspm> GetModelListAll();
	}
}
