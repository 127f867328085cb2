using System;
using System.Collections.Generic;
namespace Pelbevio.eTax.Common.IBLL
{
	/// <summary>
	/// 接口层Sys_Version
	/// </summary>
	public interface ISys_Version
	{
		/// <summary>
		/// 增加一条数据
		/// </summary>
		long Add(Pelbevio.eTax.Common.Model.Sys_Version model);
		/// <summary>
		/// 更新一条数据
		/// </summary>
		bool Update(Pelbevio.eTax.Common.Model.Sys_Version model);
		/// <summary>
		/// 删除一条数据
		/// </summary>
		bool Delete(long ID);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		Pelbevio.eTax.Common.Model.Sys_Version GetModel(long ID);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		List<Pelbevio.eTax.Common.Model.Sys_Version> GetModelList(string strWhere);
	}

	/// <summary>
	/// Sys_Version的操作（WCF服务按它选择操作）
	/// </summary>
	public enum EnumSys_Version
	{
		Add, Update, Delete, GetModel, GetModelList
	}
}
