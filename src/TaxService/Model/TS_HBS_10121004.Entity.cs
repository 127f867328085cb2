using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_HBS_10121004:实体类
	/// </summary>
	[Serializable]
	public class TS_HBS_10121004
	{
		public TS_HBS_10121004()
		{}
		#region Model
		private decimal _bjcbxs;
		private decimal _bzxz;
		private decimal _cbfbs;
		private decimal _cbtsxs;
		private decimal _jcfbs;
		private decimal _jsyj;
		private string _lcyscb;
		private string _pfkmc;
		private string _sybh;
		private string _yf;
		private string _zspm;
		private string _zysd;
		private int _bxh;
		private string _cbbz15;
		private int _lc;
		private string _syyxqq;
		private string _syyxqz;
		private string _zspm_mc;
		/// <summary>
		/// bjcbxs
		/// </summary>
		public decimal bjcbxs
		{
			set{ _bjcbxs=value;}
			get{return _bjcbxs;}
		}
		/// <summary>
		/// bzxz
		/// </summary>
		public decimal bzxz
		{
			set{ _bzxz=value;}
			get{return _bzxz;}
		}
		/// <summary>
		/// cbfbs
		/// </summary>
		public decimal cbfbs
		{
			set{ _cbfbs=value;}
			get{return _cbfbs;}
		}
		/// <summary>
		/// cbtsxs
		/// </summary>
		public decimal cbtsxs
		{
			set{ _cbtsxs=value;}
			get{return _cbtsxs;}
		}
		/// <summary>
		/// jcfbs
		/// </summary>
		public decimal jcfbs
		{
			set{ _jcfbs=value;}
			get{return _jcfbs;}
		}
		/// <summary>
		/// jsyj
		/// </summary>
		public decimal jsyj
		{
			set{ _jsyj=value;}
			get{return _jsyj;}
		}
		/// <summary>
		/// lcyscb
		/// </summary>
		public string lcyscb
		{
			set{ _lcyscb=value;}
			get{return _lcyscb;}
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
		/// sybh
		/// </summary>
		public string sybh
		{
			set{ _sybh=value;}
			get{return _sybh;}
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
		/// zysd
		/// </summary>
		public string zysd
		{
			set{ _zysd=value;}
			get{return _zysd;}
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
		/// cbbz15
		/// </summary>
		public string cbbz15
		{
			set{ _cbbz15=value;}
			get{return _cbbz15;}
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
		/// zspm_mc
		/// </summary>
		public string zspm_mc
		{
			set{ _zspm_mc=value;}
			get{return _zspm_mc;}
		}
		#endregion Model
	}
}
