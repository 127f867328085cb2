using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_ZXXX_Srzcb_yb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_ZXXX_Srzcb_yb
	{
		public TS_CW_ZXXX_Srzcb_yb()
		{}
		#region Model
		private int _bxh;
		private decimal _jz_bnlj;
		private decimal _jz_bys;
		private string _jz_xm;
		private int _lc;
		private decimal _sr_bnlj;
		private decimal _sr_bys;
		private string _sr_xm;
		private decimal _zc_bnlj;
		private decimal _zc_bys;
		private string _zc_xm;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// JZ_BNLJ
		/// </summary>
		public decimal JZ_BNLJ
		{
			set{ _jz_bnlj=value;}
			get{return _jz_bnlj;}
		}
		/// <summary>
		/// JZ_BYS
		/// </summary>
		public decimal JZ_BYS
		{
			set{ _jz_bys=value;}
			get{return _jz_bys;}
		}
		/// <summary>
		/// JZ_XM
		/// </summary>
		public string JZ_XM
		{
			set{ _jz_xm=value;}
			get{return _jz_xm;}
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
		/// SR_BNLJ
		/// </summary>
		public decimal SR_BNLJ
		{
			set{ _sr_bnlj=value;}
			get{return _sr_bnlj;}
		}
		/// <summary>
		/// SR_BYS
		/// </summary>
		public decimal SR_BYS
		{
			set{ _sr_bys=value;}
			get{return _sr_bys;}
		}
		/// <summary>
		/// SR_XM
		/// </summary>
		public string SR_XM
		{
			set{ _sr_xm=value;}
			get{return _sr_xm;}
		}
		/// <summary>
		/// ZC_BNLJ
		/// </summary>
		public decimal ZC_BNLJ
		{
			set{ _zc_bnlj=value;}
			get{return _zc_bnlj;}
		}
		/// <summary>
		/// ZC_BYS
		/// </summary>
		public decimal ZC_BYS
		{
			set{ _zc_bys=value;}
			get{return _zc_bys;}
		}
		/// <summary>
		/// ZC_XM
		/// </summary>
		public string ZC_XM
		{
			set{ _zc_xm=value;}
			get{return _zc_xm;}
		}
		#endregion Model
	}
}
