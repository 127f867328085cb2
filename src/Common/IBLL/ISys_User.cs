using System;
using System.Collections.Generic;
namespace Pelbevio.eTax.Common.IBLL
{
	/// <summary>
	/// 接口层Sys_User
	/// </summary>
	public interface ISys_User
	{
		/// <summary>
		/// 增加一条数据
		/// </summary>
		bool Add(Pelbevio.eTax.Common.Model.Sys_User model);
		/// <summary>
		/// 更新一条数据
		/// </summary>
		bool Update(Pelbevio.eTax.Common.Model.Sys_User model);
		/// <summary>
		/// 删除一条数据
		/// </summary>
		bool Delete(string UName);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		Pelbevio.eTax.Common.Model.Sys_User GetModel(string UName);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		List<Pelbevio.eTax.Common.Model.Sys_User> GetModelList(string strWhere);
		/// <summary>
		/// 验证用户名密码（密码为MD5后的值）
		/// </summary>
		bool VerifyUserPassowrd(string inUserName, string inUserPassword);
	}

	/// <summary>
	/// Sys_User的操作（WCF服务按它选择操作）
	/// </summary>
	public enum EnumSys_User
	{
		Add, UpDate, Delete, GetModel, GetModelList, VerifyPassword
	}
}
