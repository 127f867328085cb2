/*
 * Declares the operations on OD_ZDSY_ZDSYQYSSXXB rows: DeleteAddTran takes an int with a list and
 * returns bool, and GetModelList returns a list for a filter string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZDSY_ZDSYQYSSXXB
	/// </summary>
	public interface IOD_ZDSY_ZDSYQYSSXXB
	{
		bool DeleteAddTran(int inBXH, List<OD_ZDSY_ZDSYQYSSXXB> lst);
		List<OD_ZDSY_ZDSYQYSSXXB> GetModelList(string strWhere);
	}
}
