using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_HBS_10121002:实体类
	/// </summary>
	[Serializable]
	public class TS_HBS_10121002
	{
		public TS_HBS_10121002()
		{}
		#region Model
		private int _bxh;
		private string _bz1;
		private string _bz2;
		private decimal? _cwxs;
		private string _dw;
		private decimal? _fspfl;
		private decimal? _je1;
		private decimal? _je2;
		private decimal? _jsjs;
		private int _lc;
		private string _pfkmc;
		private decimal? _pwxs;
		private string _pwxs_dw;
		private decimal? _scndz;
		private string _sybh;
		private string _syyxqq;
		private string _syyxqz;
		private decimal? _wrdls;
		private decimal? _wrdlz;
		private decimal? _wrwpfl;
		private string _wrwpfljsff;
		private string _yf;
		private string _zspm;
		private string _zspm_mc;
		private string _zszm;
		private string _zszm_mc;
		/// <summary>
		/// bxh
		/// </summary>
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// bz1
		/// </summary>
		public string bz1
		{
			set{ _bz1=value;}
			get{return _bz1;}
		}
		/// <summary>
		/// bz2
		/// </summary>
		public string bz2
		{
			set{ _bz2=value;}
			get{return _bz2;}
		}
		/// <summary>
		/// cwxs
		/// </summary>
		public decimal? cwxs
		{
			set{ _cwxs=value;}
			get{return _cwxs;}
		}
		/// <summary>
		/// dw
		/// </summary>
		public string dw
		{
			set{ _dw=value;}
			get{return _dw;}
		}
		/// <summary>
		/// fspfl
		/// </summary>
		public decimal? fspfl
		{
			set{ _fspfl=value;}
			get{return _fspfl;}
		}
		/// <summary>
		/// je1
		/// </summary>
		public decimal? je1
		{
			set{ _je1=value;}
			get{return _je1;}
		}
		/// <summary>
		/// je2
		/// </summary>
		public decimal? je2
		{
			set{ _je2=value;}
			get{return _je2;}
		}
		/// <summary>
		/// jsjs
		/// </summary>
		public decimal? jsjs
		{
			set{ _jsjs=value;}
			get{return _jsjs;}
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
		/// pfkmc
		/// </summary>
		public string pfkmc
		{
			set{ _pfkmc=value;}
			get{return _pfkmc;}
		}
		/// <summary>
		/// pwxs
		/// </summary>
		public decimal? pwxs
		{
			set{ _pwxs=value;}
			get{return _pwxs;}
		}
		/// <summary>
		/// pwxs_dw
		/// </summary>
		public string pwxs_dw
		{
			set{ _pwxs_dw=value;}
			get{return _pwxs_dw;}
		}
		/// <summary>
		/// scndz
		/// </summary>
		public decimal? scndz
		{
			set{ _scndz=value;}
			get{return _scndz;}
		}
		/// <summary>
		/// sybh
		/// </summary>
		public string sybh
		{
			set{ _sybh=value;}
			get{return _sybh;}
		}
		/// <summary>
		/// syyxqq
		/// </summary>
		public string syyxqq
		{
			set{ _syyxqq=value;}
			get{return _syyxqq;}
		}
		/// <summary>
		/// syyxqz
		/// </summary>
		public string syyxqz
		{
			set{ _syyxqz=value;}
			get{return _syyxqz;}
		}
		/// <summary>
		/// wrdls
		/// </summary>
		public decimal? wrdls
		{
			set{ _wrdls=value;}
			get{return _wrdls;}
		}
		/// <summary>
		/// wrdlz
		/// </summary>
		public decimal? wrdlz
		{
			set{ _wrdlz=value;}
			get{return _wrdlz;}
		}
		/// <summary>
		/// wrwpfl
		/// </summary>
		public decimal? wrwpfl
		{
			set{ _wrwpfl=value;}
			get{return _wrwpfl;}
		}
		/// <summary>
		/// wrwpfljsff
		/// </summary>
		public string wrwpfljsff
		{
			set{ _wrwpfljsff=value;}
			get{return _wrwpfljsff;}
		}
		/// <summary>
		/// yf
		/// </summary>
		public string yf
		{
			set{ _yf=value;}
			get{return _yf;}
		}
		/// <summary>
		/// zspm
		/// </summary>
		public string zspm
		{
			set{ _zspm=value;}
			get{return _zspm;}
		}
		/// <summary>
		/// zspm_mc
		/// </summary>
		public string zspm_mc
		{
			set{ _zspm_mc=value;}
			get{return _zspm_mc;}
		}
		/// <summary>
		/// zszm
		/// </summary>
		public string zszm
		{
			set{ _zszm=value;}
			get{return _zszm;}
		}
		/// <summary>
		/// zszm_mc
		/// </summary>
		public string zszm_mc
		{
			set{ _zszm_mc=value;}
			get{return _zszm_mc;}
		}
		#endregion Model
	}
}
