using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 融通资金表接口
	/// </summary>
	public interface IOD_GL_Rtzjb
	{
		/// <summary>
		/// 删除
		/// </summary>
		bool Delete(int BXH,int LC);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		OD_GL_Rtzjb GetModel(int BXH,int LC);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		List<OD_GL_Rtzjb> GetModelList(string strWhere);
        /// <summary>
        /// 删除然后在添加
        /// </summary>
        bool DeleteAddTran(int inBXH, List<OD_GL_Rtzjb> lst);
	}
}
