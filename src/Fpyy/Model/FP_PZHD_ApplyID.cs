/*
 * Serializable pair of a string ID and an optional decimal total. Both properties simply store and
 * return their fields.
 */
using System;
namespace Pelbevio.eTax.Fpyy.Model
{
	/// <summary>
	/// 票种核定申请单号(累计购票金额)
	/// </summary>
	[Serializable]
	public class FP_PZHD_ApplyID
	{
		public FP_PZHD_ApplyID()
		{}
		#region Model
		private string _id;
		/// <summary>
		/// Nullable, so null means no value was set, as distinct from 0.
		/// </summary>
		private decimal? _quotasumpermonth;
		/// <summary>
		/// ID
		/// </summary>
		public string ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// QuotaSumPerMonth
		/// </summary>
		public decimal? QuotaSumPerMonth
		{
			set{ _quotasumpermonth=value;}
			get{return _quotasumpermonth;}
		}
		#endregion Model

	}
}
