/*
 * Declares the business-layer operations for OD_GL_Bgb, where delete and single fetch both use BXH
 * alone, plus listing by a condition string and DeleteAddTran.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_GL_Bgb
	/// </summary>
	public interface IOD_GL_Bgb
	{
        bool Delete(int BXH);
        OD_GL_Bgb GetModel(int BXH);
        List<OD_GL_Bgb> GetModelList(string strWhere);
        bool DeleteAddTran(int inBXH, List<OD_GL_Bgb> lst);
	}
}
