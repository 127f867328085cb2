/*
 * Carries one row of capital structure figures, pairing the int row keys with four decimal?
 * amounts that each map straight to one private field without checks.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model{
	[System.Serializable]
	public class CapitalStructureStatement
	{
		#region 变量声明
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Amounts are decimal? so a blank cell stays null rather than 0; callers summing them must
		/// handle null, since lifted arithmetic on decimal? yields null when any operand is null.
		/// </summary>
		private decimal? _syzqyje;
		private decimal? _sszbje;
		private decimal? _zbgjje;
		private decimal? _pjqytzje;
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
		/// OwnersEquityAmount
		/// </summary>
		public decimal? OwnersEquityAmount
		{
			get{return _syzqyje;}
			set{_syzqyje=value;}
		}

		/// <summary>
		/// PaidInCapitalAmount
		/// </summary>
		public decimal? PaidInCapitalAmount
		{
			get{return _sszbje;}
			set{_sszbje=value;}
		}

		/// <summary>
		/// CapitalReserveAmount
		/// </summary>
		public decimal? CapitalReserveAmount
		{
			get{return _zbgjje;}
			set{_zbgjje=value;}
		}

		/// <summary>
		/// AverageEquityInvestmentAmount
		/// </summary>
		public decimal? AverageEquityInvestmentAmount
		{
			get{return _pjqytzje;}
			set{_pjqytzje=value;}
		}
		#endregion
	}
}
