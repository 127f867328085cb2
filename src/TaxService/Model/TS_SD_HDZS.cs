using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SD_HDZS:实体类
	/// </summary>
	[Serializable]
	public class TS_SD_HDZS
	{
		public TS_SD_HDZS()
		{}
		#region Model
		private decimal _ljje;
		private int _bxh;
		private int _lc;
		/// <summary>
		/// LJJE
		/// </summary>
		public decimal LJJE
		{
			set{ _ljje=value;}
			get{return _ljje;}
		}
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
