using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_FCS_21001003:实体类
	/// </summary>
	[Serializable]
	public class TS_FCS_21001003
	{
		public TS_FCS_21001003()
		{}
		#region Model
		private int _bdh;
		private string _bglx;
		private string _bgrq;
		private int _bxh;
		private string _cqzsh;
		private decimal _czfcyz;
		private decimal _czmj;
		private string _dlr;
		private string _dlrsfzh;
		private string _fcbh;
		private string _fcmc;
		private string _fcqdrq;
		private string _fcyt;
		private decimal _fcyz;
		private string _glbm;
		private string _jd;
		private decimal _jmfcyz1;
		private decimal _jmfcyz2;
		private decimal _jmfcyz3;
		private string _jmjsrq1;
		private string _jmjsrq2;
		private string _jmjsrq3;
		private string _jmksrq1;
		private string _jmksrq2;
		private string _jmksrq3;
		private string _jmxzdm1;
		private string _jmxzdm2;
		private string _jmxzdm3;
		private string _jmxzmc1;
		private string _jmxzmc2;
		private string _jmxzmc3;
		private decimal _jsbl;
		private decimal _jzmj;
		private int _lc;
		private string _nsrlb;
		private string _nsrlx;
		private string _nsrmc;
		private string _nsrsbh;
		private string _qtdz;
		private string _qx;
		private string _sfzjhm;
		private string _sfzjlx;
		private string _sfzjmc;
		private string _sheng;
		private string _shi;
		private string _sljg;
		private string _slr;
		private string _slrq;
		private string _syqmc;
		private string _syqsbh;
		private string _tbrq;
		private string _tdbh;
		private decimal _yjmse1;
		private decimal _yjmse2;
		private decimal _yjmse3;
		private string _zgkg;
		/// <summary>
		/// bdh
		/// </summary>
		public int bdh
		{
			set{ _bdh=value;}
			get{return _bdh;}
		}
		/// <summary>
		/// bglx
		/// </summary>
		public string bglx
		{
			set{ _bglx=value;}
			get{return _bglx;}
		}
		/// <summary>
		/// bgrq
		/// </summary>
		public string bgrq
		{
			set{ _bgrq=value;}
			get{return _bgrq;}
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
		/// cqzsh
		/// </summary>
		public string cqzsh
		{
			set{ _cqzsh=value;}
			get{return _cqzsh;}
		}
		/// <summary>
		/// czfcyz
		/// </summary>
		public decimal czfcyz
		{
			set{ _czfcyz=value;}
			get{return _czfcyz;}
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
		/// fcqdrq
		/// </summary>
		public string fcqdrq
		{
			set{ _fcqdrq=value;}
			get{return _fcqdrq;}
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
		/// fcyz
		/// </summary>
		public decimal fcyz
		{
			set{ _fcyz=value;}
			get{return _fcyz;}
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
		/// jd
		/// </summary>
		public string jd
		{
			set{ _jd=value;}
			get{return _jd;}
		}
		/// <summary>
		/// jmfcyz1
		/// </summary>
		public decimal jmfcyz1
		{
			set{ _jmfcyz1=value;}
			get{return _jmfcyz1;}
		}
		/// <summary>
		/// jmfcyz2
		/// </summary>
		public decimal jmfcyz2
		{
			set{ _jmfcyz2=value;}
			get{return _jmfcyz2;}
		}
		/// <summary>
		/// jmfcyz3
		/// </summary>
		public decimal jmfcyz3
		{
			set{ _jmfcyz3=value;}
			get{return _jmfcyz3;}
		}
		/// <summary>
		/// jmjsrq1
		/// </summary>
		public string jmjsrq1
		{
			set{ _jmjsrq1=value;}
			get{return _jmjsrq1;}
		}
		/// <summary>
		/// jmjsrq2
		/// </summary>
		public string jmjsrq2
		{
			set{ _jmjsrq2=value;}
			get{return _jmjsrq2;}
		}
		/// <summary>
		/// jmjsrq3
		/// </summary>
		public string jmjsrq3
		{
			set{ _jmjsrq3=value;}
			get{return _jmjsrq3;}
		}
		/// <summary>
		/// jmksrq1
		/// </summary>
		public string jmksrq1
		{
			set{ _jmksrq1=value;}
			get{return _jmksrq1;}
		}
		/// <summary>
		/// jmksrq2
		/// </summary>
		public string jmksrq2
		{
			set{ _jmksrq2=value;}
			get{return _jmksrq2;}
		}
		/// <summary>
		/// jmksrq3
		/// </summary>
		public string jmksrq3
		{
			set{ _jmksrq3=value;}
			get{return _jmksrq3;}
		}
		/// <summary>
		/// jmxzdm1
		/// </summary>
		public string jmxzdm1
		{
			set{ _jmxzdm1=value;}
			get{return _jmxzdm1;}
		}
		/// <summary>
		/// jmxzdm2
		/// </summary>
		public string jmxzdm2
		{
			set{ _jmxzdm2=value;}
			get{return _jmxzdm2;}
		}
		/// <summary>
		/// jmxzdm3
		/// </summary>
		public string jmxzdm3
		{
			set{ _jmxzdm3=value;}
			get{return _jmxzdm3;}
		}
		/// <summary>
		/// jmxzmc1
		/// </summary>
		public string jmxzmc1
		{
			set{ _jmxzmc1=value;}
			get{return _jmxzmc1;}
		}
		/// <summary>
		/// jmxzmc2
		/// </summary>
		public string jmxzmc2
		{
			set{ _jmxzmc2=value;}
			get{return _jmxzmc2;}
		}
		/// <summary>
		/// jmxzmc3
		/// </summary>
		public string jmxzmc3
		{
			set{ _jmxzmc3=value;}
			get{return _jmxzmc3;}
		}
		/// <summary>
		/// jsbl
		/// </summary>
		public decimal jsbl
		{
			set{ _jsbl=value;}
			get{return _jsbl;}
		}
		/// <summary>
		/// jzmj
		/// </summary>
		public decimal jzmj
		{
			set{ _jzmj=value;}
			get{return _jzmj;}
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
		/// nsrlx
		/// </summary>
		public string nsrlx
		{
			set{ _nsrlx=value;}
			get{return _nsrlx;}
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
		/// syqmc
		/// </summary>
		public string syqmc
		{
			set{ _syqmc=value;}
			get{return _syqmc;}
		}
		/// <summary>
		/// syqsbh
		/// </summary>
		public string syqsbh
		{
			set{ _syqsbh=value;}
			get{return _syqsbh;}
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
		/// tdbh
		/// </summary>
		public string tdbh
		{
			set{ _tdbh=value;}
			get{return _tdbh;}
		}
		/// <summary>
		/// yjmse1
		/// </summary>
		public decimal yjmse1
		{
			set{ _yjmse1=value;}
			get{return _yjmse1;}
		}
		/// <summary>
		/// yjmse2
		/// </summary>
		public decimal yjmse2
		{
			set{ _yjmse2=value;}
			get{return _yjmse2;}
		}
		/// <summary>
		/// yjmse3
		/// </summary>
		public decimal yjmse3
		{
			set{ _yjmse3=value;}
			get{return _yjmse3;}
		}
		/// <summary>
		/// zgkg
		/// </summary>
		public string zgkg
		{
			set{ _zgkg=value;}
			get{return _zgkg;}
		}
		#endregion Model
	}
}
