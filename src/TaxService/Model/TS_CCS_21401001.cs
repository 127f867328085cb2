using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CCS_21401001:实体类
	/// </summary>
	[Serializable]
	public class TS_CCS_21401001
	{
		public TS_CCS_21401001()
		{}
		#region Model
		private decimal _bnybse;
		private decimal _bnyjse;
		private int _bxh;
		private string _ccsbh;
		private decimal _dnynse;
		private decimal _dwse;
		private string _hphm;
		private string _jmxzdm;
		private string _jmxzdm1;
		private string _jmzmh;
		private string _jmzmh1;
		private string _jsdw;
		private decimal _jsdwsl;
		private int _lc;
		private decimal _njmse;
		private decimal _njmse1;
		private decimal _nynse;
		private string _zspm;
		private string _zszm;
		/// <summary>
		/// bnybse
		/// </summary>
		public decimal bnybse
		{
			set{ _bnybse=value;}
			get{return _bnybse;}
		}
		/// <summary>
		/// bnyjse
		/// </summary>
		public decimal bnyjse
		{
			set{ _bnyjse=value;}
			get{return _bnyjse;}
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
		/// ccsbh
		/// </summary>
		public string ccsbh
		{
			set{ _ccsbh=value;}
			get{return _ccsbh;}
		}
		/// <summary>
		/// dnynse
		/// </summary>
		public decimal dnynse
		{
			set{ _dnynse=value;}
			get{return _dnynse;}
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
		/// hphm
		/// </summary>
		public string hphm
		{
			set{ _hphm=value;}
			get{return _hphm;}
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
		/// jmxzdm1
		/// </summary>
		public string jmxzdm1
		{
			set{ _jmxzdm1=value;}
			get{return _jmxzdm1;}
		}
		/// <summary>
		/// jmzmh
		/// </summary>
		public string jmzmh
		{
			set{ _jmzmh=value;}
			get{return _jmzmh;}
		}
		/// <summary>
		/// jmzmh1
		/// </summary>
		public string jmzmh1
		{
			set{ _jmzmh1=value;}
			get{return _jmzmh1;}
		}
		/// <summary>
		/// jsdw
		/// </summary>
		public string jsdw
		{
			set{ _jsdw=value;}
			get{return _jsdw;}
		}
		/// <summary>
		/// jsdwsl
		/// </summary>
		public decimal jsdwsl
		{
			set{ _jsdwsl=value;}
			get{return _jsdwsl;}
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
		/// njmse
		/// </summary>
		public decimal njmse
		{
			set{ _njmse=value;}
			get{return _njmse;}
		}
		/// <summary>
		/// njmse1
		/// </summary>
		public decimal njmse1
		{
			set{ _njmse1=value;}
			get{return _njmse1;}
		}
		/// <summary>
		/// nynse
		/// </summary>
		public decimal nynse
		{
			set{ _nynse=value;}
			get{return _nynse;}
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
