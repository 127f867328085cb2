using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 成本费用明细表接口
	/// </summary>
	public interface IOD_GL_G112000
	{
		/// <summary>
		/// 删除
		/// </summary>
		bool Delete(int BXH);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		OD_GL_G112000 GetModel(int BXH);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		List<OD_GL_G112000> GetModelList(string strWhere);
		/// <summary>
		/// 删除然后在添加
		/// </summary>
		bool DeleteAddTran(int inBXH,List<OD_GL_G112000> lst);
		
		#region  ExtensionMethod
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		OD_GL_G112000 GetModel(int BXH,int LC);

		#endregion
		/// <summary>
		/// 删除
		/// </summary>
		bool DeleteWithBJXH(int BXH,string BJXH);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		OD_GL_G112000 GetModelWithBJXH(int BXH,string BJXH);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		List<OD_GL_G112000> GetModelListWithBJXH(string strWhere);
		/// <summary>
		/// 删除然后在添加
		/// </summary>
		bool DeleteAddTranWithBJXH(int inBXH,string BJXH,List<OD_GL_G112000> lst);
	}
}
