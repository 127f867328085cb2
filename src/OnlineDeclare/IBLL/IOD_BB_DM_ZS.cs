/*
 * Declares one lookup of an OD_BB_DM_ZS record that needs both inDM and inType.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_BB_DM_ZS
	/// </summary>
	public interface IOD_BB_DM_ZS
	{
		OD_BB_DM_ZS GetModelByDMandType(string inDM, string inType);
	}
}
