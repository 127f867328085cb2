using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 投资方企业与境外所得信息表接口
	/// </summary>
	public interface IOD_GL_G109000_2
	{
		/// <summary>
		/// 删除
		/// </summary>
		bool Delete(int BXH);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		OD_GL_G109000_2 GetModel(int BXH);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		List<OD_GL_G109000_2> GetModelList(string strWhere);
		/// <summary>
		/// 删除然后在添加
		/// </summary>
		bool DeleteAddTran(int inBXH,List<OD_GL_G109000_2> lst);
		
		#region  ExtensionMethod
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		OD_GL_G109000_2 GetModel(int BXH,int LC);

		#endregion
	}
}
