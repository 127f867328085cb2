/*
 * Serializable wrapper for one string whose property stores any assigned value as is, starting
 * null.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_BB_DM_XLXX:实体类
	/// </summary>
	[Serializable]
	public class TS_BB_DM_XLXX
	{
		public TS_BB_DM_XLXX()
		{}
		#region Model
		private string _mc;
		/// <summary>
		/// MC
		/// </summary>
		public string MC
		{
			set{ _mc=value;}
			get{return _mc;}
		}
		#endregion Model
	}
}
