using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CJS_20901001:实体类
	/// </summary>
	[Serializable]
	public class TS_CJS_20901001
	{
		public TS_CJS_20901001()
		{}
		#region Model
		private decimal? _bqybse;
		private decimal _bqjmse;
		private decimal _bqyjse;
		private decimal _bqynse;
		private int _bxh;
		private decimal _hj;
		private string _jmxzdm;
		private decimal _jze;
		private int _lc;
		private decimal _mdse;
		private string _rdpzuuid;
		private decimal _sl;
		private string _szdm;
		private string _szmc;
		private decimal _xfse;
		private decimal _yyse;
		private decimal _zzse;
		/// <summary>
		/// bqybse
		/// </summary>
		public decimal? bqybse
		{
			set{ _bqybse=value;}
			get{return _bqybse;}
		}
		/// <summary>
		/// bqjmse
		/// </summary>
		public decimal bqjmse
		{
			set{ _bqjmse=value;}
			get{return _bqjmse;}
		}
		/// <summary>
		/// bqyjse
		/// </summary>
		public decimal bqyjse
		{
			set{ _bqyjse=value;}
			get{return _bqyjse;}
		}
		/// <summary>
		/// bqynse
		/// </summary>
		public decimal bqynse
		{
			set{ _bqynse=value;}
			get{return _bqynse;}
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
		/// hj
		/// </summary>
		public decimal hj
		{
			set{ _hj=value;}
			get{return _hj;}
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
		/// jze
		/// </summary>
		public decimal jze
		{
			set{ _jze=value;}
			get{return _jze;}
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
		/// mdse
		/// </summary>
		public decimal mdse
		{
			set{ _mdse=value;}
			get{return _mdse;}
		}
		/// <summary>
		/// rdpzuuid
		/// </summary>
		public string rdpzuuid
		{
			set{ _rdpzuuid=value;}
			get{return _rdpzuuid;}
		}
		/// <summary>
		/// sl
		/// </summary>
		public decimal sl
		{
			set{ _sl=value;}
			get{return _sl;}
		}
		/// <summary>
		/// szdm
		/// </summary>
		public string szdm
		{
			set{ _szdm=value;}
			get{return _szdm;}
		}
		/// <summary>
		/// szmc
		/// </summary>
		public string szmc
		{
			set{ _szmc=value;}
			get{return _szmc;}
		}
		/// <summary>
		/// xfse
		/// </summary>
		public decimal xfse
		{
			set{ _xfse=value;}
			get{return _xfse;}
		}
		/// <summary>
		/// yyse
		/// </summary>
		public decimal yyse
		{
			set{ _yyse=value;}
			get{return _yyse;}
		}
		/// <summary>
		/// zzse
		/// </summary>
		public decimal zzse
		{
			set{ _zzse=value;}
			get{return _zzse;}
		}
		#endregion Model
	}
}
