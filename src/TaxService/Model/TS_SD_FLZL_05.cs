using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SD_FLZL_05:实体类
	/// </summary>
	[Serializable]
	public class TS_SD_FLZL_05
	{
		public TS_SD_FLZL_05()
		{}
		#region Model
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
