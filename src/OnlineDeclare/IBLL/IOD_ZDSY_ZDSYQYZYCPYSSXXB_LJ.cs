/*
 * Declares the operations on OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ rows: GetModelList returns a list for a
 * filter string, and DeleteAddTran takes an int and a list and returns a bool.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ
	/// </summary>
	public interface IOD_ZDSY_ZDSYQYZYCPYSSXXB_LJ
	{
		List<OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ> lst);
	}
}
