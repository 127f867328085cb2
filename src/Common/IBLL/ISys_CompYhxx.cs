using System;
using System.Collections.Generic;
namespace Pelbevio.eTax.Common.IBLL
{
	/// <summary>
	/// 接口层Sys_CompYhxx
	/// </summary>
	public interface ISys_CompYhxx
	{
		/// <summary>
		/// 删除一户的银行信息再逐条增加（同一事务）
		/// </summary>
		void DeleteAddTran(string FxDjxh, List<Pelbevio.eTax.Common.Model.Sys_CompYhxx> inlst);
	}
}
