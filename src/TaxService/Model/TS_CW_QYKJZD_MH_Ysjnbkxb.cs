using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_QYKJZD_MH_Ysjnbkxb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_QYKJZD_MH_Ysjnbkxb
	{
		public TS_CW_QYKJZD_MH_Ysjnbkxb()
		{}
		#region Model
		private decimal _bnsj;
		private int _bxh;
		private int _lc;
		private decimal _snsj;
		/// <summary>
		/// BNSJ
		/// </summary>
		public decimal BNSJ
		{
			set{ _bnsj=value;}
			get{return _bnsj;}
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
		/// SNSJ
		/// </summary>
		public decimal SNSJ
		{
			set{ _snsj=value;}
			get{return _snsj;}
		}
		#endregion Model
	}
}
