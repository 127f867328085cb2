using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SDSAN2017_A107020_4:实体类
	/// </summary>
	[Serializable]
	public class TS_SDSAN2017_A107020_4
	{
		public TS_SDSAN2017_A107020_4()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _xmmc;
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
		/// <summary>
		/// XMMC
		/// </summary>
		public string XMMC
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		#endregion Model
	}
}
