using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 界面校验安全性控制接口
	/// </summary>
	public interface IOD_HG_JHXZ
	{
		/// <summary>
		/// 增加一条数据
		/// </summary>
		long Add(OD_HG_JHXZ model);
		/// <summary>
		/// 更新一条数据
		/// </summary>
		bool Update(OD_HG_JHXZ model);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		List<OD_HG_JHXZ> GetModelList(string strWhere);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		OD_HG_JHXZ GetModel(long ID);
	}
}
