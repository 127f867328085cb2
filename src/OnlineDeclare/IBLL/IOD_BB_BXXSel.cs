/*
 * Declares OD_BB_BXXSel access keyed by NSRSBH, UISZDM and SSSQ: a list, a single lookup that also
 * takes BDH, a delete for that key, and add.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_BB_BXXSel
	/// </summary>
	public interface IOD_BB_BXXSel
	{
		List<OD_BB_BXXSel> GetModelList(string NSRSBH, int UISZDM, string SSSQ);
		OD_BB_BXXSel GetModel(string NSRSBH, int UISZDM, int BDH, string SSSQ);
		bool Delete(string NSRSBH, int UISZDM, string SSSQ);
		bool Add(OD_BB_BXXSel model);
	}
}
