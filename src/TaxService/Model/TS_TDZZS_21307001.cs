using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_TDZZS_21307001:实体类
	/// </summary>
	[Serializable]
	public class TS_TDZZS_21307001
	{
		public TS_TDZZS_21307001()
		{}
		#region Model
		private int _bdh;
		private string _bsqr;
		private string _bsqrdz;
		private int _bxh;
		private string _bz;
		private decimal? _cjs;
		private decimal? _cxdzkl;
		private decimal? _fcns;
		private string _fddbr;
		private decimal? _fpkcje;
		private decimal? _gffpje;
		private decimal? _gfqs;
		private string _glbm;
		private decimal? _hbsr;
		private string _hy;
		private string _jbr;
		private decimal? _jebl;
		private decimal? _jfczcbj;
		private decimal? _jfpgjg;
		private decimal? _jmse;
		private string _jmxzdm;
		private decimal? _jyffj;
		private decimal? _kchj;
		private string _khyh;
		private int _lc;
		private string _lxfs;
		private string _nsrdz;
		private string _nsrmc;
		private string _nsrsbh;
		private decimal? _pgfy;
		private decimal? _qdtdje;
		private decimal? _qtsr;
		private decimal? _sjsr;
		private string _smr;
		private string _sqq;
		private string _sqr;
		private string _sqz;
		private decimal? _srze;
		private decimal? _sskcxs;
		private decimal? _swsr;
		private decimal? _sysl;
		private string _tbrq;
		private string _xmdm;
		private string _xmdz;
		private string _xmmc;
		private decimal? _ybse;
		private decimal? _yhs;
		private string _yhzh;
		private decimal? _yjse;
		private decimal? _ynse;
		private decimal? _yys;
		private string _yzbm;
		private string _zclx;
		private string _zgbm;
		private decimal? _zze;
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
		/// cjs
		/// </summary>
		public decimal? cjs
		{
			set{ _cjs=value;}
			get{return _cjs;}
		}
		/// <summary>
		/// cxdzkl
		/// </summary>
		public decimal? cxdzkl
		{
			set{ _cxdzkl=value;}
			get{return _cxdzkl;}
		}
		/// <summary>
		/// fcns
		/// </summary>
		public decimal? fcns
		{
			set{ _fcns=value;}
			get{return _fcns;}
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
		/// fpkcje
		/// </summary>
		public decimal? fpkcje
		{
			set{ _fpkcje=value;}
			get{return _fpkcje;}
		}
		/// <summary>
		/// gffpje
		/// </summary>
		public decimal? gffpje
		{
			set{ _gffpje=value;}
			get{return _gffpje;}
		}
		/// <summary>
		/// gfqs
		/// </summary>
		public decimal? gfqs
		{
			set{ _gfqs=value;}
			get{return _gfqs;}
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
		/// hbsr
		/// </summary>
		public decimal? hbsr
		{
			set{ _hbsr=value;}
			get{return _hbsr;}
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
		/// jebl
		/// </summary>
		public decimal? jebl
		{
			set{ _jebl=value;}
			get{return _jebl;}
		}
		/// <summary>
		/// jfczcbj
		/// </summary>
		public decimal? jfczcbj
		{
			set{ _jfczcbj=value;}
			get{return _jfczcbj;}
		}
		/// <summary>
		/// jfpgjg
		/// </summary>
		public decimal? jfpgjg
		{
			set{ _jfpgjg=value;}
			get{return _jfpgjg;}
		}
		/// <summary>
		/// jmse
		/// </summary>
		public decimal? jmse
		{
			set{ _jmse=value;}
			get{return _jmse;}
		}
		/// <summary>
		/// jmxzdm
		/// </summary>
		public string jmxzdm
		{
			set{ _jmxzdm=value;}
			get{return _jmxzdm;}
		}
		/// <summary>
		/// jyffj
		/// </summary>
		public decimal? jyffj
		{
			set{ _jyffj=value;}
			get{return _jyffj;}
		}
		/// <summary>
		/// kchj
		/// </summary>
		public decimal? kchj
		{
			set{ _kchj=value;}
			get{return _kchj;}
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
		/// nsrdz
		/// </summary>
		public string nsrdz
		{
			set{ _nsrdz=value;}
			get{return _nsrdz;}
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
		/// pgfy
		/// </summary>
		public decimal? pgfy
		{
			set{ _pgfy=value;}
			get{return _pgfy;}
		}
		/// <summary>
		/// qdtdje
		/// </summary>
		public decimal? qdtdje
		{
			set{ _qdtdje=value;}
			get{return _qdtdje;}
		}
		/// <summary>
		/// qtsr
		/// </summary>
		public decimal? qtsr
		{
			set{ _qtsr=value;}
			get{return _qtsr;}
		}
		/// <summary>
		/// sjsr
		/// </summary>
		public decimal? sjsr
		{
			set{ _sjsr=value;}
			get{return _sjsr;}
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
		/// srze
		/// </summary>
		public decimal? srze
		{
			set{ _srze=value;}
			get{return _srze;}
		}
		/// <summary>
		/// sskcxs
		/// </summary>
		public decimal? sskcxs
		{
			set{ _sskcxs=value;}
			get{return _sskcxs;}
		}
		/// <summary>
		/// swsr
		/// </summary>
		public decimal? swsr
		{
			set{ _swsr=value;}
			get{return _swsr;}
		}
		/// <summary>
		/// sysl
		/// </summary>
		public decimal? sysl
		{
			set{ _sysl=value;}
			get{return _sysl;}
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
		/// ybse
		/// </summary>
		public decimal? ybse
		{
			set{ _ybse=value;}
			get{return _ybse;}
		}
		/// <summary>
		/// yhs
		/// </summary>
		public decimal? yhs
		{
			set{ _yhs=value;}
			get{return _yhs;}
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
		/// yjse
		/// </summary>
		public decimal? yjse
		{
			set{ _yjse=value;}
			get{return _yjse;}
		}
		/// <summary>
		/// ynse
		/// </summary>
		public decimal? ynse
		{
			set{ _ynse=value;}
			get{return _ynse;}
		}
		/// <summary>
		/// yys
		/// </summary>
		public decimal? yys
		{
			set{ _yys=value;}
			get{return _yys;}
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
		/// zze
		/// </summary>
		public decimal? zze
		{
			set{ _zze=value;}
			get{return _zze;}
		}
		#endregion Model
	}
}
