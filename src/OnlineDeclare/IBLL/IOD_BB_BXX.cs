/*
 * Declares read-only OD_BB_BXX lookups: one record by BDH or by BMC, all records, or those for a
 * UISZDM.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_BB_BXX
	/// </summary>
	public interface IOD_BB_BXX
	{
		OD_BB_BXX GetModel(int BDH);
		List<OD_BB_BXX> GetModelListAll();
		OD_BB_BXX GetModelByName(string BMC);
		List<OD_BB_BXX> GetModelList(int UISZDM);
	}
}
