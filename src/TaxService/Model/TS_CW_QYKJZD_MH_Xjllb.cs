using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_QYKJZD_MH_Xjllb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_QYKJZD_MH_Xjllb
	{
		public TS_CW_QYKJZD_MH_Xjllb()
		{}
		#region Model
		private decimal _bnje;
		private int _bxh;
		private int _lc;
		private decimal _snje;
		/// <summary>
		/// BNJE
		/// </summary>
		public decimal BNJE
		{
			set{ _bnje=value;}
			get{return _bnje;}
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
