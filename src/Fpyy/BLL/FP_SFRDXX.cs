/*
 * Hands one taxpayer's replacement records and NSRSBH to the DAL's delete-then-add call.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace Pelbevio.eTax.Fpyy.BLL
{
	/// <summary>
	/// 税费种认定信息 业务逻辑层
	/// </summary>
	public class FP_SFRDXX
	{
		private readonly Pelbevio.eTax.Fpyy.DAL.FP_SFRDXX dal = new Pelbevio.eTax.Fpyy.DAL.FP_SFRDXX();
		public FP_SFRDXX()
		{}
		#region  BasicMethod
		/// <summary>
		/// 删除一个纳税人的税费种认定信息后重新写入
		/// </summary>
		public bool DeleteAddTrans(List<Pelbevio.eTax.Fpyy.Model.FP_SFRDXX> inList, string NSRSBH)
		{
			dal.DeleteAddTrans(inList, NSRSBH);
			// This returns true whenever the DAL call returns, so a failure reaches the caller
			// only as an exception.
			return true;
		}
		#endregion  BasicMethod
	}
}
