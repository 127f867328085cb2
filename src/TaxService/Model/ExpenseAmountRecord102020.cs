/*
 * Holds one amount row keyed by RowSerial and LineNo. Amount is a plain decimal initialised to 0,
 * so a new row reads 0 and null can never be stored.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// 实体类ExpenseAmountRecord102020 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class ExpenseAmountRecord102020
	{
		public ExpenseAmountRecord102020()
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
