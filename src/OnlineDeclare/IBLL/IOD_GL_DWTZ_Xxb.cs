/*
 * Declares the business-layer operations for OD_GL_DWTZ_Xxb: delete by BXH, and a single fetch
 * keyed by BXH plus an NSRSBH string rather than LC.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_GL_DWTZ_Xxb
	/// </summary>
	public interface IOD_GL_DWTZ_Xxb
	{
        bool Delete(int BXH);
        OD_GL_DWTZ_Xxb GetModel(int BXH, string NSRSBH);
        List<OD_GL_DWTZ_Xxb> GetModelList(string strWhere);
        /// <summary>
        /// Takes inBXH and the list of records.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<OD_GL_DWTZ_Xxb> lst);
	}
}
