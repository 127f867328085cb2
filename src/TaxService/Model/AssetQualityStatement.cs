/*
 * Stores one amount per row and line as a serializable record whose properties pass values
 * straight through to their fields.
 */
using System;


namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public class AssetQualityStatement
	{
		public AssetQualityStatement() {}
		#region Private Members
		private int _bxh;
		private int _lc;
		/// <summary>
		/// This is a plain decimal set to 0, so an unset Amount reads as 0 and cannot be told apart
		/// from a stored zero.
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
