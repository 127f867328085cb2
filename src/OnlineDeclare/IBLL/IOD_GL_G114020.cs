using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 境外投资者20万以下小型微利企业所得税量化情况表接口
	/// </summary>
	public interface IOD_GL_G114020
	{
		/// <summary>
		/// 删除
		/// </summary>
		bool Delete(int BXH);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		OD_GL_G114020 GetModel(int BXH);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		List<OD_GL_G114020> GetModelList(string strWhere);
		/// <summary>
		/// 删除然后在添加
		/// </summary>
		bool DeleteAddTran(int inBXH,List<OD_GL_G114020> lst);
		
		#region  ExtensionMethod
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		OD_GL_G114020 GetModel(int BXH,int LC);

		#endregion
	}
}
