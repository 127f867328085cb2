using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_TDSYS_21203001:实体类
	/// </summary>
	[Serializable]
	public class TS_TDSYS_21203001
	{
		public TS_TDSYS_21203001()
		{}
		#region Model
		private int _bxh;
		private decimal _dwse;
		private decimal _jmse;
		private decimal _jmsmj;
		private string _jmxzdm;
		private string _jmxzmc;
		private int _lc;
		private string _sqq;
		private string _sqz;
		private string _tdbh;
		private string _tddj;
		private string _xmdm;
		private string _xmmc;
		/// <summary>
		/// bxh
		/// </summary>
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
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
		/// jmse
		/// </summary>
		public decimal jmse
		{
			set{ _jmse=value;}
			get{return _jmse;}
		}
		/// <summary>
		/// jmsmj
		/// </summary>
		public decimal jmsmj
		{
			set{ _jmsmj=value;}
			get{return _jmsmj;}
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
		/// lc
		/// </summary>
		public int lc
		{
			set{ _lc=value;}
			get{return _lc;}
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
		/// tdbh
		/// </summary>
		public string tdbh
		{
			set{ _tdbh=value;}
			get{return _tdbh;}
		}
		/// <summary>
		/// tddj
		/// </summary>
		public string tddj
		{
			set{ _tddj=value;}
			get{return _tddj;}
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
		/// xmmc
		/// </summary>
		public string xmmc
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		#endregion Model
	}
}
