/*
 * Declares the business-layer operations for OD_FQ_CLJJSBB: delete by BXH, fetch one by BXH and
 * LC, list by a condition string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_FQ_CLJJSBB
	/// </summary>
	public interface IOD_FQ_CLJJSBB
	{
        bool Delete(int BXH);
        OD_FQ_CLJJSBB GetModel(int BXH, int LC);
        List<OD_FQ_CLJJSBB> GetModelList(string strWhere);
        /// <summary>
        /// Takes inBXH and a record list.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<OD_FQ_CLJJSBB> lst);
	}
}
