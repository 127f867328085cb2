/*
 * Declares the operations on OD_ZDSY_2019ZYCPYSSXXB_LJ rows: DeleteAddTran takes an int and a list
 * and returns a bool, and GetModelList returns rows for a filter string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZDSY_2019ZYCPYSSXXB_LJ
	/// </summary>
	public interface IOD_ZDSY_2019ZYCPYSSXXB_LJ
	{
		bool DeleteAddTran(int inBXH, List<OD_ZDSY_2019ZYCPYSSXXB_LJ> lst);
		List<OD_ZDSY_2019ZYCPYSSXXB_LJ> GetModelList(string strWhere);
	}
}
