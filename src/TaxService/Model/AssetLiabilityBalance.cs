/*
 * Serializable row of an opening and a closing decimal, located by row and column numbers, with
 * plain get/set properties.
 */
namespace Pelbevio.eTax.TaxService.Model
{
using System;
	[Serializable]
	public class AssetLiabilityBalance
	{		
		public AssetLiabilityBalance()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Nullable, so an absent balance stays null instead of turning into 0.
		/// </summary>
		private decimal? _ncs;
		private decimal? _nms;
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
		public decimal? OpeningBalance
		{
			set{ _ncs=value;}
			get{return _ncs;}
		}
		public decimal? ClosingBalance
		{
			set{ _nms=value;}
			get{return _nms;}
		}
		#endregion Model
	}
}
