/*
 * Declares the business-layer operations for OD_GL_DWTZ_Gfxx, with both delete and single fetch
 * keyed by the BXH and LC pair.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_GL_DWTZ_Gfxx
	/// </summary>
	public interface IOD_GL_DWTZ_Gfxx
	{
        bool Delete(int BXH, int LC);
        OD_GL_DWTZ_Gfxx GetModel(int BXH, int LC);
        List<OD_GL_DWTZ_Gfxx> GetModelList(string strWhere);
        /// <summary>
        /// Takes inBXH and the list of records.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<OD_GL_DWTZ_Gfxx> lst);
	}
}
