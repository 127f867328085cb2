/*
 * Declares the business-layer operations for OD_GL_Dwzfkxqkb, with both delete and single fetch
 * keyed by the BXH and LC pair.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_GL_Dwzfkxqkb
	/// </summary>
	public interface IOD_GL_Dwzfkxqkb
	{
        bool Delete(int BXH, int LC);
        OD_GL_Dwzfkxqkb GetModel(int BXH, int LC);
        List<OD_GL_Dwzfkxqkb> GetModelList(string strWhere);
        /// <summary>
        /// Takes inBXH and the list of records.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<OD_GL_Dwzfkxqkb> lst);
	}
}
