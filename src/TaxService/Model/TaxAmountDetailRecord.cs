/*
 * Holds one row of a tax-amount detail table as serializable get/set properties: RowSerial and
 * LineNo as ints, Category and ItemName as text, and sixteen decimal? amounts. Every amount is
 * stored as given and the class computes none of the subtotals, so TaxableBalance,
 * TaxPayableSubtotal, PrepaidSubtotal and PaidSubtotal need not match their parts unless the
 * caller makes them match.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// 实体类TaxAmountDetailRecord 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TaxAmountDetailRecord
	{
		public TaxAmountDetailRecord()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _lb;
		private string _xm;
		/// <summary>
		/// All amounts start as null. With lifted operators, TaxableIncome - TaxableDeduction
		/// yields null if either is unset: 1000m - null is null, not 1000.
		/// </summary>
		private decimal? _yssr;
		private decimal? _ysjce;
		private decimal? _ysyye;
		private decimal? _msr;
		private decimal? _sl;
		private decimal? _skxj;
		private decimal? _ynse;
		private decimal? _jmse;
		private decimal? _qcqjse;
		private decimal? _qqdjse;
		private decimal? _yjxj;
		private decimal? _yjse;
		private decimal? _yjqjse;
		private decimal? _ybxj;
		private decimal? _ybse;
		private decimal? _ybqjse;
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
		public string Category
		{
			set{ _lb=value;}
			get{return _lb;}
		}
		public string ItemName
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		public decimal? TaxableIncome
		{
			set{ _yssr=value;}
			get{return _yssr;}
		}
		public decimal? TaxableDeduction
		{
			set{ _ysjce=value;}
			get{return _ysjce;}
		}
		public decimal? TaxableBalance
		{
			set{ _ysyye=value;}
			get{return _ysyye;}
		}
		public decimal? ExemptIncome
		{
			set{ _msr=value;}
			get{return _msr;}
		}
		/// <summary>
		/// TaxRate is a decimal? like the amounts, and this class does not fix whether it holds a
		/// fraction or a percentage.
		/// </summary>
		public decimal? TaxRate
		{
			set{ _sl=value;}
			get{return _sl;}
		}
		public decimal? TaxPayableSubtotal
		{
			set{ _skxj=value;}
			get{return _skxj;}
		}
		public decimal? TaxDue
		{
			set{ _ynse=value;}
			get{return _ynse;}
		}
		public decimal? TaxReduction
		{
			set{ _jmse=value;}
			get{return _jmse;}
		}
		public decimal? OpeningUnpaidTax
		{
			set{ _qcqjse=value;}
			get{return _qcqjse;}
		}
		public decimal? OpeningDeferredTax
		{
			set{ _qqdjse=value;}
			get{return _qqdjse;}
		}
		public decimal? PrepaidSubtotal
		{
			set{ _yjxj=value;}
			get{return _yjxj;}
		}
		public decimal? PrepaidTax
		{
			set{ _yjse=value;}
			get{return _yjse;}
		}
		public decimal? PrepaidUnpaidTax
		{
			set{ _yjqjse=value;}
			get{return _yjqjse;}
		}
		public decimal? PaidSubtotal
		{
			set{ _ybxj=value;}
			get{return _ybxj;}
		}
		public decimal? PaidTax
		{
			set{ _ybse=value;}
			get{return _ybse;}
		}
		public decimal? PaidUnpaidTax
		{
			set{ _ybqjse=value;}
			get{return _ybqjse;}
		}
		#endregion Model

	}
}
