/*
 * Stores a row and line position with one nullable amount as a serializable record.
 */
using System;


namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public class EnterpriseCashFlowEntry
	{
		public EnterpriseCashFlowEntry() {}
		#region Private Members
		private int _bxh;
		private int _lc;
		private decimal? _je;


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
		/// <summary>
		/// Unlike AssetQualityStatement.Amount, this Amount is nullable and starts null, not 0.
		/// </summary>
		public decimal? Amount
		{
		  get{return _je;}	set{_je = value;}
        }


		#endregion Public Properties
	}
}
