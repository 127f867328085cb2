/*
 * Serializable row pairing a free-text item with an optional amount at a row and column position,
 * with no validation.
 */
namespace Pelbevio.eTax.TaxService.Model
{
using System;
	[Serializable]
	public class GroupDistributionTable
	{		
		public GroupDistributionTable()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _xm;
		/// <summary>
		/// Null until set, and nothing requires ItemName and Amount to be filled together.
		/// </summary>
		private decimal? _je;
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
		public string ItemName
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		public decimal? Amount
		{
			set{ _je=value;}
			get{return _je;}
		}
		#endregion Model
	}
}
