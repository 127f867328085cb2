using System;
using System.Collections.Generic;
namespace Pelbevio.eTax.Common.IBLL
{
	/// <summary>
	/// 接口层Sys_Comp
	/// </summary>
	public interface ISys_Comp
	{
		/// <summary>
		/// 增加一条数据
		/// </summary>
		bool Add(Pelbevio.eTax.Common.Model.Sys_Comp model);
		/// <summary>
		/// 更新一条数据
		/// </summary>
		bool Update(Pelbevio.eTax.Common.Model.Sys_Comp model);
		/// <summary>
		/// 删除一条数据
		/// </summary>
		bool Delete(string NSRSBH);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		Pelbevio.eTax.Common.Model.Sys_Comp GetModel(string NSRSBH);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		List<Pelbevio.eTax.Common.Model.Sys_Comp> GetModelList(string strWhere);
		/// <summary>
		/// 按默认申报设置新建一户（未保存）
		/// </summary>
		Pelbevio.eTax.Common.Model.Sys_Comp GetNewObj(string inNsrsbh);
	}

	/// <summary>
	/// Sys_Comp的操作（WCF服务按它选择操作）
	/// </summary>
	public enum EnumSys_Comp
	{
		Add, Update, Delete, GetModel, GetModelList
	}
}
