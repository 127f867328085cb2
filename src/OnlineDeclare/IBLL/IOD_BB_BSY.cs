/*
 * Declares OD_BB_BSY access: lookup by NSRSBH and BDH, optionally with SSSQ, a strWhere-filtered
 * list, add, update and delete by BXH.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_BB_BSY
	/// </summary>
	public interface IOD_BB_BSY
	{
		OD_BB_BSY GetModel(string NSRSBH, int BDH, string SSSQ);
		OD_BB_BSY GetModelByBDH(string NSRSBH, int BDH);
		bool Add(OD_BB_BSY model);
		bool Update(OD_BB_BSY model);
		List<OD_BB_BSY> GetModelList(string strWhere);
		bool Delete(int BXH);
	}
}
