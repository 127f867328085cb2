/*
 * Holds one positioned amount, in the same shape as OperatingIncomeDetail: RowNumber, LineNumber
 * and Amount.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public class ReceivableAdjustmentRecord
	{
		public ReceivableAdjustmentRecord()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Amount defaults to 0 rather than null, so a missing value reads as zero.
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
