/*
 * Has the same row, line and two nullable amount members as CashFlowStatement, backed by fields of
 * the same names, yet it is a separate type with no conversion between the two.
 */
using System;


namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public class InternalCashFlowStatement
	{
		public InternalCashFlowStatement() {}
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
		public decimal? SNJE
		{
		  get{return _snje;}	set{_snje = value;}
        }


		#endregion Public Properties
	}
}
