/*
 * Stores one line of an income and expense comparison: an item label with prior-year and
 * current-year amounts side by side.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// 收入支出表
	/// </summary>
	[Serializable]
	public class IncomeComparisonRecord
	{
		public IncomeComparisonRecord()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _xm;
		/// <summary>
		/// Both amounts are nullable and start null, and no year-on-year change is calculated here,
		/// so a caller comparing them must handle a null on either side.
		/// </summary>
		private decimal? _sns;
		private decimal? _bns;
		/// <summary>
		/// 报表行号
		/// </summary>
		public int RowNumber
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LineNumber
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// 项目
		/// </summary>
		public string ItemName
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		/// <summary>
		/// 上年数
		/// </summary>
		public decimal? PriorYearAmount
		{
			set{ _sns=value;}
			get{return _sns;}
		}
		/// <summary>
		/// 本年数
		/// </summary>
		public decimal? CurrentYearAmount
		{
			set{ _bns=value;}
			get{return _bns;}
		}
		#endregion Model

	}
}
