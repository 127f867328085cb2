/*
 * Holds one line of a two-amount table as a serializable record: row and line positions, an item
 * name, and current and prior year amounts behind pass-through properties.
 */
using System;


namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public class FiscalSubsidyIncomeExpenseTable
	{
		public FiscalSubsidyIncomeExpenseTable() {}
		#region Private Members
		private int _bxh;
		private int _lc;
		private string _xm;
		private decimal? _bns;
		private decimal? _sns;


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
		public string ItemName
		{
		  get{return _xm;}	set{_xm = value;}
        }
		/// <summary>
		/// Both amounts are nullable, so a line with no figures keeps null rather than 0, and any
		/// totalling must decide how to treat null.
		/// </summary>
		public decimal? CurrentYearAmount
		{
		  get{return _bns;}	set{_bns = value;}
        }
		public decimal? PriorYearAmount
		{
		  get{return _sns;}	set{_sns = value;}
        }


		#endregion Public Properties
	}
}
