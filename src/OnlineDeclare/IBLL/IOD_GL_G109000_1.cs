/*
 * Declares the business-layer operations for OD_GL_G109000_1: delete by BXH, list by a condition
 * string, DeleteAddTran, and two GetModel overloads.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_GL_G109000_1
	/// </summary>
	public interface IOD_GL_G109000_1
	{
		bool Delete(int BXH);
        OD_GL_G109000_1 GetModel(int BXH);
        List<OD_GL_G109000_1> GetModelList(string strWhere);
        bool DeleteAddTran(int inBXH, List<OD_GL_G109000_1> lst);
        /// <summary>
        /// This overload takes LC in addition to BXH.
        /// </summary>
        OD_GL_G109000_1 GetModel(int BXH, int LC);
	}
}
