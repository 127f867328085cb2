/*
 * Holds a row and line position plus two nullable amounts as a serializable record whose
 * properties copy values in and out unchanged.
 */
using System;


namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public class CashFlowStatement
	{
		public CashFlowStatement() {}
		#region Private Members
		private int _bxh;
		private int _lc;
		private decimal? _bqje;
		private decimal? _snje;


		#endregion Private Members
		#region Public Properties
		public int RowNumber
		{
		  get{return _bxh;}	set{_bxh = value;}
        }
		public int LineNumber
		{
		  get{return _lc;}	set{_lc = value;}
        }
		public decimal? CurrentPeriodAmount
		{
		  get{return _bqje;}	set{_bqje = value;}
        }
		/// <summary>
		/// SNJE, like CurrentPeriodAmount, is null until assigned, so readers must handle a missing
		/// value.
		/// </summary>
		public decimal? SNJE
		{
		  get{return _snje;}	set{_snje = value;}
        }


		#endregion Public Properties
	}
}
