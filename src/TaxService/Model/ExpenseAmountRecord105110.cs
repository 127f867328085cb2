/*
 * Stores a single amount against RowSerial and LineNo. The non-nullable Amount defaults to 0, so
 * an unfilled row looks the same as one set to zero.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// 实体类ExpenseAmountRecord105110 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class ExpenseAmountRecord105110
	{
		public ExpenseAmountRecord105110()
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
