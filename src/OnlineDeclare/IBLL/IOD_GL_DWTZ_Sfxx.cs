/*
 * Declares the business-layer operations for OD_GL_DWTZ_Sfxx: delete takes only BXH, while a
 * single fetch needs both BXH and LC.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_GL_DWTZ_Sfxx
	/// </summary>
	public interface IOD_GL_DWTZ_Sfxx
	{
        bool Delete(int BXH);
        OD_GL_DWTZ_Sfxx GetModel(int BXH, int LC);
        List<OD_GL_DWTZ_Sfxx> GetModelList(string strWhere);
        /// <summary>
        /// Takes inBXH and the list of records.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<OD_GL_DWTZ_Sfxx> lst);
	}
}
