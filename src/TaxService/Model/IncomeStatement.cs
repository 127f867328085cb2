/*
 * Holds one line of an income statement as two decimal? amounts keyed by serial and line number;
 * the getters and setters pass values through unchanged.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model{
	[System.Serializable]
	public class IncomeStatement
	{
		#region 变量声明
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Null marks an empty cell, distinct from an entered 0.
		/// </summary>
		private decimal? _bqje;
		private decimal? _snje;
		#endregion

		#region 对象成员


		/// <summary>
		/// SerialNumber
		/// </summary>
		public int SerialNumber
		{
			get{return _bxh;}
			set{_bxh=value;}
		}

		/// <summary>
		/// LineNumber
		/// </summary>
		public int LineNumber
		{
			get{return _lc;}
			set{_lc=value;}
		}

		/// <summary>
		/// CurrentPeriodAmount
		/// </summary>
		public decimal? CurrentPeriodAmount
		{
			get{return _bqje;}
			set{_bqje=value;}
		}

		/// <summary>
		/// SNJE
		/// </summary>
		public decimal? SNJE
		{
			get{return _snje;}
			set{_snje=value;}
		}
		#endregion
	}
}
