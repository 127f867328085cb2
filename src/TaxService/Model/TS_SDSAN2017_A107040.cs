/*
 * A serializable pair of integers, BXH and LC, stored and returned without any processing or
 * checks.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SDSAN2017_A107040:实体类
	/// </summary>
	[Serializable]
	public class TS_SDSAN2017_A107040
	{
		public TS_SDSAN2017_A107040()
		{}
		#region Model
		/// <summary>
		/// Unassigned fields stay 0, which a reader cannot tell apart from a real zero value.
		/// </summary>
		private int _bxh;
		private int _lc;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		#endregion Model
	}
}
