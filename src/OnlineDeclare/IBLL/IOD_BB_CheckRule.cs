/*
 * Declares one query returning the OD_BB_CheckRule records for a given UISZDM.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_BB_CheckRule
	/// </summary>
	public interface IOD_BB_CheckRule
	{
		List<OD_BB_CheckRule> GetModelList(int UISZDM);
	}
}
