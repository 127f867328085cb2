/*
 * Write-only contract for OD_XF_Com_dqdezxsbb: its sole member, DeleteAddTran, takes a BXH and
 * List.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_XF_Com_dqdezxsbb
	/// </summary>
	public interface IOD_XF_Com_dqdezxsbb
	{
		bool DeleteAddTran(int inBXH, List<OD_XF_Com_dqdezxsbb> lst);
	}
}
