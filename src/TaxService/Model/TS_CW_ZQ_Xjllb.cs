using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_ZQ_Xjllb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_ZQ_Xjllb
	{
		public TS_CW_ZQ_Xjllb()
		{}
		#region Model
		private decimal _bqje;
		private int _bxh;
		private int _lc;
		private decimal _snje;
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
		/// SNJE
		/// </summary>
		public decimal SNJE
		{
			set{ _snje=value;}
			get{return _snje;}
		}
		#endregion Model
	}
}
