using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_GDZYS_21801002:实体类
	/// </summary>
	[Serializable]
	public class TS_GDZYS_21801002
	{
		public TS_GDZYS_21801002()
		{}
		#region Model
		private decimal _ynse;
		private int _bxh;
		private decimal _jmmj;
		private decimal _jmse;
		private string _jmxzdm;
		private decimal _jsmj;
		private decimal _jzse;
		private int _lc;
		private decimal _msmj;
		private decimal _msse;
		private decimal _sl;
		private decimal _xgm_jm;
		private decimal _yjse;
		private string _zspm;
		private string _zszm;
		/// <summary>
		/// ynse
		/// </summary>
		public decimal ynse
		{
			set{ _ynse=value;}
			get{return _ynse;}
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
		/// jmmj
		/// </summary>
		public decimal jmmj
		{
			set{ _jmmj=value;}
			get{return _jmmj;}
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
		/// jsmj
		/// </summary>
		public decimal jsmj
		{
			set{ _jsmj=value;}
			get{return _jsmj;}
		}
		/// <summary>
		/// jzse
		/// </summary>
		public decimal jzse
		{
			set{ _jzse=value;}
			get{return _jzse;}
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
		/// msmj
		/// </summary>
		public decimal msmj
		{
			set{ _msmj=value;}
			get{return _msmj;}
		}
		/// <summary>
		/// msse
		/// </summary>
		public decimal msse
		{
			set{ _msse=value;}
			get{return _msse;}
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
		/// xgm_jm
		/// </summary>
		public decimal xgm_jm
		{
			set{ _xgm_jm=value;}
			get{return _xgm_jm;}
		}
		/// <summary>
		/// yjse
		/// </summary>
		public decimal yjse
		{
			set{ _yjse=value;}
			get{return _yjse;}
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
		#endregion Model
	}
}
