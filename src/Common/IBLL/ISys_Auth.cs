using System;
using System.Collections.Generic;
namespace Pelbevio.eTax.Common.IBLL
{
	/// <summary>
	/// 接口层Sys_Auth
	/// </summary>
	public interface ISys_Auth
	{
		/// <summary>
		/// 增加一条数据
		/// </summary>
		bool Add(Pelbevio.eTax.Common.Model.Sys_Auth model);
		/// <summary>
		/// 更新一条数据
		/// </summary>
		bool Update(Pelbevio.eTax.Common.Model.Sys_Auth model);
		/// <summary>
		/// 删除一条数据
		/// </summary>
		bool Delete(string NSRSBH);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		Pelbevio.eTax.Common.Model.Sys_Auth GetModel(string NSRSBH, string XTDM);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		List<Pelbevio.eTax.Common.Model.Sys_Auth> GetModelList(string strWhere);
	}

	/// <summary>
	/// Sys_Auth的操作（WCF服务按它选择操作）
	/// </summary>
	public enum EnumSys_Auth
	{
		Add, Update, Delete, GetModel, GetModelList
	}
}
