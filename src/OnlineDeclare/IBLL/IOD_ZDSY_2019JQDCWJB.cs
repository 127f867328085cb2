/*
 * Declares the operations on OD_ZDSY_2019JQDCWJB rows: GetModelList returns a list for a filter
 * string, and DeleteAddTran takes an int with a list and returns a bool.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZDSY_2019JQDCWJB
	/// </summary>
	public interface IOD_ZDSY_2019JQDCWJB
	{
		List<OD_ZDSY_2019JQDCWJB> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_ZDSY_2019JQDCWJB> lst);
	}
}
