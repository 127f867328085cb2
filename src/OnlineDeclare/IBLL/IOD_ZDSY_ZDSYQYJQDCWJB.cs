/*
 * Declares the operations on OD_ZDSY_ZDSYQYJQDCWJB rows: DeleteAddTran takes an int with a list
 * and returns bool, and GetModelList returns a list for a filter string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZDSY_ZDSYQYJQDCWJB
	/// </summary>
	public interface IOD_ZDSY_ZDSYQYJQDCWJB
	{
		bool DeleteAddTran(int inBXH, List<OD_ZDSY_ZDSYQYJQDCWJB> lst);
		List<OD_ZDSY_ZDSYQYJQDCWJB> GetModelList(string strWhere);
	}
}
