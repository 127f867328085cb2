/*
 * Keeps one amount per RowSerial and LineNo. Amount cannot be null and starts at 0, so summing
 * rows needs no null checks and an unset row adds nothing.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// 实体类ExpenseAmountRecord107013 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class ExpenseAmountRecord107013
	{
		public ExpenseAmountRecord107013()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _je=(decimal)0;
		public int RowSerial
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LineNo
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public decimal Amount
		{
			set{ _je=value;}
			get{return _je;}
		}
		#endregion Model

	}
}
