/*
 * Serializable wrapper around a single string, NSRSBH, with no validation; an unset instance
 * returns null.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SB_JZSQ:实体类
	/// </summary>
	[Serializable]
	public class TS_SB_JZSQ
	{
		public TS_SB_JZSQ()
		{}
		#region Model
		private string _nsrsbh;
		/// <summary>
		/// NSRSBH
		/// </summary>
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		#endregion Model
	}
}
