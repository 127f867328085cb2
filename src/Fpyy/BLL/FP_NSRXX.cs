/*
 * Passes existence checks, inserts and updates of taxpayer records, keyed by NSRSBH, straight to a
 * data-access object created with each instance. Every result is the DAL's own boolean.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace Pelbevio.eTax.Fpyy.BLL
{
	/// <summary>
	/// 纳税人基础信息 业务逻辑层
	/// </summary>
	public class FP_NSRXX
	{
		private readonly Pelbevio.eTax.Fpyy.DAL.FP_NSRXX dal = new Pelbevio.eTax.Fpyy.DAL.FP_NSRXX();
		public FP_NSRXX()
		{}
		#region  BasicMethod
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string NSRSBH)
		{
			return dal.Exists(NSRSBH);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.Fpyy.Model.FP_NSRXX model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.Fpyy.Model.FP_NSRXX model)
		{
			return dal.Update(model);
		}
		#endregion  BasicMethod
	}
}
