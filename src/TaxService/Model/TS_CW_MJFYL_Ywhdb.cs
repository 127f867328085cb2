using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_MJFYL_Ywhdb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_MJFYL_Ywhdb
	{
		public TS_CW_MJFYL_Ywhdb()
		{}
		#region Model
		private decimal _bn_fxdx;
		private decimal _bn_hj;
		private decimal _bn_xdx;
		private int _bxh;
		private decimal _by_fxdx;
		private decimal _by_hj;
		private decimal _by_xdx;
		private int _lc;
		private string _xm;
		/// <summary>
		/// BN_FXDX
		/// </summary>
		public decimal BN_FXDX
		{
			set{ _bn_fxdx=value;}
			get{return _bn_fxdx;}
		}
		/// <summary>
		/// BN_HJ
		/// </summary>
		public decimal BN_HJ
		{
			set{ _bn_hj=value;}
			get{return _bn_hj;}
		}
		/// <summary>
		/// BN_XDX
		/// </summary>
		public decimal BN_XDX
		{
			set{ _bn_xdx=value;}
			get{return _bn_xdx;}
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
		/// BY_FXDX
		/// </summary>
		public decimal BY_FXDX
		{
			set{ _by_fxdx=value;}
			get{return _by_fxdx;}
		}
		/// <summary>
		/// BY_HJ
		/// </summary>
		public decimal BY_HJ
		{
			set{ _by_hj=value;}
			get{return _by_hj;}
		}
		/// <summary>
		/// BY_XDX
		/// </summary>
		public decimal BY_XDX
		{
			set{ _by_xdx=value;}
			get{return _by_xdx;}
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
