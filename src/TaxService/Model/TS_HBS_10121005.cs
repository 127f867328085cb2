using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_HBS_10121005:实体类
	/// </summary>
	[Serializable]
	public class TS_HBS_10121005
	{
		public TS_HBS_10121005()
		{}
		#region Model
		private decimal _byjmse;
		private decimal _bzndz;
		private decimal _dwse;
		private decimal _dyyxyjz;
		private string _jmdm;
		private decimal _jmwrdls;
		private string _pfkmc;
		private decimal _pfndxz;
		private string _sybh;
		private decimal _wrwpfl;
		private string _wrwpfljsff;
		private string _yf;
		private decimal _yyxpfl;
		private decimal _zgrjz;
		private string _zgscndz;
		private string _zspm;
		private string _zszm;
		private string _zxbz;
		private int _bxh;
		private string _bz1;
		private string _bz2;
		private decimal _je1;
		private int _lc;
		private string _zspm_mc;
		private string _zszm_mc;
		/// <summary>
		/// byjmse
		/// </summary>
		public decimal byjmse
		{
			set{ _byjmse=value;}
			get{return _byjmse;}
		}
		/// <summary>
		/// bzndz
		/// </summary>
		public decimal bzndz
		{
			set{ _bzndz=value;}
			get{return _bzndz;}
		}
		/// <summary>
		/// dwse
		/// </summary>
		public decimal dwse
		{
			set{ _dwse=value;}
			get{return _dwse;}
		}
		/// <summary>
		/// dyyxyjz
		/// </summary>
		public decimal dyyxyjz
		{
			set{ _dyyxyjz=value;}
			get{return _dyyxyjz;}
		}
		/// <summary>
		/// jmdm
		/// </summary>
		public string jmdm
		{
			set{ _jmdm=value;}
			get{return _jmdm;}
		}
		/// <summary>
		/// jmwrdls
		/// </summary>
		public decimal jmwrdls
		{
			set{ _jmwrdls=value;}
			get{return _jmwrdls;}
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
		/// pfndxz
		/// </summary>
		public decimal pfndxz
		{
			set{ _pfndxz=value;}
			get{return _pfndxz;}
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
		/// wrwpfl
		/// </summary>
		public decimal wrwpfl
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
		/// yyxpfl
		/// </summary>
		public decimal yyxpfl
		{
			set{ _yyxpfl=value;}
			get{return _yyxpfl;}
		}
		/// <summary>
		/// zgrjz
		/// </summary>
		public decimal zgrjz
		{
			set{ _zgrjz=value;}
			get{return _zgrjz;}
		}
		/// <summary>
		/// zgscndz
		/// </summary>
		public string zgscndz
		{
			set{ _zgscndz=value;}
			get{return _zgscndz;}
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
		/// zszm
		/// </summary>
		public string zszm
		{
			set{ _zszm=value;}
			get{return _zszm;}
		}
		/// <summary>
		/// zxbz
		/// </summary>
		public string zxbz
		{
			set{ _zxbz=value;}
			get{return _zxbz;}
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
		/// je1
		/// </summary>
		public decimal je1
		{
			set{ _je1=value;}
			get{return _je1;}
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
		/// zspm_mc
		/// </summary>
		public string zspm_mc
		{
			set{ _zspm_mc=value;}
			get{return _zspm_mc;}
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
