using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_YYS_20302003:实体类
	/// </summary>
	[Serializable]
	public class TS_YYS_20302003
	{
		public TS_YYS_20302003()
		{}
		#region Model
		private decimal _bjlxrmb;
		private decimal _bjlxyb;
		private decimal _bwlxrmb;
		private decimal _bwlxyb;
		private int _bxh;
		private string _bz;
		private decimal _cjlxrmb;
		private decimal _cjlxyb;
		private decimal _dkrmb;
		private decimal _dkyb;
		private string _hbmc;
		private int _lc;
		private string _lxjzrq;
		private string _lxqsrq;
		private string _sbh;
		private decimal _yl;
		private decimal _yslx;
		private decimal _zhl;
		/// <summary>
		/// bjlxrmb
		/// </summary>
		public decimal bjlxrmb
		{
			set{ _bjlxrmb=value;}
			get{return _bjlxrmb;}
		}
		/// <summary>
		/// bjlxyb
		/// </summary>
		public decimal bjlxyb
		{
			set{ _bjlxyb=value;}
			get{return _bjlxyb;}
		}
		/// <summary>
		/// bwlxrmb
		/// </summary>
		public decimal bwlxrmb
		{
			set{ _bwlxrmb=value;}
			get{return _bwlxrmb;}
		}
		/// <summary>
		/// bwlxyb
		/// </summary>
		public decimal bwlxyb
		{
			set{ _bwlxyb=value;}
			get{return _bwlxyb;}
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
		/// bz
		/// </summary>
		public string bz
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		/// <summary>
		/// cjlxrmb
		/// </summary>
		public decimal cjlxrmb
		{
			set{ _cjlxrmb=value;}
			get{return _cjlxrmb;}
		}
		/// <summary>
		/// cjlxyb
		/// </summary>
		public decimal cjlxyb
		{
			set{ _cjlxyb=value;}
			get{return _cjlxyb;}
		}
		/// <summary>
		/// dkrmb
		/// </summary>
		public decimal dkrmb
		{
			set{ _dkrmb=value;}
			get{return _dkrmb;}
		}
		/// <summary>
		/// dkyb
		/// </summary>
		public decimal dkyb
		{
			set{ _dkyb=value;}
			get{return _dkyb;}
		}
		/// <summary>
		/// hbmc
		/// </summary>
		public string hbmc
		{
			set{ _hbmc=value;}
			get{return _hbmc;}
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
		/// lxjzrq
		/// </summary>
		public string lxjzrq
		{
			set{ _lxjzrq=value;}
			get{return _lxjzrq;}
		}
		/// <summary>
		/// lxqsrq
		/// </summary>
		public string lxqsrq
		{
			set{ _lxqsrq=value;}
			get{return _lxqsrq;}
		}
		/// <summary>
		/// sbh
		/// </summary>
		public string sbh
		{
			set{ _sbh=value;}
			get{return _sbh;}
		}
		/// <summary>
		/// yl
		/// </summary>
		public decimal yl
		{
			set{ _yl=value;}
			get{return _yl;}
		}
		/// <summary>
		/// yslx
		/// </summary>
		public decimal yslx
		{
			set{ _yslx=value;}
			get{return _yslx;}
		}
		/// <summary>
		/// zhl
		/// </summary>
		public decimal zhl
		{
			set{ _zhl=value;}
			get{return _zhl;}
		}
		#endregion Model
	}
}
