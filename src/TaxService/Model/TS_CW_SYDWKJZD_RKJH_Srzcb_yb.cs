using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_SYDWKJZD_RKJH_Srzcb_yb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_SYDWKJZD_RKJH_Srzcb_yb
	{
		public TS_CW_SYDWKJZD_RKJH_Srzcb_yb()
		{}
		#region Model
		private decimal _bnlj;
		private int _bxh;
		private decimal _bys;
		private int _lc;
		private string _xm;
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
		/// BYS
		/// </summary>
		public decimal BYS
		{
			set{ _bys=value;}
			get{return _bys;}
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
		/// XM
		/// </summary>
		public string XM
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		#endregion Model
	}
}
