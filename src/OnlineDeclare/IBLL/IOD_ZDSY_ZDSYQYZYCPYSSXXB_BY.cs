/*
 * Declares the operations on OD_ZDSY_ZDSYQYZYCPYSSXXB_BY rows: GetModelList returns a list for a
 * filter string, and DeleteAddTran takes an int and a list and returns a bool.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZDSY_ZDSYQYZYCPYSSXXB_BY
	/// </summary>
	public interface IOD_ZDSY_ZDSYQYZYCPYSSXXB_BY
	{
		List<OD_ZDSY_ZDSYQYZYCPYSSXXB_BY> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_ZDSY_ZDSYQYZYCPYSSXXB_BY> lst);
	}
}
