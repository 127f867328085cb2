using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_FCS_21001004:实体类
	/// </summary>
	[Serializable]
	public class TS_FCS_21001004
	{
		public TS_FCS_21001004()
		{}
		#region Model
		private int _bdh;
		private int _bxh;
		private string _czfmc;
		private string _czfsbh;
		private decimal _czmj;
		private string _dlr;
		private string _dlrsfzh;
		private string _fcbh;
		private string _fcmc;
		private string _fcyt;
		private string _glbm;
		private string _htrqq;
		private string _htrqz;
		private decimal _htzjsr;
		private string _jd;
		private decimal _jmse;
		private string _jmxzdm;
		private string _jmxzmc;
		private decimal _jmzjsr;
		private int _lc;
		private string _nsrlb;
		private string _nsrmc;
		private string _nsrsbh;
		private string _qtdz;
		private string _qx;
		private string _sbrqq;
		private string _sbrqz;
		private decimal _sbzjsr;
		private string _sfzjhm;
		private string _sfzjlx;
		private string _sfzjmc;
		private string _sheng;
		private string _shi;
		private string _tbrq;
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
		/// czfmc
		/// </summary>
		public string czfmc
		{
			set{ _czfmc=value;}
			get{return _czfmc;}
		}
		/// <summary>
		/// czfsbh
		/// </summary>
		public string czfsbh
		{
			set{ _czfsbh=value;}
			get{return _czfsbh;}
		}
		/// <summary>
		/// czmj
		/// </summary>
		public decimal czmj
		{
			set{ _czmj=value;}
			get{return _czmj;}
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
		/// fcbh
		/// </summary>
		public string fcbh
		{
			set{ _fcbh=value;}
			get{return _fcbh;}
		}
		/// <summary>
		/// fcmc
		/// </summary>
		public string fcmc
		{
			set{ _fcmc=value;}
			get{return _fcmc;}
		}
		/// <summary>
		/// fcyt
		/// </summary>
		public string fcyt
		{
			set{ _fcyt=value;}
			get{return _fcyt;}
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
		/// htrqq
		/// </summary>
		public string htrqq
		{
			set{ _htrqq=value;}
			get{return _htrqq;}
		}
		/// <summary>
		/// htrqz
		/// </summary>
		public string htrqz
		{
			set{ _htrqz=value;}
			get{return _htrqz;}
		}
		/// <summary>
		/// htzjsr
		/// </summary>
		public decimal htzjsr
		{
			set{ _htzjsr=value;}
			get{return _htzjsr;}
		}
		/// <summary>
		/// jd
		/// </summary>
		public string jd
		{
			set{ _jd=value;}
			get{return _jd;}
		}
		/// <summary>
		/// jmse
		/// </summary>
		public decimal jmse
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
		/// jmxzmc
		/// </summary>
		public string jmxzmc
		{
			set{ _jmxzmc=value;}
			get{return _jmxzmc;}
		}
		/// <summary>
		/// jmzjsr
		/// </summary>
		public decimal jmzjsr
		{
			set{ _jmzjsr=value;}
			get{return _jmzjsr;}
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
		/// qtdz
		/// </summary>
		public string qtdz
		{
			set{ _qtdz=value;}
			get{return _qtdz;}
		}
		/// <summary>
		/// qx
		/// </summary>
		public string qx
		{
			set{ _qx=value;}
			get{return _qx;}
		}
		/// <summary>
		/// sbrqq
		/// </summary>
		public string sbrqq
		{
			set{ _sbrqq=value;}
			get{return _sbrqq;}
		}
		/// <summary>
		/// sbrqz
		/// </summary>
		public string sbrqz
		{
			set{ _sbrqz=value;}
			get{return _sbrqz;}
		}
		/// <summary>
		/// sbzjsr
		/// </summary>
		public decimal sbzjsr
		{
			set{ _sbzjsr=value;}
			get{return _sbzjsr;}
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
		/// sheng
		/// </summary>
		public string sheng
		{
			set{ _sheng=value;}
			get{return _sheng;}
		}
		/// <summary>
		/// shi
		/// </summary>
		public string shi
		{
			set{ _shi=value;}
			get{return _shi;}
		}
		/// <summary>
		/// tbrq
		/// </summary>
		public string tbrq
		{
			set{ _tbrq=value;}
			get{return _tbrq;}
		}
		#endregion Model
	}
}
