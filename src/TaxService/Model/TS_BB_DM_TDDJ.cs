/*
 * Serializable wrapper for one string, exposed through a property that stores any value, null
 * included, unchanged.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_BB_DM_TDDJ:实体类
	/// </summary>
	[Serializable]
	public class TS_BB_DM_TDDJ
	{
		public TS_BB_DM_TDDJ()
		{}
		#region Model
		private string _dm;
		/// <summary>
		/// DM
		/// </summary>
		public string DM
		{
			set{ _dm=value;}
			get{return _dm;}
		}
		#endregion Model
	}
}
