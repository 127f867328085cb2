/*
 * Serializable record of two strings and a decimal, each property reading and writing its own
 * field.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CS_GY_GLB_ZSPM:实体类
	/// </summary>
	[Serializable]
	public class TS_CS_GY_GLB_ZSPM
	{
		public TS_CS_GY_GLB_ZSPM()
		{}
		#region Model
		private string _zspm_dm;
		/// <summary>
		/// SL_1 is a non-nullable decimal, so it reads zero until set and cannot show a missing
		/// value.
		/// </summary>
		private decimal _sl_1;
		private string _xgr_dm;
		/// <summary>
		/// ZSPM_DM
		/// </summary>
		public string ZSPM_DM
		{
			set{ _zspm_dm=value;}
			get{return _zspm_dm;}
		}
		/// <summary>
		/// SL_1
		/// </summary>
		public decimal SL_1
		{
			set{ _sl_1=value;}
			get{return _sl_1;}
		}
		/// <summary>
		/// XGR_DM
		/// </summary>
		public string XGR_DM
		{
			set{ _xgr_dm=value;}
			get{return _xgr_dm;}
		}
		#endregion Model
	}
}
