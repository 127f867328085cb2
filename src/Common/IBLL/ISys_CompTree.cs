using System;
using System.Collections.Generic;
namespace Pelbevio.eTax.Common.IBLL
{
	/// <summary>
	/// 接口层Sys_CompTree
	/// </summary>
	public interface ISys_CompTree
	{
		/// <summary>
		/// 增加一条数据
		/// </summary>
		bool Add(Pelbevio.eTax.Common.Model.Sys_CompTree model);
		/// <summary>
		/// 更新一条数据
		/// </summary>
		bool Update(Pelbevio.eTax.Common.Model.Sys_CompTree model);
		/// <summary>
		/// 删除一条数据
		/// </summary>
		bool Delete(string NSRSBH);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		Pelbevio.eTax.Common.Model.Sys_CompTree GetModel(string NSRSBH);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		List<Pelbevio.eTax.Common.Model.Sys_CompTree> GetModelList(string strWhere);
		/// <summary>
		/// 节点的层级（顶层为1）
		/// </summary>
		int GetLevel(string inNSRSBH);
		/// <summary>
		/// 节点所在树的顶层纳税人识别号
		/// </summary>
		string GetTopNsrsbh(string inNSRSBH);
	}

	/// <summary>
	/// Sys_CompTree的操作（WCF服务按它选择操作）
	/// </summary>
	public enum EnumSys_CompTree
	{
		Add, Update, Delete, GetModel, GetModelList, GetLevel, GetTopNsrsbh
	}
}
