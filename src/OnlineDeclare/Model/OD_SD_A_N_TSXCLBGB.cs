using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_TSXCLBGB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_TSXCLBGB
	{
		public OD_SD_A_N_TSXCLBGB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _cwfzr;
		private int? _czjydsflxfl;
		private int? _czjydsflxflxsgb;
		private int? _czjydsflxgqsg;
		private int? _czjydsflxhb;
		private int? _czjydsflxzcsg;
		private int? _czjydsflxzwcz;
		private DateTime? _czr;
		private DateTime? _czywksnd;
		private DateTime? _czywwcnd;
		private string _dwdz;
		private string _lxdh;
		private string _nsrmc;
		private string _nsrsbh;
		private string _qtxysmdsx;
		private string _tbr;
		private DateTime? _tbrq;
		private string _tsxswcltj1;
		private string _tsxswcltj2;
		private decimal _tsxswcltj2blw;
		private string _tsxswcltj3;
		private string _tsxswcltj4;
		private decimal _tsxswcltj4blw;
		private string _tsxswcltj5;
		private string _zgswjg;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// CWFZR
		/// </summary>
		public string CWFZR
		{
			set{ _cwfzr=value;}
			get{return _cwfzr;}
		}
		/// <summary>
		/// CZJYDSFLXFL
		/// </summary>
		public int? CZJYDSFLXFL
		{
			set{ _czjydsflxfl=value;}
			get{return _czjydsflxfl;}
		}
		/// <summary>
		/// CZJYDSFLXFLXSGB
		/// </summary>
		public int? CZJYDSFLXFLXSGB
		{
			set{ _czjydsflxflxsgb=value;}
			get{return _czjydsflxflxsgb;}
		}
		/// <summary>
		/// CZJYDSFLXGQSG
		/// </summary>
		public int? CZJYDSFLXGQSG
		{
			set{ _czjydsflxgqsg=value;}
			get{return _czjydsflxgqsg;}
		}
		/// <summary>
		/// CZJYDSFLXHB
		/// </summary>
		public int? CZJYDSFLXHB
		{
			set{ _czjydsflxhb=value;}
			get{return _czjydsflxhb;}
		}
		/// <summary>
		/// CZJYDSFLXZCSG
		/// </summary>
		public int? CZJYDSFLXZCSG
		{
			set{ _czjydsflxzcsg=value;}
			get{return _czjydsflxzcsg;}
		}
		/// <summary>
		/// CZJYDSFLXZWCZ
		/// </summary>
		public int? CZJYDSFLXZWCZ
		{
			set{ _czjydsflxzwcz=value;}
			get{return _czjydsflxzwcz;}
		}
		/// <summary>
		/// CZR
		/// </summary>
		public DateTime? CZR
		{
			set{ _czr=value;}
			get{return _czr;}
		}
		/// <summary>
		/// CZYWKSND
		/// </summary>
		public DateTime? CZYWKSND
		{
			set{ _czywksnd=value;}
			get{return _czywksnd;}
		}
		/// <summary>
		/// CZYWWCND
		/// </summary>
		public DateTime? CZYWWCND
		{
			set{ _czywwcnd=value;}
			get{return _czywwcnd;}
		}
		/// <summary>
		/// DWDZ
		/// </summary>
		public string DWDZ
		{
			set{ _dwdz=value;}
			get{return _dwdz;}
		}
		/// <summary>
		/// LXDH
		/// </summary>
		public string LXDH
		{
			set{ _lxdh=value;}
			get{return _lxdh;}
		}
		/// <summary>
		/// NSRMC
		/// </summary>
		public string NSRMC
		{
			set{ _nsrmc=value;}
			get{return _nsrmc;}
		}
		/// <summary>
		/// NSRSBH
		/// </summary>
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// QTXYSMDSX
		/// </summary>
		public string QTXYSMDSX
		{
			set{ _qtxysmdsx=value;}
			get{return _qtxysmdsx;}
		}
		/// <summary>
		/// TBR
		/// </summary>
		public string TBR
		{
			set{ _tbr=value;}
			get{return _tbr;}
		}
		/// <summary>
		/// TBRQ
		/// </summary>
		public DateTime? TBRQ
		{
			set{ _tbrq=value;}
			get{return _tbrq;}
		}
		/// <summary>
		/// TSXSWCLTJ1
		/// </summary>
		public string TSXSWCLTJ1
		{
			set{ _tsxswcltj1=value;}
			get{return _tsxswcltj1;}
		}
		/// <summary>
		/// TSXSWCLTJ2
		/// </summary>
		public string TSXSWCLTJ2
		{
			set{ _tsxswcltj2=value;}
			get{return _tsxswcltj2;}
		}
		/// <summary>
		/// TSXSWCLTJ2BLW
		/// </summary>
		public decimal TSXSWCLTJ2BLW
		{
			set{ _tsxswcltj2blw=value;}
			get{return _tsxswcltj2blw;}
		}
		/// <summary>
		/// TSXSWCLTJ3
		/// </summary>
		public string TSXSWCLTJ3
		{
			set{ _tsxswcltj3=value;}
			get{return _tsxswcltj3;}
		}
		/// <summary>
		/// TSXSWCLTJ4
		/// </summary>
		public string TSXSWCLTJ4
		{
			set{ _tsxswcltj4=value;}
			get{return _tsxswcltj4;}
		}
		/// <summary>
		/// TSXSWCLTJ4BLW
		/// </summary>
		public decimal TSXSWCLTJ4BLW
		{
			set{ _tsxswcltj4blw=value;}
			get{return _tsxswcltj4blw;}
		}
		/// <summary>
		/// TSXSWCLTJ5
		/// </summary>
		public string TSXSWCLTJ5
		{
			set{ _tsxswcltj5=value;}
			get{return _tsxswcltj5;}
		}
		/// <summary>
		/// ZGSWJG
		/// </summary>
		public string ZGSWJG
		{
			set{ _zgswjg=value;}
			get{return _zgswjg;}
		}
		#endregion Model

	}
}
