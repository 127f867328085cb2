using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_BB_TBSM
	/// </summary>
	public interface IOD_BB_TBSM
	{
		OD_BB_TBSM GetModel(int BXH, int LC);
		List<OD_BB_TBSM> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_BB_TBSM> lst);
	}
}
