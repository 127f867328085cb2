using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_FCS_21001001_cj:实体类
	/// </summary>
	[Serializable]
	public class TS_FCS_21001001_cj
	{
		public TS_FCS_21001001_cj()
		{}
		#region Model
		private int _bxh;
		private decimal _czfcyz;
		private decimal _fcyz;
		private decimal _jmse;
		private decimal _jsbl;
		private int _lc;
		private decimal _sl;
		private string _sqq;
		private string _sqz;
		private decimal _ybse;
		private decimal _yjse;
		private decimal _ynse;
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
		/// ybse
		/// </summary>
		public decimal ybse
		{
			set{ _ybse=value;}
			get{return _ybse;}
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
		#endregion Model
	}
}
