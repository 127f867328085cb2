using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// 实体类TaxPeriodAmountRecord 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TaxPeriodAmountRecord
	{
		/// <summary>
		/// Every field starts at its CLR default: both row ints at 0, strings and nullable amounts
		/// at null. A null amount means the cell was never filled, which is not the same as zero.
		/// </summary>
		public TaxPeriodAmountRecord()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _sbh;
		/// <summary>
		/// The interest period bounds are plain strings, not DateTime, so no date format is checked
		/// or enforced here. Any ordering or comparison must parse them first.
		/// </summary>
		private string _lxqsrq;
		private string _lxjzrq;
		private string _hbmc;
		private decimal? _zhl;
		private decimal? _dkyb;
		private decimal? _dkrmb;
		/// <summary>
		/// Balance is stored beside the local and yuan columns but is not derived from them here.
		/// Nothing in this class recomputes or checks totals across columns.
		/// </summary>
		private decimal? _yl;
		private decimal? _bjlxyb;
		private decimal? _bjlxrmb;
		private decimal? _bwlxyb;
		private decimal? _bwlxrmb;
		private decimal? _cjlxyb;
		private decimal? _cjlxrmb;
		private decimal? _yslx;
		private string _bz;
		/// <summary>
		/// RowSerial and LineNo are non-nullable ints, so a record that never had them set still
		/// serializes them as 0.
		/// </summary>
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
		public string DeclarationNo
		{
			set{ _sbh=value;}
			get{return _sbh;}
		}
		public string PeriodStart
		{
			set{ _lxqsrq=value;}
			get{return _lxqsrq;}
		}
		public string PeriodEnd
		{
			set{ _lxjzrq=value;}
			get{return _lxjzrq;}
		}
		public string CurrencyName
		{
			set{ _hbmc=value;}
			get{return _hbmc;}
		}
		public decimal? LevyRate
		{
			set{ _zhl=value;}
			get{return _zhl;}
		}
		public decimal? WithheldLocal
		{
			set{ _dkyb=value;}
			get{return _dkyb;}
		}
		public decimal? WithheldCny
		{
			set{ _dkrmb=value;}
			get{return _dkrmb;}
		}
		public decimal? Balance
		{
			set{ _yl=value;}
			get{return _yl;}
		}
		public decimal? PrincipalInterestLocal
		{
			set{ _bjlxyb=value;}
			get{return _bjlxyb;}
		}
		public decimal? PrincipalInterestCny
		{
			set{ _bjlxrmb=value;}
			get{return _bjlxrmb;}
		}
		public decimal? LateInterestLocal
		{
			set{ _bwlxyb=value;}
			get{return _bwlxyb;}
		}
		public decimal? LateInterestCny
		{
			set{ _bwlxrmb=value;}
			get{return _bwlxrmb;}
		}
		public decimal? SurchargeInterestLocal
		{
			set{ _cjlxyb=value;}
			get{return _cjlxyb;}
		}
		public decimal? SurchargeInterestCny
		{
			set{ _cjlxrmb=value;}
			get{return _cjlxrmb;}
		}
		public decimal? AccruedInterest
		{
			set{ _yslx=value;}
			get{return _yslx;}
		}
		public string Remarks
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		#endregion Model

	}
}
