/*
 * Contract for OD_XF_QT_NSSB models: listing by strWhere, plus Delete and DeleteAddTran keyed on
 * an int BXH.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_XF_QT_NSSB
	/// </summary>
	public interface IOD_XF_QT_NSSB
	{
		List<OD_XF_QT_NSSB> GetModelList(string strWhere);
		bool Delete(int BXH);
		bool DeleteAddTran(int inBXH, List<OD_XF_QT_NSSB> lst);
	}
}
