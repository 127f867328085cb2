using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_GDZYS_21801001:实体类
	/// </summary>
	[Serializable]
	public class TS_GDZYS_21801001
	{
		public TS_GDZYS_21801001()
		{}
		#region Model
		private int _bdh;
		private int _bxh;
		private string _dlr;
		private string _dlrsfzh;
		private string _hy;
		private int _lc;
		private string _lxfs;
		private string _lxr;
		private string _nsrlb;
		private string _nsrmc;
		private string _nsrsbh;
		private string _pzrq;
		private string _pzzdbm;
		private decimal _pzzdmj;
		private string _pzzdwh;
		private string _sf_xgm;
		private string _sfzjlx;
		private decimal _sjzdmj;
		private string _sljg;
		private string _slr;
		private string _sqq;
		private string _sqz;
		private string _tbrq;
		private string _tdscjx;
		private string _tdsybh;
		private string _xmmc;
		private string _zclx;
		private string _zdfs;
		private string _zdwz;
		private string _zdyt;
		/// <summary>
		/// bdh
		/// </summary>
		public int bdh
		{
			set{ _bdh=value;}
			get{return _bdh;}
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
		/// dlr
		/// </summary>
		public string dlr
		{
			set{ _dlr=value;}
			get{return _dlr;}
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
		/// hy
		/// </summary>
		public string hy
		{
			set{ _hy=value;}
			get{return _hy;}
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
		/// pzrq
		/// </summary>
		public string pzrq
		{
			set{ _pzrq=value;}
			get{return _pzrq;}
		}
		/// <summary>
		/// pzzdbm
		/// </summary>
		public string pzzdbm
		{
			set{ _pzzdbm=value;}
			get{return _pzzdbm;}
		}
		/// <summary>
		/// pzzdmj
		/// </summary>
		public decimal pzzdmj
		{
			set{ _pzzdmj=value;}
			get{return _pzzdmj;}
		}
		/// <summary>
		/// pzzdwh
		/// </summary>
		public string pzzdwh
		{
			set{ _pzzdwh=value;}
			get{return _pzzdwh;}
		}
		/// <summary>
		/// sf_xgm
		/// </summary>
		public string sf_xgm
		{
			set{ _sf_xgm=value;}
			get{return _sf_xgm;}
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
		/// sjzdmj
		/// </summary>
		public decimal sjzdmj
		{
			set{ _sjzdmj=value;}
			get{return _sjzdmj;}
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
		/// sqq
		/// </summary>
		public string sqq
		{
			set{ _sqq=value;}
			get{return _sqq;}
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
		/// tdscjx
		/// </summary>
		public string tdscjx
		{
			set{ _tdscjx=value;}
			get{return _tdscjx;}
		}
		/// <summary>
		/// tdsybh
		/// </summary>
		public string tdsybh
		{
			set{ _tdsybh=value;}
			get{return _tdsybh;}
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
		/// zclx
		/// </summary>
		public string zclx
		{
			set{ _zclx=value;}
			get{return _zclx;}
		}
		/// <summary>
		/// zdfs
		/// </summary>
		public string zdfs
		{
			set{ _zdfs=value;}
			get{return _zdfs;}
		}
		/// <summary>
		/// zdwz
		/// </summary>
		public string zdwz
		{
			set{ _zdwz=value;}
			get{return _zdwz;}
		}
		/// <summary>
		/// zdyt
		/// </summary>
		public string zdyt
		{
			set{ _zdyt=value;}
			get{return _zdyt;}
		}
		#endregion Model
	}
}
