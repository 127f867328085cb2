using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_QYKJZD_MH_Lrb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_QYKJZD_MH_Lrb
	{
		public TS_CW_QYKJZD_MH_Lrb()
		{}
		#region Model
		private decimal _bnlj;
		private int _bxh;
		private int _lc;
		private decimal _snlj;
		/// <summary>
		/// BNLJ
		/// </summary>
		public decimal BNLJ
		{
			set{ _bnlj=value;}
			get{return _bnlj;}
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
		/// SNLJ
		/// </summary>
		public decimal SNLJ
		{
			set{ _snlj=value;}
			get{return _snlj;}
		}
		#endregion Model
	}
}
