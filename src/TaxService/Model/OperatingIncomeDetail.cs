/*
 * Holds a single amount for one report cell, addressed by RowNumber and LineNumber.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// 营业外收支明细表
	/// </summary>
	[Serializable]
	public class OperatingIncomeDetail
	{
		public OperatingIncomeDetail()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Amount is non-nullable and starts at 0, so an unset cell cannot be told apart from a
		/// real zero.
		/// </summary>
		private decimal _je=0;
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
		/// 金额
		/// </summary>
		public decimal Amount
		{
			set{ _je=value;}
			get{return _je;}
		}
		#endregion Model

	}
}
