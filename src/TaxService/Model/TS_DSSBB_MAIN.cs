using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_DSSBB_MAIN:实体类
	/// </summary>
	[Serializable]
	public class TS_DSSBB_MAIN
	{
		public TS_DSSBB_MAIN()
		{}
		#region Model
		private int _bdh;
		private string _bsqr;
		private string _bsqrdz;
		private string _bsry;
		private int _bxh;
		private string _bz;
		private string _cwfzr;
		private string _dlr;
		private string _dlrdz;
		private string _dlrgz;
		private string _dlrsfzh;
		private string _fddbr;
		private string _fddbrlxdh;
		private decimal? _fptysmj;
		private string _glbm;
		private string _hy;
		private string _jbr;
		private string _jbrlxdh;
		private string _khyh;
		private decimal? _ksmj;
		private int _lc;
		private string _lxfs;
		private string _lxr;
		private string _nsrdz;
		private string _nsrlb;
		private string _nsrmc;
		private string _nsrsbh;
		private decimal? _ptysmj;
		private decimal? _qccjlx;
		private decimal? _qtysmj;
		private int? _sbcbsl;
		private int? _sbclsl;
		private string _sfqswp;
		private string _sfzjhm;
		private string _sfzjlx;
		private string _sfzjmc;
		private decimal? _sgjk;
		private decimal? _sgsl;
		private string _sljg;
		private string _slr;
		private string _slrq;
		private string _smr;
		private string _sqq;
		private string _sqr;
		private string _sqz;
		private string _tbrq;
		private string _xmdm;
		private string _xmdz;
		private string _xmmc;
		private string _yhzh;
		private decimal? _yslxzj;
		private decimal? _ysmj;
		private string _yzbm;
		private string _zclx;
		private string _zgbm;
		private decimal? _zyczmj;
		/// <summary>
		/// bdh
		/// </summary>
		public int bdh
		{
			set{ _bdh=value;}
			get{return _bdh;}
		}
		/// <summary>
		/// bsqr
		/// </summary>
		public string bsqr
		{
			set{ _bsqr=value;}
			get{return _bsqr;}
		}
		/// <summary>
		/// bsqrdz
		/// </summary>
		public string bsqrdz
		{
			set{ _bsqrdz=value;}
			get{return _bsqrdz;}
		}
		/// <summary>
		/// bsry
		/// </summary>
		public string bsry
		{
			set{ _bsry=value;}
			get{return _bsry;}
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
		/// cwfzr
		/// </summary>
		public string cwfzr
		{
			set{ _cwfzr=value;}
			get{return _cwfzr;}
		}
		/// <summary>
		/// dlr
		/// </summary>
		public string dlr
		{
			set{ _dlr=value;}
			get{return _dlr;}
		}
		/// <summary>
		/// dlrdz
		/// </summary>
		public string dlrdz
		{
			set{ _dlrdz=value;}
			get{return _dlrdz;}
		}
		/// <summary>
		/// dlrgz
		/// </summary>
		public string dlrgz
		{
			set{ _dlrgz=value;}
			get{return _dlrgz;}
		}
		/// <summary>
		/// dlrsfzh
		/// </summary>
		public string dlrsfzh
		{
			set{ _dlrsfzh=value;}
			get{return _dlrsfzh;}
		}
		/// <summary>
		/// fddbr
		/// </summary>
		public string fddbr
		{
			set{ _fddbr=value;}
			get{return _fddbr;}
		}
		/// <summary>
		/// fddbrlxdh
		/// </summary>
		public string fddbrlxdh
		{
			set{ _fddbrlxdh=value;}
			get{return _fddbrlxdh;}
		}
		/// <summary>
		/// fptysmj
		/// </summary>
		public decimal? fptysmj
		{
			set{ _fptysmj=value;}
			get{return _fptysmj;}
		}
		/// <summary>
		/// glbm
		/// </summary>
		public string glbm
		{
			set{ _glbm=value;}
			get{return _glbm;}
		}
		/// <summary>
		/// hy
		/// </summary>
		public string hy
		{
			set{ _hy=value;}
			get{return _hy;}
		}
		/// <summary>
		/// jbr
		/// </summary>
		public string jbr
		{
			set{ _jbr=value;}
			get{return _jbr;}
		}
		/// <summary>
		/// jbrlxdh
		/// </summary>
		public string jbrlxdh
		{
			set{ _jbrlxdh=value;}
			get{return _jbrlxdh;}
		}
		/// <summary>
		/// khyh
		/// </summary>
		public string khyh
		{
			set{ _khyh=value;}
			get{return _khyh;}
		}
		/// <summary>
		/// ksmj
		/// </summary>
		public decimal? ksmj
		{
			set{ _ksmj=value;}
			get{return _ksmj;}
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
		/// lxfs
		/// </summary>
		public string lxfs
		{
			set{ _lxfs=value;}
			get{return _lxfs;}
		}
		/// <summary>
		/// lxr
		/// </summary>
		public string lxr
		{
			set{ _lxr=value;}
			get{return _lxr;}
		}
		/// <summary>
		/// nsrdz
		/// </summary>
		public string nsrdz
		{
			set{ _nsrdz=value;}
			get{return _nsrdz;}
		}
		/// <summary>
		/// nsrlb
		/// </summary>
		public string nsrlb
		{
			set{ _nsrlb=value;}
			get{return _nsrlb;}
		}
		/// <summary>
		/// nsrmc
		/// </summary>
		public string nsrmc
		{
			set{ _nsrmc=value;}
			get{return _nsrmc;}
		}
		/// <summary>
		/// nsrsbh
		/// </summary>
		public string nsrsbh
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// ptysmj
		/// </summary>
		public decimal? ptysmj
		{
			set{ _ptysmj=value;}
			get{return _ptysmj;}
		}
		/// <summary>
		/// qccjlx
		/// </summary>
		public decimal? qccjlx
		{
			set{ _qccjlx=value;}
			get{return _qccjlx;}
		}
		/// <summary>
		/// qtysmj
		/// </summary>
		public decimal? qtysmj
		{
			set{ _qtysmj=value;}
			get{return _qtysmj;}
		}
		/// <summary>
		/// sbcbsl
		/// </summary>
		public int? sbcbsl
		{
			set{ _sbcbsl=value;}
			get{return _sbcbsl;}
		}
		/// <summary>
		/// sbclsl
		/// </summary>
		public int? sbclsl
		{
			set{ _sbclsl=value;}
			get{return _sbclsl;}
		}
		/// <summary>
		/// sfqswp
		/// </summary>
		public string sfqswp
		{
			set{ _sfqswp=value;}
			get{return _sfqswp;}
		}
		/// <summary>
		/// sfzjhm
		/// </summary>
		public string sfzjhm
		{
			set{ _sfzjhm=value;}
			get{return _sfzjhm;}
		}
		/// <summary>
		/// sfzjlx
		/// </summary>
		public string sfzjlx
		{
			set{ _sfzjlx=value;}
			get{return _sfzjlx;}
		}
		/// <summary>
		/// sfzjmc
		/// </summary>
		public string sfzjmc
		{
			set{ _sfzjmc=value;}
			get{return _sfzjmc;}
		}
		/// <summary>
		/// sgjk
		/// </summary>
		public decimal? sgjk
		{
			set{ _sgjk=value;}
			get{return _sgjk;}
		}
		/// <summary>
		/// sgsl
		/// </summary>
		public decimal? sgsl
		{
			set{ _sgsl=value;}
			get{return _sgsl;}
		}
		/// <summary>
		/// sljg
		/// </summary>
		public string sljg
		{
			set{ _sljg=value;}
			get{return _sljg;}
		}
		/// <summary>
		/// slr
		/// </summary>
		public string slr
		{
			set{ _slr=value;}
			get{return _slr;}
		}
		/// <summary>
		/// slrq
		/// </summary>
		public string slrq
		{
			set{ _slrq=value;}
			get{return _slrq;}
		}
		/// <summary>
		/// smr
		/// </summary>
		public string smr
		{
			set{ _smr=value;}
			get{return _smr;}
		}
		/// <summary>
		/// sqq
		/// </summary>
		public string sqq
		{
			set{ _sqq=value;}
			get{return _sqq;}
		}
		/// <summary>
		/// sqr
		/// </summary>
		public string sqr
		{
			set{ _sqr=value;}
			get{return _sqr;}
		}
		/// <summary>
		/// sqz
		/// </summary>
		public string sqz
		{
			set{ _sqz=value;}
			get{return _sqz;}
		}
		/// <summary>
		/// tbrq
		/// </summary>
		public string tbrq
		{
			set{ _tbrq=value;}
			get{return _tbrq;}
		}
		/// <summary>
		/// xmdm
		/// </summary>
		public string xmdm
		{
			set{ _xmdm=value;}
			get{return _xmdm;}
		}
		/// <summary>
		/// xmdz
		/// </summary>
		public string xmdz
		{
			set{ _xmdz=value;}
			get{return _xmdz;}
		}
		/// <summary>
		/// xmmc
		/// </summary>
		public string xmmc
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		/// <summary>
		/// yhzh
		/// </summary>
		public string yhzh
		{
			set{ _yhzh=value;}
			get{return _yhzh;}
		}
		/// <summary>
		/// yslxzj
		/// </summary>
		public decimal? yslxzj
		{
			set{ _yslxzj=value;}
			get{return _yslxzj;}
		}
		/// <summary>
		/// ysmj
		/// </summary>
		public decimal? ysmj
		{
			set{ _ysmj=value;}
			get{return _ysmj;}
		}
		/// <summary>
		/// yzbm
		/// </summary>
		public string yzbm
		{
			set{ _yzbm=value;}
			get{return _yzbm;}
		}
		/// <summary>
		/// zclx
		/// </summary>
		public string zclx
		{
			set{ _zclx=value;}
			get{return _zclx;}
		}
		/// <summary>
		/// zgbm
		/// </summary>
		public string zgbm
		{
			set{ _zgbm=value;}
			get{return _zgbm;}
		}
		/// <summary>
		/// zyczmj
		/// </summary>
		public decimal? zyczmj
		{
			set{ _zyczmj=value;}
			get{return _zyczmj;}
		}
		#endregion Model
	}
}
