using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_KJZZ_SY_Xjllb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_KJZZ_SY_Xjllb
	{
		public TS_CW_KJZZ_SY_Xjllb()
		{}
		#region Model
		private decimal _bqje;
		private int _bxh;
		private int _lc;
		private decimal _sqje;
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
		/// SQJE
		/// </summary>
		public decimal SQJE
		{
			set{ _sqje=value;}
			get{return _sqje;}
		}
		#endregion Model
	}
}
