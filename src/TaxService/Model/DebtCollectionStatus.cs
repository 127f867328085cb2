/*
 * Holds one row of a tax payment status report as plain settable properties, with no logic tying
 * the four amounts together.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// 税金缴纳情况表
	/// </summary>
	[Serializable]
	public class DebtCollectionStatus
	{
		public DebtCollectionStatus()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// The four amounts are non-nullable and start at 0, so an unset amount reads as 0.
		/// ClosingBalance is not derived: OpeningBalance 100, CurrentIncrease 50 and
		/// CurrentDecrease 30 still leave ClosingBalance at 0 until it is set.
		/// </summary>
		private decimal _ncwj=0;
		private decimal _bnyj=0;
		private decimal _bnsj=0;
		private decimal _nmwj=0;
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
		/// 年初未缴数
		/// </summary>
		public decimal OpeningBalance
		{
			set{ _ncwj=value;}
			get{return _ncwj;}
		}
		/// <summary>
		/// 本年应缴
		/// </summary>
		public decimal CurrentIncrease
		{
			set{ _bnyj=value;}
			get{return _bnyj;}
		}
		/// <summary>
		/// 本年实缴
		/// </summary>
		public decimal CurrentDecrease
		{
			set{ _bnsj=value;}
			get{return _bnsj;}
		}
		/// <summary>
		/// 年末未缴数
		/// </summary>
		public decimal ClosingBalance
		{
			set{ _nmwj=value;}
			get{return _nmwj;}
		}
		#endregion Model

	}
}
