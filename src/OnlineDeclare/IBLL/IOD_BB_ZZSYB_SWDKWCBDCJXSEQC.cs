/*
 * Declares a single query returning every OD_BB_ZZSYB_SWDKWCBDCJXSEQC record, with no filter.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_BB_ZZSYB_SWDKWCBDCJXSEQC
	/// </summary>
	public interface IOD_BB_ZZSYB_SWDKWCBDCJXSEQC
	{
		List<OD_BB_ZZSYB_SWDKWCBDCJXSEQC> GetModelListAll();
	}
}
