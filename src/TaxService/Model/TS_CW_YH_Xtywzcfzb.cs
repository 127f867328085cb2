using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_YH_Xtywzcfzb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_YH_Xtywzcfzb
	{
		public TS_CW_YH_Xtywzcfzb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _ncje;
		private decimal _nmje;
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
		/// NCJE
		/// </summary>
		public decimal NCJE
		{
			set{ _ncje=value;}
			get{return _ncje;}
		}
		/// <summary>
		/// NMJE
		/// </summary>
		public decimal NMJE
		{
			set{ _nmje=value;}
			get{return _nmje;}
		}
		#endregion Model
	}
}
