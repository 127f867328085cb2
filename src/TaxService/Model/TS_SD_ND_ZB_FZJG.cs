using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SD_ND_ZB_FZJG:实体类
	/// </summary>
	[Serializable]
	public class TS_SD_ND_ZB_FZJG
	{
		public TS_SD_ND_ZB_FZJG()
		{}
		#region Model
		private decimal _bqje;
		private int _bxh;
		private int _lc;
		private decimal _ljje;
		/// <summary>
		/// BQJE
		/// </summary>
		public decimal BQJE
		{
			set{ _bqje=value;}
			get{return _bqje;}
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
		/// <summary>
		/// LJJE
		/// </summary>
		public decimal LJJE
		{
			set{ _ljje=value;}
			get{return _ljje;}
		}
		#endregion Model
	}
}
