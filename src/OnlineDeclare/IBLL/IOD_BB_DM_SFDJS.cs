/*
 * Declares a query returning the OD_BB_DM_SFDJS records filtered by an XXTYPE string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_BB_DM_SFDJS
	/// </summary>
	public interface IOD_BB_DM_SFDJS
	{
		List<OD_BB_DM_SFDJS> GetModelListAllByXXType(string XXTYPE);
	}
}
