/*
 * Declares three operations on OD_ZZXGM_YBSB_Fjsfb rows: GetModel returns one row for a pair of
 * ints, GetModelList returns rows for a filter string, and DeleteAddTran takes an int with a list
 * and returns bool.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZZXGM_YBSB_Fjsfb
	/// </summary>
	public interface IOD_ZZXGM_YBSB_Fjsfb
	{
		OD_ZZXGM_YBSB_Fjsfb GetModel(int BXH, int LC);
		List<OD_ZZXGM_YBSB_Fjsfb> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_ZZXGM_YBSB_Fjsfb> lst);
	}
}
