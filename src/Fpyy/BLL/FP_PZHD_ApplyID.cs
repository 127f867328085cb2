/*
 * Reads one record by ID through a data-access object created with each instance, and returns the
 * DAL's model unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace Pelbevio.eTax.Fpyy.BLL
{
	/// <summary>
	/// 票种核定申请单 业务逻辑层
	/// </summary>
	public class FP_PZHD_ApplyID
	{
		private readonly Pelbevio.eTax.Fpyy.DAL.FP_PZHD_ApplyID dal = new Pelbevio.eTax.Fpyy.DAL.FP_PZHD_ApplyID();
		public FP_PZHD_ApplyID()
		{}
		#region  BasicMethod
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.Fpyy.Model.FP_PZHD_ApplyID GetModel(string ID)
		{
			return dal.GetModel(ID);
		}
		#endregion  BasicMethod
	}
}
