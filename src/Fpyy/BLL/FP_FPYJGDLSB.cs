/*
 * A business layer over a temporary table of invoices. DeleteAddTrans replaces the table's
 * contents with a new list. The two list queries read rows back as typed models through
 * DataTableToList. Calculate totals the amount and tax of one number range and returns its first
 * and last dates. All work goes through one data-access object created with the instance.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace Pelbevio.eTax.Fpyy.BLL
{
	/// <summary>
	/// 发票验旧归档临时表 业务逻辑层
	/// </summary>
	public class FP_FPYJGDLSB
	{
		private readonly Pelbevio.eTax.Fpyy.DAL.FP_FPYJGDLSB dal = new Pelbevio.eTax.Fpyy.DAL.FP_FPYJGDLSB();
		public FP_FPYJGDLSB()
		{}
		#region  BasicMethod
		/// <summary>
		/// 清空临时表后写入本次的发票
		/// </summary>
		public bool DeleteAddTrans(List<Pelbevio.eTax.Fpyy.Model.FP_FPYJGDLSB> inList)
		{
			dal.DeleteAddTrans(inList);
			// This returns true whenever the DAL call returns, so a failure reaches the caller
			// only as an exception.
			return true;
		}
		/// <summary>
		/// 各连号段的末张发票
		/// </summary>
		public List<Pelbevio.eTax.Fpyy.Model.FP_FPYJGDLSB> GetGDDataList1()
		{
			// Pairing this list with GetGDDataList2 by index holds only while DataTableToList
			// drops no row, because it skips rows that map to null.
			return DataTableToList(dal.GetGDDataList1().Tables[0]);
		}
		/// <summary>
		/// 各连号段的首张发票(与GetGDDataList1按顺序一一对应)
		/// </summary>
		public List<Pelbevio.eTax.Fpyy.Model.FP_FPYJGDLSB> GetGDDataList2()
		{
			return DataTableToList(dal.GetGDDataList2().Tables[0]);
		}
		/// <summary>
		/// 把实体转为列表
		/// </summary>
		public List<Pelbevio.eTax.Fpyy.Model.FP_FPYJGDLSB> DataTableToList(DataTable dt)
		{
			List<Pelbevio.eTax.Fpyy.Model.FP_FPYJGDLSB> modelList = new List<Pelbevio.eTax.Fpyy.Model.FP_FPYJGDLSB>();
			foreach (DataRow row in dt.Rows)
			{
				Pelbevio.eTax.Fpyy.Model.FP_FPYJGDLSB model = dal.DataRowToModel(row);
				// Rows the DAL maps to null are left out, and the remaining rows keep their table
				// order.
				if (model != null)
				{
					modelList.Add(model);
				}
			}
			return modelList;
		}
		/// <summary>
		/// 一段发票(起止号码)的开票金额、税额合计和开票日期起止
		/// </summary>
		public Pelbevio.eTax.Fpyy.Model.GDCalculate Calculate(string FPZL_DM, string FP_DM, string FP_QSHM, string FP_ZZHM)
		{
			// Only the first row of the first table is read, so an empty result throws here. A
			// DBNull in Fpje or Fpse makes Convert.ToDecimal throw, while a DBNull date becomes an
			// empty string.
			DataRow row = dal.Calculate(FPZL_DM, FP_DM, FP_QSHM, FP_ZZHM).Tables[0].Rows[0];
			Pelbevio.eTax.Fpyy.Model.GDCalculate calc = new Pelbevio.eTax.Fpyy.Model.GDCalculate();
			calc.Fpje = Convert.ToDecimal(row["Fpje"]);
			calc.Fpse = Convert.ToDecimal(row["Fpse"]);
			calc.Kprqq = row["Kprqq"].ToString();
			calc.Kprqz = row["Kprqz"].ToString();
			return calc;
		}
		#endregion  BasicMethod
	}
}
