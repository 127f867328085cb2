/*
 * A business layer over the data-access class for main records. It offers updates and list queries
 * read from the first result table. Its delete and save methods pass a main record together with
 * its goods-detail lists to the DAL in one call, so the main record and its details are handled as
 * a unit.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace Pelbevio.eTax.Fpyy.BLL
{
	/// <summary>
	/// 增值税发票代开申请主信息 业务逻辑层
	/// </summary>
	public class FP_ZZSDK_FPMainInfo
	{
		private readonly Pelbevio.eTax.Fpyy.DAL.FP_ZZSDK_FPMainInfo dal = new Pelbevio.eTax.Fpyy.DAL.FP_ZZSDK_FPMainInfo();
		public FP_ZZSDK_FPMainInfo()
		{}
		#region  BasicMethod
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_FPMainInfo model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_FPMainInfo> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 把实体转为列表
		/// </summary>
		public List<Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_FPMainInfo> DataTableToList(DataTable dt)
		{
			List<Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_FPMainInfo> modelList = new List<Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_FPMainInfo>();
			foreach (DataRow row in dt.Rows)
			{
				Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_FPMainInfo model = dal.DataRowToModel(row);
				// Rows the DAL maps to null are skipped, so the list can be shorter than the
				// table. Row order is kept.
				if (model != null)
				{
					modelList.Add(model);
				}
			}
			return modelList;
		}
		/// <summary>
		/// 在一个事务中删除代开申请主信息和它的货物明细
		/// </summary>
		public bool MainAndDetailDeleteTrans(Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_FPMainInfo main, List<Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_GoodsDetail> details)
		{
			dal.MainAndDetailDeleteTrans(main, details);
			// This returns true whenever the DAL call returns, so a failure reaches the caller
			// only as an exception.
			return true;
		}
		/// <summary>
		/// 保存代开申请主信息和它的货物明细(原明细换为新明细)
		/// </summary>
		public bool MainAndDetailSaveTrans(Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_FPMainInfo main, int fpKind, List<Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_GoodsDetail> oldDetails, List<Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_GoodsDetail> details)
		{
			// The DAL stores the main record with fpKind and swaps oldDetails for details.
			dal.MainAndDetailSaveTrans(main, fpKind, oldDetails, details);
			// The main record is then updated again by a separate call, and that boolean is the
			// method's result. If the call above throws, this update never runs.
			return dal.Update(main);
		}
		#endregion  BasicMethod
	}
}
