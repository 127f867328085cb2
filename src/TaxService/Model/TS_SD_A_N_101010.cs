using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SD_A_N_101010:实体类
	/// </summary>
	[Serializable]
	public class TS_SD_A_N_101010
	{
		public TS_SD_A_N_101010()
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
