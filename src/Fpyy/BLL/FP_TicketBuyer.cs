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
	/// 购票人 业务逻辑层
	/// </summary>
	public class FP_TicketBuyer
	{
		private readonly Pelbevio.eTax.Fpyy.DAL.FP_TicketBuyer dal = new Pelbevio.eTax.Fpyy.DAL.FP_TicketBuyer();
		public FP_TicketBuyer()
		{}
		#region  BasicMethod
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Pelbevio.eTax.Fpyy.Model.FP_TicketBuyer> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 把实体转为列表
		/// </summary>
		public List<Pelbevio.eTax.Fpyy.Model.FP_TicketBuyer> DataTableToList(DataTable dt)
		{
			List<Pelbevio.eTax.Fpyy.Model.FP_TicketBuyer> modelList = new List<Pelbevio.eTax.Fpyy.Model.FP_TicketBuyer>();
			foreach (DataRow row in dt.Rows)
			{
				Pelbevio.eTax.Fpyy.Model.FP_TicketBuyer model = dal.DataRowToModel(row);
				// Rows mapping to null are skipped, so the list can be shorter than the table.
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
