using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_FCS_21001002_cj:实体类
	/// </summary>
	[Serializable]
	public class TS_FCS_21001002_cj
	{
		public TS_FCS_21001002_cj()
		{}
		#region Model
		private decimal _ybse;
		private int _bxh;
		private decimal _czfcyz;
		private string _fcbh;
		private decimal _fcyz;
		private decimal _jmse;
		private decimal _jmse_ls;
		private decimal _jsbl;
		private int _lc;
		private decimal _sl;
		private string _sqq;
		private string _sqz;
		private decimal _xgm_jm;
		private string _xgm_jmxzdm;
		private decimal _yjse;
		private decimal _ynse;
		private decimal _ynse_ls;
		/// <summary>
		/// ybse
		/// </summary>
		public decimal ybse
		{
			set{ _ybse=value;}
			get{return _ybse;}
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
		/// czfcyz
		/// </summary>
		public decimal czfcyz
		{
			set{ _czfcyz=value;}
			get{return _czfcyz;}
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
		/// fcyz
		/// </summary>
		public decimal fcyz
		{
			set{ _fcyz=value;}
			get{return _fcyz;}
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
		/// jmse_ls
		/// </summary>
		public decimal jmse_ls
		{
			set{ _jmse_ls=value;}
			get{return _jmse_ls;}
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
		/// lc
		/// </summary>
		public int lc
		{
			set{ _lc=value;}
			get{return _lc;}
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
		/// xgm_jm
		/// </summary>
		public decimal xgm_jm
		{
			set{ _xgm_jm=value;}
			get{return _xgm_jm;}
		}
		/// <summary>
		/// xgm_jmxzdm
		/// </summary>
		public string xgm_jmxzdm
		{
			set{ _xgm_jmxzdm=value;}
			get{return _xgm_jmxzdm;}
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
		/// ynse
		/// </summary>
		public decimal ynse
		{
			set{ _ynse=value;}
			get{return _ynse;}
		}
		/// <summary>
		/// ynse_ls
		/// </summary>
		public decimal ynse_ls
		{
			set{ _ynse_ls=value;}
			get{return _ynse_ls;}
		}
		#endregion Model
	}
}
