/*
 * Declares read-only OD_BB_DM_HYDMMX access: one record by DM, or the full list.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_BB_DM_HYDMMX
	/// </summary>
	public interface IOD_BB_DM_HYDMMX
	{
		OD_BB_DM_HYDMMX GetModel(string DM);
		List<OD_BB_DM_HYDMMX> GetModelListAll();
	}
}
