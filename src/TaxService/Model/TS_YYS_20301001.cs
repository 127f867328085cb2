using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_YYS_20301001:实体类
	/// </summary>
	[Serializable]
	public class TS_YYS_20301001
	{
		public TS_YYS_20301001()
		{}
		#region Model
		private decimal _bqsk_mse;
		private decimal _bqsk_xj;
		private decimal _bqsk_ynse;
		private decimal _bqyj_kjse;
		private decimal _bqyj_qjse;
		private decimal _bqyj_xj;
		private decimal _bqyj_ynse;
		private decimal _bqyn_qjse;
		private decimal _bqyn_xj;
		private decimal _bqyn_ynse;
		private int _bxh;
		private decimal _cqqjse;
		private int _lc;
		private decimal _mssr;
		private decimal _qqdjse;
		private decimal _sl;
		private string _xm;
		private decimal _ysjcxmje;
		private decimal _yssr;
		private decimal _ysyye;
		/// <summary>
		/// bqsk_mse
		/// </summary>
		public decimal bqsk_mse
		{
			set{ _bqsk_mse=value;}
			get{return _bqsk_mse;}
		}
		/// <summary>
		/// bqsk_xj
		/// </summary>
		public decimal bqsk_xj
		{
			set{ _bqsk_xj=value;}
			get{return _bqsk_xj;}
		}
		/// <summary>
		/// bqsk_ynse
		/// </summary>
		public decimal bqsk_ynse
		{
			set{ _bqsk_ynse=value;}
			get{return _bqsk_ynse;}
		}
		/// <summary>
		/// bqyj_kjse
		/// </summary>
		public decimal bqyj_kjse
		{
			set{ _bqyj_kjse=value;}
			get{return _bqyj_kjse;}
		}
		/// <summary>
		/// bqyj_qjse
		/// </summary>
		public decimal bqyj_qjse
		{
			set{ _bqyj_qjse=value;}
			get{return _bqyj_qjse;}
		}
		/// <summary>
		/// bqyj_xj
		/// </summary>
		public decimal bqyj_xj
		{
			set{ _bqyj_xj=value;}
			get{return _bqyj_xj;}
		}
		/// <summary>
		/// bqyj_ynse
		/// </summary>
		public decimal bqyj_ynse
		{
			set{ _bqyj_ynse=value;}
			get{return _bqyj_ynse;}
		}
		/// <summary>
		/// bqyn_qjse
		/// </summary>
		public decimal bqyn_qjse
		{
			set{ _bqyn_qjse=value;}
			get{return _bqyn_qjse;}
		}
		/// <summary>
		/// bqyn_xj
		/// </summary>
		public decimal bqyn_xj
		{
			set{ _bqyn_xj=value;}
			get{return _bqyn_xj;}
		}
		/// <summary>
		/// bqyn_ynse
		/// </summary>
		public decimal bqyn_ynse
		{
			set{ _bqyn_ynse=value;}
			get{return _bqyn_ynse;}
		}
		/// <summary>
		/// bxh
		/// </summary>
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// cqqjse
		/// </summary>
		public decimal cqqjse
		{
			set{ _cqqjse=value;}
			get{return _cqqjse;}
		}
		/// <summary>
		/// lc
		/// </summary>
		public int lc
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// mssr
		/// </summary>
		public decimal mssr
		{
			set{ _mssr=value;}
			get{return _mssr;}
		}
		/// <summary>
		/// qqdjse
		/// </summary>
		public decimal qqdjse
		{
			set{ _qqdjse=value;}
			get{return _qqdjse;}
		}
		/// <summary>
		/// sl
		/// </summary>
		public decimal sl
		{
			set{ _sl=value;}
			get{return _sl;}
		}
		/// <summary>
		/// xm
		/// </summary>
		public string xm
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		/// <summary>
		/// ysjcxmje
		/// </summary>
		public decimal ysjcxmje
		{
			set{ _ysjcxmje=value;}
			get{return _ysjcxmje;}
		}
		/// <summary>
		/// yssr
		/// </summary>
		public decimal yssr
		{
			set{ _yssr=value;}
			get{return _yssr;}
		}
		/// <summary>
		/// ysyye
		/// </summary>
		public decimal ysyye
		{
			set{ _ysyye=value;}
			get{return _ysyye;}
		}
		#endregion Model
	}
}
