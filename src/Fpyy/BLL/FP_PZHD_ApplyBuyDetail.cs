/*
 * Turns DAL query results into typed lists. GetModelList passes the where text to the DAL and
 * converts the first table of the returned DataSet. DataTableToList maps each row through the
 * DAL's DataRowToModel.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace Pelbevio.eTax.Fpyy.BLL
{
	/// <summary>
	/// 票种核定申请购票人明细 业务逻辑层
	/// </summary>
	public class FP_PZHD_ApplyBuyDetail
	{
		private readonly Pelbevio.eTax.Fpyy.DAL.FP_PZHD_ApplyBuyDetail dal = new Pelbevio.eTax.Fpyy.DAL.FP_PZHD_ApplyBuyDetail();
		public FP_PZHD_ApplyBuyDetail()
		{}
		#region  BasicMethod
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Pelbevio.eTax.Fpyy.Model.FP_PZHD_ApplyBuyDetail> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 把实体转为列表
		/// </summary>
		public List<Pelbevio.eTax.Fpyy.Model.FP_PZHD_ApplyBuyDetail> DataTableToList(DataTable dt)
		{
			List<Pelbevio.eTax.Fpyy.Model.FP_PZHD_ApplyBuyDetail> modelList = new List<Pelbevio.eTax.Fpyy.Model.FP_PZHD_ApplyBuyDetail>();
			foreach (DataRow row in dt.Rows)
			{
				Pelbevio.eTax.Fpyy.Model.FP_PZHD_ApplyBuyDetail model = dal.DataRowToModel(row);
				// Rows that map to null are skipped, so the list can be shorter than the table.
				// Row order is kept.
				if (model != null)
				{
					modelList.Add(model);
				}
			}
			return modelList;
		}
		#endregion  BasicMethod
	}
}
