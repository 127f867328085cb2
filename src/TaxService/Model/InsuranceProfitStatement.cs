/*
 * Holds one line of an insurance profit statement with the same shape as IncomeStatement: two int
 * keys and two decimal? amounts, each property reading and writing its own field with no checks.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model{
	[System.Serializable]
	public class InsuranceProfitStatement
	{
		#region 变量声明
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Amounts stay null until set.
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
