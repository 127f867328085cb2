/*
 * Declares the business-layer operations for OD_FSSRSB_YJTKFXZBJSBB: delete by BXH, fetch one by
 * BXH and LC, list by a condition string.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_FSSRSB_YJTKFXZBJSBB
	/// </summary>
	public interface IOD_FSSRSB_YJTKFXZBJSBB
	{
        bool Delete(int BXH);
        OD_FSSRSB_YJTKFXZBJSBB GetModel(int BXH, int LC);
        List<OD_FSSRSB_YJTKFXZBJSBB> GetModelList(string strWhere);
        /// <summary>
        /// Takes inBXH and a record list.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<OD_FSSRSB_YJTKFXZBJSBB> lst);
	}
}
