/*
 * Stores a single amount per row and line, with the same members and defaults as
 * AssetQualityStatement.
 */
using System;


namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public class OwnersEquityChangeSummary
	{
		public OwnersEquityChangeSummary() {}
		#region Private Members
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Non-nullable and set to 0, so an unset amount and a stored zero look the same.
		/// </summary>
		private decimal _je= 0;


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
		public decimal Amount
		{
		  get{return _je;}	set{_je = value;}
        }


		#endregion Public Properties
	}
}
