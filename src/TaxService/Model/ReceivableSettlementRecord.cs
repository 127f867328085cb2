/*
 * Holds one named line of an unpaid-balance roll-forward: opening balance, amount due this year,
 * amount settled this year and closing balance.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public class ReceivableSettlementRecord
	{
		public ReceivableSettlementRecord()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _xm;
		/// <summary>
		/// Unlike DebtCollectionStatus, these amounts are nullable and start null. The closing
		/// balance is stored as set, so opening 100, due 40 and settled 60 still leave
		/// ClosingBalance null.
		/// </summary>
		private decimal? _ncwjs;
		private decimal? _bnyingjs;
		private decimal? _bnyijs;
		private decimal? _nmwjs;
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
		/// 年初未缴数
		/// </summary>
		public decimal? OpeningBalance
		{
			set{ _ncwjs=value;}
			get{return _ncwjs;}
		}
		/// <summary>
		/// 本年应缴数
		/// </summary>
		public decimal? CurrentYearReceivable
		{
			set{ _bnyingjs=value;}
			get{return _bnyingjs;}
		}
		/// <summary>
		/// 本年已缴数
		/// </summary>
		public decimal? CurrentYearSettled
		{
			set{ _bnyijs=value;}
			get{return _bnyijs;}
		}
		/// <summary>
		/// 年末未缴数
		/// </summary>
		public decimal? ClosingBalance
		{
			set{ _nmwjs=value;}
			get{return _nmwjs;}
		}
		#endregion Model

	}
}
