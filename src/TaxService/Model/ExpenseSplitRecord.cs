/*
 * Holds one expense row keyed by RowSerial and LineNo, with sales, administrative and finance
 * expense amounts, each paired with a non-deductible part. All six amounts are non-nullable
 * decimals initialised to 0, so a fresh row sums to 0 and needs no null checks. The class does not
 * require a non-deductible part to stay within its expense.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// 实体类ExpenseSplitRecord 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class ExpenseSplitRecord
	{
		public ExpenseSplitRecord()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _xsfy=(decimal)0;
		private decimal _xsjw=(decimal)0;
		private decimal _glfy=(decimal)0;
		private decimal _gljw=(decimal)0;
		private decimal _cwfy=(decimal)0;
		private decimal _cwjw=(decimal)0;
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
		public decimal SalesExpense
		{
			set{ _xsfy=value;}
			get{return _xsfy;}
		}
		public decimal SalesNonDeductible
		{
			set{ _xsjw=value;}
			get{return _xsjw;}
		}
		public decimal AdminExpense
		{
			set{ _glfy=value;}
			get{return _glfy;}
		}
		public decimal AdminNonDeductible
		{
			set{ _gljw=value;}
			get{return _gljw;}
		}
		public decimal FinanceExpense
		{
			set{ _cwfy=value;}
			get{return _cwfy;}
		}
		public decimal FinanceNonDeductible
		{
			set{ _cwjw=value;}
			get{return _cwjw;}
		}
		#endregion Model

	}
}
