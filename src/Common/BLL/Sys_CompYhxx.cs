using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.DAL;
using Pelbevio.eTax.Common.Model;
namespace Pelbevio.eTax.Common.BLL {
	/// <summary>
	/// Sys_CompYhxx
	/// </summary>
	public class Sys_CompYhxx:ISys_CompYhxx
	{
		private readonly Pelbevio.eTax.Common.DAL.Sys_CompYhxx dal=new Pelbevio.eTax.Common.DAL.Sys_CompYhxx();
		public Sys_CompYhxx()
		{}

		#region  BasicMethod

		/// <summary>
		/// 删除一户的银行信息再逐条增加（同一事务）
		/// </summary>
		public void DeleteAddTran(string FxDjxh, List<Pelbevio.eTax.Common.Model.Sys_CompYhxx> inlst)
		{
			dal.DeleteAddTran(FxDjxh, inlst);
		}

		#endregion  BasicMethod
	}
}
