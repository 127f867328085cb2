/*
 * Serializable row holding four non-nullable decimal balances plus row and column coordinates; no
 * property derives one balance from the others.
 */
namespace Pelbevio.eTax.TaxService.Model
{
using System;
	[Serializable]
	public class AdvancePaymentStatus
	{		
		public AdvancePaymentStatus()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// All four balances start at 0 and are not nullable, so an unfilled balance reads as 0
		/// rather than null.
		/// </summary>
		private decimal _ncwj=0;
		private decimal _bnyj=0;
		private decimal _bnsj=0;
		private decimal _nmwj=0;
		public int RowNumber
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int ColumnNumber
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public decimal OpeningUnpaid
		{
			set{ _ncwj=value;}
			get{return _ncwj;}
		}
		public decimal CurrentYearAccrued
		{
			set{ _bnyj=value;}
			get{return _bnyj;}
		}
		public decimal CurrentYearPaid
		{
			set{ _bnsj=value;}
			get{return _bnsj;}
		}
		public decimal ClosingUnpaid
		{
			set{ _nmwj=value;}
			get{return _nmwj;}
		}
		#endregion Model
	}
}
