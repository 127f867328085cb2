/*
 * Declares one query returning the OD_BB_ExtractRule records for a given UISZDM.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_BB_ExtractRule
	/// </summary>
	public interface IOD_BB_ExtractRule
	{
		List<OD_BB_ExtractRule> GetModelList(int UISZDM);
	}
}
