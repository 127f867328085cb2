using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 关联交易汇总表接口
	/// </summary>
	public interface IOD_GL_Gljyhzb
	{
		/// <summary>
		/// 删除
		/// </summary>
		bool Delete(int BXH);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		OD_GL_Gljyhzb GetModel(int BXH,int LC);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		List<OD_GL_Gljyhzb> GetModelList(string strWhere);
        /// <summary>
        /// 删除然后在添加
        /// </summary>
        bool DeleteAddTran(int inBXH, List<OD_GL_Gljyhzb> lst);
	}
}
