using System;
using System.Collections.Generic;
namespace Pelbevio.eTax.Common.IBLL
{
	/// <summary>
	/// 接口层Sys_Log
	/// </summary>
	public interface ISys_Log
	{
		/// <summary>
		/// 增加一条数据
		/// </summary>
		bool Add(Pelbevio.eTax.Common.Model.Sys_Log model);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		List<Pelbevio.eTax.Common.Model.Sys_Log> GetModelList(string strWhere);
	}

	/// <summary>
	/// Sys_Log的操作（WCF服务按它选择操作）
	/// </summary>
	public enum EnumSys_Log
	{
		Add, GetModelList
	}
}
