/*
 * Declares the business-layer contract for OD_CXCKLXSD_KJGRSDSBGB records, all addressed by an int
 * BXH: delete, fetch one, list by a condition string, and DeleteAddTran with a replacement list.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_CXCKLXSD_KJGRSDSBGB
	/// </summary>
	public interface IOD_CXCKLXSD_KJGRSDSBGB
	{
	
		bool Delete(int BXH);
		OD_CXCKLXSD_KJGRSDSBGB GetModel(int BXH);
		List<OD_CXCKLXSD_KJGRSDSBGB> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH,List<OD_CXCKLXSD_KJGRSDSBGB> lst);
        /// <summary>
        /// The members from here on mirror the ones above but also take an SLBZ string; this
        /// GetModel overload also takes LC.
        /// </summary>
        OD_CXCKLXSD_KJGRSDSBGB GetModel(int BXH, int LC, string SLBZ);
        bool DeleteWithSLBZ(int BXH, string SLBZ);
        OD_CXCKLXSD_KJGRSDSBGB GetModelWithSLBZ(int BXH, string SLBZ);
        List<OD_CXCKLXSD_KJGRSDSBGB> GetModelListWithSLBZ(string strWhere);
        bool DeleteAddTranWithSLBZ(int inBXH,string SLBZ, List<OD_CXCKLXSD_KJGRSDSBGB> lst);
	}
}
