/*
 * Serializable record pairing a string with a decimal through plain get and set properties.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CS_GY_GLB_ZSZM:实体类
	/// </summary>
	[Serializable]
	public class TS_CS_GY_GLB_ZSZM
	{
		public TS_CS_GY_GLB_ZSZM()
		{}
		#region Model
		private string _zspm_dm;
		/// <summary>
		/// FDSL defaults to zero, not null, when never assigned.
		/// </summary>
		private decimal _fdsl;
		/// <summary>
		/// ZSPM_DM
		/// </summary>
		public string ZSPM_DM
		{
			set{ _zspm_dm=value;}
			get{return _zspm_dm;}
		}
		/// <summary>
		/// FDSL
		/// </summary>
		public decimal FDSL
		{
			set{ _fdsl=value;}
			get{return _fdsl;}
		}
		#endregion Model
	}
}
