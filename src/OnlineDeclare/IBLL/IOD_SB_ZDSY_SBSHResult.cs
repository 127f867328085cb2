using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 扣款申报回执接口
	/// </summary>
	public interface IOD_SB_ZDSY_SBSHResult
	{
		/// <summary>
		/// 删除
		/// </summary>
		bool Delete(int BXH);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		OD_SB_ZDSY_SBSHResult GetModel(int BXH,string XH);
        /// <summary>
        /// 得到一个对象实体（通过流程）
        /// </summary>
        OD_SB_ZDSY_SBSHResult GetModelByLC(int BXH, string LC);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		List<OD_SB_ZDSY_SBSHResult> GetModelList(string strWhere);
		/// <summary>
		/// 删除然后在添加
		/// </summary>
		bool DeleteAddTran(int inBXH,List<OD_SB_ZDSY_SBSHResult> lst);
	}
}
