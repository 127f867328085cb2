using System;
using System.Collections.Generic;
namespace Pelbevio.eTax.Common.IBLL
{
	/// <summary>
	/// 接口层Sys_UserComp
	/// </summary>
	public interface ISys_UserComp
	{
		/// <summary>
		/// 增加一条数据
		/// </summary>
		bool Add(Pelbevio.eTax.Common.Model.Sys_UserComp model);
		/// <summary>
		/// 更新一条数据
		/// </summary>
		bool Update(Pelbevio.eTax.Common.Model.Sys_UserComp model);
		/// <summary>
		/// 删除一条数据
		/// </summary>
		bool Delete(string UName, string NSRSBH);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		Pelbevio.eTax.Common.Model.Sys_UserComp GetModel(string UName, string NSRSBH);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		List<Pelbevio.eTax.Common.Model.Sys_UserComp> GetModelList(string strWhere);
	}

	/// <summary>
	/// Sys_UserComp的操作（WCF服务按它选择操作）
	/// </summary>
	public enum EnumSys_UserComp
	{
		Add, Update, Delete, GetModel, GetModelList
	}
}
