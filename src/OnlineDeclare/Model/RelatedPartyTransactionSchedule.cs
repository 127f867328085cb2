/*
 * Holds one row of a related-party transaction schedule as a Serializable record whose properties
 * map one-to-one onto private fields, with no checks or computed values.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// 实体类RelatedPartyTransactionSchedule 。
	/// </summary>
	[Serializable]
	public class RelatedPartyTransactionSchedule
	{
		public RelatedPartyTransactionSchedule()
		{}
		#region Model
		/// <summary>
		/// These int fields default to 0, so an unset row and line number cannot be told apart from
		/// an explicit 0.
		/// </summary>
		private int _bxh;
		private int _lc;
		private string _glfmc;
		private string _gljynr;
		/// <summary>
		/// Every amount is a nullable decimal, and lifted comparisons on null are false, so
		/// (decimal?)null &gt; 0 is false.
		/// </summary>
		private decimal? _jdje;
		private decimal? _bnsjzyts;
		private decimal? _jwgljyje;
		private decimal? _jngljyje;
		private decimal? _ndpjgnzqtzje;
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
		public string RelatedPartyName
		{
			set{ _glfmc=value;}
			get{return _glfmc;}
		}
		public string RelatedTransactionContent
		{
			set{ _gljynr=value;}
			get{return _gljynr;}
		}
		public decimal? JDJE
		{
			set{ _jdje=value;}
			get{return _jdje;}
		}
		/// <summary>
		/// Days are held as decimal?, so fractional or negative values are stored unchecked.
		/// </summary>
		public decimal? CurrentYearBusinessDays
		{
			set{ _bnsjzyts=value;}
			get{return _bnsjzyts;}
		}
		public decimal? ForeignRelatedTransactionAmount
		{
			set{ _jwgljyje=value;}
			get{return _jwgljyje;}
		}
		public decimal? DomesticRelatedTransactionAmount
		{
			set{ _jngljyje=value;}
			get{return _jngljyje;}
		}
		public decimal? AnnualAverageBondInvestment
		{
			set{ _ndpjgnzqtzje=value;}
			get{return _ndpjgnzqtzje;}
		}
		#endregion Model

	}
}
